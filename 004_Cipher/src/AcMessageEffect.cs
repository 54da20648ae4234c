/*
 * Spawns effect prefabs by numeric ID under a given parent. Awake builds an ID lookup from the
 * inspector array m_effectType. EmitEffect returns silently on an unknown ID, otherwise it starts
 * a coroutine. The coroutine instantiates the prefab, parents it through
 * LcUtility.SetTransformParent with zero position, unit scale and identity rotation, and hands the
 * instance to the optional callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/** メッセージ効果生成. */
public class AcMessageEffect : MonoBehaviour
{
    // ***************************************
    // private member
    // ***************************************
    /** 効果ID/効果プレファブ ペア. */
    [System.Serializable]
    public class AcMessageEffectType
    {
        public int           id;     ///< 効果ID
        public GameObject    prefab; ///< 効果プレファブ
    };
    [SerializeField]
    private AcMessageEffectType[] m_effectType;  ///< 効果タイプ
    private Dictionary<int, AcMessageEffectType> m_dictEffectType
    = new Dictionary<int, AcMessageEffectType>();  ///< 効果ID/効果タイプ


    // ------------------------------------------------
    // 初期化.
    // ------------------------------------------------
    private void
    Awake()
    {
        foreach (AcMessageEffectType data in m_effectType)
        {
            // Add throws on a duplicate id, which ends the loop, so later entries are not
            // registered.
            m_dictEffectType.Add(data.id, data);
        }
    }


    // ------------------------------------------------
    // 効果生成.
    // ------------------------------------------------
    public void
    EmitEffect(
        int                 aEffectId,
        Transform           aTfParent,
        System.Action<GameObject> aCallback=null)
    {
        // On an unknown ID nothing is created and the callback is not invoked.
        if (!m_dictEffectType.ContainsKey(aEffectId)) { return; }

        GameObject    prefab     = m_dictEffectType[aEffectId].prefab;
        // With a delay of 0 the coroutine never yields. StartCoroutine therefore runs it to the
        // end, and the callback fires before EmitEffect returns.
        StartCoroutine(
             EmitEffectCoroutine(
                 prefab,
                 aTfParent,
                 Vector3.zero,
                 Vector3.one,
                 Quaternion.identity,
                 0.0f,
                 aCallback));
    }
    private IEnumerator
    EmitEffectCoroutine(
        GameObject          aPrefab,
        Transform           aTfParent,
        Vector3             aLocalPosition,
        Vector3             aLocaScale,
        Quaternion          aLocalRotation,
        float               aDelay,
        System.Action<GameObject> aCallback)
    {
        // A missing prefab ends the coroutine without invoking the callback.
        if (aPrefab == null)  { yield break; }

        if (0.0f < aDelay)
        {
            yield return new WaitForSeconds(aDelay);
        }

        GameObject   go  = Instantiate(aPrefab) as GameObject;
        LcUtility.SetTransformParent(go.transform, aTfParent, aLocalPosition, aLocaScale, aLocalRotation);

        if (null != aCallback)
        {
            aCallback(go);
        }
    }
}
