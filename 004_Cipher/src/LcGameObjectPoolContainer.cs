/*
 * Pools inactive copies of one prefab, up to MaxCount. ReserveObject creates copies and files them
 * as free. PopObject activates and hands out the last free copy, and PushObject deactivates,
 * reparents and frees one. m_allList keeps every copy made, so DisableObjectAll can return them
 * all.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// プレハブから作ったオブジェクトを最大数まで予約して使い回す
/// 予約したものは非表示で待ち、Pop で表示して渡し、Push で非表示に戻す.
/// </summary>
public class LcGameObjectPoolContainer
{
	private GameObject m_prefabLink;
	private List<GameObject> m_freeList = new List<GameObject>();
	private List<GameObject> m_allList = new List<GameObject>();

	public int MaxCount { get; private set; }

	public int ReservedCount
	{
		get { return m_allList.Count; }
	}

	public LcGameObjectPoolContainer(GameObject aPrefab, int aMaxCount)
	{
		m_prefabLink = aPrefab;
		MaxCount = aMaxCount;
	}

	/// <summary>
	/// 最大数を越えない範囲で aCount 個作って予約する
	/// </summary>
	public void ReserveObject(int aCount, Transform aParent)
	{
		// Stops at MaxCount even when aCount asks for more: with MaxCount 5 and 3 reserved,
		// ReserveObject(4) makes 2.
		for (int i = 0; i < aCount && m_allList.Count < MaxCount; ++i)
		{
			GameObject go = Object.Instantiate(m_prefabLink) as GameObject;
			m_allList.Add(go);
			PushObject(go, aParent);
		}
	}

	/// <summary>
	/// 空いているものを表示して渡す (無ければ null)
	/// </summary>
	public GameObject PopObject()
	{
		if (m_freeList.Count == 0)
		{
			return null;
		}
		GameObject go = m_freeList[m_freeList.Count - 1];
		m_freeList.RemoveAt(m_freeList.Count - 1);
		go.SetActive(true);
		return go;
	}

	public void PushObject(GameObject aObject, Transform aParent)
	{
		// An object that is already free is skipped, so pushing it twice never lists it twice.
		if (aObject == null || m_freeList.Contains(aObject))
		{
			return;
		}
		aObject.SetActive(false);
		aObject.transform.parent = aParent;
		m_freeList.Add(aObject);
	}

	/// <summary>
	/// 予約したものをすべて戻す
	/// </summary>
	public void DisableObjectAll(Transform aParent)
	{
		foreach (GameObject go in m_allList)
		{
			PushObject(go, aParent);
		}
	}
}
