/*
 * List of welcome entries stacked top to bottom inside an AcListMenu. Scroll arrows and dragging
 * are enabled only when the list is taller than the visible area. AddItem places each new entry at
 * the running bottom position, and Update restacks the entries after one that grew once its banner
 * loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// AcTownWelcomeActionSelectMenu.
/// </summary>
public class AcTownWelcomeActionSelectMenu : AcTownShopActionSelectMenu
{
	#region SerializeField
	[SerializeField]
	private AcListMenu m_listMenu;
	[SerializeField]
	private GameObject m_goScrollUp;
	[SerializeField]
	private GameObject m_goScrollDown;
	#endregion

	#region Member
	private List<AcTownWelcomeActionSelectItem> m_listItem = new List<AcTownWelcomeActionSelectItem>();
	/// <summary>
	/// Running bottom y, zero or negative; its negation is the list's total height.
	/// </summary>
	private float m_listBottomPos;
	#endregion

	#region Public method

	public AcTownWelcomeActionSelectItem AddItem(AcMasterDataInfomationWelcomeRecord aRecord, Action<AcMasterDataInfomationWelcomeRecord> aCallback)
	{
		AcTownWelcomeActionSelectItem item = CreateItem();
		item.SetInfo(aRecord, aCallback);

		m_listMenu.AddItemObject(item.gameObject);
		m_listItem.Add(item);

		Transform trans = item.transform;
		Vector3 pos = trans.localPosition;
		pos.x = pos.z = 0.0f;
		pos.y = m_listBottomPos;
		trans.localPosition = pos;
		// Example: a first item at 0 with height 100 moves the bottom to -100, where the next item
		// goes.
		m_listBottomPos = pos.y - item.ItemHeight;

		return item;
	}

	public void Open()
	{
		DisableDragNotNeedPanel();
		m_listMenu.WindowOpen();
	}

	public void DisableDragNotNeedPanel()
	{
		UIPanel panel = m_listMenu.Panel;
		Vector4 clipRange = panel.clipRange;
		if (panel.clipping == UIDrawCall.Clipping.SoftClip)
		{
			// Soft clip edges are not counted as visible height.
			clipRange.w -= panel.clipSoftness.y;
		}
		// Example: a clip height of 400 with softness 10 leaves 390. A bottom at -500 means 500 of
		// content, so dragging is turned on.
		if (clipRange.w < -m_listBottomPos)
		{
			m_listMenu.DraggablePanel.enabled = true;
		}
		else
		{
			m_listMenu.DraggablePanel.enabled = false;
		}
		m_goScrollUp.SetActive(m_listMenu.DraggablePanel.enabled);
		m_goScrollDown.SetActive(m_listMenu.DraggablePanel.enabled);
	}

	public override void Close()
	{
		m_listMenu.WindowClose();
	}

	public bool IsOpen()
	{
		return m_listMenu.IsOpen();
	}

	public bool IsOpenComplete()
	{
		return m_listMenu.IsOpenComplete();
	}
	#endregion

	#region Private & Protected method

	private AcTownWelcomeActionSelectItem CreateItem()
	{
		if (m_prefabItem == null)
		{
			return null;
		}

		GameObject objectItem = Instantiate(m_prefabItem) as GameObject;
		// Names carry a three-digit running count, such as ShopActionSelectItem007. The count
		// rises only when creation succeeds.
		objectItem.name = string.Format("ShopActionSelectItem{0:D3}", m_createCount);

		AcTownWelcomeActionSelectItem item = objectItem.GetComponent<AcTownWelcomeActionSelectItem>();
		if (item == null)
		{
			Destroy(objectItem);
			return null;
		}

		m_createCount++;

		return item;
	}

	void Update()
	{
		for(int i = m_listItem.Count, j = 0; j < i; j++)
		{
			AcTownWelcomeActionSelectItem item = m_listItem[j];
			if (item.IsNeedReposition)
			{
				// Restacks every entry after the first flagged one directly beneath it, then
				// recomputes the bottom position and the drag state.
				float y = item.transform.localPosition.y - item.ItemHeight;
				for(int k = j + 1; k < i; k++)
				{
					item = m_listItem[k];
					Transform trans = item.transform;
					Vector3 pos = trans.localPosition;
					pos.y = y;
					trans.localPosition = pos;
					y = pos.y - item.ItemHeight;
				}
				m_listBottomPos = y;
				DisableDragNotNeedPanel();
				break;
			}
		}
	}
	#endregion

}
