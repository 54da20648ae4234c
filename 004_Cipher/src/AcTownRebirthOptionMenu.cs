/*
 * Runs a town menu window where the player spends gems, at the cost read from ADD_ABILITY_GEM, on
 * a play-ability-gacha request and then decides what to do with the result. WindowOpen reads the
 * shared DataHolderNew job data to fill the ability labels and remaining-count icons. It then
 * picks one of two layouts: a pending TempAbility shows the overwrite and recovery buttons,
 * otherwise the boost button. Button handlers start coroutines that send a request and poll a
 * header field until the network callback registered in Awake fills it. They then apply the server
 * data, replay the window tweens and restore the bottom menu and back callback. Awake must
 * register those callbacks before any request is sent, and OnDestroy removes them.
 */
using UnityEngine;
using System.Collections;

public class AcTownRebirthOptionMenu : AcWindowBase<AcTownRebirthOptionMenu>
{	
	[ SerializeField ]	private AcWindowTweener m_tweenJobInfoNext = null;
	[ SerializeField ]	private GameObject m_goJobInfoNext = null;
	[ SerializeField ]	private UILabel m_labelJobInfo = null;
	[ SerializeField ]	private UILabel m_labelAbilityName = null;
	[ SerializeField ]	private UILabel m_labelAbilityInfo = null;
	[ SerializeField ]	private UILabel m_labelNextAbilityName = null;
	[ SerializeField ]	private UILabel m_labelNextAbilityInfo = null;
	/// <summary>
	/// One icon per remaining count; the number shown is capped at the array length, and icons past
	/// the count are hidden.
	/// </summary>
	[ SerializeField ]	private UISprite[] m_spriteRemainIconList = null;
	[ SerializeField ]	private UIButton m_buttonBoost = null;
	[ SerializeField ]	private UILabel m_labelBoost = null;
	[ SerializeField ]	private UIButton m_buttonOK = null;
	[ SerializeField ]	private UIButton m_buttonOverwrite = null;
	[ SerializeField ]	private UIButton m_buttonRecovery = null;
	
	/// <summary>
	/// Set to null before each gacha request and filled by OnPlayAbilityGachaCallback;
	/// StateChoiceBoostAbility polls it every frame, so a non-null value means the reply has
	/// arrived.
	/// </summary>
	protected AcReceiveHeader m_playAbilityGachaHeader = null;
	/// <summary>
	/// Read only after the matching header reports SUCCESS.
	/// </summary>
	protected Protocol.S2C_PlayAbilityGacha m_playAbilityGachaData = null;
	
	/// <summary>
	/// Same null-then-poll handshake as the gacha header, filled by OnSetUserAbilityCallback and
	/// polled by StateUpdateBoostAbility.
	/// </summary>
	protected AcReceiveHeader m_setUserAbilityHeader = null;
	protected Protocol.S2C_SetUserAbility m_setUserAbilityData = null;
	
	protected string REMAIN_ICON_ON = "ui_plusability00";
	protected string REMAIN_ICON_OFF = string.Empty;
	
	private string m_shopMasterName = string.Empty;
	
	/// <summary>
	/// Passed with every SetMessage call together with the name set in Awake.
	/// </summary>
	private uint m_shopMasterVoiceType = 10;
	
	/// <summary>
	/// Rebuilds every label and button from DataHolderNew's job data each time it opens, so the
	/// window reflects a roll left pending earlier.
	/// </summary>
	public override void WindowOpen() {
		var current_job = AcMasterDataHeroJob.GetRecord( SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.JobId );
		
		// ジョブ情報
		var current_job_info = SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.FindJobInfo( SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.JobId );
		// Falls back to level 1 when the current job has no info entry.
		var current_level = ( current_job_info != null ) ? current_job_info.Level : 1;
		this.SetupAbilityLabel( null, m_labelJobInfo, current_job, current_level );
		
		// 能力情報
		var ability = SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.Ability;
		
		AcMasterDataHeroJobRecord ability_job = null;
		// The ability is shown only while AbilityRemainCount is above zero; with a count of 0,
		// ability_job stays null, SetupAbilityLabel empties both labels and every icon is hidden.
		if( ability != null &&
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.AbilityRemainCount > 0
		) {
			ability_job = AcMasterDataHeroJob.GetRecord( ability.JobId );
		}
		
		var ability_level = ( ability != null ) ? ability.Level : 1;
		this.SetupAbilityLabel( m_labelAbilityName, m_labelAbilityInfo, ability_job, ability_level );
		
		// 残りブースト回数
		if( ability_job != null ) {
			// Example: a remaining count of 5 with 3 icons shows all 3; a count of 2 shows icons 0
			// and 1 and hides icon 2.
			var remain_count = Mathf.Min( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.AbilityRemainCount, m_spriteRemainIconList.Length );
			for( var i = 0; i < remain_count; ++i ) {
				m_spriteRemainIconList[ i ].gameObject.SetActive( true );
				m_spriteRemainIconList[ i ].spriteName = REMAIN_ICON_ON;
			}
			
			for( var i = remain_count; i < m_spriteRemainIconList.Length; ++i ) {
				m_spriteRemainIconList[ i ].gameObject.SetActive( false );
			}
		}
		else {
			foreach( var sprite in m_spriteRemainIconList ) {
				sprite.gameObject.SetActive( false );
			}
		}
		
		// ブースト結果
		if( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.TempAbility != null ) {
			m_buttonBoost.gameObject.SetActive( false );
			m_goJobInfoNext.SetActive( true );
			m_buttonOverwrite.gameObject.SetActive( true );
			m_buttonRecovery.gameObject.SetActive( true );
			m_buttonOK.gameObject.SetActive( false );
			
			AcMasterDataHeroJobRecord next_job = null;
			next_job = AcMasterDataHeroJob.GetRecord( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.TempAbility.JobId );
			this.SetupAbilityLabel( m_labelNextAbilityName, m_labelNextAbilityInfo, next_job, SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.TempAbility.Level );
			
			// No back callback is registered in this branch and the bottom menu is hidden, leaving
			// the overwrite and recovery buttons as the way forward.
			m_tweenJobInfoNext.Open( () => {} );
			Singleton<AcMapController>.Instance.Menu.HideBottomMenu();
			// 能力を変更しますね。
			var text = AcGameUtility.ConvertText( "TX_MP_TX_121000" );
			Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
			Singleton<AcTownMessageWindow>.Instance.SetMessage( text, false, m_shopMasterName, m_shopMasterVoiceType );
			Singleton<AcTownMessageWindow>.Instance.SetNormalSize();
		}
		else {
			// Only the boost layout registers the back callback, which closes the window through
			// OnClickNo; WindowClose unregisters it.
			Singleton<AcMapController>.Instance.Menu.RegistBackCallback( new EventDelegate( new EventDelegate.Callback( this.OnClickNo ) ) );
			
			// 能力を上書きしますね。
			var cost = Singleton<AcMasterDataAll>.Instance.GetValue( "ADD_ABILITY_GEM" );
			m_labelBoost.text = AcGameUtility.ConvertText( "TX_MP_MN_121000", new object[]{ "gem", cost } );
			
			// Enabling the boost button is deferred one frame to StateDelayButtonState rather than
			// set during this setup.
			this.StartCoroutine( this.StateDelayButtonState( cost ) );
			
			var text = AcGameUtility.ConvertText( "TX_MP_TX_120000" );
			Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
			Singleton<AcTownMessageWindow>.Instance.SetMessage( text, false, m_shopMasterName, m_shopMasterVoiceType );
			Singleton<AcTownMessageWindow>.Instance.SetNormalSize();
			
			Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText( "TX_MP_IF_120000" ) );
		}
		
		base.WindowOpen();
	}
	/// <summary>
	/// Waits one frame, then enables the boost button only if total gems cover the cost; for
	/// example, cost 50 with 40 gems leaves it disabled.
	/// </summary>
	private System.Collections.IEnumerator StateDelayButtonState( int aCost ) {
		yield return null;
		m_buttonBoost.enabled = ( AcMapDataProxy.UserTotalGem >= aCost );
	}
	
	public override void WindowClose() {
		Singleton<AcMapController>.Instance.Menu.UnregistBackCallback( new EventDelegate( new EventDelegate.Callback( this.OnClickNo ) ) );
		
		base.WindowClose();
	}
	
	/// <summary>
	/// Keeps the next-ability panel one depth above the main panel so it draws on top; depth 10
	/// gives 11.
	/// </summary>
	public void SetPanelDepth( int aDepth ) {
		m_windowTweener.Panel.depth = aDepth;
		m_tweenJobInfoNext.Panel.depth = ( aDepth + 1 );
	}

	/// <summary>
	/// ブースト結果
	/// </summary>
	public void OnClickBoost() {
		// The button and back callback are removed before the coroutine starts, so neither can act
		// while the confirm dialog and request are pending; each exit path of
		// StateChoiceBoostAbility restores them as needed.
		m_buttonBoost.enabled = false;
		Singleton<AcMapController>.Instance.Menu.UnregistBackCallback( new EventDelegate( new EventDelegate.Callback( this.OnClickNo ) ) );
		Singleton<AcMapController>.Instance.Menu.HideBottomMenu();
		this.StartCoroutine( this.StateChoiceBoostAbility() );
	}
	
	public void OnClickOverwrite() {
		// Both choice buttons stay disabled while the request runs; StateChoiceBoostAbility and
		// StateBackTopMenu re-enable them.
		m_buttonOverwrite.enabled = false;
		m_buttonRecovery.enabled = false;
		this.StartCoroutine( this.StateUpdateBoostAbility( true ) );
	}
	
	public void OnClickRecovery() {
		m_buttonOverwrite.enabled = false;
		m_buttonRecovery.enabled = false;
		// Same flow as OnClickOverwrite, with aOverwrite false.
		this.StartCoroutine( this.StateUpdateBoostAbility( false ) );
	}
	
	public void OnClickOK() {
		m_buttonOK.enabled = false;
		// The OK button appears only after a roll that left no TempAbility.
		this.StartCoroutine( this.StateBackTopMenu() );
	}
	
	/// <summary>
	/// Closes only the next-ability panel. It then resets every button for its next display,
	/// recomputes the cost label and gem check, and restores the message, back button, back
	/// callback and bottom menu.
	/// </summary>
	private System.Collections.IEnumerator StateBackTopMenu() {
		var isEnd = false;
		m_tweenJobInfoNext.Close( () => { isEnd = true; } );
		while( isEnd == false ) {
			yield return null;
		}
		
		m_buttonOK.enabled = true;
		m_buttonOverwrite.enabled = true;
		m_buttonRecovery.enabled = true;
		m_buttonBoost.gameObject.SetActive( true );
		
		var cost = Singleton<AcMasterDataAll>.Instance.GetValue( "ADD_ABILITY_GEM" );
		m_labelBoost.text = AcGameUtility.ConvertText( "TX_MP_MN_121000", new object[]{ "gem", cost } );
		m_buttonBoost.enabled = ( AcMapDataProxy.UserTotalGem >= cost );
		
		// 能力を上書きしますね。
		var text = AcGameUtility.ConvertText( "TX_MP_TX_120000" );
		Singleton<AcTownMessageWindow>.Instance.SetMessage( text, false, m_shopMasterName, m_shopMasterVoiceType );
		Singleton<AcTownMessageWindow>.Instance.SetNormalSize();
		
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText( "TX_MP_IF_120000" ) );
		Singleton<AcMapController>.Instance.Menu.RegistBackCallback( new EventDelegate( new EventDelegate.Callback( this.OnClickNo ) ) );
		Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
	}
	
	/// <summary>
	/// Target of the back callback registered on the boost layout.
	/// </summary>
	public void OnClickNo() {
		this.WindowClose();
	}
	
	/// <summary>
	/// 能力ブースト
	/// </summary>
	private System.Collections.IEnumerator StateChoiceBoostAbility() {
		// Holds the confirm dialog's answer; the dialog callback writes it and sets is_end, which
		// the loop below polls each frame.
		bool result = false;
		
		// 能力をブーストさせますか？
		{
			var is_end = false;
			var cost = Singleton<AcMasterDataAll>.Instance.GetValue( "ADD_ABILITY_GEM" );
			var title = AcGameUtility.ConvertText( "TX_MP_MN_121100" );
			var text = AcGameUtility.ConvertText( "TX_MP_MN_121200", new object[]{ "gem", cost.ToString() } );
			Singleton<AcYesNoWindow>.Instance.OpenYesNo( title, text,
				( aResult ) => {
					result = aResult;
					
					is_end = true;
				}
			);
			while( is_end == false ) {
				yield return null;
			}
		}
		
		// いいえ
		if( result == false ) {
			// On cancel, the boost button, back callback and bottom menu that OnClickBoost removed
			// are put back.
			m_buttonBoost.enabled = true;
			Singleton<AcMapController>.Instance.Menu.RegistBackCallback( new EventDelegate( new EventDelegate.Callback( this.OnClickNo ) ) );
			Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
			// 能力を上書きしますね。
			{
				var text = AcGameUtility.ConvertText( "TX_MP_TX_120000" );
				Singleton<AcTownMessageWindow>.Instance.SetMessage( text, false, m_shopMasterName, m_shopMasterVoiceType );
				Singleton<AcTownMessageWindow>.Instance.SetNormalSize();
			}
			yield break;
		}
		
		// Cleared before the request so the loop waits for this reply rather than a header left
		// from an earlier roll.
		m_playAbilityGachaHeader = null;
		
		// The current gem and gold totals go with the request.
		AcNetworkManager.RequestNetworkPlayAbilityGacha( AcMapDataProxy.UserTotalGem, AcMapDataProxy.UserTotalGold, null );
		
		while( m_playAbilityGachaHeader == null ) {
			yield return null;
		}
		
		// エラー
		if( m_playAbilityGachaHeader.Header.result_code != Protocol.ResultCode.SUCCESS ) {
			var is_end = false;
			var title = AcGameUtility.ConvertText( "TX_MP_SY_000000_TITLE" );
			var text = AcGameUtility.ConvertText( "TX_MP_SY_000000_TEXT" );
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly( title, text,
				( aResultOnly ) => {
					is_end = true;
				}
			);
			
			while( is_end == false ) {
				yield return null;
			}
			
			// After the error dialog the boost state is restored as on cancel, but the message
			// text is left unchanged and no gems or job data are updated.
			m_buttonBoost.enabled = true;
			Singleton<AcMapController>.Instance.Menu.RegistBackCallback( new EventDelegate( new EventDelegate.Callback( this.OnClickNo ) ) );
			Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
			yield break;
		}
		
		// Gem totals and job data are updated only on success, from the reply the callback stored.
		AcMapDataProxy.UpdateGem( m_playAbilityGachaData.gem, m_playAbilityGachaData.gem_art );
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.ApplyServerData( m_playAbilityGachaData.info );
		
		// A TempAbility after applying the reply means a choice is pending and the next-ability
		// panel is shown. Otherwise the result is already applied, and the main window is redrawn
		// with an OK button.
		if( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.TempAbility != null ) {
			m_buttonBoost.gameObject.SetActive( false );
			m_goJobInfoNext.SetActive( true );
			m_buttonOverwrite.gameObject.SetActive( true );
			m_buttonRecovery.gameObject.SetActive( true );
			m_buttonOK.gameObject.SetActive( false );
			// Re-enabled because an earlier overwrite or recovery click disabled them.
			m_buttonOverwrite.enabled = true;
			m_buttonRecovery.enabled = true;
			
			AcMasterDataHeroJobRecord next_job = null;
			next_job = AcMasterDataHeroJob.GetRecord( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.TempAbility.JobId );
			this.SetupAbilityLabel( m_labelNextAbilityName, m_labelNextAbilityInfo, next_job, SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.TempAbility.Level );
			
			var is_end = false;
			m_tweenJobInfoNext.Open( () => { is_end = true; } );
			while( is_end == false ) {
				yield return null;
			}
			
			{
				var text = AcGameUtility.ConvertText( "TX_MP_TX_121000" );
				Singleton<AcTownMessageWindow>.Instance.SetMessage( text, false, m_shopMasterName, m_shopMasterVoiceType );
				Singleton<AcTownMessageWindow>.Instance.SetNormalSize();
			}
		}
		else {
			var is_end = false;
			// The main window is closed while labels and icons are rewritten, then reopened
			// together with the next-ability panel.
			m_windowTweener.Close( () => { is_end = true; } );
			while( is_end == false ) {
				yield return null;
			}
			
			m_buttonBoost.gameObject.SetActive( false );
			
			AcMasterDataHeroJobRecord next_ABILITY_job = null;
			var level = 1;
			if( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.Ability != null ) {
				next_ABILITY_job = AcMasterDataHeroJob.GetRecord( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.Ability.JobId );
				level = SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.Ability.Level;
			}

			this.SetupAbilityLabel( m_labelAbilityName, m_labelAbilityInfo, next_ABILITY_job, level );
			
			var remain_count = Mathf.Min( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.AbilityRemainCount, m_spriteRemainIconList.Length );
			{
				for( var i = 0; i < remain_count; ++i ) {
					m_spriteRemainIconList[ i ].gameObject.SetActive( true );
					m_spriteRemainIconList[ i ].spriteName = REMAIN_ICON_ON;
				}
			}
			{
				for( var i = remain_count; i < m_spriteRemainIconList.Length; ++i ) {
					m_spriteRemainIconList[ i ].gameObject.SetActive( false );
				}
			}
			
			m_goJobInfoNext.SetActive( false );
			m_buttonOverwrite.gameObject.SetActive( false );
			m_buttonRecovery.gameObject.SetActive( false );
			m_buttonOK.gameObject.SetActive( true );
			m_buttonOK.enabled = true;
			
			var is_end1 = false;
			var is_end2 = false;
			m_windowTweener.Open( () => { is_end1 = true; } );
			m_tweenJobInfoNext.Open( () => { is_end2 = true; } );
			// Waits until both open tweens have finished, in either order.
			while( is_end1 == false || is_end2 == false ) {
				yield return null;
			}
			
			// 上書きしました
			{
				var text = AcGameUtility.ConvertText( "TX_MP_TX_121100" );
				Singleton<AcTownMessageWindow>.Instance.SetMessage( text, false, m_shopMasterName, m_shopMasterVoiceType );
				Singleton<AcTownMessageWindow>.Instance.SetNormalSize();
			}
		}
	}
	
	/// <summary>
	/// Sends the choice, then rebuilds the boost layout from job data whether or not the request
	/// succeeded. On failure, an error dialog is shown first and the job data is not touched.
	/// </summary>
	private System.Collections.IEnumerator StateUpdateBoostAbility( bool aOverwrite ) {
		m_setUserAbilityHeader = null;
		
		AcNetworkManager.RequestNetworkSetUserAbility( aOverwrite, null );
		
		while( m_setUserAbilityHeader == null ) {
			yield return null;
		}
		
		// エラー
		if( m_setUserAbilityHeader.Header.result_code != Protocol.ResultCode.SUCCESS ) {
			var is_end = false;
			var title = AcGameUtility.ConvertText( "TX_MP_SY_000000_TITLE" );
			var text = AcGameUtility.ConvertText( "TX_MP_SY_000000_TEXT" );
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly( title, text,
				( aResult ) => {
					is_end = true;
				}
			);
			
			while( is_end == false ) {
				yield return null;
			}
		}
		// 成功
		else {
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.ApplyServerData( m_setUserAbilityData.info );
		}
		
		// Both panels close in parallel; the loop waits for both callbacks.
		var is_end1 = false;
		var is_end2 = false;
		m_windowTweener.Close( () => { is_end1 = true; } );
		m_tweenJobInfoNext.Close( () => { is_end2 = true; } );
		while( is_end1 == false || is_end2 == false ) {
			yield return null;
		}
		
		AcMasterDataHeroJobRecord next_job = null;
		if( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.Ability != null ) {
			next_job = AcMasterDataHeroJob.GetRecord( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.Ability.JobId );
		}
		var level = ( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.Ability != null ) ?
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.Ability.Level : 1;
		this.SetupAbilityLabel( m_labelAbilityName, m_labelAbilityInfo, next_job, level );
		
		var remain_count = Mathf.Min( SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.AbilityRemainCount, m_spriteRemainIconList.Length );
		{
			for( var i = 0; i < remain_count; ++i ) {
				m_spriteRemainIconList[ i ].gameObject.SetActive( true );
				m_spriteRemainIconList[ i ].spriteName = REMAIN_ICON_ON;
			}
		}
		{
			for( var i = remain_count; i < m_spriteRemainIconList.Length; ++i ) {
				m_spriteRemainIconList[ i ].gameObject.SetActive( false );
			}
		}
		
		// Back to the boost layout; the cost and gem check are recomputed from current values.
		m_buttonBoost.gameObject.SetActive( true );
		
		var cost = Singleton<AcMasterDataAll>.Instance.GetValue( "ADD_ABILITY_GEM" );
		m_labelBoost.text = AcGameUtility.ConvertText( "TX_MP_MN_121000", new object[]{ "gem", cost } );
		m_buttonBoost.enabled = ( AcMapDataProxy.UserTotalGem >= cost );
		
		{
			var is_end = false;
			m_windowTweener.Open( () => { is_end = true; } );
			while( is_end == false ) {
				yield return null;
			}
		}
		
		{
			// The closing message key depends on which choice was sent.
			var text = AcGameUtility.ConvertText( (aOverwrite ? "TX_MP_TX_121100" : "TX_MP_TX_121200" ) );
			Singleton<AcTownMessageWindow>.Instance.SetMessage( text, false, m_shopMasterName, m_shopMasterVoiceType );
		}
		Singleton<AcTownMessageWindow>.Instance.SetNormalSize();
		
		// Restores the back button, back callback and bottom menu removed since OnClickBoost.
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText( "TX_MP_IF_120000" ) );
		Singleton<AcMapController>.Instance.Menu.RegistBackCallback( new EventDelegate( new EventDelegate.Callback( this.OnClickNo ) ) );
		Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
	}

	/// <summary>
	/// 能力ラベル.
	/// </summary>
	private void SetupAbilityLabel(
		UILabel aLabelName
		, UILabel aLabelInfo
		, AcMasterDataHeroJobRecord aJobRecord
		, int aLevel
	) {
		// Either label may be null to skip it; WindowOpen passes a null name label for the job
		// info. A null record empties the name label and, since ability stays null, the info label
		// too. For example, a record at level 3 shows the converted name followed by "Lv3".
		if( aLabelName != null  ) {
			if( aJobRecord != null ) {
				aLabelName.text = string.Format( "{0} Lv{1}", AcGameUtility.ConvertText( aJobRecord.NameKey ), aLevel.ToString() );
			}
			else {
				aLabelName.text = string.Empty;
			}
		}
		
		if( aLabelInfo != null ) {
			AcMasterDataHeroAbilityRecord ability = null;
			var level = 1;
			if( aJobRecord != null ) {
				ability = AcMasterDataHeroAbility.GetRecord( aJobRecord.AbilityParam );
				// The info text uses the total level GetJobTotalAbilityLevel derives from the
				// record and aLevel, not aLevel itself.
				level = AcGameUtility.GetJobTotalAbilityLevel( aJobRecord, aLevel );
			}
			
			// An ability lookup that finds no record also empties the label.
			if( ability != null ) {
				aLabelInfo.text = AcGameUtility.ConvertJobAbilityInfoText( ability, level );
			}
			else {
				aLabelInfo.text = string.Empty;
			}
		}
	}
	
	/// <summary>
	/// Registers both network callbacks for the object's lifetime, so replies reach the header
	/// fields the coroutines poll.
	/// </summary>
	protected override void Awake() {
		base.Awake();

		// Speaker name used with every message this window sets.
		m_shopMasterName = AcGameUtility.ConvertText( "TX_NPC_NAME00060" );
		
		AcNetworkManager.RegistNetworkCallbackPlayAbilityGacha( this.OnPlayAbilityGachaCallback );
		AcNetworkManager.RegistNetworkCallbackSetUserAbility( this.OnSetUserAbilityCallback );
	}

	private void OnDestroy() {
		AcNetworkManager.UnregistNetworkCallbackPlayAbilityGacha( this.OnPlayAbilityGachaCallback );
		AcNetworkManager.UnregistNetworkCallbackSetUserAbility( this.OnSetUserAbilityCallback );
	}
	
	/// <summary>
	/// Only stores the reply; the waiting coroutine handles it on a later frame.
	/// </summary>
	private ENetworkReceiveCallbackResult OnPlayAbilityGachaCallback( AcReceiveHeader aHeader, Protocol.S2C_PlayAbilityGacha aData ) {
		m_playAbilityGachaHeader = aHeader;
		m_playAbilityGachaData = aData;
		
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	
	private ENetworkReceiveCallbackResult OnSetUserAbilityCallback( AcReceiveHeader aHeader, Protocol.S2C_SetUserAbility aData ) {
		m_setUserAbilityHeader = aHeader;
		m_setUserAbilityData = aData;
		
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
}
