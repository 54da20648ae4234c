/*
 * Gives NGUI panels depths in evenly spaced bands, one band per listed panel, and reports depth
 * ranges based on those bands. Reset runs on Start. GetUsedDepth and GetMaxDepth work only from
 * StartDepth, DepthStep and the list, and change nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class LcNguiPanelDepthController : MonoBehaviour
{
    // Property.
    // DataMenber.

    public int StartDepth;
    public List<UIPanel> TargetList = new List<UIPanel>();

    public int DepthStep = 10;

    // Public.

    public void Reset()
    {
        if (TargetList == null || TargetList.Count <= 0)
        {
            return;
        }

        for (int cnt = 0; cnt < TargetList.Count; ++cnt)
        {
            if (TargetList[cnt] == null)
            {
                continue;
            }
            // With StartDepth 0 and step 10, the entry at index 2 gets depth 20.
            TargetList[cnt].depth = StartDepth + cnt * DepthStep;

            // 子供たちにも深度を設定する.

            UIPanel[] tPanels = TargetList[cnt].gameObject.GetComponentsInChildren<UIPanel>(true);
            if (LcUtility.IsNullOrEmptyArray<UIPanel>(tPanels) == false)
            {
                foreach (UIPanel tPanel in tPanels)
                {
                    if (tPanel == TargetList[cnt])
                    {
                        continue;
                    }

                    tPanel.depth = TargetList[cnt].depth + 1;
                }
            }
        }
    }

    /// <summary>index番目の深度帯域を取得する.
    /// </summary>
    /// <param name="aIndex"></param>
    /// <param name="aMin"></param>
    /// <param name="aMax"></param>
    public void GetUsedDepth(int aIndex, ref int aMin, ref int aMax)
    {
        // An index past the list, or a panel with no widgets, gets the nominal band from its base
        // to its base plus one step.
        if(TargetList.Count <= aIndex)
        {
            aMin = StartDepth + aIndex * DepthStep;
            aMax = aMin + DepthStep;
            return;
        }

        var tWidgets = TargetList[aIndex].gameObject.GetComponentsInChildren<UIWidget>(true);
        if (LcUtility.IsNullOrEmptyArray<UIWidget>(tWidgets))
        {
            aMin = StartDepth + aIndex * DepthStep;
            aMax = aMin + DepthStep;
            return;
        }

        aMin = int.MaxValue;
        aMax = int.MinValue;

        foreach (var tWidget in tWidgets)
        {
            if (tWidget.depth < aMin)
            {
                aMin = tWidget.depth;
            }
            if (aMax < tWidget.depth)
            {
                aMax = tWidget.depth;
            }
        }

        // Widget depths are offset by the band base: at index 1 with step 10 and widgets at depths
        // 2 to 5, the result is 12 to 15.
        aMin = aMin + (StartDepth + aIndex * DepthStep);
        aMax = aMax + (StartDepth + aIndex * DepthStep);
    }

    // 最大の深度を取得する.
    public int GetMaxDepth()
    {
        if(LcUtility.IsNullOrEmptyList<UIPanel>(TargetList))
        {
            return 0;
        }

        // Ignores StartDepth and counts one extra band; three panels with step 10 give 40.
        return (TargetList.Count + 1) * DepthStep;
    }

    // MonoBehaviour.
    void Start()
    {
        Reset();
    }
}
