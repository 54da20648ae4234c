/*
 * MonoBehaviour front end for an LcGameObjectPoolContainer. It builds the container from the
 * prefab and maximum count, fills it a few objects per frame in a coroutine, and sets IsReady when
 * full. Pop, Push and PushAll pass through to the container; before it exists they do nothing or
 * return null.
 */
using UnityEngine;
using System.Collections;

public class LcGameObjectPool : MonoBehaviour {

	/// <summary>
	/// プレハブリンク
	/// </summary>
	public GameObject m_prefabLink;

	/// <summary>
	/// 予約最大数
	/// </summary>
	public int m_maxCount;

    /// <summary>
    /// 1 フレームあたりに作る最大数.
    /// </summary>
    public int m_createCountPerFrame = 3;

	private LcGameObjectPoolContainer	m_container;

	private bool m_isReady;

	public GameObject PopObject()
	{
		if(m_container != null)
		{
			return m_container.PopObject();
		}
		return null;
	}

	public void PushObject(GameObject aObject)
	{
		if(m_container != null)
		{
			m_container.PushObject(aObject, transform);
		}
	}

	public void PushAllObject()
	{
		if(m_container != null)
		{
			m_container.DisableObjectAll(transform);
		}
	}

	public bool IsReady()
	{
		return m_isReady;
	}

	// MonoBehaviour implements.
	
	// Use this for initialization
	void Start () 
    {
		// Unity calls OnEnable before Start, so on first activation the container already exists
		// here and only OnEnable starts the fill.
		if(m_container == null)
		{
			m_container = new LcGameObjectPoolContainer(m_prefabLink, m_maxCount);

			StartCoroutine(StateObjectPool());
		}
	}

	void OnEnable()
	{
		if(m_container == null)
		{
			m_container = new LcGameObjectPoolContainer(m_prefabLink, m_maxCount);
		}
		// Runs on every enable; the fill loop ends at once if the container is already full.
		StartCoroutine(StateObjectPool());
	}

	void OnDisabled()
	{

	}

	// Update is called once per frame
	void Update () 
    {
	
	}


	// 予約最大数まで生成する.
	private IEnumerator StateObjectPool()
	{
		Transform myTrans = transform;

		while (m_container.ReservedCount < m_container.MaxCount)
		{
            // 1フレーム待つ.
			yield return null;

			// 何個かずつ生成する.
			m_container.ReserveObject(m_createCountPerFrame, myTrans);
		}

		m_isReady = true;
	}
}
