/*
 * Manages one scrollable list of row objects under a UIGrid. SetItemObjects takes over the rows,
 * HideList moves the parent transform to x = 1136, and ShowList moves it back to the origin and
 * fades the panel in.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ヘルプリストコントローラー.
/// </summary>
public class AcHelpListController : MonoBehaviour
{
	//==============================
	// 変数.
	//==============================
	[SerializeField]
	private UIDraggablePanel m_draggablePanel;
	[SerializeField]
	private UIGrid m_listGrid;

	private UIPanel m_panel;
	/// <summary>
	/// Starts false so the HideList call in Start takes effect; after that it turns repeated
	/// HideList or ShowList calls into no-ops.
	/// </summary>
	private bool m_isHide;

	private List<GameObject> m_listItemObject = new List<GameObject>();

	public UIPanel Panel
	{
		get { return m_panel; }
	}
	public bool IsHide
	{
		get { return m_isHide; }
	}
	
	/// <summary>
	/// 生成開始時処理.
	/// </summary>
	private void Awake()
	{
		m_panel = gameObject.GetComponent<UIPanel>();
	}

	/// <summary>
	/// 開始時処理.
	/// </summary>
	void Start()
	{
		m_panel.alpha = 0.0f;

		HideList();
	}

	/// <summary>
	/// リスト削除
	/// </summary>
	public void ClearItemObjects()
	{
		// リストをひとつづつ削除
		foreach(GameObject item in m_listItemObject)
		{
			Destroy(item);
		}

		m_listItemObject.Clear();
	}

	/// <summary>
	/// リストを作成する.
	/// </summary>
	public void SetItemObjects(GameObject[] aObjects)
	{
		// A null array leaves the current rows in place.
		if(aObjects == null)
		{
			return;
		}

		// かぶらない様に
		ClearItemObjects();

		// リストを作成
		foreach(GameObject prefab in aObjects)
		{
			// Each row is reparented under the grid and reset to its origin; ResetListPosition
			// lays the rows out afterwards.
			prefab.transform.parent = m_listGrid.gameObject.transform;
			prefab.transform.localScale = Vector3.one;
			prefab.transform.localPosition = Vector3.zero;
			m_listItemObject.Add(prefab);
		}

		StartCoroutine(ResetListPosition());
	}

	private IEnumerator ResetListPosition()
	{
		// Layout waits one frame after the rows are added.
		yield return 0;
		
		m_listGrid.Reposition();
		
		// 先頭へ戻す.
		m_draggablePanel.ResetPosition();
	}

	/// <summary>
	/// リストを隠す.
	/// </summary>
	public void HideList()
	{
		if(m_isHide)
		{
			return;
		}

		gameObject.transform.parent.localPosition = new Vector3(1136.0f,0,0);

		m_isHide = true;
	}
	
	/// <summary>
	/// リストを表示.
	/// </summary>
	public void ShowList()
	{
		if(!m_isHide)
		{
			return;
		}

		// フェードさせる.
		StartCoroutine(FadeIn());

		gameObject.transform.parent.localPosition = Vector3.zero;

		m_isHide = false;
	}

	/// <summary>
	/// フェードさせる.
	/// </summary>
	private IEnumerator FadeIn()
	{
		m_panel.alpha = 0.0f;
		float alpha = 0.0f;
		
		while(alpha < 1.0f)
		{
			yield return 0;
			
			// Alpha rises at 4 per second, so the fade lasts about 0.25 s, or about 15 frames at
			// 60 fps.
			alpha += Time.deltaTime * 4.0f;
			m_panel.alpha = Mathf.Clamp01(alpha);
		}
	}
}
