/*
 * Shows a short speech bubble above the hero. Each static Tweet method checks that an instance
 * exists, plays a hero voice where it has one, and passes a text, mostly from DataHolderNew's
 * HeroMessageData, to _play. Plain Tweet instead lets _checkState pick a dying or hunger line.
 * _play moves the bubble over the hero's screen position, restarts its tweens and shows the label,
 * and OnTweenEnd hides the label again.
 */
using UnityEngine;



/// <summary>
/// サポーターからのポップアップメッセージ.
/// </summary>
public class AcDgGuiHeroPopupMessage : Singleton<AcDgGuiHeroPopupMessage>
{
	[SerializeField]
	UILabel		m_lbMessage		= null;	//!< メッセージ表示.
	[SerializeField]
	UITweener[]	m_twList		= null;	//!< Tweener一覧.
	
	[SerializeField]
	Camera		m_cameraMain	= null;	//!< メインカメラ参照.
	[SerializeField]
	Camera		m_cameraUi		= null;	//!< UI用カメラ参照.

	/// <summary>
	/// ポップアップさせる.
	/// </summary>
	public static void Tweet()
	{
		if( Singleton<AcDgGuiHeroPopupMessage>.IsValid == false ) {
			return;
		}
		Singleton<AcDgGuiHeroPopupMessage>.Instance._play();
	}

	/// <summary>
	/// エンドフロアのボス出現時のセリフポップアップさせる.
	/// </summary>
	public static void TweetSatanEntry()
	{
		if( Singleton<AcDgGuiHeroPopupMessage>.IsValid == false ) {
			return;
		}
		AcDgSoundManager.PlaySe( ESe.se_hero_voice04 );
		// Uses a fixed text instead of HeroMessageData.
		Singleton<AcDgGuiHeroPopupMessage>.Instance._play( "???" );
	}

	/// <summary>
	/// 回復ポイント到着時セリフポップアップさせる.
	/// </summary>
	public static void TweetLifeRecover()
	{
		if( Singleton<AcDgGuiHeroPopupMessage>.IsValid == false ) {
			return;
		}
		// The voice plays before _play, so it is heard even if the data text is empty and no
		// bubble appears.
		AcDgSoundManager.PlaySe( ESe.se_hero_voice02 );
		Singleton<AcDgGuiHeroPopupMessage>.Instance._play( SingletonDontDestroyGameObject<DataHolderNew>.Instance.HeroMessageData.Heal );
	}
	/// <summary>
	/// 得点到達時のセリフをポップアップさせる.
	/// </summary>
	public static void TweetBreadRecover()
	{
		if( Singleton<AcDgGuiHeroPopupMessage>.IsValid == false ) {
			return;
		}
		AcDgSoundManager.PlaySe( ESe.se_hero_voice02 );
		Singleton<AcDgGuiHeroPopupMessage>.Instance._play( SingletonDontDestroyGameObject<DataHolderNew>.Instance.HeroMessageData.Eat );
	}

	/// <summary>
	/// 進行中に棺発見時にポップアップさせる.
	/// </summary>
	public static void TweetDiscoverCoffin()
	{
		if( Singleton<AcDgGuiHeroPopupMessage>.IsValid == false ) {
			return;
		}
		AcDgSoundManager.PlaySe( ESe.se_hero_voice03 );
		Singleton<AcDgGuiHeroPopupMessage>.Instance._play( SingletonDontDestroyGameObject<DataHolderNew>.Instance.HeroMessageData.Grave );
	}
	
	/// <summary>
	/// 進行中に財宝発見時にポップアップさせる.
	/// </summary>
	public static void TweetOpenTresureBox()
	{
		if( Singleton<AcDgGuiHeroPopupMessage>.IsValid == false ) {
			return;
		}
		AcDgSoundManager.PlaySe( ESe.se_hero_voice03 );
		Singleton<AcDgGuiHeroPopupMessage>.Instance._play( SingletonDontDestroyGameObject<DataHolderNew>.Instance.HeroMessageData.Treasure );
	}

	/// <summary>
	/// 進行中の独り言ポップアップさせる.
	/// </summary>
	public static void TweetLeaveAlone()
	{
		if( Singleton<AcDgGuiHeroPopupMessage>.IsValid == false ) {
			return;
		}
		AcDgSoundManager.PlaySe( ESe.se_hero_voice03 );
		Singleton<AcDgGuiHeroPopupMessage>.Instance._play( SingletonDontDestroyGameObject<DataHolderNew>.Instance.HeroMessageData.Idle );
	}

	/// <summary>
	/// チュートリアル正解時ポップアップさせる.
	/// </summary>
	public static void TweetTutorialGood()
	{
		if( Singleton<AcDgGuiHeroPopupMessage>.IsValid == false ) {
			return;
		}
		// Tutorial lines use fixed texts and play no voice.
		Singleton<AcDgGuiHeroPopupMessage>.Instance._play( "good job !" );
	}

	/// <summary>
	/// チュートリアル不正解時にポップアップさせる.
	/// </summary>
	public static void TweetTutorialBad()
	{
		if( Singleton<AcDgGuiHeroPopupMessage>.IsValid == false ) {
			return;
		}
		Singleton<AcDgGuiHeroPopupMessage>.Instance._play( "try again ..." );
	}


	void Start()
	{
		// The label stays hidden until the first tweet.
		this.m_lbMessage.gameObject.SetActive( false );
	}

	/// <summary>
	/// ポップアップさせる.
	/// </summary>
	void _play()
	{
		//! 状態に応じて決める.
		string	tweet	= this._checkState();
		// Nothing shows when neither the dying nor the hunger check applies.
		if( string.IsNullOrEmpty( tweet ) == true ) {
			return;
		}
		this._play( tweet );
	}

	void _play( string aTweet )
	{
		// Empty or null text shows nothing and leaves the bubble where it was.
		if( string.IsNullOrEmpty( aTweet ) == true ) {
			return;
		}
		
		//! 座標決定.
		Vector3		pos		= LcUtility.ConvertOtherCameraPositionView(
			AcDgHero.FloorHero.transform.position,
			this.m_cameraMain,
			this.m_cameraUi );		// 変換後ワールド座標.
		// The hero's world position is mapped through the main camera into the UI camera's space;
		// z is set to 0 so the bubble sits on the UI plane.
		pos.z		= 0.0f;
		this.transform.position	= pos;

		//! 座標調整.
		pos				= this.transform.localPosition;
		// The bubble is then raised 40 units in local space so it sits above the hero.
		pos.y			+= 40.0f;
		this.transform.localPosition	= pos;

		foreach( var tw in this.m_twList ) {
			// PlayForward, Reset and enabling together restart each tween from its start, even
			// while a previous tweet is still showing.
			tw.PlayForward();
			tw.Reset();
			tw.enabled	= true;
		}
		this.m_lbMessage.text		= aTweet;
		this.m_lbMessage.gameObject.SetActive( true );
	}

	/// <summary>
	/// テキストを決定する.
	/// </summary>
	string _checkState()
	{
		//! token:HP 瀕死.
		if( AcDgHero.IsDying() == true ) {
			// Dying is checked first, so a hero who is both dying and hungry gets the dying line.
			// The voice plays here, inside the check, not in _play.
			AcDgSoundManager.PlaySe( ESe.se_hero_voice01 );
			return SingletonDontDestroyGameObject<DataHolderNew>.Instance.HeroMessageData.Dying;
		}

		//! token:満腹度 警告.
		if( AcDgHero.IsPreHungry() == true ) {
			AcDgSoundManager.PlaySe( ESe.se_hero_voice00 );
			return SingletonDontDestroyGameObject<DataHolderNew>.Instance.HeroMessageData.Hungry;
		}
			
		return string.Empty;
	}

// callback functions.

	/// <summary>
	/// アニメーション終了時処理.
	/// </summary>
	public void OnTweenEnd()
	{
		//! もういらないので消しておこう.
		this.m_lbMessage.gameObject.SetActive( false );
	}
}
