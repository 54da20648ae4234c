using UnityEngine;

public class AcDgAttackInfo
{
}
