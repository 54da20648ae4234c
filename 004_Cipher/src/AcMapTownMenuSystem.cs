/*
 * Opens town facility menus. ClickCallback maps the menu value to a prefab, creates it under this
 * object and opens it, and keeps the newest instance as the active menu that IsActive checks.
 * CreateMenu creates a dialog under the anchor for a given side, falling back to this object, and
 * sets its panel depth.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 街の施設メニュー. 下のメニューで選ばれた施設のメニューを開く.
/// </summary>
public class AcMapTownMenuSystem : MonoBehaviour
{
	#region exported variables
	[SerializeField] private AcTownFacilityMenuRebirth		m_prefabMenuRebirth;
	[SerializeField] private AcTownFacilityMenuBlacksmith	m_prefabMenuBlacksmith;
	[SerializeField] private AcTownFacilityMenuGeneralShop	m_prefabMenuShop;
	[SerializeField] private AcTownFacilityMenuPub			m_prefabMenuPub;
	[SerializeField] private AcTownFacilityMenuGacha		m_prefabMenuGacha;
	[SerializeField] private AcTownFacilityMenuMenu			m_prefabMenuMenu;
	[SerializeField] private AcTownFacilityMenuEvent		m_prefabMenuEvent;
	[SerializeField] private AcTownFacilityMenuDailyMission	m_prefabMenuMission;
	[SerializeField] private AcTownFacilityMenuWelcome		m_prefabMenuWelcome;
	// ダイアログを置く親 (UIAnchor.Side 毎)
	[SerializeField] private UIAnchor[]						m_anchors;
	#endregion

	/// <summary>
	/// Only the most recently opened menu is kept here; opening another replaces the reference.
	/// </summary>
	private AcTownFacilityMenuBase	m_activeMenu;

	/// <summary>
	/// メニューの施設を開く
	/// </summary>
	public void ClickCallback(int aMenu, bool aTutorial)
	{
		// The int is cast to EMapMenu. A value with no case, such as Invalid, or an unassigned
		// prefab gives null, which is logged.
		AcTownFacilityMenuBase prefab = GetMenu((EMapMenu)aMenu);
		if (prefab == null)
		{
			LcLogger.Error("TownMenu : no facility menu.[ " + (EMapMenu)aMenu + " ]");
			return;
		}
		// 施設のメニューは開く度に作る (閉じると破棄される)
		AcTownFacilityMenuBase menu = Instantiate(prefab) as AcTownFacilityMenuBase;
		menu.transform.parent = transform;
		m_activeMenu = menu;
		// Tutorial mode is set before Open, so the menu already has it when it opens.
		menu.IsTutorialMode = aTutorial;
		menu.Open();
	}

	/// <summary>
	/// 施設のメニューが開いている
	/// </summary>
	public bool IsActive()
	{
		// Also false after the menu object is destroyed, because Unity's null check treats
		// destroyed objects as null.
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
		// The first anchor whose side matches wins; with no match, or no anchors, the dialog goes
		// under this object.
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
		// Position and scale are reset after parenting, so the dialog sits at the anchor with unit
		// scale.
		trans.localPosition = Vector3.zero;
		trans.localScale = Vector3.one;

		UIPanel panel = go.GetComponent<UIPanel>();
		// Depth is applied only when the prefab root has a UIPanel.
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
			case EMapMenu.Rebirth:		return m_prefabMenuRebirth;
			case EMapMenu.Blacksmith:	return m_prefabMenuBlacksmith;
			case EMapMenu.Item:			return m_prefabMenuShop;
			case EMapMenu.Friend:		return m_prefabMenuPub;
			case EMapMenu.Gacha:		return m_prefabMenuGacha;
			case EMapMenu.Menu:			return m_prefabMenuMenu;
			case EMapMenu.Event:		return m_prefabMenuEvent;
			case EMapMenu.Mission:		return m_prefabMenuMission;
			case EMapMenu.Welcome:		return m_prefabMenuWelcome;
		}
		return null;
	}
}
