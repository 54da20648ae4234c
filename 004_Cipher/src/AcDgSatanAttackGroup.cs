using UnityEngine;

public class AcDgSatanAttackGroup
{
}
