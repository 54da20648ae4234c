/*
 * Looks up per-category Z depth offsets from a serialized table and maps floor object types onto
 * those categories, giving 0 when nothing is configured.
 */
using UnityEngine;
using System;
using System.Linq;

/** 深度管理基礎情報 */
[Serializable]
public class AcDgDepthInfo
{
    public EDgDepthType DepthType;                  /**< 深度タイプ */
    public float        OffsetZ;                    /**< 深度オフセットZ */
}

public class AcDgDepthDefine : Singleton<AcDgDepthDefine>
{
    // 深度管理基礎情報リスト
    [SerializeField]
    private AcDgDepthInfo[] m_depthInfoList;

    // 指定深度オフセットZ取得
    public static float GetOffsetZ( EDgDepthType aDepthType )
    {
        if (false == IsValid)
        {
            return 0.0f;
        }

        // Linear search for the first entry of the type; a missing entry, like a missing instance,
        // gives 0.
        var lDepthInfo = Instance.m_depthInfoList.FirstOrDefault( elm => elm.DepthType == aDepthType );
        return lDepthInfo == null ? 0.0f : lDepthInfo.OffsetZ;
    }

    // フロアオブジェクトタイプから深度オフセットZ取得
    public static float GetOffsetZByFloorObjectType( EFloorObjectType aFlrObjType )
    {
        // Both enemy kinds share the Monster depth, and any type not listed gets the Gimmick
        // depth.
        switch ( aFlrObjType )
        {
            case EFloorObjectType.HERO:
                return GetOffsetZ( EDgDepthType.Hero );

            case EFloorObjectType.BLOCK:
                return GetOffsetZ( EDgDepthType.Block );
            
            case EFloorObjectType.ITEM:
                return GetOffsetZ( EDgDepthType.Item );

            case EFloorObjectType.ENEMY:
            case EFloorObjectType.ENEMY_MIMICRY:
                return GetOffsetZ( EDgDepthType.Monster );

            default:
                return GetOffsetZ( EDgDepthType.Gimmick );
        }
    }
}
