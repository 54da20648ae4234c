/*
 * Keeps prefab instances in a list addressed by index, creating one when an index past the end is
 * requested, and can make all instances share one material. m_maxCount does not cap creation;
 * CleaupLimited trims back to it by destroying inactive instances above it. Disabling one or all
 * instances can trigger that trim, and disposal destroys every remaining instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// プールをインデックス経由でする
/// </summary>
[Serializable]
public class LcIndexedGameObjectPool : LcDisposable
{
    // プロパティ.

    // DataMenber.

    private List<GameObject> m_objectList;

    private GameObject m_pfbLink;
    private int m_maxCount;

    private bool m_isShareMaterial;

    private Material m_material;

    // Public.

    public LcIndexedGameObjectPool(GameObject aPrefab, int aMaxCount, bool aIsShareMaterial)
    {
        m_objectList = new List<GameObject>();

        m_pfbLink = aPrefab;
        m_maxCount = aMaxCount;

        m_isShareMaterial = aIsShareMaterial;
    }

    public GameObject GetObject(int aIndex)
    {
        // An existing instance is returned as it is, without being reactivated.
        if(aIndex < m_objectList.Count)
        {
            return m_objectList[aIndex];
        }

        // The new instance is appended at the end of the list, whatever index was requested.
        GameObject tObj = GameObject.Instantiate(m_pfbLink) as GameObject;
        m_objectList.Add(tObj);

        // マテリアルの共通化.

        if (m_isShareMaterial == true)
        {
            // Rendererを取得する. (一番上にないかもしれないので、見つからない場合は下の子からさがす.)
            Renderer tRenderer = tObj.GetComponent<Renderer>();
            if (tRenderer == null)
            {
                tRenderer = tObj.GetComponentInChildren<Renderer>();
                if (tRenderer == null)
                {
                    // An instance with no renderer anywhere is returned without material sharing.
                    return tObj;
                }
            }

            // 一つ目のオブジェクト
            if (m_material == null)
            {
                // Reading material gives the first instance its own material copy; that copy is
                // then set as sharedMaterial on every later instance that has a renderer.
                m_material = tRenderer.material;
            }
            // 二つ目以降
            else
            {
                tRenderer.sharedMaterial = m_material;
            }
        }

        return tObj;
    }

    public void DisableObject( int aIndex, bool aIsCleanupLimited )
    {
        if (LcUtility.IsRange( aIndex, 0, (m_objectList.Count - 1) ))
        {
            m_objectList[aIndex].SetActive(false);
        }

        if (aIsCleanupLimited)
        {
            CleaupLimited();
        }
    }

    /// <summary>
    /// 上限超えたやつを削除をする、
    /// </summary>
    public void CleaupLimited()
    {
        if (m_objectList.Count <= m_maxCount)
        {
            return;
        }

        // Walks backwards so RemoveAt does not shift the indices still to be visited; active
        // instances above the limit stay. With m_maxCount 3 and five instances, where index 4 is
        // inactive and index 3 active, only index 4 is removed.
        for (int cnt = m_objectList.Count - 1; m_maxCount <= cnt; --cnt)
        {
            GameObject tObj = m_objectList[cnt];

            if (tObj.activeSelf == false)
            {
                GameObject.Destroy(tObj);
                m_objectList.RemoveAt(cnt);
            }
        }
    }

    /// <summary>
    /// 非アクティブ化
    /// </summary>
    public void DisableObjectAll(bool aIsCleanupLimited)
    {
        foreach (GameObject tObj in m_objectList)
        {
            tObj.SetActive(false);
        }

        if (aIsCleanupLimited)
        {
            CleaupLimited();
        }
    }

    // LcDisposable.

    protected override void _onDisposeManaged()
    {
        m_pfbLink = null;

        if (LcUtility.IsNullOrEmptyList<GameObject>(m_objectList) == false)
        {
            foreach(GameObject tObj in m_objectList)
            {
                if(tObj != null)
                {
                    GameObject.Destroy(tObj);
                }
            }
            m_objectList.Clear();
        }

        m_material = null;
    }
}
