/*
 * Static shortcuts that forward join-jingle and leave-sound playback to AcMatchingHeroManager's
 * singleton.
 */
using UnityEngine;

public class AcMatchingHeroSoundController
{
	//リンク成功ジングルの再生
	static public void PlayJoinSE()
	{
		AcMatchingHeroManager.Instance.PlayJoinSE();
	}
	
	//	退場 SE の再生
	static public void PlayLeaveSE()
	{
		AcMatchingHeroManager.Instance.PlayLeaveSE();
	}
	
}
