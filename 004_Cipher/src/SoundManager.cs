/*
 * Tracks sound state without playing audio: the current BGM intro and main clips, the last jingle,
 * the SEs requested and three volumes clamped to 0–1. Update empties the SE list and the jingle
 * every frame, so these show only until the next Update.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// BGM (イントロ + ループ本体), ジングル, SE の再生と音量
/// 音は描かない: 鳴らしているものと音量を持つ (SE とジングルは 1 フレームで鳴り終わる).
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
	private AudioClip m_bgmIntro = null;
	private AudioClip m_bgmMain = null;
	private AudioClip m_jingle = null;
	private List<AudioClip> m_seList = new List<AudioClip>();

	private float m_bgmVolume = 1.0f;
	private float m_seVolume = 1.0f;
	private float m_jingleVolume = 1.0f;

	/// <summary>
	/// 鳴らしている BGM 本体の名前 (無ければ空)
	/// </summary>
	public string CurrentBgmName
	{
		get { return m_bgmMain != null ? m_bgmMain.name : string.Empty; }
	}

	/// <summary>
	/// 今の BGM { イントロ, 本体 } (後で戻すために使う)
	/// </summary>
	public AudioClip[] GetBgmClip()
	{
		// Builds a new two-element array on each call; both slots are null after StopAll.
		return new AudioClip[2] { m_bgmIntro, m_bgmMain };
	}

	public void CrossFadeAsBgm(AudioClip aIntro, AudioClip aMain, float aFadeTime, bool aIsLoop, float aDelay)
	{
		m_bgmIntro = aIntro;
		m_bgmMain = aMain;
	}

	public void PlayAsSE(AudioClip aClip)
	{
		// Null clips are dropped, so the list never holds null.
		if (aClip == null)
		{
			return;
		}
		// Duplicates stay: one clip played twice in a frame is listed twice.
		m_seList.Add(aClip);
	}

	public void PlayAsJingle(AudioClip aClip)
	{
		if (aClip == null)
		{
			return;
		}
		m_jingle = aClip;
	}

	public void StopAllSE()
	{
		m_seList.Clear();
	}

	public void StopAll()
	{
		m_bgmIntro = null;
		m_bgmMain = null;
		m_jingle = null;
		m_seList.Clear();
	}

	public void ChangeBgmVolume(float aVolume)
	{
		// For example, 1.5 is stored as 1 and -0.2 as 0.
		m_bgmVolume = Mathf.Clamp01(aVolume);
	}

	public void ChangeSeVolume(float aVolume)
	{
		m_seVolume = Mathf.Clamp01(aVolume);
	}

	public void ChangeJingleVolume(float aVolume)
	{
		m_jingleVolume = Mathf.Clamp01(aVolume);
	}

	private void Update()
	{
		// 音は描かないので、鳴り終わりは 1 フレームで扱う
		m_seList.Clear();
		m_jingle = null;
	}
}
