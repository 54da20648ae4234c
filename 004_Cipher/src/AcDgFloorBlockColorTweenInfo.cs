/*
 * Inspector-edited entry that sets how a block looks in one color mode; AcDgBlockColorDefine finds
 * entries by BlockColorMode.
 */
using UnityEngine;

/// <summary>
/// ブロックの色情報
/// </summary>
[System.Serializable]
public class AcDgFloorBlockColorTweenInfo : object
{
    public EDgBlockColorMode        BlockColorMode;     // ブロックの色設定

    /// <summary>
    /// Limits the inspector slider to the range 0 to 2.
    /// </summary>
    [Range(0f, 2f)]
    public float                    ColorRaio;          // ブロックの色倍率

    public float                    Alpha;              // ブロックのalpha値

    public iTween.EaseType          EaseType;           // カーブ
    
    public float                    TweenTime;          // 変化時間
}
