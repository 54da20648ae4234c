/*
 * Exposes the satan model's inspector-set cross-fade times through one Info object. The getter
 * returns that same object, not a copy.
 */
using UnityEngine;

/// <summary>
/// 魔王プレハブが持つ共通設定.
/// </summary>
public class AcDgSatanCommonSetting : MonoBehaviour
{
	[System.Serializable]
	public class Info
	{
		public float	CrossFadeTime		= 0.5f;	// アニメーション切り替えのクロスフェード秒数.
		public float	CrossFadeTimeDamage	= 0.0f;	// 被ダメージアニメーションへのクロスフェード秒数.
	}

	[SerializeField]	private Info	m_info	= new Info();

	public Info SatanCommonSettingInfo { get { return m_info; } }
}
