/*
 * Plays a full-screen quest start or quest clear animation on a singleton panel, optionally
 * preceded by a jingle. StartEffect tears down any effect still running and launches the
 * PlayQuestEffect coroutine. That coroutine instantiates the animation player, waits for the
 * jingle to load, then shows the background and collider and starts playback. OnLwfStop undoes all
 * of this and clears IsPlay; CreatePlayer gives the player this object as its event receiver.
 * SetTargetCamera must be called before StartEffect for players that load manually.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcQuestEffectPanel : Singleton<AcQuestEffectPanel>
{
	public enum EffectType
	{
		QuestClear
	   ,QuestStart
	}
	#region SerializeField
	[SerializeField]
	UISprite m_spriteBg;
	[SerializeField]
	GameObject m_prefabLwfQuestClear;
	[SerializeField]
	GameObject m_prefabLwfQuestStart;
	#endregion//SerializeField

	bool m_isPlay;
	AcLwfPlayerLabel m_lwfPlayer;
	AudioClip m_audioClip;
	bool m_isSoundLoaded;
	IEnumerator m_coroutine;
	UIPanel m_panel;
	Collider m_collider;
	Camera m_targetCamera;
	/// <summary>
	/// Awake fills both dictionaries with one prefab and one sound file id per EffectType; a sound
	/// id of zero means no jingle is loaded.
	/// </summary>
	Dictionary<EffectType, GameObject> m_dictPrefab = new Dictionary<EffectType, GameObject>();
    Dictionary<EffectType, uint> m_dictSoundId = new Dictionary<EffectType, uint>();

	public bool IsPlay{ get{ return m_isPlay; }}
	public UIPanel Panel{ get{ return m_panel; }}

	public void StartEffect(EffectType aType, string aQuestName, System.Action aFinishedCallback = null)
	{
		if(m_lwfPlayer != null)
		{
			// The old coroutine is stopped before its player is destroyed, so it does not go on
			// working with a player that is being removed.
			if(m_coroutine != null)
			{
				StopCoroutine(m_coroutine);
			}
			Destroy(m_lwfPlayer.gameObject);
		}
		m_coroutine = PlayQuestEffect(aType, aQuestName, aFinishedCallback);
		StartCoroutine(m_coroutine);
		m_isPlay = true;
	}

	public void SetTargetCamera(Camera aCamera)
	{
		m_targetCamera = aCamera;
	}

	protected override void Awake()
	{
		base.Awake();
		m_panel = gameObject.GetComponent<UIPanel>();
		m_collider = gameObject.GetComponent<Collider>();
		m_dictPrefab.Add(EffectType.QuestClear, m_prefabLwfQuestClear);
		m_dictPrefab.Add(EffectType.QuestStart, m_prefabLwfQuestStart);

        m_dictSoundId.Add(EffectType.QuestClear, 2000190);
        m_dictSoundId.Add(EffectType.QuestStart, 2000180);
    }

	void Start()
	{
		m_collider.enabled = false;
		m_spriteBg.enabled = false;
	}

	AcLwfPlayerLabel CreatePlayer(EffectType aType)
	{
		// Uses Unity's object truth test, so an unassigned prefab slot makes this method return
		// null.
		if(!m_dictPrefab[aType])
		{
			return null;
		}

		GameObject playerObj = GameObject.Instantiate(m_dictPrefab[aType]) as GameObject;
		playerObj.transform.parent = gameObject.transform;
		playerObj.transform.localPosition = new Vector3(0.0f, 0.0f, -0.1f);
		playerObj.transform.localScale = Vector3.one;

		AcLwfPlayerLabel player = playerObj.GetComponent<AcLwfPlayerLabel>();
		if(player == null)
		{
			Destroy(playerObj);
			return null;
		}

		player.m_eventReceiver = gameObject;
		player.m_renderOffset = 100;

		if(player.IsManualLoad == true)
		{
			player.SetCamera(m_targetCamera);
			player.LoadObject();
		}

		return player;
	}

	IEnumerator PlayQuestEffect(EffectType aType, string aQuestName, System.Action aFinishedCallback)
	{
		m_lwfPlayer = CreatePlayer(aType);
		if(m_lwfPlayer == null)
		{
			yield break;
		}

        if (m_dictSoundId.ContainsKey(aType) && m_dictSoundId[aType] != 0)
        {
            m_audioClip = null;
            m_isSoundLoaded = false;
            string fileName = AcMasterDataFileId.GetFileName(m_dictSoundId[aType]);

            if (!System.String.IsNullOrEmpty(fileName))
            {
                string path = AcMasterDataText.GetText(EResourcePathKey.PATH_D_SOUND_JINGLE.ToString());
                LcAssetBundleLoader.Instance.Load(path + fileName, OnLoadSound, false);

                while (!m_isSoundLoaded) yield return 0;

                if (m_audioClip != null)
                {
                    Singleton<SoundManager>.Instance.PlayAsJingle(m_audioClip);
                }
            }
        }

		m_spriteBg.enabled = true;
		m_collider.enabled = true;
		m_lwfPlayer.Play(false, aQuestName, aFinishedCallback);
	}

	void OnLoadSound(Object aObj)
	{
		m_audioClip = aObj as AudioClip;
		m_isSoundLoaded = true;
	}

	void OnLwfLoop()
	{
	}

	void OnLwfPause()
	{
	}

	/// <summary>
	/// Ends an effect: destroys the player, hides the background and collider, releases unused
	/// assets and clears IsPlay, so callers polling it see the effect as finished.
	/// </summary>
	void OnLwfStop()
	{
		if(m_lwfPlayer != null)
		{
			Destroy(m_lwfPlayer.gameObject);
			m_lwfPlayer = null;
		}
		m_collider.enabled = false;
		m_spriteBg.enabled = false;
		Resources.UnloadUnusedAssets();
		m_isPlay = false;
	}

}
