using UnityEngine;

/// <summary>
/// 魔王の攻撃アニメーション 1 つ分の設定 (プレハブの AcDgSatanAttackAnimationInfo に並ぶ).
/// </summary>
[System.Serializable]
public class AcDgSatanAttackAnimationInfoParam
{
	public string	AnimationName	= string.Empty;
	public float	DamageEmitDelay;	// アニメーション開始からダメージを出すまでの秒数.
	public bool		IsLR;				// 左右で位置をずらすか.
	public float	OffsetLR;			// 左右にずらす量.
}
