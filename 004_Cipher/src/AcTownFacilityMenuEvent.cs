/*
 * Lists the original quest events for the current server time and facility level, each with a
 * banner image, and opens a stage info window for the event that is picked. OpenActionSelect
 * either jumps straight to one event when ShortcutOpenRecord is set, or creates the list and
 * starts StateOpenActionSelect. That coroutine waits for master data, loads each banner in turn
 * and then opens the list. Picking an event closes and destroys the list, waits for the stage
 * window to close, then calls OpenActionSelect again, which rebuilds the list from the start.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 酒場 オリジナルクエストメニュー
/// </summary>
public class AcTownFacilityMenuEvent : AcTownFacilityMenuBase
{
	/// <summary>
	/// Read once and then cleared, so the reopen after the stage window closes shows the normal
	/// list.
	/// </summary>
	public AcMasterDataDungeonOriginalTimeTableRecord ShortcutOpenRecord { get; set; }

	//-----
	// Public Methods
	//-----
	// 表示
	public override void Open() {
		m_isOpen = true;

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
			yield return null;
		}

		// メニューを削除して完了
		GameObject.Destroy( this.gameObject );
	}
	// 一覧を開く
	protected virtual void OpenActionSelect() {
		// 何重.Open()させないようにする
		if( m_actionSelectMenu != null ) {
			return;
		}

		// On the shortcut path m_actionSelectMenu stays null, so StateOpenEventInfoMenu skips
		// closing a list and goes straight to the stage window.
		if (ShortcutOpenRecord != null) {
			int eventID = (int)ShortcutOpenRecord.Id;
			ShortcutOpenRecord = null;
			
			// 直接詳細画面を開く
			OpenEventInfoMenu(eventID);
		}
		else {
			AcTownShopActionSelectMenu actionMenu = CreateActionMenu();

			actionMenu.SetPanelDepth( m_panel.depth + 1 );
			// 項目表示用メニューを直接アタッチ
			m_actionSelectMenu = actionMenu.gameObject.GetComponent<AcTownEventActionSelectMenu>();

			// BuyActionSelectMenu がアタッチされていない時はプロトタイプのメニュー
			if( m_actionSelectMenu == null ) {
				// エラー回避のためにとりあえず破棄しておく
				GameObject.Destroy( actionMenu.gameObject );
				return;
			}

			StartCoroutine( StateOpenActionSelect() );
		}
	}
	// 一覧を開くプロセス
	private IEnumerator StateOpenActionSelect() {
		// オリジナルクエスト情報の取得
		while (!Singleton<AcMasterDataDungeonOriginalTimeTable>.Instance.IsReady()) {
			yield return null;
		}

		System.DateTime nowDate = AcMapDataProxy.ServerTime;
		int facilityLevel = AcTownDataProxy.GetFacilityLevel(MasterDataTown.EFacilityType.EventD);

		List<AcMasterDataDungeonOriginalTimeTableRecord> eventRecordList = AcMasterDataDungeonOriginalTimeTable.GetRecordListByDate(nowDate, facilityLevel);
		
		// 開催中のイベントを一覧に設定
		int count = eventRecordList.Count;
		// The loop walks backwards, so items are added in reverse record order; records A, B, C
		// are added as C, B, A.
		for( int i = count - 1; i >= 0; --i ) {
			AcMasterDataDungeonOriginalTimeTableRecord record = eventRecordList[ i ];

			Texture2D tex = null;
			bool isEnd = false;
			{
				// 画像を取得
				string url = AcGameUtility.ConvertURL( record.BannerURL );
				// Banners load one at a time, and each loop pass waits for its callback before
				// requesting the next.
				Singleton<AcBannerImageManager>.Instance.RequestBannerImage( url, ( Texture2D aTex ) => { 
					tex = aTex;
					isEnd = true;
				} );
				while( !isEnd ) {
					yield return null;
				}
			}
			// Events still in progress go to tab 0 and all others go to tab 1.
			int tabIndex = 0;
			if (AcGameUtility.IsInProgressEvent ( record )) {
				tabIndex = 0;
			}
			else {
				tabIndex = 1;
			}

			// 一覧項目の追加
			m_actionSelectMenu.AddItem( ( int )record.Id, tex, tabIndex );
		}

		// 一覧を開く
		m_actionSelectMenu.Open( OnSelectedAction );

		// 戻るボタンのローカライズ
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText( "TX_MP_IF_700000" ) );
	}
	// リストをクリックした
	protected void OnSelectedAction( int aValue ) 
	{
		// Selections made while the list is still opening are ignored.
		if( !m_actionSelectMenu.IsOpenComplete() ) {
			return;
		}

		OpenEventInfoMenu( ( int )aValue );
	}
	// イベント一覧から、イベント情報表示へ
	protected virtual void OpenEventInfoMenu( int aEventId ) {
		StartCoroutine( StateOpenEventInfoMenu( aEventId ) );
	}
	private IEnumerator StateOpenEventInfoMenu( int aEventId ) {		
		if( m_actionSelectMenu != null ) {
			// 一覧セレクトを閉じる
			m_actionSelectMenu.Close();

			// 一覧セレクトが完全に閉じるまで待つ
			while( m_actionSelectMenu.IsOpen() ) {
				yield return null;
			}

			// 一覧セレクトを破棄する
			GameObject.Destroy( m_actionSelectMenu.gameObject );
			// Cleared so that the guard in OpenActionSelect lets a fresh list be built afterwards.
			m_actionSelectMenu = null;
		}

		// オリジナルクエストのステージウィンドウを開く
		Singleton<AcMapController>.Instance.OpenEventStageInfoWindow( (uint)aEventId );
		// ウィンドウが閉じるのを待つ
		while( Singleton<AcStageInfoWindow>.Instance.IsActive() ) {
			// The list is rebuilt only after the stage window is no longer active.
			yield return null;
		}

		// オリジナルクエスト一覧セレクトメニューを閉じて再度表示する
		OpenActionSelect();
	}
	// 戻るボタン
	public void OnClickBack() {
		// While the stage window is open there is no list, so the back button does nothing until
		// the list is rebuilt.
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

		m_dgBackButton = new EventDelegate( OnClickBack );
	}
	void OnDestroy() {
	}

	//-----
	// Private Members
	//-----
	private EventDelegate m_dgBackButton;  // 戻るボタンに登録するイベントデリゲート

	protected AcTownEventActionSelectMenu m_actionSelectMenu;
}
