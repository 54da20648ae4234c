/*
 * Friend-search submenu with tabs over a multi-panel list, a serial-code field and a Facebook
 * connect button. The serial and connect buttons forward to public Action fields set by the owner;
 * the serial button passes the label text. Awake wires each tab with a small callback object that
 * holds its index. OnClickTab restores the previous tab, marks the new one and switches the list
 * panel.
 */
using System;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

// 友達検索の子メニュー.
public class AcTownFriendSearchMenu : MonoBehaviour
{
	/// <summary>
	/// Index shared by m_buttonTabs, m_spriteTabsBg and the list panels, so the arrays must line up
	/// index for index.
	/// </summary>
	public int m_selectedIndex;

	[SerializeField]
	UIButton[]      		m_buttonTabs;
	[SerializeField]
	UIWidget[]				m_spriteTabsBg;
	[SerializeField]
	AcMultiListMenu			m_listMenu;
	[SerializeField]
	UILabel					m_labelSerial;
	[SerializeField]
	UIButton				m_buttonEnterSerial;
	[SerializeField]
	GameObject				m_goConnectRoot;
	[SerializeField]
	UIButton				m_buttonConnectFacebook;
	[SerializeField]
	UILabel					m_labelFriendCount;

	public Action<string>	onClickEnterSerial;
	public Action			onClickConnectFacebook;

	public GameObject ConnectRoot { get { return m_goConnectRoot; } }

	#region Operate method

	// 情報の設定.
	public void SetInfo(int aFriendCount, int aFriendMax, int aFollowerCount)
	{
		m_labelFriendCount.text = AcGameUtility.ConvertText("TX_MP_MN_415100", "friend", aFriendCount.ToString(), "max", aFriendMax.ToString(), "follower", aFollowerCount.ToString());
	}

	public void OnClickEnterSerial()
	{
		if (onClickEnterSerial != null)
		{
			onClickEnterSerial(m_labelSerial.text);
		}
	}

	public void OnClickConnectFacebook()
	{
		if (onClickConnectFacebook != null)
		{
			onClickConnectFacebook();
		}
	}

	// タブ選択時の処理.
	public void OnClickTab(int aIndex)
	{
		AcUISoundController.PlayClick();

		// The previous tab becomes clickable again and returns to its default color at depth 0;
		// the new tab is disabled, takes the disabled color and is raised to depth 2.
		m_buttonTabs[m_selectedIndex].enabled   = true;
		m_spriteTabsBg[m_selectedIndex].color   = m_buttonTabs[m_selectedIndex].defaultColor;
        m_spriteTabsBg[m_selectedIndex].depth   = 0;

		m_selectedIndex	= aIndex;
		m_buttonTabs[m_selectedIndex].enabled   = false;
        m_spriteTabsBg[m_selectedIndex].color   = m_buttonTabs[m_selectedIndex].disabledColor;
        m_spriteTabsBg[m_selectedIndex].depth   = 2;

		m_listMenu.ChangePanel(m_selectedIndex);

		// 不要なスクロールバーを殺します.
		m_listMenu.DisableDragNotNeedPanel(m_selectedIndex);
	}

	#endregion

	#region Unity lifecycle

	public void Awake()
	{
		int index	= 0;
		foreach (var button in m_buttonTabs)
		{
			// index is a single variable across the loop, so each tab gets its own callback object
			// holding a copy of the current value; clicking tab 2 calls OnClickTab(2).
			button.onClick.Add(new EventDelegate(new tabclic_callback() {index = index, onClick = OnClickTab}.OnClick));

			++index;
		}

		// The loop casts each element to UISprite, so an element of another widget type throws an
		// InvalidCastException.
		foreach (UISprite spriteBg in m_spriteTabsBg)
		{
			spriteBg.depth = 0;
		}

		m_buttonEnterSerial.onClick.Add(new EventDelegate(OnClickEnterSerial));
		m_buttonConnectFacebook.onClick.Add(new EventDelegate(OnClickConnectFacebook));
	}

	public class tabclic_callback
	{
		public int			 index;
		public Action<int>	onClick;
		public void OnClick()
		{
			this.onClick(this.index);
		}
	}

	public System.Collections.IEnumerator Start()
	{
		// Styling for the initially selected tab is applied one frame after Start begins.
		yield return null;
		m_buttonTabs[m_selectedIndex].enabled   = false;
		m_spriteTabsBg[m_selectedIndex].color   = m_buttonTabs[m_selectedIndex].disabledColor;
        m_spriteTabsBg[m_selectedIndex].depth   = 2;
	}

	#endregion
}
