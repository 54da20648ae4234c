/*
 * Fills one list row in one of three layouts: a daily mission with its reward and progress bar, a
 * friend with stamina sending, or a stage mission milestone. The mission overloads write the name,
 * reward, progress label, fill and cleared mark. SetResultInfo shows the value before the latest
 * gain, and PlayProgressUp then animates the bar up to the new value. The friend overload stores
 * the user and the click callback. Awake routes button clicks to that callback, and OnEnable
 * re-syncs the button from the friend's stamina flag.
 */
using UnityEngine;
using System;
using System.Collections;
using Protocol;

/// <summary>デイリーミッション・フレンド一覧の情報クラス</summary>
public class AcTownDailyMissionActionSelectItem : AcListItemBase
{
	/// <summary>アクションテキスト</summary>
	[SerializeField]
	private UILabel m_labelAction;

	/// <summary>プレイヤクリックボタン</summary>
	[SerializeField]
	private UIButton m_button;

	/// <summary>スタミナ送信スプライト</summary>
	[SerializeField]
	private UISprite m_spriteStamina;

	/// <summary>名前テキスト</summary>
	[SerializeField]
	private UILabel m_labelName;

	/// <summary>アイコンスプライト</summary>
	[SerializeField]
	private UISprite m_spriteIcon;

	/// <summary>ユーザアイコン</summary>
	[SerializeField]
	private AcUserAvatarIcon m_userIcon;

/// <summary>ユーザランクアイコン</summary>
	[SerializeField]
	private UISprite m_userIconFrame;
	
	/// <summary>報酬テキスト</summary>
	[SerializeField]
	private UILabel m_labelReward;
	
	/// <summary>達成完了スプライト</summary>
	[SerializeField]
	private UISprite m_spriteResult;

	/// <summary>武器</summary>
	[SerializeField]
	private AcFriendInfoItemInfo m_weaponInfo;
	
	/// <summary>盾</summary>
	[SerializeField]
	private AcFriendInfoItemInfo m_shieldInfo;

	/// <summary>スタミナテキスト</summary>
	[SerializeField]
	private UILabel m_labelFriendStamina;
	
	/// <summary>進捗数テキスト</summary>
	[SerializeField]
	private UILabel m_labelProgress;

	/// <summary>進捗スプライト</summary>
	[SerializeField]
	private UISprite m_spriteProgress;

	/// <summary>ロックスプライト</summary>
	[SerializeField]
	private UISprite m_spriteDisable;

	/// <summary>ミッション情報</summary>
	private DailyMissionInfo m_missionInfo = null;
	
	/// <summary>ユーザー情報</summary>
	private CoopUserInfo m_friendInfo = null;

	/// <summary>クリック時のコールバック</summary>
	private Action<AcTownDailyMissionActionSelectItem> m_onClick;

	/// <summary>プログレスアニメ途中か</summary>
	private bool m_isPlayProgressUp = false;

	/// <summary>プロパティ : フレンド情報</summary>
	public UserSimpleInfo Info { get { return m_friendInfo.user_simple_info; } }

	/// <summary> プロパティ : プログレスアップアニメが再生中か </summary>
	/// <returns>プログレスアップアニメ再生中か</returns>
	public bool IsPlayProgressUp { get { return m_isPlayProgressUp; } }

	/// <summary>ミッション情情報の設定</summary>
	/// <param name="aInfo">ミッション情報</param>
	/// <param name="aDate">現在時間</param>
	public void SetInfo( DailyMissionInfo aInfo, DateTime aDate )
	{
		// The stored mission is what PlayProgressUp later animates, so this or SetResultInfo must
		// run first.
		m_missionInfo = aInfo;
		m_labelName.text = AcGameUtility.ConvertMissionText( aInfo );
		SetRewardInfo( aInfo.mission_reward );
		DateTime missionDate = AcGameUtility.ConvertServerTime( aInfo.mission_date );
		TimeSpan diff = aDate - missionDate;
		// A mission counts as cleared once the after value reaches the clear value, and the label
		// clamps to the clear value. For example, after 7 and clear 5 show "5/5".
		if( aInfo.clear_value <= aInfo.after_value ) {
			m_spriteResult.gameObject.SetActive( true );
			m_spriteResult.spriteName = "ui_daily00";
		}else  {
			m_spriteResult.gameObject.SetActive( false );
		}
		int progress = Mathf.Min( aInfo.after_value, aInfo.clear_value );
		m_labelProgress.text = progress.ToString() + "/" + aInfo.clear_value.ToString();
		m_spriteProgress.fillAmount = (float)aInfo.after_value / (float)aInfo.clear_value;
		// The row is marked expired when at least one full day separates the given time from the
		// mission date. A 30-hour gap gives Days 1 and is expired; a 20-hour gap gives 0 and is
		// not.
		m_spriteDisable.enabled = ( diff.Days > 0 );
	}
	
	/// <summary>ミッション情情報の設定(結果用)</summary>
	/// <param name="aInfo">ミッション情報</param>
	public void SetResultInfo( DailyMissionInfo aInfo )
	{
		m_missionInfo = aInfo;
		m_labelName.text = AcGameUtility.ConvertMissionText( aInfo );
		SetRewardInfo( aInfo.mission_reward );
		m_spriteResult.gameObject.SetActive( false );
		// The row shows progress before this result's gain: after 7 and add 3 show 4. The cleared
		// mark is hidden so the animation can reveal it.
		int progress = ( aInfo.after_value - aInfo.add_value );
		m_labelProgress.text = progress.ToString() + "/" + aInfo.clear_value.ToString();
		m_spriteProgress.fillAmount = (float)progress / (float)aInfo.clear_value;
		m_spriteDisable.enabled = false;
	}

	/// <summary>進捗アニメ開始</summary>
	public void PlayProgressUp()
	{
		// The flag blocks a second coroutine while one is running, and nothing starts without
		// mission data.
		if( m_isPlayProgressUp == false && m_missionInfo != null ) {
			StartCoroutine( StateProgressUp() );
		}
	}

	/// <summary>プログレスアニメ</summary>
	/// <returns>コルーチン</returns>
	private IEnumerator StateProgressUp()
	{
		m_isPlayProgressUp = true;

		// The label tracker starts at the pre-gain value, so the label is only rewritten when the
		// integer part of the animated value changes.
		int label_value = m_missionInfo.after_value - m_missionInfo.add_value;
		float target = Mathf.Min( m_missionInfo.after_value, m_missionInfo.clear_value );
		// The animated value runs toward the after value clamped to the clear value, starting one
		// gain below it.
		float value = ( target - m_missionInfo.add_value );

		// The rate is the gain divided by 0.6, so any gain takes about 0.6 seconds: a gain of 3
		// moves 5 units per second. With a gain of 0, the start equals the target and the loop is
		// skipped.
		float speed = m_missionInfo.add_value / 0.6f;

		while( value < target - float.Epsilon ) {
			m_spriteProgress.fillAmount = value / m_missionInfo.clear_value;

			int curValue = (int)value;
			if( label_value != curValue ) {
				m_labelProgress.text = curValue.ToString() + "/" + m_missionInfo.clear_value.ToString();
				label_value = curValue;
			}
			yield return null;
			value += ( speed * Time.deltaTime );
			// Clamping to the target lets the loop end exactly there instead of overshooting.
			if( value > target ) {
				value = target;
			}
		}
		// The final fill and label are written after the loop, since the last frame may have
		// stopped just short of the target. Reaching the clear value here shows the mark and plays
		// the clear jingle.
		m_spriteProgress.fillAmount = target / m_missionInfo.clear_value;
		m_labelProgress.text = Mathf.Min( m_missionInfo.after_value, m_missionInfo.clear_value ).ToString() + "/" + m_missionInfo.clear_value.ToString();
		if( m_missionInfo.clear_value <= m_missionInfo.after_value ) {
			m_spriteResult.gameObject.SetActive (true);
			m_spriteResult.spriteName = "ui_daily00";
			Singleton<AcMapSoundManager>.Instance.PlayJingleClearMission();
		}
		m_isPlayProgressUp = false;
	}

	/// <summary>フレンド情報を設定する</summary>
	/// <param name="aInfo">フレンド情報</param>
	/// <param name="aWeekMissionCount">週間ミッション数</param>
	/// <param name="aCallback">クリック時コールバック</param>
	public void SetInfo ( CoopUserInfo aInfo, string aWeekMissionCount, Action<AcTownDailyMissionActionSelectItem> aCallback )
	{
		m_friendInfo  = aInfo;
		m_onClick     = aCallback;
		
		m_labelName.text = aInfo.user_simple_info.name;
		SetUserInfo ( aInfo.user_simple_info );

		// The text template takes the friend's weekly clear count as "now" and the given total as
		// "max".
		m_labelProgress.text = AcGameUtility.ConvertText( "TX_MP_MN_82100", "now", aInfo.week_mission_clear_count.ToString(), "max", aWeekMissionCount );

		// The button is usable only while the friend's stamina is ready, and the stamina sprite is
		// shown under the same condition.
		m_button.enabled = aInfo.user_receive_stamina_status.stamina_ready;
		m_spriteStamina.gameObject.SetActive( m_button.enabled );
		m_button.UpdateColor( m_button.enabled, true);
	}
	
	/// <summary>ステージミッション情情報の設定</summary>
	/// <param name="aCurrentCount">現在ミッション達成</param>
	/// <param name="aPreTargetCount">前回ミッション達成</param>
	/// <param name="aTargetCount">次回ミッション</param>
	/// <param name="aReward">報酬</param>
	public void SetInfo( int aCurrentCount, int aPreTargetCount, int aTargetCount, MissionReward aReward )
	{
		m_labelName.text = AcGameUtility.ConvertText( "TX_MP_MN_82300", "count", aTargetCount.ToString(), "gem", aReward.gem.ToString() );
		m_spriteIcon.spriteName = "ui_gift_gem00";
		m_labelProgress.text = aCurrentCount.ToString() + "/" + aTargetCount.ToString();
		// The fill shows progress within the current milestone step: current 15, previous 10 and
		// target 20 give 0.5.
		m_spriteProgress.fillAmount = (float)( aCurrentCount - aPreTargetCount ) / (float)( aTargetCount - aPreTargetCount );
		m_spriteResult.spriteName = "ui_daily00";
		// The cleared mark appears only when the count exactly equals the target.
		m_spriteResult.gameObject.SetActive( aCurrentCount == aTargetCount );
	}

	/// <summary>ボタンの可否を設定する</summary>
	/// <param name="aEnable">可否</param>
	public void SetButtonState( bool aEnable )
	{
		m_button.enabled = aEnable;
	}
	
	/// <summary>ボタンが現在使用可能か</summary>
	/// <returns>可否</returns>
	public bool IsButtonEnabled()
	{
		return m_button.enabled;
	}
	
	/// <summary>スタミナ送信アニメ</summary>
	public void PlayStaminaSendAnim()
	{
		// 送信ボタンアニメ
		var tweens = m_spriteStamina.GetComponents<UITweener>();
		// Every tweener on the stamina sprite is enabled and played forward together.
		foreach( var tween in tweens ) {
			tween.enabled = true;
			tween.PlayForward();
		}
	}
	
	/// <summary>ユーザ情報の設定</summary>
	/// <param name="aInfo">ユーザー情報</param>
	private void SetUserInfo ( UserSimpleInfo aInfo )
	{
		//ユーザ情報
		m_labelName.text = aInfo.name;
		// The avatar is built from the job id, gender, color number and the user's linked account
		// id, and the frame color comes from the job level.
		m_userIcon.SetInfo( (uint)aInfo.job_info.job_id, aInfo.job_info.gender_type, aInfo.job_info.color_no, aInfo.facebook_id );
		m_userIconFrame.color = AcGameUtility.GetJobRankFrameColor( aInfo.job_info.level );

		//スタミナ
		m_labelFriendStamina.text = "乀：" + aInfo.stamina.ToString();
		
		//武器
		AcMasterDataItemRecord weaponRec = null;
		// Missing weapon or shield info passes a null record, always at level 1.
		if( aInfo.weapon_info != null ) {
			weaponRec = AcMasterDataItem.GetRecord((uint)aInfo.weapon_info.item_id);
		}
		m_weaponInfo.SetItemInfo(weaponRec, 1);
		
		//盾
		AcMasterDataItemRecord shieldRec = null;
		if( aInfo.shield_info != null ) {
			shieldRec = AcMasterDataItem.GetRecord((uint)aInfo.shield_info.item_id);
		}
		m_shieldInfo.SetItemInfo(shieldRec, 1);
	}

	/// <summary>
	/// Picks the reward icon and the text template by inventory type, and fills in the gem, gold or
	/// stamina amount, the item name or the job name. Item and job records are looked up from
	/// master data and used without a null check. Unknown types hide the icon and clear the label.
	/// </summary>
	private void SetRewardInfo( MissionReward aInfo )
	{
		switch( aInfo.inventory_type ) {
			case InventoryType.INVENTORY_TYPE_GEM: // ジェム獲得
				m_spriteIcon.spriteName = "ui_gift_gem00";
				m_labelReward.text = AcGameUtility.ConvertText( "TX_MP_MN_81100", "count", aInfo.gem.ToString() );
				break;
			case InventoryType.INVENTORY_TYPE_GOLD: // ゴールド獲得
				m_spriteIcon.spriteName = "ui_gift_gold00";
				m_labelReward.text = AcGameUtility.ConvertText( "TX_MP_MN_81200", "count", aInfo.gold.ToString() );
				break;
			case InventoryType.INVENTORY_TYPE_STAMINA: // スタミナ獲得
				m_spriteIcon.spriteName = "ui_gift_energy00";
				m_labelReward.text = AcGameUtility.ConvertText( "TX_MP_MN_81300", "count", aInfo.stamina.ToString() );
				break;
			case InventoryType.INVENTORY_TYPE_ITEM: // アイテム獲得
				m_spriteIcon.spriteName = "ui_gift_item00";
				AcMasterDataItemRecord itemRec = AcMasterDataItem.GetRecord((uint)aInfo.item_info.item_id);
				m_labelReward.text = AcGameUtility.ConvertText( "TX_MP_MN_81400", "item", itemRec.ItemName );
				break;
			case InventoryType.INVENTORY_TYPE_JOB: // 職業書獲得
				m_spriteIcon.spriteName = "ui_gift_book00";
				AcMasterDataHeroJobRecord jobRec = AcMasterDataHeroJob.GetRecord((uint)aInfo.job_id);
				m_labelReward.text = AcGameUtility.ConvertText( "TX_MP_MN_81500", "job", jobRec.JobName );
				break;
			default:
				m_spriteIcon.gameObject.SetActive( false );
				m_labelReward.text = String.Empty;
				break;
		}
	}

	/// <summary>ボタンを押したときのイベント</summary>
	private void OnClickButton()
	{
		if ( m_onClick != null ) {
			m_onClick ( this );
		}
	}

	/// <summary>Awake</summary>
	private void Awake()
	{
		if ( m_button != null ) {
			// The click handler is registered once here, and it does nothing until a callback has
			// been set.
			m_button.onClick.Add( new EventDelegate( OnClickButton ));
		}
		if ( m_spriteDisable != null ) {
			m_spriteDisable.enabled = false;
		}
	}
	
	/// <summary>アクティブ時に呼び出されます。</summary>
	private void OnEnable()
	{
		// Only friend rows have this data. Re-enabling the row restores the button from the
		// stamina flag, which undoes any change made through SetButtonState.
		if( m_friendInfo != null && m_button != null ) {
			m_button.enabled = m_friendInfo.user_receive_stamina_status.stamina_ready; 
			m_button.UpdateColor( m_button.enabled, true);
		}
	}

}
