/*
 * Supplies block colors and per-mode color tween settings. Each array has a color-correction twin,
 * which is used when the player's isColorCorrect option is set. AdaptBlockColor makes every floor
 * block refresh its color once, and while m_isColorUpdate is on, Update does the same every frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class AcDgBlockColorDefine : Singleton<AcDgBlockColorDefine>
{
    #region serialize

    [SerializeField]
    private Color[]                     m_blockColorList;
    [SerializeField]
    private Color[]                     m_blockColorListCorrect;

    [SerializeField]
    private bool                        m_isColorUpdate;
    [SerializeField]
    private AcDgFloorBlockColorTweenInfo[]  m_flrBlockColorTweenInfo;

    [SerializeField]
    private AcDgFloorBlockColorTweenInfo[] m_flrBlockColorTweenInfoCorrect;
    #endregion serialize

    #region public
    /// <summary>
    /// Ids above AcDgDefine.MAX_COLOR give white; other ids index the color array directly.
    /// </summary>
    public Color GetBlockColor(int aColorId)
    {
        if (AcDgDefine.MAX_COLOR < aColorId)
        {
            return Color.white;
        }

        if (DataHolderNew.Instance.OptionData.isColorCorrect)
        {
            return m_blockColorListCorrect[aColorId];
        }

        return m_blockColorList[aColorId];
    }

    /// <summary>
    /// Finds the mode in the normal array and, when the correction option is set, returns the entry
    /// at the same index in the correction array, so both arrays must keep the same order. Returns
    /// null if no entry has the mode.
    /// </summary>
    public AcDgFloorBlockColorTweenInfo GetBlockTweenInfo(EDgBlockColorMode aBlockColorMode)
    {
        for (int ii = 0; ii < m_flrBlockColorTweenInfo.Length; ii++)
        {
            if (m_flrBlockColorTweenInfo[ii].BlockColorMode == aBlockColorMode)
            {
                if (DataHolderNew.Instance.OptionData.isColorCorrect)
                {
                    return m_flrBlockColorTweenInfoCorrect[ii];
                }
                return m_flrBlockColorTweenInfo[ii];
            }
        }

        return null;
    }

    public void AdaptBlockColor()
    {
        List<AcDgFloorBlock> lstBlock = AcDgGridManager.GetFloorBlockList();
        foreach (AcDgFloorBlock block in lstBlock)
        {
            block.UpdateColorForce();
        }
    }
    #endregion public

    #region private

    #region event

    void Update()
    {
        if (!m_isColorUpdate)
        {
            return;
        }

        List<AcDgFloorBlock> lstBlock = AcDgGridManager.GetFloorBlockList();
        foreach (AcDgFloorBlock block in lstBlock)
        {
            block.UpdateColorForce();
        }
    }
    #endregion event

    #endregion private
}
