/*
 * Dungeon item window that raises events when an item is used or equipped, when an item is
 * discarded, and when the window is shown or hidden. Selecting an item first passes
 * AcDgDefinedDungeonOperation.CheckUseItem; depending on m_buttonMode, the item is then used or
 * goes through trash or exchange. OnButtonTrush chooses plain trash mode or exchange mode from
 * what lies on the hero's current grid, and _isChangeable repeats the same tests to label the
 * trash button. Opening the window hides the message window, the bottom bar and the attack button;
 * closing restores them and re-enables the camera.
 */
using UnityEngine;
using System.Linq;

public class AcDgGuiWindowItemNew : AcItemWindow<AcDgGuiWindowItemNew> {

	/* -----------------------------------------
	 * events
	 * ---------------------------------------*/
	public delegate void UseOrEquipItemHandler( int aUniqueId );
	/// <summary>
	/// Raised with the selected item's UniqueId cast to int.
	/// </summary>
	public event UseOrEquipItemHandler OnUseOrEquipItem;

	public delegate void DiscardItemHandler( int aUniqueId );
	public event DiscardItemHandler OnDiscardItem;

	public delegate void ShowHandler( bool aIsShow );
	/// <summary>
	/// Called with true when the show tween finishes and with false when the close tween finishes;
	/// it is null-checked before each call.
	/// </summary>
	public event ShowHandler OnShow;

	/* -----------------------------------------
	 * enum
	 * ---------------------------------------*/
	private enum EButtonType {
		THROW,
		CHANGE,
	}

	/* -----------------------------------------
	 * exported
	 * ---------------------------------------*/
	[SerializeField]
	private UIButton		m_btmClose;

	/* -----------------------------------------
	 * private
	 * ---------------------------------------*/
	private EButtonType		m_buttonTypeLeft;

	/* -----------------------------------------
	 * public
	 * ---------------------------------------*/
	public AcItemRecord GetItemRecord( uint aItemId ) {
		// FirstOrDefault gives the type's default value when no record matches aItemId.
		return m_recordList.FirstOrDefault(
			elm => elm.IsEqualItemId( aItemId )
		);
	}

	/* -----------------------------------------
	 * MonoBehaviour method
	 * ---------------------------------------*/
	protected override void Awake() {
		base.Awake();
		SetIsItemUsable( true ); // アイテムを使えないフラグを、使えるに変更
	}

	void Update() {
		// Escape goes through OnButtonClose, so the operation check there also applies to the key.
		if( Input.GetKeyDown( KeyCode.Escape ) ) {
			OnButtonClose();
		}
	}

	/* -----------------------------------------
	 * AcWindowBase method
	 * ---------------------------------------*/
	protected override void _open() {
		base._open();

		// The button reads CHANGE when the hero's grid allows an exchange and THROW otherwise.
		m_lbButtonTextTrush.text = AcGameUtility.ConvertText( ( _isChangeable() ) ? "TX_UI_CHANGE" : "TX_UI_THROW" );

		_sendEventOpen();
	}

	protected override void _close() {
		base._close();
		_sendEventClose();
		// Closing gives camera control back after the close events have been sent.
		Singleton<AcDgCamera>.Instance.SetIsGuiMode( false );	// ウインドウを閉じたら、カメラ操作を有効に戻す
	}

	protected override void _onTrush() {
		// Nothing happens until an item has been selected.
		if( m_selectItemLink == null ) {
			return;
		}

		// 現在位置のグリッド取得
		AcDgGrid currentGrid = AcDgHero.GetCurrentGrid();
		if( currentGrid == null ) {
			return;
		}

		// 現在位置にアイテムを捨て場所があるかチェック
		if( currentGrid.HasTresure() ||
			currentGrid.HasType( EFloorObjectType.COFFIN ) ) {
			// A treasure or a coffin on the grid blocks both trash and exchange; the player gets a
			// message and the window closes.
			AcDgGuiWindowMessage.PushMessageConvert( "TX_DG_DISABLE_THROW00", true, true );
			_close();
			return;
		}

		// Plain trash also needs the grid to accept an item from the player.
		if( m_buttonMode == EItemRecordButtonMode.Trush ) {
			// 現在位置にアイテムを捨てれるかチェック
			if( false == currentGrid.IsPlayerCanPutItem() ) {
				AcDgGuiWindowMessage.PushMessageConvert( "TX_DG_DISABLE_THROW00", true, true );
				_close();
				return;
			}

			// アイテム破棄
			OnDiscardItem( (int)m_selectItemLink.UniqueId );

		} else if( m_buttonMode == EItemRecordButtonMode.Change ) {
			// 現在位置のグリッドに配置されたアイテム取得
			AcDgFloorObject[] floorItemList = currentGrid.GetFloorObjectListByType( EFloorObjectType.ITEM );
			// With no floor items there is nothing to swap with, so the method returns and mode
			// and records are left as they are.
			if( LcUtility.IsNullOrEmptyArray<AcDgFloorObject>( floorItemList ) ) {
				return;
			}

			// 先頭の FloorItem 取得
			AcDgFloorItem sampleFloorItem = null;	// 借りてくるアイテムの位置参照用
			// OfType skips floor objects that are not AcDgFloorItem, and the loop keeps the first
			// one found; if none matches, null is passed to the exchange.
			foreach( AcDgFloorItem item in floorItemList.OfType<AcDgFloorItem>() ) {
				sampleFloorItem = item;
				break;
			}

			// 交換
			AcItemOwn newOwn = AcDgItem.ExchangeFieldOwnItem( (int)m_selectItemLink.UniqueId, sampleFloorItem, currentGrid );
			// A failed exchange returns early, before any record is removed or the mode is
			// changed.
			if( newOwn == null ) {
				return;
			}

			// 元のアイテムは破棄したので、元とおなじ列の場所に借りてきた化するアイテムを追加
			AcItemRecord record = m_recordList.FirstOrDefault( elm=>elm.GetUniqueItemId() == m_selectItemLink.UniqueId );
			// The new record takes the Index of the item given away, so it appears in the same
			// slot.
			_generateItemRecord( newOwn, record.Index );
		}

		// アイテム破棄
		_deleteItemRecord();

		// アイテム個数
		_refreshItemCount();

		// アイテムの並び替え
		RepositionGrid();

		// 破棄モードを通常モードに変更
		_changeButtonModeNormal();
		// The label is recomputed because the grid's contents changed with the trash or exchange.
		m_lbButtonTextTrush.text = AcGameUtility.ConvertText( ( _isChangeable() ) ? "TX_UI_CHANGE" : "TX_UI_THROW" );
	}

	protected override void _onUse() {
		// The item type is read before the use event is raised and the record is updated.
		uint itemType = m_selectItemLink.ItemRecordLink.Type;

		// イベントハンドラ
		OnUseOrEquipItem( (int)m_selectItemLink.UniqueId );

		// 装備品か異次元箱の場合は、装備リストをサーバーから取得
		_updateEquip();

		// 共通処理( アイテムレコードのフラグをボタンを押せる状態に変更 )
		base._onUse();

		// 装備アイテムではないならアイテムリストから削除
		if( false == m_selectItemLink.IsEquipItem() ) {
			// Equipment stays in the list after use; every other item's record is removed.
			_deleteItemRecord();
		}

		// 異次元箱を使ったのであればウィンドウを閉じる
		if( itemType == 600 ) {
			_close();
		} else {
			// アイテムの並び替え
			RepositionGrid();
		}
		_close();
	}

	protected override void OnFinishedTween() {
		// The item records are generated by a coroutine only after the show tween has finished.
		if( m_sequence == ESequence.Show ) {
			// アイテム個数
			_refreshItemCount();

			// アイテムレコードの並び替えと生成はコルーチンで
			base.StartCoroutine( _coroutineGenerateItemList() );

			// イベント配信
			if( OnShow != null ) {
				OnShow( true );
			}

		} else if( m_sequence == ESequence.Close ) {
			// イベント配信
			if( OnShow != null ) {
				OnShow( false );
			}
		}
	}

	public override void SelectItem( AcItemOwn aItemOwn ) {
		// 操作制御されていたら無視
		if( false == AcDgDefinedDungeonOperation.CheckUseItem( aItemOwn.ItemRecordLink.Id ) ) {
			return;
		}

		base.SelectItem( aItemOwn );

		// ボタンの役割によって実行メソッドを変更
		switch( m_buttonMode ) {
		// Normal mode uses the item. Trush and Change both go to _onTrush, which branches on
		// m_buttonMode itself.
		case EItemRecordButtonMode.Normal:
			_onUse();
			break;
		case EItemRecordButtonMode.Trush:
		case EItemRecordButtonMode.Change:
			_onTrush();
			break;
		}
	}

	/* -----------------------------------------
	 * private
	 * ---------------------------------------*/
	private AcDgFloorObject[] _getCurrentGridFloorItem() {
		// Returns null when the hero has no current grid; otherwise returns the grid's objects of
		// type ITEM.
		AcDgGrid currentGrid = AcDgHero.GetCurrentGrid();	// プレイヤーの現在位置取得
		if( currentGrid == null ) {
			return null;
		}

		// 現在位置のグリッドに配置されたアイテム取得
		return currentGrid.GetFloorObjectListByType( EFloorObjectType.ITEM );
	}

	public override void OnButtonTrush() {
		// 操作制御されていたら無視
		if( false == AcDgDefinedDungeonOperation.CheckUseItem( 0 ) ) {
			return;
		}

		// 現在位置のグリッド取得
		AcDgGrid currentGrid = AcDgHero.GetCurrentGrid();
		if( currentGrid == null ) {
			// Each failed check falls back to plain trash mode. Only a grid that has items, no
			// coffin and no treasure-keyed item leads to exchange mode.
			_changeButtonModeTrush();
			return;
		}

		// 現在位置のグリッドに配置されたアイテム取得
		AcDgFloorObject[] floorItemList = currentGrid.GetFloorObjectListByType( EFloorObjectType.ITEM );
		if( LcUtility.IsNullOrEmptyArray<AcDgFloorObject>( floorItemList ) ) {
			_changeButtonModeTrush();
			return;
		}

		// 現在位置にアイテムを捨て場所があるかチェック
		if( currentGrid.HasType( EFloorObjectType.COFFIN ) ) {
			_changeButtonModeTrush();
			return;
		}

		// 宝箱があったら捨てれない
		bool isExistTresure = floorItemList.OfType<AcDgFloorItem>().Any( x=>0 != x.TresureKeyId );
		if( isExistTresure ) {
			_changeButtonModeTrush();
			return;
		}

		_changeButtonModeChange();
	}

	public override void OnButtonClose() {
		// 操作制御されていたら無視
		if( false == AcDgDefinedDungeonOperation.CheckUseItem( 0 ) ) {
			return;
		}
		base.OnButtonClose();
	}

	private void _sendEventClose() {
		AcDgGuiWindowMessage.Open( false );
		AcDgGuiBaseBottom.SlideIn();
		AcDgGuiAttack.SetIsVisible( true );
	}

	private void _sendEventOpen() {
		AcDgGuiWindowMessage.Close();
		AcDgGuiBaseBottom.SlideOut();
		AcDgGuiAttack.SetIsVisible( false );
	}

	private bool _isChangeable() {
		AcDgGrid currentGrid = AcDgHero.GetCurrentGrid();
		if( currentGrid == null ) {
			// Mirrors the checks in OnButtonTrush, returning false wherever that method chooses
			// plain trash mode.
			return false;
		}

		// 現在位置のグリッドに配置されたアイテム取得
		AcDgFloorObject[] floorItemList = currentGrid.GetFloorObjectListByType( EFloorObjectType.ITEM );
		if( LcUtility.IsNullOrEmptyArray<AcDgFloorObject>( floorItemList ) ) {
			return false;
		}

		// 現在位置にアイテムを捨て場所があるかチェック
		if( currentGrid.HasType( EFloorObjectType.COFFIN ) ) {
			return false;
		}

		// 宝箱があったら捨てれない
		bool isExistTresure = floorItemList.OfType<AcDgFloorItem>().Any( x=>0 != x.TresureKeyId );
		if( isExistTresure ) {
			return false;
		}

		return true;
	}

	/* -----------------------------------------
	 * protected(original)
	 * ---------------------------------------*/
	protected virtual void _changeButtonMode( EItemRecordButtonMode aButtonMode, bool aIsTrushButtonActive, string aCloseButtonTextKey ) {
		// The mode is pushed to every record; the trash button is shown or hidden; the close
		// button's text is set from the given key.
		foreach( AcItemRecord record in m_recordList ) {		// ボタンモード変更
			record.ChangeButtonMode( aButtonMode );
		}
		m_btnTrush.gameObject.SetActive( aIsTrushButtonActive );	// 捨てボタン有効フラグを設定

		// アイテム破棄モードに変更
		m_buttonMode = aButtonMode;
		m_lbButtonTextClose.text = AcGameUtility.ConvertText( aCloseButtonTextKey ); 
	}
} // class AcDgGuiWindowItemNew
