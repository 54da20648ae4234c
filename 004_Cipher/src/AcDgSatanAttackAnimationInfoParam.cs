using UnityEngine;

public class AcDgSatanAttackAnimationInfoParam
{
}
