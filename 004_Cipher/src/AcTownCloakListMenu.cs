/*
 * Drives the bag and warehouse tabs over a two-panel list, with one transfer button whose action
 * depends on the selected tab. Selecting the bag shows panel 0, and the transfer button then calls
 * onClickDeposit. Selecting the warehouse shows panel 1, and the button calls onClickPickup.
 * Update polls the bag and warehouse counts every frame but rewrites the count labels and the
 * warehouse tab colors only when a value changes. Start sets the initial button text and the
 * warehouse extend cost, then waits a frame before disabling the bag tab.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Protocol;

/// <summary>クロークリスト</summary>
public class AcTownCloakListMenu : MonoBehaviour
{
	/// <summary>バッグボタン</summary>
	[SerializeField]
	private UIButton m_buttonBag;
	
	/// <summary>倉庫ボタン</summary>
	[SerializeField]
	private UIButton m_buttonWarehouse;

	/// <summary>リストのUI</summary>
	[SerializeField]
	private AcMultiListMenu m_listMenu;

	/// <summary>移動ボタン</summary>
	[SerializeField]
	private UIButton m_buttonTrans;

	/// <summary>移動ボタンのテキスト</summary>
	[SerializeField]
	private UILabel m_labelAction;

	/// <summary>バッグ選択の背景</summary>
	[SerializeField]
	private UISprite m_spriteButtonBagBg;

	/// <summary>倉庫選択の背景</summary>
	[SerializeField]
	private UISprite m_spriteButtonWarehouseBg;
	
	[SerializeField]
	private UILabel m_labelBag;
	
	[SerializeField]
	private UILabel m_labelWarehouse;
	
	[SerializeField]
	private UILabel m_labelBagCount;

	[SerializeField]
	private UILabel m_labelWarehouseCount;
	
	[SerializeField]
	private UILabel m_labelExtendWarehouse;

	/// <summary>倉庫に預けるボタンを押したときのコールバック</summary>
	public Action onClickDeposit = null;
	
	/// <summary>受け取るボタンを押したときのコールバック</summary>
	public Action onClickPickup = null;
	
	/// <summary>倉庫拡張コールバック</summary>
	public Action onClickExtendWarehouse = null;

	/// <summary>
	/// This starts true to match the bag tab that Start marks as selected, and it picks the action
	/// of the transfer button.
	/// </summary>
	private bool m_isSelectBag = true;

	/// <summary>
	/// The -1 starting values never equal a real count, so the first Update always writes the
	/// labels.
	/// </summary>
	private int m_preBagCount = -1;
	private int m_preWarehouseCount = -1;
	private int m_preWarehouseSize = -1;

	/// <summary>バッグタブがクリックされた時</summary>
	public void OnClickBag()
	{
		AcUISoundController.PlayClick();
		m_listMenu.ChangePanel( 0 );
		
		// The selected tab's button is disabled so it cannot be re-clicked, and its background is
		// raised to depth 2 over the other tab's depth 0.
		m_buttonBag.enabled = false;
		m_buttonWarehouse.enabled = true;
		m_spriteButtonBagBg.depth = 2;
		m_spriteButtonWarehouseBg.depth = 0;

		m_labelAction.text = AcGameUtility.ConvertText( "TX_MP_MN_331000" );
		
		m_isSelectBag = true;
	}
	
	/// <summary>倉庫タブがクリックされた時</summary>
	public void OnClickWarehouse()
	{
		AcUISoundController.PlayClick();
		m_listMenu.ChangePanel( 1 );
		
		m_buttonBag.enabled = true;
		m_buttonWarehouse.enabled = false;

		m_spriteButtonBagBg.depth = 0;
		m_spriteButtonWarehouseBg.depth = 2;
		
		m_labelAction.text = AcGameUtility.ConvertText( "TX_MP_MN_332000" );
		
		m_isSelectBag = false;
	}
	
	/// <summary>移動ボタンを押した時</summary>
	public void OnClickTrans()
	{
		AcUISoundController.PlayOK();

		// The transfer action follows the current tab, and a missing callback does nothing after
		// the sound.
		if( m_isSelectBag == true )
		{
			if( onClickDeposit != null ) onClickDeposit();
		}
		else
		{
			if( onClickPickup != null ) onClickPickup();
		}
	}

	/// <summary>倉庫拡張ボタンを押した時</summary>
	public void OnClickExtendWarehouse()
	{
		AcUISoundController.PlayOK();
		if( onClickExtendWarehouse != null ) onClickExtendWarehouse();
	}

	/// <summary>Start</summary>
	public IEnumerator Start()
	{
		m_labelAction.text = AcGameUtility.ConvertText( "TX_MP_MN_331000" );

		// The extend cost comes from the master data value and is substituted for "#gem" in the
		// label text.
		int extendCost = Singleton<AcMasterDataAll>.Instance.GetValue( "WAREHOUSE_EXTEND_COST" );
		m_labelExtendWarehouse.text = AcGameUtility.ConvertText( "TX_MP_MN_348000" ).Replace( "#gem", extendCost.ToString() );

		yield return null;
		//初期タブの押し直され防止
		m_buttonBag.enabled = false;
	}
	
	/// <summary>Update</summary>
	private void Update()
	{
		var warehouseCount = AcMapDataProxy.ItemCountInWarehouse;
		var warehouseSize = AcMapDataProxy.WarehouseSize;
		var bagCount = AcMapDataProxy.ItemCountInBag;
		
		
		// テキストカラー
		m_labelBagCount.color = m_labelBag.color;
		// The count labels copy their tab label's color every frame, so they follow the tab's
		// color state.
		m_labelWarehouseCount.color = m_labelWarehouse.color;
				
		if (bagCount != m_preBagCount) {
			// The bag size is read only when the bag count changes.
			var bagSize = AcMapDataProxy.BagSize;
			m_labelBagCount.text = bagCount.ToString() + "/" + bagSize.ToString();
			
			m_preBagCount = bagCount;
		}
		if ((warehouseCount != m_preWarehouseCount) || (warehouseSize != m_preWarehouseSize)) {
			m_labelWarehouseCount.text = warehouseCount.ToString() + "/" + warehouseSize.ToString();
			
			m_preWarehouseCount = warehouseCount;			
			m_preWarehouseSize = warehouseSize;

			// A warehouse holding more than its size turns the tab red. The default and hover
			// colors are that color scaled by 0.75 in every component, alpha included, for example
			// white becomes (0.75, 0.75, 0.75, 0.75).
			m_buttonWarehouse.disabledColor = (warehouseCount > warehouseSize) ? Color.red : Color.white;
			m_buttonWarehouse.defaultColor = m_buttonWarehouse.disabledColor * 0.75f;
			m_buttonWarehouse.hover = m_buttonWarehouse.defaultColor;
			m_buttonWarehouse.UpdateColor( m_buttonWarehouse.enabled, false );
		}
	}
}
