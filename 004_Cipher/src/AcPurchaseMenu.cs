/*
 * Runs a shop window with three item lists picked by a type code: 10 for gems, 20 for gold and 30
 * for stamina. PurchaseOpen starts StatePurchaseOpen, which closes any list that is showing, sets
 * the title and waits for master data, and then StatePurchaseItemCreate fills the grid from shop
 * master records and opens the window. An item click goes to OnClickCallback, which checks the
 * holding limit and the gem balance before it shows a dialog. Yes runs StatePurchase, which polls
 * fields filled by the network callbacks registered in Awake or by the store callback, then hands
 * off to StatePurchaseSuccess or StatePurchaseFailed. All of these steps share m_state, which only
 * ChangeState changes apart from one direct write, and m_indexPurchaseItem, while
 * m_isPurchaseRunning blocks reopening during a purchase. FixedUpdate and OnFinishedTween map the
 * base window's sequence onto m_state, and TO_OTHER_PURCHASE lets the window close and reopen on
 * another list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using Protocol;

/// <summary>
/// WindowOpen, WindowClose, NowSequence, m_sequence, m_windowTweener and OnFinishedTween are not
/// declared in this class, so they come from AcWindowBase.
/// </summary>
public class AcPurchaseMenu : AcWindowBase<AcPurchaseMenu>
{
	/* --- const --- */
	//　タイトルテキストID.
	private const string TEXT_ID_TITLE_GEM		= "TX_SHOP_TITLE_GEM";
	private const string TEXT_ID_TITLE_GOLD		= "TX_SHOP_TITLE_GOLD";
	private const string TEXT_ID_TITLE_STAMINA	= "TX_SHOP_TITLE_STAMINA";

	//　確認ダイアログ.
	private const string TEXT_ID_BUY_GOLD		= "TX_SHOP_BUY_GOLD00";		// 購入確認（金）	仕様で「00」とついているが実際は1種類しかない.
	private const string TEXT_ID_BUY_STAMINA00	= "TX_SHOP_BUY_STAMINA00";	// 購入確認（スタミナ）

	//　成功ダイヤログ.
	private const string TEXT_ID_GET_TITLE		= "TX_SHOP_GET_TITLE";		// 購入品受け取り確認
	private const string TEXT_ID_GET_GEM00		= "TX_SHOP_GET_GEM00";		// 「ジェム」受取確認ダイアログ
	private const string TEXT_ID_GET_GOLD00		= "TX_SHOP_GET_GOLD00";		// 「ゴールド」受取確認ダイアログ
	private const string TEXT_ID_GET_STAMINA00	= "TX_SHOP_GET_STAMINA00";	// 「スタミナ」受取確認ダイアログ

	//　失敗ダイヤログ.
	private const string TEXT_ID_CANCEL_TITLE	= "TX_SHOP_CANCEL_TITLE";	// アイテム準備中
	private const string TEXT_ID_CANCEL_TEXT	= "TX_HSP_PURCHASE_ERROR_TEXT";	// 購入したアイテムの反映処理に失敗しました。５分程度の反映時間が掛かります。

	//　リストアイテムPrefab.
	[SerializeField]
	private GameObject	m_prefabListItem = null;
	
	//　リストアイテムPrefab.
	[SerializeField]
	private GameObject	m_prefabLegalItem = null;

	//　UI.
	[SerializeField]
	private UIDraggablePanel	m_draggablePanel = null;
	[SerializeField]
	private UIGrid				m_grid			= null;
	[SerializeField]
	private UILabel				m_labelTitle	= null;

	//　スクロールアイコン.
	[SerializeField]
	private GameObject			m_goScrollIconUp	= null;
	[SerializeField]
	private GameObject			m_goScrollIconDown	= null;

	//　状態.
	private STATE	m_state;

	//　リスト.
	private Dictionary<int, AcPurchaseMenuItem>	m_dictItem = new Dictionary<int, AcPurchaseMenuItem>();	// リスト.
	private bool	m_beginAddItem			= false;	// 追加開始.
	/// <summary>
	/// OnClickCallback sets this index. StatePurchase reads it twice and StatePurchaseSuccess reads
	/// it once, each time checking it against the record count, so -1 fails those checks.
	/// </summary>
	private int		m_indexPurchaseItem		= -1;		// 購入開始したアイテムのインデックス.

	//　各種 noオブジェクト保持.
	//enum ENetworkReceiveCallbackResult の SUCCESS とかを設定しない. SUCCESSの成功判定はHeaderの値を見る. 
	private AcReceiveHeader						m_recoverStaminaHeader = null;
	private Protocol.S2C_RecoverUserStamina		m_recoverStaminaData = null;

	private AcReceiveHeader						m_buyUserGoldHeader = null;
	private Protocol.S2C_BuyUserGold			m_buyUserGoldData = null;

	//　各種 HSPアイテム保持.
	private AcHspPurchaseManagerImpl.EItemDeliveryResult	m_buyGemResult;
	private Protocol.S2C_BuyGem					m_buyGemData = null;

	//　購入画面からの購入だったのか.
	//購入画面からのスタミナ購入は、ダンジョン挑戦と仲間編成と仲間合成の3箇所から呼ばれるので文言の変更のために持つ.
	//仮仕様なのでこの形の実装にしています.
	private enum STAMINA_FROM
	{
		MENU,			//　上記以外から.
		TRY_DUNGEON,	//　ダンジョン挑戦から.
	}
	private STAMINA_FROM m_staminaFrom = STAMINA_FROM.MENU;

	//　購入画面の種類.
	private uint	m_currentPurchaseType;	// 現在の購入画面.
	/// <summary>
	/// A value other than 0 makes Back reopen that list instead of closing the window.
	/// </summary>
	private uint	m_prevPurchaseType;		// 前の購入画面.

	//　各種上限値.
	private int		m_gemMaxLimit;
	private int		m_goldMaxLimit;
	private int		m_staminaMaxLimit;

	//　購入メニューが開いているか.
	private bool	m_isActive;
	//　購入処理中か.
	private bool	m_isPurchaseRunning;

	//　状態.
	private enum STATE
	{
		/// <summary>
		/// Normal flow is CLOSE, OPENING, OPEN, then SELECT while a dialog or purchase is pending
		/// and back to OPEN, and finally CLOSING and CLOSE.
		/// </summary>
		CLOSE,
		OPENING,
		OPEN,
		SELECT,
		TO_OTHER_PURCHASE,	//　隣のタブに切り替えるだけ用.
		CLOSING,
	}

	public bool IsActive()
	{
		return m_isActive;
	}

	//################################
	//　リストアイテム追加開始.
	public void BeginAddItem()
	{
		// A second call inside one batch returns here, so the items already added in that batch
		// are not cleared.
		if( m_beginAddItem )
			return;

		ClearItem();
		m_beginAddItem = true;
	}



	//　リストアイテム追加.
	public void AddItem( int aIndex, string aNameKey, string aInfoKey, uint aCount, uint aFreeCount, string aValue, string aSpriteName, bool aIsGem, string aProductIdAndroid, string aProductIdIOS, string aProductIdWebPlayer, string aItemId )
	{
		// With no prefab assigned, the item is dropped silently and no batch is started.
		if( m_prefabListItem == null )
			return;

		if( m_beginAddItem == false )
			BeginAddItem();

		// Parenting to the grid with zeroed local position and unit scale leaves the layout to
		// m_grid.Reposition in Reposition.
		GameObject go_item = Instantiate( m_prefabListItem ) as GameObject;
		go_item.transform.parent		= m_grid.gameObject.transform;
		go_item.transform.localPosition	= Vector3.zero;
		go_item.transform.localScale	= Vector3.one;

		AcPurchaseMenuItem script_item = go_item.GetComponent<AcPurchaseMenuItem>();
		// An instance without the item component is destroyed and not recorded, so m_dictItem only
		// holds working items.
		if( script_item == null )
		{
			Destroy( go_item );
			return;
		}

		// OnClickCallback is passed as the click handler, so every shop item click goes through
		// the limit and balance checks.
		script_item.SetInfo( aIndex, aNameKey, aInfoKey, aCount, aFreeCount, aValue, aSpriteName, aIsGem, aProductIdAndroid, aProductIdIOS, aProductIdWebPlayer, aItemId, OnClickCallback );
		m_dictItem.Add( aIndex, script_item );
	}

	//　規約リストアイテム追加.
	public void AddLegalItem( int aIndex, string aNameKey, AcPurchaseMenuItem.DgCallback aCallback )
	{
		// Same steps as AddItem, except the legal item gets its own callback instead of
		// OnClickCallback.
		if( m_prefabLegalItem == null )
			return;

		if( m_beginAddItem == false )
			BeginAddItem();

		GameObject go_item = Instantiate( m_prefabLegalItem ) as GameObject;
		go_item.transform.parent		= m_grid.gameObject.transform;
		go_item.transform.localPosition	= Vector3.zero;
		go_item.transform.localScale	= Vector3.one;

		AcPurchaseMenuItem script_item = go_item.GetComponent<AcPurchaseMenuItem>();
		if( script_item == null )
		{
			Destroy( go_item );
			return;
		}

		script_item.SetLegalInfo( aIndex, aNameKey, aCallback );
		m_dictItem.Add( aIndex, script_item );
	}

	//　リストアイテム追加終了.
	public void EndAddItem()
	{
		// Items are laid out one frame later by Reposition, not here.
		if( m_beginAddItem == false )
			return;

		StartCoroutine( Reposition() );
		m_beginAddItem = false;
	}

	//　リストアイテムを全削除.
	public void ClearItem()
	{
		// Destroy only removes the objects at the end of the frame, which Reposition allows for by
		// waiting one frame before it counts grid children.
		foreach( AcPurchaseMenuItem script_item in m_dictItem.Values )
		{
			Destroy( script_item.gameObject );
		}
		m_dictItem.Clear();
	}

	//################################
	//　ジェム購入画面を開く.
	public void GemPurchaseOpen()
	{
		// These codes match the record Type values that StatePurchaseItemCreate filters on and the
		// title switch in StatePurchaseOpen.
		PurchaseOpen( 10 );
	}

	//　お金購入画面を開く.
	public void GoldPurchaseOpen()
	{
		PurchaseOpen( 20 );
	}

	//　スタミナ購入画面を開く( 購入画面から ).
	public void StaminaPurchaseOpen()
	{
		m_staminaFrom = STAMINA_FROM.MENU;
		PurchaseOpen( 30 );
	}

	//　スタミナ購入画面を開く( ダンジョン挑戦から ).
	public void StaminaPurchaseOpenTryDungeon()
	{
		m_staminaFrom = STAMINA_FROM.TRY_DUNGEON;
		PurchaseOpen( 30 );
	}

	//　購入メニュー開く.
	public void PurchaseOpen( uint aType )
	{
		//　処理中は開かない.
		if( m_isPurchaseRunning )
			return;

		//　他の子メニューが開いていたら開かない.
		if( AcIndicatorBase<AcActivityIndicator>.IsRunning() || Singleton<AcYesNoWindow>.Instance.IsOpen() )
			return;

		//　購入メニュー開いている扱い.
		m_isActive = true;

		//　パープルメニューを非表示.
		Singleton<AcMapController>.Instance.Menu.HideBottomMenu();

		//　不正.
		if( aType == 0 || aType < 1 || 999999999 < aType )
		{
			// Type 0 is rejected here, after m_isActive is set and the bottom menu is hidden.
			// Values other than 10, 20 and 30 pass, leave the title unchanged and list the records
			// of that type.
			LcLogger.Error( "AcPurchaseMenu : Invalid Type[ " + aType + " ]." );
			return;
		}

		// The coroutine is started by name so that StopCoroutine("StatePurchaseOpen") in
		// PurchaseClose and StatePurchaseItemCreate can stop it; Unity stops coroutines by name
		// only when they were started that way.
		StartCoroutine( "StatePurchaseOpen", aType );
	}

	//　購入開く状態.
	IEnumerator StatePurchaseOpen( uint aType )
	{
		// 開き終わるの待つ.
		while( IsState(STATE.OPENING) == true )
			yield return null;

		//　同じメニューなら再生成しない.
		if( m_currentPurchaseType == aType )
			yield break;

		// ウィンドウ閉じる.
		// 開けていれば.
		if(	IsState(STATE.OPEN) == true )
		{
			//　閉じるので.
			WindowClose();
			//　閉じはじめてないと困る.
			if( NowSequence == ESequence.Close )
				ChangeState( STATE.CLOSING );
		}
		
		//　設定.
		m_currentPurchaseType = aType;

		// If the list being opened is the one recorded as previous, the record is cleared, so Back
		// closes the window instead of reopening the same list.
		if( m_prevPurchaseType == m_currentPurchaseType )
			m_prevPurchaseType = 0;

		// 閉じて子メニューだったら次行く.
		while( IsState(STATE.CLOSE) == false && IsState(STATE.TO_OTHER_PURCHASE) == false )
			yield return null;

		//　タイトル変更.
		switch( aType )
		{
		// The title changes only after the wait above has seen CLOSE or TO_OTHER_PURCHASE, so the
		// old list never shows the new title.
		case 10:
			m_labelTitle.text = AcGameUtility.ConvertText( TEXT_ID_TITLE_GEM );
			break;

		case 20:
			m_labelTitle.text = AcGameUtility.ConvertText( TEXT_ID_TITLE_GOLD );
			break;

		case 30:
			m_labelTitle.text = AcGameUtility.ConvertText( TEXT_ID_TITLE_STAMINA );
			break;
		}

		//========================
		//　マスターデータが読み込み終わるまでアクティビティ表示.
		while( Singleton<AcMasterDataShop>.Instance.IsReady() == false )
			yield return null;

		// Each wait polls once per frame with no time limit; the list is built only after shop,
		// text and hero data all report ready.
		while( Singleton<AcMasterDataText>.Instance.IsReady() == false || Singleton<AcMasterDataHero>.Instance.IsReady() == false )
			yield return null;

		//========================
		//　ジェム購入を作成.
		StartCoroutine( StatePurchaseItemCreate(aType) );
	}

	/// <summary>
	/// Builds the list for aType, then opens the window. For gems the displayed prices come from a
	/// store product query, and only products the store returns are listed.
	/// </summary>
	IEnumerator StatePurchaseItemCreate( uint aType )
	{
		BeginAddItem();

		// The record count bounds both loops and is also the first key used for the legal items.
		int column_count = Singleton<AcMasterDataShop>.Instance.Count;

		//　ジェム購入.
		if( aType == 10 )
		{
			Dictionary<string, AcHspProductItemInfo> dict_info = null;
			
			//　問い合わせするアイテムID.
			List<string> item_list = new List<string>();
			for( int i=0; i<column_count; ++i )
			{
				AcMasterDataShopRecord record = Singleton<AcMasterDataShop>.Instance[ i ];
				// Only type 10 records are sent to the product query; gold and stamina prices come
				// from the master record.
				if( record.Type == 10u )
				{
					item_list.Add( record.ItemId );
				}
			}
			
			//　アクティビティ表示.
			AcIndicatorBase<AcActivityIndicator>.Begin();
			//　アイテム情報問い合わせ.
			AcHspProductManager.GetProductItemInfo( item_list, ( Dictionary<string, AcHspProductItemInfo> dict ) =>
			{
				// The loop below waits for this assignment, so a reply that never comes or a null
				// dictionary keeps the coroutine waiting.
				dict_info = dict;
			} );

			//　情報が取得できるまで待つ.
			while( dict_info == null )
			{
				yield return null;
			}
			AcIndicatorBase<AcActivityIndicator>.End();

			//　取得できませんでしたメッセージ.
			if( dict_info.Count <= 0 )
			{
				//　この購入画面を破棄するコルーチンを止める.
				StopCoroutine( "StatePurchaseOpen" );

				//　遷移だったら
				if( m_prevPurchaseType != 0 )
				{
					// Coming from another list, the sequence is set to Hide and OnFinishedTween is
					// called at once, so its TO_OTHER_PURCHASE branch reopens the list in
					// m_prevPurchaseType.
					ChangeState( STATE.TO_OTHER_PURCHASE );
					m_sequence = ESequence.Hide;
					OnFinishedTween();
				}
				else
				{
					//　パープルメニュー表示.
					Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
					
					// Opened on its own, the state is written directly, without ChangeState's
					// checks. Resetting the current type lets the same list be requested again.
					m_state				= STATE.CLOSE;
					m_currentPurchaseType	= 0;
					m_isActive			= false;
				}

				yield break;
			}

			for( int i=0; i<column_count; ++i )
			{
				AcMasterDataShopRecord record = Singleton<AcMasterDataShop>.Instance[ i ];
				if( record.Type != aType )
					continue;

				AcHspProductItemInfo item_info;
				// A record whose ItemId is missing from the store reply is skipped, and DispPrice
				// from the store is shown instead of the master Price.
				if( dict_info.TryGetValue( record.ItemId, out item_info ) == true )
				{
					AddItem( i, record.NameKey, record.InfoKey, record.Num, record.FreeNum, item_info.DispPrice, record.IconName, false, record.ProductIdAndroid, record.ProductIdIOS, record.ProductIdWebPlayer, record.ItemId );
				}
			}

			//　規約のリンク.
			if( AcHspManager.GetCountryCode() == "JP" )
			{
				// These keys sit right after the last record index. For example, with 12 records
				// they are 12 and 13.
				AddLegalItem( column_count, "TX_SHOP_TITLE_LEGAL01", OnClickLegal01 );
				AddLegalItem( column_count+1, "TX_SHOP_TITLE_LEGAL02", OnClickLegal02 );
			}
		}
		//　それ以外の購入.
		else
		{
			for( int i=0; i<column_count; ++i )
			{
				AcMasterDataShopRecord record = Singleton<AcMasterDataShop>.Instance[ i ];
				if( record.Type != aType )
					continue;

				// The master Price is shown as plain text. This list passes true for aIsGem, and
				// the gem list passes false.
				AddItem( i, record.NameKey, record.InfoKey, record.Num, record.FreeNum, record.Price.ToString(), record.IconName, true, record.ProductIdAndroid, record.ProductIdIOS, record.ProductIdWebPlayer, record.ItemId );
			}
		}

		EndAddItem();

		//　アイテムが無い.
		if( m_dictItem.Count == 0 )
		{
			// With no items the window is not opened, and m_isActive and m_state stay as they
			// were.
			LcLogger.Error( "AcPurchaseMenu : Item is zero[ " + aType + " ]" );
			yield break;
		}

		// If the base window entered its Open sequence, the state becomes OPENING, which holds any
		// later StatePurchaseOpen until it ends.
		WindowOpen();

		//　開始していたら値はそのまま. そうでなければ.
		if( NowSequence == ESequence.Open )
			ChangeState( STATE.OPENING );
	}

	//　閉じる.
	public void PurchaseClose()
	{
		//　選択肢の状態で戻る表示なので.
		if( IsState(STATE.SELECT) == true )
		{
			// Refused while a dialog or purchase is pending, because the state returns to OPEN
			// only when that ends.
			LcLogger.Error( "AcPurchaseMenu : Cant close menu." );
			return;
		}

		//　購入画面を破棄するのを邪魔する.
		StopCoroutine( "StatePurchaseOpen" );
		
		// CLOSING and resetting the type apply only if the base window really began closing;
		// otherwise the state stays as it was.
		WindowClose();

		//　開始していたら値はそのまま. そうでなければ.
		if( NowSequence == ESequence.Close )
		{
			//　パープルメニュー表示.
			Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
			ChangeState( STATE.CLOSING );
			m_currentPurchaseType	= 0;
		}
	}

	//　確認押下（ 各確認ダイアログの応答 ）.
	private void OnConfirmResult( bool aResult )
	{
		// Yes and No only act in SELECT, which OnClickCallback sets when it opens the dialog.
		if( aResult == true )
			ChoiceYes();
		else
			ChoiceNo();
	}
	
	//　数字の確認ダイアログが閉じられた後に購入アイテムリストまで戻す.
	private void OnLimitOverResult( bool aResult )
	{
		ChoiceNo();	// 閉じたら選択肢なしに戻す.
	}
	
	//　選択肢押下.
	public void ChoiceYes()
	{
		// The state stays SELECT for the whole purchase, so item clicks and Back are ignored until
		// the success or failure coroutine sets OPEN.
		if( IsState(STATE.SELECT) == false )
			return;

		StartCoroutine( StatePurchase() );
	}
	//　選択肢押下.
	public void ChoiceNo()
	{
		if( IsState(STATE.SELECT) == false )
			return;

		ChangeState( STATE.OPEN );
	}

	/// <summary>
	/// For example, a clip height of 400 and a cell height of 120 give disp_count 3 after
	/// truncation. With 3 or fewer children, dragging is turned off, softness is set to 1 and the
	/// scroll icons are hidden; with more, dragging is turned on with softness 20.
	/// </summary>
	IEnumerator Reposition()
	{
		// Waiting one frame lets the items destroyed by ClearItem leave the grid before children
		// are counted.
		yield return null;	// 1frame待つ

		m_grid.Reposition();
		if( m_draggablePanel != null )
		{
			m_draggablePanel.ResetPosition();
		}

		Vector4 clip = m_draggablePanel.panel.clipRange;
		Vector2 softness = m_draggablePanel.panel.clipSoftness;

		int		disp_count	= (int)( clip.w / m_grid.cellHeight );
		if( m_grid.transform.childCount <= disp_count )
		{
			m_draggablePanel.enabled = false;
			softness.y = 1.0f;
			m_goScrollIconUp.SetActive( false );
			m_goScrollIconDown.SetActive( false );
		}
		else
		{
			m_draggablePanel.enabled = true;
			softness.y = 20.0f;
			m_goScrollIconUp.SetActive( true );
			m_goScrollIconDown.SetActive( true );
		}

		m_draggablePanel.panel.clipSoftness = softness;
	}

	//　リストアイテムボタン押下.
	private void OnClickCallback( AcPurchaseMenuItem aItem )
	{
		// Clicks count only in OPEN, so a second tap while a dialog is showing does nothing.
		if( IsState(STATE.OPEN) == false )
			return;

		int index = aItem.Index;
		// The index is checked against the record count because it is used directly to index the
		// shop master data.
		if( index < 0 || index >= Singleton<AcMasterDataShop>.Instance.Count )
		{
			LcLogger.Error( "AcPurchaseMenu : Unknown Item is clicked[ " + aItem.Name + " ]" );
			return;
		}

		AcUISoundController.PlayOK();

		m_indexPurchaseItem = index;
		AcMasterDataShopRecord recoard	= Singleton<AcMasterDataShop>.Instance[index];

		//　数値上限確認.
		int	limit = 0;
		// For example, gold held 9000 plus Num 1000 plus FreeNum 200 gives 10200; with a limit of
		// 10000 this shows the limit dialog. A type outside the switch leaves both at 0 and
		// passes.
		int	result = 0;

		switch( recoard.Type )
		{
		case 10:
			limit	= m_gemMaxLimit;
			result	= SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGem + (int)recoard.Num + (int)recoard.FreeNum;
			break;

		case 20:
			limit	= m_goldMaxLimit;
			result	= SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGold + (int)recoard.Num + (int)recoard.FreeNum;
			break;

		case 30:
			limit	= m_staminaMaxLimit;
			result	= SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Stamina + (int)recoard.Num + (int)recoard.FreeNum;
			break;
		}

		//　数値が上限を超えている.
		if( limit < result )
		{
			string text_message = AcGameUtility.ConvertText( "TX_SHOP_LIMIT_TEXT" );
			string text_title	= AcGameUtility.ConvertText( "TX_SHOP_LIMIT_TITLE" );
			// Closing this single-button dialog goes to OnLimitOverResult, which returns SELECT to
			// OPEN.
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly( text_title, text_message, new Action<bool>(OnLimitOverResult) );
			ChangeState( STATE.SELECT );	// 選択肢表示状態.
			return;
		}

		//　ジェムだったら表示形式が違う.
		if( recoard.Type == 10 )
		{
			// A gem purchase is paid through the store, so it skips the gem balance check applied
			// to gold and stamina below.
			string text_message = AcGameUtility.ConvertText( "TX_SHOP_BUY_GEM00",
																"gem", recoard.TotalNum.ToString(),
																"cost", recoard.Price.ToString() );	// 9個分(gems)を *,***円

			string text_title = AcGameUtility.ConvertText( "TX_SHOP_BUY_TITLE" );

			Singleton<AcYesNoWindow>.Instance.OpenYesNo( text_title, text_message, new Action<bool>(OnConfirmResult) );
			ChangeState( STATE.SELECT );	// 選択肢表示状態.
		}
		else if( SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGem >= recoard.Price )
		{
			//　購入ダイアログの文言.
			string text_message = string.Empty;
			// Gold and stamina are paid in gems, and this branch runs only when TotalGem is at
			// least the record's Price.
			switch( recoard.Type )
			{
			case 20:
				text_message = AcGameUtility.ConvertText( TEXT_ID_BUY_GOLD,
					"gem", recoard.Price.ToString(),
					"gold", recoard.TotalNum.ToString() );	// 1,000ジェムを使って{gold}ジェムと交換しますか？

				break;

			case 30:
				text_message = AcGameUtility.ConvertText( TEXT_ID_BUY_STAMINA00, "gem", recoard.Price.ToString(), "stamina", recoard.TotalNum.ToString() );	// 800ジェムを使ってスタミナ{stamina}を回復しますか？
				break;
			}

			string text_title = AcGameUtility.ConvertText( "TX_SHOP_BUY_TITLE" );

			Singleton<AcYesNoWindow>.Instance.OpenYesNo( text_title, text_message, new Action<bool>(OnConfirmResult) );
			ChangeState( STATE.SELECT );	// 選択肢表示状態.
		}
		else	// ジェム不足
		{
			// The state does not become SELECT here. Closing the dialog runs
			// OnClickShortOfGemCallback, which switches to the gem list.
			string text_title	= AcGameUtility.ConvertText( "TX_MP_SY_000006_TITLE" );
			string text_message	= AcGameUtility.ConvertText( "TX_MP_SY_000006_TEXT" );
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly( text_title, text_message, new Action<bool>(OnClickShortOfGemCallback) );
		}
	}

	private void OnClickShortOfGemCallback( bool aResult )
	{
		// Recording the current list as previous makes OnFinishedTween open the gem list once
		// hiding ends. Back from the gem list then returns to this list.
		m_prevPurchaseType = m_currentPurchaseType;
		ChangeState( STATE.TO_OTHER_PURCHASE );
		WindowClose();
	}

	//　実際の購入をする.
	IEnumerator StatePurchase()
	{
		// Every exit clears this flag except the early return in StatePurchaseSuccess.
		m_isPurchaseRunning = true;

		//　購入をリクエストする情報.
		int index = m_indexPurchaseItem;
		if( index < 0 || index >= Singleton<AcMasterDataShop>.Instance.Count )
		{
			LcLogger.Error( "AcPurchaseMenu : m_indexPurchaseItem is not correcting.[ " + m_indexPurchaseItem + " ]" );
			m_isPurchaseRunning = false;
			yield break;
		}

		AcMasterDataShopRecord	recoard	= Singleton<AcMasterDataShop>.Instance[ index ];

		//============================
		//　お金.
		if( recoard.Type == 20 )
		{
			//　自分のユーザーID.
			long user_id = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;

			//　現在保持しているお金(gold).
			m_buyUserGoldHeader = null;
			// The header was cleared just above so the wait loop reacts only to the reply to this
			// request. The current gold and gem totals go with the request.
			int now_gold = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGold;

			//　現在所持しているgem.
			int now_gem = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGem;

			//　リクエスト送る.
			AcNetworkManager.RequestNetworkBuyUserGold( user_id, recoard.NameKey, now_gem, now_gold, null );

			//　返答来るまで待つ.
			while( m_buyUserGoldHeader == null )
			{
				yield return null;
			}
		}
		//============================
		//　スタミナ.
		else if( recoard.Type == 30 )
		{
			//　全てクリアしといて.
			m_recoverStaminaData = null;
			// Both fields are cleared, but only the header is polled; ApplyPurchaseItem later
			// reads the data field.
			m_recoverStaminaHeader = null;

			//　自分のユーザーID.
			long user_id = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;

			//　スタミナ回復のリクエスト.
			AcNetworkManager.RequestNetworkRecoverUserStamina( user_id, recoard.NameKey, null );

			//　返答来るまで待つ.
			while( m_recoverStaminaHeader == null )
			{
				yield return null;
			}
		}
		//============================
		//　ジェム.
		else if( recoard.Type == 10 )
		{
			//　購入始まった.
			bool isPurchasing = true;

			//　ジェムを購入する.
			m_buyGemResult	= AcHspPurchaseManagerImpl.EItemDeliveryResult.SUCCESS;	// 初期値でSUCCESS設定しておく.
			// Cleared so the result from an earlier purchase can't be applied to this one.
			m_buyGemData	= null;

			//　HSPの年齢確認をしているか.
			bool isEndHspAgeCheck = AcSaveData.LoadHspIsAgeCheck();
			//　年齢確認していない時は初めて年齢確認の画面が開かれるのでアクティビティを表示しない.
			if( isEndHspAgeCheck == true )
			{
				// The indicator is skipped on the first purchase because the store shows its age
				// check screen then; End is called below in both cases.
				AcIndicatorBase<AcActivityIndicator>.Begin();
			}

			// Only ProductIdAndroid is passed to the purchase, whichever platform ids the record
			// holds.
			AcHspPurchaseManager.Purchase( recoard.ProductIdAndroid, isEndHspAgeCheck, new AcHspPurchaseManager.DgGpPurchaseCallback(
				( AcHspPurchaseManagerImpl.EItemDeliveryResult aResult, Protocol.S2C_BuyGem aBuyGem ) =>
				{
					m_buyGemResult	= aResult;
					m_buyGemData	= aBuyGem;

					// The callback sets the result fields before it clears this flag, so the wait
					// below sees them filled.
					isPurchasing = false;
				})
			);

			//　購入が終わるまで待つ.
			while( isPurchasing == true )
			{
				yield return null;
			}
			AcIndicatorBase<AcActivityIndicator>.End();

			//　年齢確認をしていなく、購入処理が正しく実行されていたら.
			if( isEndHspAgeCheck == false && m_buyGemResult == AcHspPurchaseManagerImpl.EItemDeliveryResult.SUCCESS )
			{
				//　年齢確認のセーブ書き込み.
				AcSaveData.SaveHspIsAgeCheck( true );
			}
		}
		
		// After the waits the index is read and checked again. It cannot change meanwhile, because
		// clicks need OPEN and the state is SELECT.
		bool isSuccess = true;	// true : 成功 false : 失敗.

		//　結果処理大きく2つ分岐.
		int index_2 = m_indexPurchaseItem;
		if( index_2 < 0 || index_2 >= Singleton<AcMasterDataShop>.Instance.Count )
		{
			LcLogger.Error( "AcPurchaseMenu : m_indexPurchaseItem is not correcting.[ " + m_indexPurchaseItem + " ]" );
			m_isPurchaseRunning = false;
			yield break;
		}

		AcMasterDataShopRecord	recoard2	= Singleton<AcMasterDataShop>.Instance[ index_2 ];

		//============================
		//　お金.
		if( recoard2.Type == 20 )
		{
			// For gold, success depends only on the reply header's result code.
			if( m_buyUserGoldHeader.Header.result_code == Protocol.ResultCode.SUCCESS )
			{
				isSuccess = true;
			}
			else
			{
				LcLogger.Warning( "Failed to purchase Gold .[ " + m_buyUserGoldHeader.Header.result_message + " ]" );
				isSuccess = false;
			}
		}
		//============================
		//　スタミナ.
		else if( recoard2.Type == 30 )
		{
			if( m_recoverStaminaHeader.Header.result_code == Protocol.ResultCode.SUCCESS )
			{
				isSuccess = true;
			}
			else
			{
				LcLogger.Warning( "Failed to purchase Stamina .[ " + m_recoverStaminaHeader.Header.result_message + " ]" );
				isSuccess = false;
			}
		}
		//============================
		//　ジェム.
		else if( recoard2.Type == 10 )
		{
			//　成功.
			if( m_buyGemResult == AcHspPurchaseManagerImpl.EItemDeliveryResult.SUCCESS )
			{
				isSuccess = true;
			}
			//　失敗.
			else
			{
				LcLogger.Warning( "Failed to purchase Gem .[ " + m_buyGemResult.ToString() + " ]" );
				isSuccess = false;
			}
		}

		// Either branch runs as its own coroutine and returns the state to OPEN after its dialog
		// closes.
		if( isSuccess == true )
		{
			StartCoroutine( StatePurchaseSuccess() );
		}
		//============================
		//　失敗.
		else
		{
			StartCoroutine( StatePurchaseFailed() );
		}
	}

	//　購入成功したときの処理( ここでセーブデータと各購入実行処理の応答を使って所持品の書き換えをする処理です ).
	IEnumerator StatePurchaseSuccess()
	{
		//　モデルに適用する.
		int index = m_indexPurchaseItem;
		if( index < 0 || index >= Singleton<AcMasterDataShop>.Instance.Count )
		{
			LcLogger.Error( "AcPurchaseMenu : m_indexPurchaseItem is not correcting.[ " + m_indexPurchaseItem + " ]" );
			yield break;
		}

		AcMasterDataShopRecord	recoard	= Singleton<AcMasterDataShop>.Instance[ index ];
		// Balances are written before the message is shown, so other UI reads the new values while
		// the dialog is open.
		ApplyPurchaseItem( recoard.Type );

		//============================
		//　メッセージ送信.
		string text_title = AcGameUtility.ConvertText( TEXT_ID_GET_TITLE );
		string text_message = string.Empty;
		switch( recoard.Type )
		{
		case 10:
			text_message = AcGameUtility.ConvertText( TEXT_ID_GET_GEM00, "gem", recoard.TotalNum.ToString() );
			break;

		case 20:
			text_message = AcGameUtility.ConvertText( TEXT_ID_GET_GOLD00, "gold", recoard.TotalNum.ToString() );
			break;

		case 30:
			text_message = AcGameUtility.ConvertText( TEXT_ID_GET_STAMINA00, "stamina", recoard.TotalNum.ToString() );
			break;
		}

		// The flag is set by the dialog's callback, and the loop below waits for it.
		bool isEnd = false;
		Singleton<AcYesNoWindow>.Instance.OpenYesOnly( text_title, text_message, new Action<bool>( ( bool result ) =>
			{
				isEnd = true;
			}) );

		//　終わるまで待つ.
		while( isEnd == false )
		{
			yield return null;
		}

		// Purchasing and item selection are unlocked only after the player closes the result
		// dialog.
		m_isPurchaseRunning = false;
		ChangeState( STATE.OPEN );	// アイテム選択肢に戻す.

		//　ジェムは広告カウント.
		if( recoard.Type == 10 )
		{
			//　処理終了検知用.
			isEnd = false;
			// For gems only, this call runs after the state is already OPEN, so the list takes
			// clicks while the report is pending.
			AcAdEffectMeasure.SetResultsPointPurchase( recoard, new Action(
				() =>
				{
					isEnd = true;
				})
			);

			//　処理の終了待つ.
			while( isEnd == false )
			{
				yield return null;
			}
		}
	}

	//　購入失敗したときの処理.
	IEnumerator StatePurchaseFailed()
	{
		//============================
		//　メッセージ送信.
		string text_title = AcGameUtility.ConvertText( TEXT_ID_CANCEL_TITLE );
		// Every failure shows the same title and text, whatever the type or result code.
		string text_message = AcGameUtility.ConvertText( TEXT_ID_CANCEL_TEXT );

		bool isEnd = false;
		Singleton<AcYesNoWindow>.Instance.OpenYesOnly( text_title, text_message, new Action<bool>( ( bool result ) =>
			{
				isEnd = true;
			}) );

		//　終わるまで待つ.
		while( isEnd == false )
		{
			yield return null;
		}

		m_isPurchaseRunning = false;
		// The list is shown again for another try; no balances are changed on failure.
		ChangeState( STATE.OPEN );	// アイテム選択肢に戻す.
	}

	//　購入品をモデルに反映する.
	private void ApplyPurchaseItem( uint aType )
	{
		//============================
		//　ジェム.
		if( aType == 10 )
		{
			// Gem balances are replaced with the server's values from the purchase reply, not
			// added to.
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gem = m_buyGemData.gem;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.GemArt = m_buyGemData.gem_art;
		}
		//============================
		//　お金.
		else if( aType == 20 )
		{
			// Gold is paid for with gems, so the reply's gold and gem values are both written.
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gold = m_buyUserGoldData.gold;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.GoldArt = m_buyUserGoldData.gold_art;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gem = m_buyUserGoldData.gem;
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.GemArt = m_buyUserGoldData.gem_art;
		}
		//============================
		//　スタミナ.
		else if( aType == 30 )
		{
			//　スタミナタイマーを一度破棄する.
			Singleton<AcGameStaminaTimer>.Instance.StopTimer();

			//　モデルに全部上書きで設定.
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.ApplyServerData( m_recoverStaminaData.user_info );

			//　まだ回復量にたどり着いていなかったらタイマースタート.
			if( SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Stamina < SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.StaminaMax )
				Singleton<AcGameStaminaTimer>.Instance.StartTimer( SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.RecoverStaminaSec );
		}
	}

	//　規約を押したとき.
	private void OnClickLegal01( AcPurchaseMenuItem aItem )
	{
		// Legal items call these handlers instead of OnClickCallback, so they open their pages
		// without any state check.
		AcHspManager.OpenLegalHsp();
	}

	//　資金決済法律を押したとき.
	private void OnClickLegal02( AcPurchaseMenuItem aItem )
	{
		AcHspManager.OpenFundSettlementLawHsp();
	}

	/// <summary>
	/// Show ending sets OPEN. Hide ending either sets CLOSE or, in TO_OTHER_PURCHASE, opens the
	/// next list.
	/// </summary>
	protected override void OnFinishedTween()
	{
		switch( NowSequence )
		{
		//　表示.
		case ESequence.Show:
			ChangeState( STATE.OPEN );
			break;

		//　非表示.
		case ESequence.Hide:
			//　隣のタブに移動.
			if( IsState(STATE.TO_OTHER_PURCHASE) == true )
			{
				// The two types are equal only after OnClickShortOfGemCallback, so this branch
				// opens the gem list and keeps m_prevPurchaseType for Back.
				if( m_prevPurchaseType == m_currentPurchaseType )
				{
					GemPurchaseOpen();
				}
				else
				{
					switch( m_prevPurchaseType )
					{
					case 20:
						GoldPurchaseOpen();
						break;

					case 30:
						StaminaPurchaseOpen();
						break;

					default:
						GemPurchaseOpen();
						break;
					}
					
					// After returning to the earlier list, the record is cleared so Back on that
					// list closes the window.
					m_prevPurchaseType = 0;
				}
			}
			else
			{
				ChangeState( STATE.CLOSE );
			}
			break;
		};
	}
	//===========================
	//　ボタン押したので処理する
	//===========================
	
	//　戻るボタン押下.
	public void OnClickBack()
	{
		// Back acts only in OPEN, so it is ignored during opening, dialogs, purchases and
		// switching.
		if( IsState(STATE.OPEN) == true )
		{
			//　前の購入画面がいる.
			if( m_prevPurchaseType != 0 )
			{
				//　閉じるので.
				WindowClose();
				
				ChangeState( STATE.TO_OTHER_PURCHASE );
			}
			//　単体で開かれた.
			else
			{
				PurchaseClose();
			}
			
			// The cancel sound plays after either path, even if PurchaseClose finds the window did
			// not start closing.
			AcUISoundController.PlayCancel();
		}
	}

	/// <summary>
	/// Runs every physics step and pushes m_state toward the base window's sequence, leaving alone
	/// the states that OnFinishedTween or the purchase coroutines manage.
	/// </summary>
	void FixedUpdate()
	{
		switch( NowSequence )
		{
		//　非表示.
		case ESequence.Hide:
			//　隣の購入画面に移動.
			if( IsState(STATE.TO_OTHER_PURCHASE) == true )
			{}
			else
			{
				ChangeState( STATE.CLOSE );
			}
			break;

		//　表示.
		case ESequence.Open:
			// Each step in which the base window is opening sets OPENING, which holds
			// StatePurchaseOpen in its first wait.
			ChangeState( STATE.OPENING );
			break;

		//　表示.
		case ESequence.Show:
			//　応答.
			if( IsState(STATE.SELECT) == true )
			{}
			else
			{
				if( IsState(STATE.TO_OTHER_PURCHASE) == true )
				{}
				else
				{
					// While shown, the state becomes OPEN unless a dialog or purchase (SELECT) or
					// a list switch is pending.
					ChangeState( STATE.OPEN );
				}
			}
			break;

		//　閉じる.
		case ESequence.Close:
			//　隣の購入メニューへ行くように戻る.
			if( IsState(STATE.TO_OTHER_PURCHASE) == true )
			{}
			else
			{
				ChangeState( STATE.CLOSING );
			}
			break;
		};
	}

	//　状態変更.
	private void ChangeState( STATE aState )
	{
		// Setting the current state again does nothing. Unexpected transitions are logged but
		// still applied.
		if( m_state == aState )
			return;

		switch( aState )
		{
		//　ウィンドウ閉じる.
		case STATE.CLOSE:
			// Only this transition clears m_isActive.
			if( m_state != STATE.CLOSING )
				LcLogger.Error( "AcPurchaseMenu : Close from irregular state[ " + m_state + " ]" );

			//　購入メニュー開いていない扱い.
			m_isActive = false;
			break;

		//　アイテムリストを開く.
		case STATE.OPENING:
			break;

		//　アイテムリスト表示中.
		case STATE.OPEN:
			break;

		//　購入確認中.
		case STATE.SELECT:
			if( m_state != STATE.OPEN )
				LcLogger.Error( "AcPurchaseMenu : SELECT from irregular state[ " + m_state + " ]" );
			break;

		//　隣の購入画面に行く.
		case STATE.TO_OTHER_PURCHASE:
			if( m_state != STATE.OPEN )
				LcLogger.Error( "AcPurchaseMenu : TO_OTHER_PURCHASE from irregular state[ " + m_state + " ]" );
			break;

		//　ウィンドウ閉じる途中.
		case STATE.CLOSING:
			if( m_state == STATE.SELECT )
				LcLogger.Error( "AcPurchaseMenu : Closing from irregular state[ " + m_state + " ]" );
			break;
		}

		m_state = aState;
	}

	//　状態確認.
	private bool IsState( STATE aState )
	{
		return m_state == aState;
	}


	protected override void Awake()
	{
		// The handlers registered here fill the reply fields that StatePurchase polls, so they
		// must be registered before any purchase.
		base.Awake();

		// メッセージ受信関数登録.

		// スタミナ回復.
		AcNetworkManager.RegistNetworkCallbackRecoverUserStamina( OnRecoverUserStaminaCallback );

		// ジェムでゴールド購入.
		AcNetworkManager.RegistNetworkCallbackBuyUserGold( OnBuyUserGoldCallback );

		//	各種上限値キャッシュ.
		m_gemMaxLimit		= Singleton<AcMasterDataAll>.Instance.GetValue( "GEM_MAX" );
		m_goldMaxLimit		= Singleton<AcMasterDataAll>.Instance.GetValue( "GOLD_MAX" );
		// The stamina limit adds the stock allowance to the normal maximum; for example, 50 and
		// 100 would give 150.
		m_staminaMaxLimit	= Singleton<AcMasterDataAll>.Instance.GetValue( "STAMINA_STOCK_MAX" ) + Singleton<AcMasterDataAll>.Instance.GetValue( "STAMINA_MAX" );
	}

	/// <summary>
	/// The same delegates are unregistered so the network manager stops calling a destroyed menu.
	/// </summary>
	void OnDestroy()
	{
		// スタミナ回復.
		AcNetworkManager.UnregistNetworkCallbackRecoverUserStamina( OnRecoverUserStaminaCallback );

		// ジェムでゴールド購入.
		AcNetworkManager.UnregistNetworkCallbackBuyUserGold( OnBuyUserGoldCallback );
	}

	// Update is called once per frame
	void Update()
	{
		// Panelを直接設定すると上手くいかないので色設定した後にPanelのalphaを設定  
		m_draggablePanel.panel.alpha = m_windowTweener.Panel.alpha;

		// Escape, which Unity also reports for the Android back button, and the Menu key act like
		// the Back button, with the same OPEN-only rule.
		if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Menu))
		{
			OnClickBack();
		}
	}

	//　共通コールバック.

	//ヘッダの切れた汎用のエラー.
	private void OnRequestErrorCallback( PrpgMessageID aMessageID, IExtensible aBody )
	{
	}

	//　スタミナ回復のメッセージ.
	private ENetworkReceiveCallbackResult OnRecoverUserStaminaCallback( AcReceiveHeader aHeader, S2C_RecoverUserStamina aData )
	{
		// The header is stored last, which releases the wait loop in StatePurchase. The return
		// value is always SUCCESS; the header's result code decides the outcome.
		m_recoverStaminaHeader	= aHeader;
		m_recoverStaminaData	= aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	//　ジェムでゴールド増加.
	private ENetworkReceiveCallbackResult OnBuyUserGoldCallback( AcReceiveHeader aHeader, S2C_BuyUserGold aData )
	{
		// Same order as the stamina handler: the data and then the header, which ends the gold
		// wait loop.
		m_buyUserGoldHeader	= aHeader;
		m_buyUserGoldData	= aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
}
