/*
 * Loads the map scene's sound effects and jingles at startup, plays them, and switches background
 * music through SoundManager. Awake reads the three folder paths from text master data. The Start
 * coroutine then loads each asset in turn, waits for its callback, and marks the manager ready
 * when all loads are done. The enum values work as list indices because clips are appended in the
 * same order as the name arrays. Calling a play method before IsReady returns true can index past
 * the end of a list that is still being filled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AcMapSoundManager : Singleton<AcMapSoundManager>
{
	/// <summary>
	/// The values index BGM_LIST. The TOWN entry is a prefix that PlayBGMHome completes with a
	/// level number.
	/// </summary>
	private enum BGMID
	{
		TITLE = 0,
		MAP,
		TOWN,
	}

	private enum SEID
	{
		ENTER_STAGE = 0,
		GET_STAMINA_FROM_POT,
		GET_GOLD_FROM_POT,
		BEGIN_GACHA,
	}

	private enum JINGLEID
	{
		EXTEND_BAG = 0,
		BS_SUCCESS,
		BS_BIG_SUCCESS,
		UNLOCK_MENU,
		JOB_RANK_UP,
		GACHA_GET00,
		GACHA_GET01,
		GACHA_GET02,
		REBIRTH_JOB,
		REWARD_GET,
	}

	private bool m_isLoaded	= false;

	/// <summary>
	/// Each name is appended to the folder path read in Awake.
	/// </summary>
	private string[] BGM_LIST	= new string[] { "bgm_title00", "bgm_map00", "bgm_town" };

	private string[] SE_LIST	= new string[] { "se_system_floor00", "se_pot_break01", "se_pot_break00", "se_book_appear00" };

	private string[] JINGLE_LIST	= new string[]
	{
		"jingle_town_bag00",
		"jingle_town_blacksmith00",
		"jingle_town_blacksmith01",
		"jingle_town_unlock00",
		"jingle_rankup00",
		"jingle_town_book00",
		"jingle_town_book01",
		"jingle_town_book02",
		"jingle_town_job00",
		"jingle_town_reward00",
	};

	private List<AudioClip> m_listBgmClip	= new List<AudioClip>();
	private List<AudioClip> m_listSeClip	= new List<AudioClip>();
	private List<AudioClip> m_listJingleClip	= new List<AudioClip>();

	private string BGM_PATH	= string.Empty;
	private string SE_PATH	= string.Empty;
	private string JINGLE_PATH	= string.Empty;

	public bool IsReady()
	{
		return m_isLoaded;
	}

#region API
	/// <summary>
	/// SE ダンジョンに入るときの音
	/// </summary>
	public void PlaySEEnterStage()
	{
		SoundManager.Instance.PlayAsSE(m_listSeClip[(int)SEID.ENTER_STAGE]);
	}

	/// <summary>
	/// SE スタミナの壺を割った時の音再生
	/// </summary>
	public void PlaySEGetStaminaFromPot()
	{
		SoundManager.Instance.PlayAsSE(m_listSeClip[(int)SEID.GET_STAMINA_FROM_POT]);
	}

	/// <summary>
	/// SE ゴールドの壺を割った時の音再生
	/// </summary>
	public void PlaySEGetGoldFromPot()
	{
		SoundManager.Instance.PlayAsSE(m_listSeClip[(int)SEID.GET_GOLD_FROM_POT]);
	}

	/// <summary>
	/// SE スキルガチャ開始時の音再生
	/// </summary>
	public void PlaySEBeginGacha()
	{
		SoundManager.Instance.PlayAsSE(m_listSeClip[(int)SEID.BEGIN_GACHA]);
	}

	public void StopSEBeginGacha()
	{
		SoundManager.Instance.StopAllSE();
	}

	/// <summary>
	/// ジングル 持ち物拡張時の再生
	/// </summary>
	public void PlayJingleExtendBag()
	{
		SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.EXTEND_BAG]);
	}

	/// <summary>
	/// ジングル 強化成功時の再生
	/// </summary>
	public void PlayJingleBlacksmithSuccess()
	{
		SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.BS_SUCCESS]);
	}

	/// <summary>
	/// ジングル 大成功時の再生
	/// </summary>
	public void PlayJingleBlacksmithBigSuccess()
	{
		SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.BS_BIG_SUCCESS]);
	}

	/// <summary>
	/// ジングル メニューの解放時に再生
	/// </summary>
	public void PlayJingleUnlockMenu()
	{
		SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.UNLOCK_MENU]);
	}

	/// <summary>
	/// ジングル 転職成功時に再生
	/// </summary>
	public void PlayJingleJobRankUp()
	{
		SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.JOB_RANK_UP]);
	}

	/// <summary>
	/// ジングル 報酬獲得時に再生
	/// </summary>
	public void PlayJingleRewardGet()
	{
		SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.REWARD_GET]);
	}

	/// <summary>
	/// ジングル ガチャ結果
	/// </summary>
	/// <param name="rare"></param>
	public void PlayJingleGetGacha(uint rare)
	{
		// Rarity 0 to 2 plays GACHA_GET00, 3 to 4 plays GACHA_GET01, and 5 plays GACHA_GET02.
		switch(rare)
		{
		case 0:
		case 1:
		case 2:
			SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.GACHA_GET00]);
			break;
		case 3:
		case 4:
			SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.GACHA_GET01]);
			break;
		case 5:
			SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.GACHA_GET02]);
			break;
		default:
			// Any rarity above 5 is logged and falls back to the highest rarity jingle.
			LcLogger.Error(string.Format("Sound : Gacha Rare is over."), LogDisplayTag.SoundManagement);
			SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.GACHA_GET02]);
			break;
		}
	}

	/// <summary>
	/// ジングル 転生時に再生
	/// </summary>
	public void PlayJingleRebirthJob()
	{
		SoundManager.Instance.PlayAsJingle(m_listJingleClip[(int)JINGLEID.REBIRTH_JOB]);
	}

	/// <summary>
	/// ジングル 任務クリア再生
	/// </summary>
	public void PlayJingleClearMission()
	{
		// Index 0 is the same clip as EXTEND_BAG, "jingle_town_bag00".
		SoundManager.Instance.PlayAsJingle(m_listJingleClip[0]);
	}
	
	/// <summary>
	/// BGM タイトル
	/// </summary>
	public void PlayBGMTitle(bool aIsRandomStart)
	{
		string bgmName	= BGM_LIST[(int)BGMID.TITLE];

		// The name is compared so that the music does not restart when this track is already
		// current.
		if(SoundManager.Instance.CurrentBgmName != bgmName)
		{
			StopCoroutine("ChangeBgm");
			// The title music starts with a fade time of 0, while the map and home music use 3 s.
			StartCoroutine(ChangeBgm(bgmName, aIsRandomStart, 0.0f));
		}
	}

	/// <summary>
	/// BGM ダンジョンマップ
	/// </summary>
	public void PlayBGMMap(bool aIsRandomStart)
	{
		string bgmName	= BGM_LIST[(int)BGMID.MAP];

		if(SoundManager.Instance.CurrentBgmName != bgmName)
		{
			StopCoroutine("ChangeBgm");
			StartCoroutine(ChangeBgm(bgmName, aIsRandomStart, 3.0f));
		}
	}

	/// <summary>
	/// BGM メニューのホーム画面(拠点)
	/// </summary>
	public void PlayBGMHome(bool aIsRandomStart)
	{
		int level		= AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.Map);
		// The town level becomes a two-digit suffix: level 2 gives "bgm_town02".
		string bgmName	= BGM_LIST[(int)BGMID.TOWN] + string.Format("{0:00}", level);

		if(SoundManager.Instance.CurrentBgmName != bgmName)
		{
			StopCoroutine("ChangeBgm");
			StartCoroutine(ChangeBgm(bgmName, aIsRandomStart, 3.0f));
		}
	}
#endregion


#region monobehavior
	protected override void Awake()
	{
		base.Awake();

		// The paths must be set here, before Start builds asset paths from them.
		BGM_PATH	= AcMasterDataText.GetText("PATH_D_SOUND_BGM");
		SE_PATH		= AcMasterDataText.GetText("PATH_D_SOUND_SE");
		JINGLE_PATH	= AcMasterDataText.GetText("PATH_D_SOUND_JINGLE");
	}

	private IEnumerator Start()
	{
		m_isLoaded	= false;

		for(int i = 0; i < BGM_LIST.Length; ++i)
		{
			string path			= BGM_PATH + BGM_LIST[i];
			string pathIntro	= BGM_PATH + BGM_LIST[i] + "_intro";
			bool isDone			= false;

			// A BGM asset is loaded only if the asset bundle master data lists it. The loaded
			// object is not kept; the callback only signals that the load finished.
			if(Singleton<AcMasterDataAssetBundle>.Instance.IsExists(path))
			{
				isDone	= false;
				LcAssetBundleLoader.Instance.Load(path, delegate(Object obj) {
					isDone = true;
				}, true);

				// Waits one frame at a time until the load callback runs.
				while(isDone == false)
				{
					yield return null;
				}
			}

			// イントロも読み込み
			if(Singleton<AcMasterDataAssetBundle>.Instance.IsExists(pathIntro))
			{
				isDone	= false;
				LcAssetBundleLoader.Instance.Load(pathIntro, delegate(Object obj) {
					isDone = true;
				}, true);

				while(isDone == false)
				{
					yield return null;
				}
			}
		}

		for(int i = 0; i < SE_LIST.Length; ++i)
		{
			if(string.IsNullOrEmpty(SE_LIST[i]) == false)
			{
				string path	= SE_PATH + SE_LIST[i];

				var isDone	= false;

				LcAssetBundleLoader.Instance.Load(path, delegate(Object obj) {
					// The result is added even if it is not an AudioClip, so later indices stay
					// aligned with SEID.
					m_listSeClip.Add(obj as AudioClip);
					isDone = true;
				}, false);

				while(isDone == false)
				{
					yield return null;
				}
			}
		}

		for(int i = 0; i < JINGLE_LIST.Length; ++i)
		{
			if(string.IsNullOrEmpty(JINGLE_LIST[i]) == false)
			{
				string path	= JINGLE_PATH + JINGLE_LIST[i];

				bool isDone	= false;
				LcAssetBundleLoader.Instance.Load(path, delegate(Object obj) {
					m_listJingleClip.Add(obj as AudioClip);
					isDone = true;
				}, false);

				while(isDone == false)
				{
					yield return null;
				}
			}
		}

		// Only set after every BGM, SE and jingle load has reported back.
		m_isLoaded	= true;
	}

	void Update()
	{
	}
#endregion

	/// <summary>
	/// 音を徐々に変える
	/// </summary>
	private IEnumerator ChangeBgm(string aBgmName, bool aIsRandomStart, float aFadeTime)
	{
		AudioClip bgmClip = null;
		// 通常の再生用のサウンド
		string bgm_path = BGM_PATH + aBgmName;
		{
			LcAssetBundleLoader.Instance.Load(bgm_path, delegate(Object obj) {
				bgmClip = obj as AudioClip;
			}, false);

			// This loop checks the clip itself, so it continues only once a non-null AudioClip has
			// arrived.
			while(bgmClip == null)
			{
				yield return null;
			}
		}

		// イントロは後でダウンロードするのでいない場合がある
		AudioClip bgmIntroClip = null;
		{
			string bgm_path_intro = BGM_PATH + aBgmName + "_intro";

			// The intro is optional. When the master data does not list it, bgmIntroClip stays
			// null and is passed on as null.
			if(Singleton<AcMasterDataAssetBundle>.Instance.IsExists(bgm_path_intro))
			{
				LcAssetBundleLoader.Instance.Load(bgm_path_intro, delegate(Object obj) {
					bgmIntroClip = obj as AudioClip;
				}, false);

				while(bgmIntroClip == null)
				{
					yield return null;
				}
			}
		}

		// For example, a 120 s clip with Random.value 0.25 starts at 30 s; without a random start
		// it begins at 0.
		float start_time = aIsRandomStart ? bgmClip.length * Random.value : 0f;
		// The intro clip, main clip, fade time and start offset go to SoundManager, which handles
		// the cross-fade.
		Singleton<SoundManager>.Instance.CrossFadeAsBgm(bgmIntroClip, bgmClip, aFadeTime, true, start_time);
	}
}
