/*
 * Shows the daily mission list in a town facility menu and lets the player send stamina to
 * friends, either one at a time or all at once. Open registers the back callback and starts a
 * coroutine that requests the coop mission list. It waits for the response callback to set
 * m_ReceiveHeader, applies the data on success, then fills and opens the list. Selecting an entry
 * starts StateSendStamina, which locks buttons, sends the request, waits on that same shared
 * header field, and re-enables buttons from the reply. m_isRunning blocks further sends and the
 * back button while a send is running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 酒場 デイリーミッションメニュー
/// </summary>
public class AcTownFacilityMenuDailyMission : AcTownFacilityMenuBase
{
	//-----
	// Public Methods
	//-----
	// 表示
	public override void Open() {
		m_isOpen = true;

		// The delegate built in Awake is registered here and removed in Close using the same
		// instance, so Awake must have run before Open.
		Singleton<AcMapController>.Instance.Menu.RegistBackCallback( m_dgBackButton );
		// 一覧を開く
		OpenActionSelect();
	}
	// 閉じる
	public override void Close() {
		// ボタンによってメッセージが変わるため
		Singleton<AcTownMessageWindow>.Instance.WindowClose();

		// 閉じる
		if( m_actionSelectMenu != null && m_actionSelectMenu.IsOpenComplete() ) {
			// If the list is missing or still opening, Close does nothing beyond hiding the
			// message window, and the back callback stays registered.
			Singleton<AcMapController>.Instance.Menu.UnregistBackCallback( m_dgBackButton );
			// 一覧を閉じる
			m_actionSelectMenu.Close();
			// メニューを閉じる
			StartCoroutine( StateClose() );
		}
	}

	//-----
	// Privete Methods
	//-----
	// 閉じる
	private IEnumerator StateClose()
	{
		// アクションセレクトが完全に閉じるまで待つ
		while( m_actionSelectMenu.IsOpen() ) {
			// The list's own close finishes before this object is destroyed, since destroying it
			// first would take the list down with it.
			yield return null;
		}

		// メニューを削除して完了
		GameObject.Destroy( this.gameObject );
	}
	// 一覧を開く
	protected virtual void OpenActionSelect() {
		// 何重.Open()させないようにする
		if( m_actionSelectMenu != null ) {
			// A second Open while a list exists returns here instead of creating another list.
			return;
		}

		AcTownShopActionSelectMenu actionMenu = CreateActionMenu();

		// One above this menu's panel depth, so the list draws over it.
		actionMenu.SetPanelDepth( m_panel.depth + 1 );
		// 項目表示用メニューを直接アタッチ
		m_actionSelectMenu = actionMenu.gameObject.GetComponent<AcTownDailyMissionActionSelectMenu>();

		// BuyActionSelectMenu がアタッチされていない時はプロトタイプのメニュー
		if( m_actionSelectMenu == null ) {
			// エラー回避のためにとりあえず破棄しておく
			GameObject.Destroy( actionMenu.gameObject );
			// m_actionSelectMenu stays null here, so no list opens and OnClickBack does nothing.
			return;
		}

		StartCoroutine( StateOpenActionSelect() );
	}
	// 一覧を開くプロセス
	private IEnumerator StateOpenActionSelect() {
		// とりあえず開くインジケータ
		AcIndicatorBase<AcActivityIndicator>.Begin();

		// Cleared before the request so that the loop below ends only when
		// OnGetCoopMissionListResponse stores the reply to this request.
		m_ReceiveHeader = null;		
		AcNetworkManager.RequestNetworkGetCoopMissionList( null );
		while( m_ReceiveHeader == null ) {
			yield return null;
		}
		// On failure the mission data is not replaced, and the list below is filled from whatever
		// AcMapDataProxy.MissionData already holds.
		if( m_ReceiveHeader.Header.result_code == Protocol.ResultCode.SUCCESS ) {
			AcMapDataProxy.ApplyWeeklyMissionServerData( m_GetCoopMissionListData );
		}

		// 一覧セレクトにイベント情報をセットする
		m_actionSelectMenu.SetInfo( AcMapDataProxy.MissionData );


		// インジケータを閉じる
		AcIndicatorBase<AcActivityIndicator>.End();

		// 一覧開くプロセスの場合、待たないと一覧がでない
		yield return null;

		// 一覧を開く
		m_actionSelectMenu.Open( OnSelectedAction );

		// 戻るボタンのローカライズ
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText( "TX_MP_IF_80000" ) );
	}
	// リストをクリックした
	protected void OnSelectedAction( AcTownDailyMissionActionSelectItem aItem ) 
	{
		// Clicks that arrive while the list is still opening are ignored.
		if( !m_actionSelectMenu.IsOpenComplete() ) {
			return;
		}
		// スタミナ送信中でなければ
		if ( !m_isRunning ) {
			List <AcTownDailyMissionActionSelectItem> friendIdList = new List<AcTownDailyMissionActionSelectItem>();
			// A null item means send to all: every friend whose button is enabled is collected,
			// e.g. enabled, disabled, enabled gives a list of two items.
			if( aItem != null ){
				friendIdList.Add(aItem);
				StartCoroutine( StateSendStamina(false, friendIdList) );
			} else {
				// 一斉送信
				for( int i=0; i<m_actionSelectMenu.FriendItemList.Count; ++i ) {
					AcTownDailyMissionActionSelectItem item = m_actionSelectMenu.FriendItemList[i];
					if ( item.IsButtonEnabled() ) {
						friendIdList.Add(item);
					}
				}
				// The true flag makes StateSendStamina leave id_list empty and ask the server for
				// a send to all.
				StartCoroutine( StateSendStamina(true,friendIdList) );
			}
		}
	}
	// スタミナ送信
	private IEnumerator StateSendStamina(bool aFriendAll, List<AcTownDailyMissionActionSelectItem> friendIdList )
	{
		// Set before the first yield, so a click in the same frame already sees a send in
		// progress.
		m_isRunning  = true;
		AcIndicatorBase<AcActivityIndicator>.Begin();

		// このプロセスでボタンを触れないようにする
		foreach ( AcTownDailyMissionActionSelectItem item in friendIdList) {
			item.SetButtonState( false );
		}
		m_actionSelectMenu.ButtonAllSend.enabled = false;
		
		Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive( false );

		// 関連通信
		m_ReceiveHeader = null;

		// The user IDs are filled in only for single sends; in send-all mode id_list stays empty.
		List<long> id_list = new List<long>();
		if( aFriendAll == false ) {
			// リストのユーザIDを詰めてくる
			foreach (AcTownDailyMissionActionSelectItem item in friendIdList) {
				id_list.Add(item.Info.user_id);
			}
		}
		// ユーザーのスタミナ回復状態を取得する
		AcNetworkManager.RequestNetworkSendUserStamina( aFriendAll, id_list, null );
		while( m_ReceiveHeader == null ) {
			yield return null;
		}

		// インジケータを閉じる
		AcIndicatorBase<AcActivityIndicator>.End();

		// ほとんどありえないが、エラー表示する
		if( m_ReceiveHeader.Header.result_code != Protocol.ResultCode.SUCCESS ) {
			// isEnd is set by the dialog callback, so the coroutine waits until the player
			// dismisses the error. friendIdList is left whole, so every button locked above is
			// re-enabled below.
			bool isEnd = false;
			string title = AcGameUtility.ConvertText( "TX_MP_SY_000000_TITLE" );
			string text = AcGameUtility.ConvertText( "TX_MP_SY_000000_TEXT" );
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly( title, text, ( bool obj ) => { isEnd = true; }  );
			while( !isEnd ) {
				yield return null;
			}
		} else {
			// スタミナを送信したユーザのリストにボタン有効をしていく
			foreach( Protocol.UserReceiveStaminaStatus staminaInfo in m_SendUserStaminaData.received_users_stamina_status ) {
				foreach( AcTownDailyMissionActionSelectItem item in friendIdList) {
					if( item != null ) {
						if( item.Info.user_id == staminaInfo.user_id ) {
							// 受け取り可能な状態ならボタンを有効にする		他は演出を再生して受け取り不可にする
							if( staminaInfo.stamina_ready ) {
								item.SetButtonState( true );
							} else {
								item.PlayStaminaSendAnim();
							}
							// 送信が終わったユーザはリストから削除
							friendIdList.Remove( item );
							break;
						}
					}
				}
			}
			// 返ってきた情報を元に最新のスタミナを取得しておく
			AcMapDataProxy.UpdateStamina( m_SendUserStaminaData.stamina, m_SendUserStaminaData.recover_stamina_sec );
			// 回復したスタミナも貯めて返す
			m_SendStaminaBonusCount += m_SendUserStaminaData.recovered_bonus_stamina;

			// 所属しているデイリーミッションの残時間を更新する
			if( m_SendUserStaminaData.update_daily_mission != null ) {
				// This runs only when the reply carries daily mission data.
				Singleton<AcMapController>.Instance.RequestDailyResult( m_SendUserStaminaData.update_daily_mission );
			}
		}
	
		// 送信に失敗したユーザをチェックして
		foreach( AcTownDailyMissionActionSelectItem item in friendIdList) {
			// ボタンを有効にする
			item.SetButtonState( true );
		}

		// 送信したけどロックされていた人がいて一斉送信ボタンが無くなっているケースがあるのでチェック
		{
			// The send-all button comes back if at least one friend button is enabled after the
			// update; otherwise it stays disabled.
			int friend_num = m_actionSelectMenu.FriendItemList.Count;
			for ( int i=0;i < friend_num;i++ ) {
				AcTownDailyMissionActionSelectItem item = m_actionSelectMenu.FriendItemList[i];
				if( item != null ) {
					if( item.IsButtonEnabled() ) {
						m_actionSelectMenu.ButtonAllSend.enabled = true;
						break;
					}
				}
			}
		}

		// このプロセスで触れなくなったボタンを触れるようにする
		Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive( true );

		// Cleared only after every step above, including any error dialog, has finished.
		m_isRunning  = false;
	}
	// 戻るボタン
	public void OnClickBack() {
		// The back button is ignored while a stamina send is running.
		if( m_isRunning == true ) {
			return;
		}
		if( m_actionSelectMenu != null ) {
			// キャンセル音
			AcUISoundController.PlayCancel();

			// 閉じる
			Close();
		}
	}

	//-----
	// Protected Methods
	//-----
	protected override void Awake() {
		base.Awake();
		
		// 通信のコールバック登録
		AcNetworkManager.RegistNetworkCallbackGetCoopMissionList ( new AcNetworkManager.DgNetworkCallbackGetCoopMissionList( OnGetCoopMissionListResponse ) );
		// Both response callbacks write the shared fields that the coroutines poll, so they must
		// be registered before any request is sent.
		AcNetworkManager.RegistNetworkCallbackSendUserStamina( new AcNetworkManager.DgNetworkCallbackSendUserStamina( OnSendUserStaminaCallback ) );
		m_dgBackButton = new EventDelegate( OnClickBack );
	}
	void OnDestroy() {
		// 通信のコールバック登録解除
		AcNetworkManager.UnregistNetworkCallbackGetCoopMissionList( new AcNetworkManager.DgNetworkCallbackGetCoopMissionList( OnGetCoopMissionListResponse ) );
		// Under C# delegate equality, these new delegates over the same target and method compare
		// equal to the ones passed in Awake.
		AcNetworkManager.UnregistNetworkCallbackSendUserStamina( new AcNetworkManager.DgNetworkCallbackSendUserStamina( OnSendUserStaminaCallback ) );
	}

	//-----
	// Private Members
	//-----
	private EventDelegate m_dgBackButton;  // 戻るボタンに登録するイベントデリゲート

	protected AcTownDailyMissionActionSelectMenu m_actionSelectMenu;
	protected bool m_isRunning = false;

	/// <summary>
	/// Shared by both response callbacks; null means no reply has arrived yet for the current
	/// request.
	/// </summary>
	protected AcReceiveHeader m_ReceiveHeader = null;
	protected Protocol.S2C_SendUserStamina m_SendUserStaminaData;	// スタミナ送信結果
	/// <summary>
	/// Summed from recovered_bonus_stamina over every successful send made while this menu exists.
	/// </summary>
	protected int m_SendStaminaBonusCount = 0;						// スタミナ受け取り時に送られてきたパーティボーナスの合計値
	private Protocol.S2C_GetCoopMissionList m_GetCoopMissionListData = null; // デイリーミッション一覧取得結果
	
	private ENetworkReceiveCallbackResult OnGetCoopMissionListResponse ( AcReceiveHeader aHeader, Protocol.S2C_GetCoopMissionList aData ) {
		m_ReceiveHeader = aHeader;
		m_GetCoopMissionListData = aData;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	private ENetworkReceiveCallbackResult OnSendUserStaminaCallback( AcReceiveHeader aHeader, Protocol.S2C_SendUserStamina aData ){
		m_ReceiveHeader = aHeader;
		m_SendUserStaminaData = aData;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}

}
