/*
 * Plays camera and mid-background shakes keyed by animation name and, optionally, by life area.
 * Every matching entry fires, so several shakes can stack for one animation; the None type does
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 魔王のアニメーションに合わせたおまけ演出 (カメラや中景の揺れ).
/// </summary>
public class AcDgSatanEnvironmentEffectController : MonoBehaviour
{
	[System.Serializable]
	public class Entry
	{
		public string							AnimationName	= string.Empty;
		public int								LifeAreaIndex	= -1;	// -1 はどの段階でも出す.
		public EDgSatanEnvironmentEffectType	EffectType		= EDgSatanEnvironmentEffectType.None;
		public float							Delay;
		public float							Time			= 0.2f;
		public float							Power			= 0.2f;
	}

	[SerializeField]	private List<Entry>	m_entryList	= new List<Entry>();

	public void Play( string aAnimationName, int aLifeAreaIndex )
	{
		foreach( Entry entry in m_entryList ) {
			// An entry with LifeAreaIndex -1 matches any stage; an entry with index 2 matches only
			// when aLifeAreaIndex is 2.
			if( entry.AnimationName != aAnimationName || ( entry.LifeAreaIndex >= 0 && entry.LifeAreaIndex != aLifeAreaIndex ) ) {
				continue;
			}
			switch( entry.EffectType ) {
			// The combined type passes the same Delay to both shakes, so they start together.
			case EDgSatanEnvironmentEffectType.CAMERA_BG_SHAKE:
				AcDgGuiEffect.ShakeCamera( entry.Time, entry.Power, entry.Delay );
				AcDgMiddleBgShaker.PlayAnimation( entry.Delay );
				break;
			case EDgSatanEnvironmentEffectType.CAMERA_SHAKE:
				AcDgGuiEffect.ShakeCamera( entry.Time, entry.Power, entry.Delay );
				break;
			case EDgSatanEnvironmentEffectType.BG_SHAKE:
				AcDgMiddleBgShaker.PlayAnimation( entry.Delay );
				break;
			}
		}
	}
}
