using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 街の施設メニュー. 下のメニューで選ばれた施設のメニューを開く.
/// </summary>
public class AcMapTownMenuSystem : MonoBehaviour
{
	#region exported variables
	[SerializeField] private AcTownFacilityMenuRebirth		m_menuRebirth;
	[SerializeField] private AcTownFacilityMenuBlacksmith	m_menuBlacksmith;
	[SerializeField] private AcTownFacilityMenuGeneralShop	m_menuShop;
	[SerializeField] private AcTownFacilityMenuPub			m_menuPub;
	[SerializeField] private AcTownFacilityMenuGacha		m_menuGacha;
	[SerializeField] private AcTownFacilityMenuMenu			m_menuMenu;
	[SerializeField] private AcTownFacilityMenuEvent		m_menuEvent;
	[SerializeField] private AcTownFacilityMenuDailyMission	m_menuMission;
	[SerializeField] private AcTownFacilityMenuWelcome		m_menuWelcome;
	// ダイアログを置く親 (UIAnchor.Side 毎)
	[SerializeField] private UIAnchor[]						m_anchors;
	#endregion

	private AcTownFacilityMenuBase	m_activeMenu;

	/// <summary>
	/// メニューの施設を開く
	/// </summary>
	public void ClickCallback(int aMenu, bool aTutorial)
	{
		AcTownFacilityMenuBase menu = GetMenu((EMapMenu)aMenu);
		if (menu == null)
		{
			LcLogger.Error("TownMenu : no facility menu.[ " + (EMapMenu)aMenu + " ]");
			return;
		}
		m_activeMenu = menu;
		menu.IsTutorialMode = aTutorial;
		menu.Open();
	}

	/// <summary>
	/// 施設のメニューが開いている
	/// </summary>
	public bool IsActive()
	{
		return m_activeMenu != null && m_activeMenu.IsOpen;
	}

	/// <summary>
	/// ダイアログを aSide のアンカーの下に作る
	/// </summary>
	public GameObject CreateMenu(UIAnchor.Side aSide, GameObject aPrefab, int aDepth)
	{
		if (aPrefab == null)
		{
			return null;
		}
		GameObject go = Instantiate(aPrefab) as GameObject;
		Transform parent = transform;
		foreach (UIAnchor anchor in m_anchors)
		{
			if (anchor != null && anchor.side == aSide)
			{
				parent = anchor.transform;
				break;
			}
		}
		Transform trans = go.transform;
		trans.parent = parent;
		trans.localPosition = Vector3.zero;
		trans.localScale = Vector3.one;

		UIPanel panel = go.GetComponent<UIPanel>();
		if (panel != null)
		{
			panel.depth = aDepth;
		}
		return go;
	}

	AcTownFacilityMenuBase GetMenu(EMapMenu aMenu)
	{
		switch (aMenu)
		{
			case EMapMenu.Rebirth:		return m_menuRebirth;
			case EMapMenu.Blacksmith:	return m_menuBlacksmith;
			case EMapMenu.Item:			return m_menuShop;
			case EMapMenu.Friend:		return m_menuPub;
			case EMapMenu.Gacha:		return m_menuGacha;
			case EMapMenu.Menu:			return m_menuMenu;
			case EMapMenu.Event:		return m_menuEvent;
			case EMapMenu.Mission:		return m_menuMission;
			case EMapMenu.Welcome:		return m_menuWelcome;
		}
		return null;
	}
}
