/*
 * Builds the scrollable quest list for one category and reports how much of that category is
 * cleared. CreateList fetches the category's records from AcQuestPanel and instantiates one
 * AcQuestListItem per record under the grid. It then lays out the grid one frame later.
 * SetPanelDepth and FadeIn keep the outer panel and the draggable list panel in step, with the
 * list one depth above.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcQuestList : MonoBehaviour {
	#region SerializeField
	[SerializeField]
	UIDraggablePanel m_draggablePanel;
	[SerializeField]
	UIGrid m_listGrid;
	[SerializeField]
	GameObject m_prefabListItem;
	[SerializeField]
	GameObject m_prefabListItemDummy;
	#endregion//SerializeField

	UIPanel m_panel;
	UIPanel m_panelList;

	uint m_categoryId;
	List<AcQuestListItem> m_listItems = new List<AcQuestListItem>();
	List<GameObject> m_listDummyItems = new List<GameObject>();

	public void SetPanelDepth(int aDepth)
	{
		if(m_panel != null)
		{
			m_panel.depth = aDepth;
		}
		if(m_panelList != null)
		{
			m_panelList.depth = aDepth+1;
		}
	}

	public void CreateList(uint aCategoryId)
	{
		m_categoryId = aCategoryId;
		MasterDataSequence.LcDataQuestRecord[] questRecords = Singleton<AcQuestPanel>.Instance.GetCategoryQuests(aCategoryId);

		int index = 0;
		// The index advances only for items that were actually created, so background colors keep
		// alternating even when a prefab instance lacks AcQuestListItem.
		foreach(MasterDataSequence.LcDataQuestRecord questRecord in questRecords)
		{
			AcQuestListItem item = CreateListItem(questRecord, (index % 2) == 0);
			if(item == null)
			{
				continue;
			}
			index++;
			m_listItems.Add(item);
		}

		StartCoroutine(ResetListPosition());
	}

	public void FadeIn()
	{
		m_panel.alpha = 0.0f;
		m_panelList.alpha = 0.0f;
		StartCoroutine(FadeInProc());
	}

    public int GetAchievementRatio()
    {
		int all = m_listItems.Count;

		if(all == 0)
		{
			return 0;
		}

		int clear = 0;
		for(int index=0; index<all; index++)
        {
			if(m_listItems[index].QuestRecord == null)
			{
				continue;
			}
			if(m_listItems[index].QuestRecord.IsClear)
			{
				clear++;
			}
        }

		// The numerator counts cleared quests among the shown items, but the denominator is the
		// manager's full quest count for the category. For example, 3 cleared out of 8 gives 37.5,
		// which is truncated to 37.
		all = Singleton<AcQuestManager>.Instance.GetAllQuestData(m_categoryId).Count;

		return (int)((float)clear / (float)all * 100.0f);
    }

	void Awake()
	{
		m_panel = gameObject.GetComponent<UIPanel>();
		m_panelList = m_draggablePanel.gameObject.GetComponent<UIPanel>();
	}

	// Use this for initialization
	void Start()
	{
	}

	void ClearItemObjects()
	{
		foreach(AcQuestListItem item in m_listItems)
		{
			Destroy(item.gameObject);
		}
		m_listItems.Clear();

		foreach(GameObject item in m_listDummyItems)
		{
			Destroy(item);
		}
		m_listDummyItems.Clear();
	}

	AcQuestListItem CreateListItem(MasterDataSequence.LcDataQuestRecord aQuestRecord, bool aIsBgWhite)
	{
		GameObject obj = GameObject.Instantiate(m_prefabListItem) as GameObject;
		obj.transform.parent = m_listGrid.gameObject.transform;
		obj.transform.localPosition = new Vector3(0.0f, 0.0f, -0.1f);
		obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

		AcQuestListItem item = obj.GetComponent<AcQuestListItem>();
		if(item == null)
		{
			Destroy(obj);
			return null;
		}

		item.SetInfo(aQuestRecord, aIsBgWhite);

		return item;
	}

	GameObject CreateDummyItem()
	{
		GameObject obj = GameObject.Instantiate(m_prefabListItemDummy) as GameObject;
		obj.transform.parent = m_listGrid.gameObject.transform;
		obj.transform.localPosition = new Vector3(0.0f, 0.0f, -0.1f);
		obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

		return obj;
	}

	IEnumerator ResetListPosition()
	{
		// Layout waits one frame so that it runs after the items created in the same call. Then
		// the grid is repositioned, the scroll view is reset and each child widget is told that
		// its parent changed.
		yield return 0;
		m_listGrid.Reposition();

		m_draggablePanel.ResetPosition();

		UIWidget[] widgets = m_listGrid.gameObject.GetComponentsInChildren<UIWidget>();
		foreach(UIWidget w in widgets)
		{
			w.ParentHasChanged();
		}
	}

	IEnumerator FadeInProc()
	{
		// Rises by three per second of frame time on both panels together, reaching 1 after about
		// a third of a second.
		float alpha = 0.0f;
		while(alpha < 1.0f)
		{
			yield return 0;
			alpha = Mathf.Clamp(alpha + (Time.deltaTime * 3.0f), 0.0f, 1.0f);
			m_panel.alpha = alpha;
			m_panelList.alpha = alpha;
		}
	}

}
