using UnityEngine;

public class AcDgAttackDot : LcMonoBehaviour
{
}
