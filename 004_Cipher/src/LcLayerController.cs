/*
 * Spaces the listed objects apart in local z when it wakes, each later entry one DepthStep further
 * on.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 子のゲームオブジェクトの深度の設定
/// </summary>
public class LcLayerController : MonoBehaviour
{
    // DataMenber.
    public List<GameObject> TargetList;
    public float StartDepth;
    public float DepthStep = -10.0f;

    // Public.

    /// <summary>
    /// リセット
    /// </summary>
    public void Reset()
    {
        if(TargetList == null || TargetList.Count <= 0)
        {
            return;
        }
        
        for(int cnt = 0; cnt < TargetList.Count; ++cnt)
        {
            Vector3 tLocalPos = TargetList[cnt].gameObject.transform.localPosition;
            // With StartDepth 0 and the default step of -10, the third entry gets z = -20; x and y
            // are kept.
            tLocalPos.z = StartDepth + cnt * DepthStep;
            TargetList[cnt].transform.localPosition = tLocalPos;
        }
    }
    
    // MonoBehaviour

	// Use this for initialization
	void Awake()
    {
        if(TargetList == null)
        {
            // An unset list becomes empty, so Reset returns early.
            TargetList = new List<GameObject>();
        }
        Reset();
	}
}
