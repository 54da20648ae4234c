/*
 * Drives a row of tab buttons that switch the panels of an AcMultiListMenu, plus a combine button
 * that forwards to onClickCombine. Awake registers a per-tab callback object holding each tab's
 * index. Start waits one frame, highlights the current tab and marks the menu initialized. Before
 * that point, OnClickTab only records the index and switches the panel, with no sound or highlight
 * change. Update keeps the tab panel's alpha in step with the list panel.
 */
using UnityEngine;
using System;
using System.Collections;
using Protocol;

/// <summary>鍛冶リストのタブメニュークラス</summary>
public class AcTownBlacksmithListMenu : MonoBehaviour
{
	/// <summary>一括作成ボタン</summary>
	[SerializeField]
	private UIButton m_buttonCombine;

	/// <summary>ボタン一覧</summary>
	[SerializeField]
	private UIButton[] m_buttonTabs;

	/// <summary>背景一覧</summary>
	[SerializeField]
	private UISprite[] m_spriteTabsBg;

	/// <summary>詳細情報リソース辞書キー群</summary>
	[SerializeField]
	private string[] m_strTabInfoKeyList;

	/// <summary>UIパネル</summary>
	[SerializeField]
	private UIPanel m_panelTabs;

	/// <summary>リスト表示</summary>
	[SerializeField]
	private AcMultiListMenu m_listMenu;

	/// <summary>タブの詳細情報ラベル</summary>
	[SerializeField]
	private UILabel m_labelTabInfo;

	/// <summary>選択中のインデックス</summary>
	private int m_selectedIndex = 0;

	/// <summary>初期化済みか</summary>
	private bool m_isInitialized = false;

	/// <summary>一括作成ボタンを押した時のコールバック</summary>
	public DgClick onClickCombine = null;
	
	/// <summary>一括作成ボタンを押した時のデリゲート</summary>
	public delegate void DgClick();

	/// <summary>タブクリック時のコールバック</summary>
	public class tabclic_callback
	{
		/// <summary>タブのインデックス</summary>
		public int index;

		/// <summary>呼び出し先</summary>
		public Action<int> onClick;

		/// <summary>クリック時</summary>
		public void OnClick()
		{
			// NGUI's EventDelegate takes a parameterless method, so each button gets its own
			// object that carries the tab index into OnClickTab.
			onClick( index );
		}
	}

	/// <summary>表示情報を変更する</summary>
	/// <param name="aItem">アイテム情報</param>
	public void SetInfo ( AcItemOwn aItem )
	{
	}
	
	/// <summary>UIパネルの深度値を更新する</summary>
	/// <param name="aDepth">深度値</param>
	public void SetPanelDepth ( int aDepth )
	{
		m_panelTabs.depth = aDepth;
	}
	
	/// <summary>一括作成ボタンの有効/無効</summary>
	public bool CombineButtonEnabled
	{
		get { return m_buttonCombine.enabled; }
		set { m_buttonCombine.enabled = value; }
	}

	/// <summary>一括作成ボタンが押された時</summary>
	public void OnClickCombine ()
	{
		if( onClickCombine != null )
		{
			onClickCombine();
		}
	}
	
	/// <summary>生産タブ選択時</summary>
	public void OnClickTab ( int aIndex )
	{
		// A tab selected before Start finishes only sets the index; Start then highlights
		// whichever index was chosen last.
		if ( m_isInitialized == false ) {
			m_selectedIndex = aIndex;
			m_listMenu.ChangePanel ( m_selectedIndex );
		} else {
			AcUISoundController.PlayClick ();
			SetDeactiveTab( m_selectedIndex );
			m_selectedIndex = aIndex;
			SetActiveTab( aIndex );
			
			m_listMenu.ChangePanel ( m_selectedIndex );
		}
	}
	
	/// <summary>指定したインデックスを選択状態にする</summary>
	private void SetActiveTab ( int aIndex )
	{
		UIButton button = null;
		UISprite buttonbg = null;
		button = m_buttonTabs[ aIndex ];
		buttonbg = m_spriteTabsBg[ aIndex ];
		// Disabling the selected tab's button stops it from being clicked again, and depth 2 draws
		// its background above the unselected ones at depth 0.
		button.enabled = false;
		buttonbg.color = button.disabledColor;
		buttonbg.depth = 2;
		// The info key list is indexed by tab, so it must be as long as m_buttonTabs.
		m_labelTabInfo.text = AcGameUtility.ConvertText( m_strTabInfoKeyList[ aIndex ] );
	}
	
	/// <summary>指定したインデックスを非選択状態にする</summary>
	private void SetDeactiveTab ( int aIndex )
	{
		UIButton button = null;
		UISprite buttonBg = null;
		button = m_buttonTabs[ aIndex ];
		buttonBg = m_spriteTabsBg[ aIndex ];
		button.enabled = true;
		buttonBg.color = button.defaultColor;
		buttonBg.depth = 0;
	}
	
	/// <summary>Awake</summary>
	public void Awake ()
	{
		int i = 0;
		// Callback indices follow the array order, so tab i switches the list to panel i.
		foreach (UIButton button in m_buttonTabs) {
			tabclic_callback callback = new tabclic_callback();
			callback.index = i;
			callback.onClick = OnClickTab;
			button.onClick.Add ( new EventDelegate ( callback.OnClick ));
			++i;
		}
		foreach ( UISprite buttonBg in m_spriteTabsBg ) {
			buttonBg.depth = 0;
		}
	}
	
	/// <summary>Start</summary>
	public IEnumerator Start ()
	{
		yield return null;
		
		SetActiveTab ( m_selectedIndex );
		
		m_isInitialized = true;
	}

	public void Update()
	{
		// The alpha is copied only while the list panel is active, so the tabs fade in and out
		// with it.
		if( m_listMenu.Panel.gameObject.activeSelf == true )
		{
			m_panelTabs.alpha = m_listMenu.Panel.alpha;
		}
	}
}
