/*
 * Loads audio clips from asset bundles by path prefix plus name, caches them per full path, and
 * plays them through SoundManager. Each request runs in its own coroutine: it loads the clip or
 * reuses the cache, waits out any delay, then plays. Nothing plays if the stored clip is null or
 * SoundManager is gone. The three path prefixes are read from the text master in Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ダンジョンの音. 効果音とジングルは名前 (ESe, EJingle のメンバー名) で読み, 読んだ物は覚えておく.
/// </summary>
public class AcDgSoundManager : Singleton<AcDgSoundManager>
{
	private const float BGM_FADE_TIME = 1.0f;

	private string	m_bgmPath		= string.Empty;
	private string	m_sePath		= string.Empty;
	private string	m_jinglePath	= string.Empty;

	private Dictionary<string, AudioClip>	m_clipDict			= new Dictionary<string, AudioClip>();
	private Dictionary<string, float>		m_lastPlayTimeDict	= new Dictionary<string, float>();

	public static void PlayBgm( string aBgmName )
	{
		if( !IsValid || string.IsNullOrEmpty( aBgmName ) ) {
			return;
		}
		Instance.StartCoroutine( Instance._playBgm( aBgmName ) );
	}

	public static void PlayJingle( EJingle aJingle )
	{
		if( !IsValid ) {
			return;
		}
		// Jingles never get a delay or a minimum interval check.
		Instance.StartCoroutine( Instance._play( Instance.m_jinglePath + aJingle.ToString(), 0.0f, true ) );
	}

	public static void PlaySe( ESe aSe )
	{
		PlaySe( aSe, 0.0f, 0.0f );
	}

	/// <summary>
	/// aDelay 秒後に鳴らす. 同じ効果音が aMinInterval 秒以内に鳴っていれば鳴らさない.
	/// </summary>
	public static void PlaySe( ESe aSe, float aDelay, float aMinInterval = 0.0f )
	{
		if( aSe == ESe.none ) {
			return;
		}
		PlaySe( aSe.ToString(), aDelay, aMinInterval );
	}

	public static void PlaySe( string aSeName, float aDelay = 0.0f, float aMinInterval = 0.0f )
	{
		if( !IsValid || string.IsNullOrEmpty( aSeName ) ) {
			return;
		}
		float lastTime;
		// The stored time is the scheduled play time, so a delayed sound also blocks repeats
		// before it plays. For example, PlaySe(x, 0.5, 0.2) at t=10 stores 10.5; a call at t=10.2
		// gives -0.3, which is less than 0.2, so it is skipped.
		if( 0.0f < aMinInterval && Instance.m_lastPlayTimeDict.TryGetValue( aSeName, out lastTime ) && Time.time - lastTime < aMinInterval ) {
			return;
		}
		Instance.m_lastPlayTimeDict[aSeName] = Time.time + aDelay;
		Instance.StartCoroutine( Instance._play( Instance.m_sePath + aSeName, aDelay, false ) );
	}

	protected override void Awake()
	{
		base.Awake();
		m_bgmPath		= AcMasterDataText.GetText( "PATH_D_SOUND_BGM" );
		m_sePath		= AcMasterDataText.GetText( "PATH_D_SOUND_SE" );
		m_jinglePath	= AcMasterDataText.GetText( "PATH_D_SOUND_JINGLE" );
	}

	private IEnumerator _load( string aPath )
	{
		// Once this coroutine finishes, the path is a key of m_clipDict, which the reads in _play
		// and _playBgm rely on. A load that does not yield an AudioClip is stored as null.
		if( m_clipDict.ContainsKey( aPath ) ) {
			yield break;
		}
		bool isDone = false;
		LcAssetBundleLoader.Instance.Load( aPath, delegate( Object aObj ) {
			m_clipDict[aPath] = aObj as AudioClip;
			isDone = true;
		}, false );
		while( !isDone ) {
			yield return null;
		}
	}

	private IEnumerator _play( string aPath, float aDelay, bool aIsJingle )
	{
		yield return StartCoroutine( _load( aPath ) );
		if( 0.0f < aDelay ) {
			yield return new WaitForSeconds( aDelay );
		}
		AudioClip clip = m_clipDict[aPath];
		if( clip == null || !SoundManager.IsValid ) {
			yield break;
		}
		if( aIsJingle ) {
			SoundManager.Instance.PlayAsJingle( clip );
		}
		else {
			SoundManager.Instance.PlayAsSE( clip );
		}
	}

	private IEnumerator _playBgm( string aBgmName )
	{
		// Asking for the BGM that is already playing does nothing, so repeated calls do not
		// restart it.
		if( !SoundManager.IsValid || SoundManager.Instance.CurrentBgmName == aBgmName ) {
			yield break;
		}
		string path = m_bgmPath + aBgmName;
		yield return StartCoroutine( _load( path ) );
		if( m_clipDict[path] != null ) {
			SoundManager.Instance.CrossFadeAsBgm( null, m_clipDict[path], BGM_FADE_TIME, true, 0.0f );
		}
	}
}
