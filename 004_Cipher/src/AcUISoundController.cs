/*
 * Plays UI sound effects and the reward jingle through the sound manager, keeping one loaded clip
 * per enum value in static arrays indexed by that value. The first play of a sound loads it from
 * an asset bundle and plays it when loading finishes; later plays use the cached clip.
 */
using UnityEngine;

/// <summary>
/// UI の効果音 (決定・キャンセル・クリック) とジングル
/// 初めて鳴らす時にアセットバンドルから読み、以後は読んだものを鳴らす.
/// </summary>
public static class AcUISoundController
{
	/// <summary>
	/// Indexing by the enum's integer value relies on its values running from 0 without gaps, since
	/// the arrays are sized by the count of values.
	/// </summary>
	private static AudioClip[] m_seClipList = new AudioClip[System.Enum.GetValues(typeof(EUISoundSE)).Length];
	private static AudioClip[] m_jingleClipList = new AudioClip[System.Enum.GetValues(typeof(EUISoundJingle)).Length];

	public static void PlayOK()
	{
		_playSe(EUISoundSE.SYSTEM_OK00);
	}

	public static void PlayCancel()
	{
		_playSe(EUISoundSE.SYSTEM_CANCEL00);
	}

	public static void PlayClick()
	{
		_playSe(EUISoundSE.SYSTEM_CLICK00);
	}

	public static void PlayScrollMenuSelectItem()
	{
		_playSe(EUISoundSE.SYSTEM_CLICK00);
	}

	public static void PlayQuestReward()
	{
		int index = (int)EUISoundJingle.REWARD00;
		if (m_jingleClipList[index] != null)
		{
			_play(m_jingleClipList[index], true);
			return;
		}
		// ファイル名は "jingle_" + 名前 (小文字)
		_load("PATH_D_SOUND_JINGLE", "jingle_" + EUISoundJingle.REWARD00.ToString().ToLower(), (AudioClip aClip) =>
		{
			m_jingleClipList[index] = aClip;
			_play(aClip, true);
		});
	}

	private static void _playSe(EUISoundSE aSe)
	{
		int index = (int)aSe;
		if (m_seClipList[index] != null)
		{
			_play(m_seClipList[index], false);
			return;
		}
		// ファイル名は "se_" + 名前 (小文字) で ESe の se_system_* と同じ
		_load("PATH_D_SOUND_SE", "se_" + aSe.ToString().ToLower(), (AudioClip aClip) =>
		{
			// Calls made before the load finishes each start their own load; a result that is not
			// an AudioClip is not cached, so the next call tries again.
			m_seClipList[index] = aClip;
			_play(aClip, false);
		});
	}

	private static void _load(string aPathKey, string aFileName, System.Action<AudioClip> aCallback)
	{
		if (LcAssetBundleLoader.Instance == null)
		{
			return;
		}
		string path = AcMasterDataText.GetText(aPathKey) + aFileName;
		LcAssetBundleLoader.Instance.Load(path, (Object aObj) =>
		{
			AudioClip clip = aObj as AudioClip;
			if (clip != null)
			{
				aCallback(clip);
			}
		}, false);
	}

	private static void _play(AudioClip aClip, bool aIsJingle)
	{
		if (!Singleton<SoundManager>.IsValid)
		{
			return;
		}
		if (aIsJingle)
		{
			Singleton<SoundManager>.Instance.PlayAsJingle(aClip);
		}
		else
		{
			Singleton<SoundManager>.Instance.PlayAsSE(aClip);
		}
	}
}
