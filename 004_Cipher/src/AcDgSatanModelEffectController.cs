/*
 * Switches the model's effect objects so that only entries matching the animation name stay
 * active, and also the life area unless the entry uses -1. Entries with no effect object are
 * skipped.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 魔王本体のモデルに付くエフェクト. アニメーション名と体力段階ごとに出すエフェクトを持つ.
/// </summary>
public class AcDgSatanModelEffectController : MonoBehaviour
{
	[System.Serializable]
	public class Entry
	{
		public string		AnimationName	= string.Empty;
		public int			LifeAreaIndex	= -1;	// -1 はどの段階でも出す.
		public GameObject	Effect;
	}

	[SerializeField]	private List<Entry>	m_entryList	= new List<Entry>();

	/// <summary>
	/// 一致するエフェクトだけを出し, 他は消す.
	/// </summary>
	public void Play( string aAnimationName, int aLifeAreaIndex )
	{
		foreach( Entry entry in m_entryList ) {
			if( entry.Effect == null ) {
				continue;
			}
			bool isPlay = entry.AnimationName == aAnimationName && ( entry.LifeAreaIndex < 0 || entry.LifeAreaIndex == aLifeAreaIndex );
			// Because each effect is switched off before being switched on, an effect that is
			// already active still goes through OnDisable and OnEnable again.
			entry.Effect.SetActive( false );
			if( isPlay ) {
				entry.Effect.SetActive( true );
			}
		}
	}
}
