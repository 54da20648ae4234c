/*
 * Looks up the serialized per-animation attack settings by exact name. List.Find returns only the
 * first match when names repeat, and null when none matches.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 魔王プレハブが持つ, 攻撃アニメーションごとの設定一覧.
/// </summary>
public class AcDgSatanAttackAnimationInfo : MonoBehaviour
{
	[SerializeField]	private List<AcDgSatanAttackAnimationInfoParam>	m_paramList	= new List<AcDgSatanAttackAnimationInfoParam>();

	/// <summary>
	/// 名前の一致する設定を返す. 無ければ null.
	/// </summary>
	public AcDgSatanAttackAnimationInfoParam GetAttackAnimationInfoParam( string aAnimationName )
	{
		return m_paramList.Find( elm => elm.AnimationName == aAnimationName );
	}
}
