using UnityEngine;

public class AcDgSatanAttackAnimationInfo : MonoBehaviour
{
}
