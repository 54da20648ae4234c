/*
 * Builds AcDgGeneratedDungeonInfo objects from master data for a dungeon and then for one of its
 * floors. GenerateDungeonInfo must run first, because it links the original-dungeon record that
 * GenerateFloorInfo reads. GenerateFloorInfo then resolves the floor and base records and picks a
 * forming, either from the caller's index or by a weighted random draw. After that it runs the
 * private setup steps in a fixed order: emittable monster, item and gimmick lists, block file
 * name, sorted block colour ratios, exit column, then mid-boss and Satan records. On every failure
 * except a null argument, the info object is disposed and null or an error code is returned.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Protocol;

public class AcDgDungeonInfoFactory : UnityEngine.MonoBehaviour
{
    public AcDgDungeonInfoFactory() { return; }
    
    //----------------------------------------------------------------------
    /// <summary>
    /// ダンジョンインフォを作成する
    /// </summary>
    public static AcDgGeneratedDungeonInfo GenerateDungeonInfo(uint aDungeonId)
    {
        // Id 0 is rejected before anything is allocated, so plain null is returned and nothing
        // needs disposing.
        if (aDungeonId == 0)
        {
            LcLogger.Error("invalid dungeon id.");
            return null;
        }

        AcDgGeneratedDungeonInfo tDungeonInfo = new AcDgGeneratedDungeonInfo(aDungeonId);

        // 元ダンジョンを設定
        AcMasterDataDungeonOriginalRecord tDgOriginalRecord = AcMasterDataDungeonOriginal.GetRecord(aDungeonId);
        if (tDgOriginalRecord == null)
        {
            LcLogger.Error("data is not found : dg original : " + aDungeonId.ToString());
            // The info object exists before these lookups, so each failure path disposes it before
            // returning null; callers receive either a fully linked info or null.
            tDungeonInfo.Dispose();
            return null;
        }
        tDungeonInfo.OriginalRecordLink = tDgOriginalRecord;
        
        // ステージを設定
        tDungeonInfo.StageRecordLink = Singleton<AcMasterDataStage>.Instance.GetRecordByDungeonId(aDungeonId);
        if (tDungeonInfo.StageRecordLink == null)
        {
            LcLogger.Error("data is not found : stage : " + aDungeonId.ToString());
            tDungeonInfo.Dispose();
            return null;
        }
        return tDungeonInfo;
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// ダンジョンインフォを作成する (階層情報)
    /// </summary>
    public static EResultCodeGame GenerateFloorInfo(AcDgGeneratedDungeonInfo aDungeonInfo, uint aFloorNo, int aFormIndex)
    {
        if (aDungeonInfo == null)
        {
            return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_INVALID_ARGS);
        }

        // This runs before the floor-number check and before any floor field is set, so the
        // previous floor's state is reset even when this call then fails.
        aDungeonInfo.ClearFloorInfo();

        if (aFloorNo == 0)
        {
            LcLogger.Error("invalid floor id.");
            // A failure here or below disposes the caller's whole info object, not only its floor
            // part; after a non-SUCCESS result it has to be rebuilt with GenerateDungeonInfo.
            aDungeonInfo.Dispose();
            return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_DG_NOT_CREATED);
        }
        
        aDungeonInfo.FloorNo = aFloorNo;

        // 元ダンジョンのFloor情報を取得
        AcMasterDataDungeonOriginalRecordFloor tDgOriginalRecordFloor = aDungeonInfo.OriginalRecordLink.GetRecordFloor(aFloorNo);
        if (tDgOriginalRecordFloor == null)
        {
            LcLogger.Error("data is not found : dg original floor : " + aFloorNo.ToString());
            aDungeonInfo.Dispose();
            return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_DG_NOT_CREATED);
        }
        aDungeonInfo.OriginalRecordFloorLink = tDgOriginalRecordFloor;

        // ダンジョンのベース情報を取得
        uint tIndex = (aFloorNo == 1) ? (aFloorNo) : (uint)((float)aFloorNo * aDungeonInfo.OriginalRecordLink.StepFloor);
        AcMasterDataDungeonBaseRecord tDgBaseFloorRecord = AcMasterDataDungeonBase.GetRecord(LcUtility.ClampValue(tIndex + aDungeonInfo.OriginalRecordLink.StartFloorId - 1, 1, uint.MaxValue));
        if (tDgBaseFloorRecord == null)
        {
            LcLogger.Error("data is not found : dg base : " + aFloorNo.ToString());
            aDungeonInfo.Dispose();
            return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_DG_NOT_CREATED);
        }
        aDungeonInfo.BaseRecordLink = tDgBaseFloorRecord;

        // FormIndexが有効な場合は抽選せずにその フォーミング情報を使う
        if (-1 < aFormIndex && aFormIndex <= tDgBaseFloorRecord.FormList.Count - 1)
        {
            aDungeonInfo.BaseRecordFormLink = tDgBaseFloorRecord.FormList[aFormIndex];
            aDungeonInfo.BaseRecordFormIndex = aFormIndex;
        }
        else
        {
            // フォーミング情報を抽選で取得
            AcMasterDataDungeonBaseRecordForm tDgBaseRecordForm = _decideFloor(tDgOriginalRecordFloor, tDgBaseFloorRecord, aDungeonInfo);
            if (tDgBaseRecordForm == null)
            {
                LcLogger.Error("not found floor form data");
                aDungeonInfo.Dispose();
                return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_DG_NOT_CREATED);
            }
            aDungeonInfo.BaseRecordFormLink = tDgBaseRecordForm;
        }

        // 出現可能なレコードをリストアップ
        _createEmittableRecordList(aDungeonInfo);

        // ブロック名を設定
        _setupBlockName(aDungeonInfo);

        // ブロックカラーレートリストを更新
        _setupBlockColorRatioList(aDungeonInfo);

        // 脱出点を設定
        _setupExitGridX(aDungeonInfo);

        // 中ボス・サタン対応
        _setupBossFloor(aDungeonInfo, aFloorNo);

        return EResultCodeGame.SUCCESS;
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// フォーミング情報を抽出する
    /// </summary>
    private static AcMasterDataDungeonBaseRecordForm _decideFloor(AcMasterDataDungeonOriginalRecordFloor aDgOriginalRecordFloor, AcMasterDataDungeonBaseRecord aDgBaseRecord, AcDgGeneratedDungeonInfo aDungeonInfo)
    {
        // This stays null only if no form is examined: an empty FormList, or, in the typed branch,
        // no form whose Type equals FloorType.
        AcMasterDataDungeonBaseRecordForm tDgBaseRecordForm = null;

        // 元ダンジョンがランダムの場合
        if (aDgOriginalRecordFloor.FloorType != 100)
        {
            // 同じ種別のレートを合計
            float tFloorTypeRatio = 0.0f;
            foreach (AcMasterDataDungeonBaseRecordForm tRecordForm in aDgBaseRecord.FormList.Where(x => x.Type == aDgOriginalRecordFloor.FloorType))
            {
                tFloorTypeRatio += tRecordForm.TypeRatio;
            }

            // グラフ計算
            float tRatio = UnityEngine.Random.Range(0.0f, tFloorTypeRatio);
            // Walks from the last index down, subtracting each candidate's weight until the roll
            // fits. Example: matching forms 0, 1, 2 with TypeRatio 2, 3, 5 (total 10) and roll 6:
            // index 2 fails (6 > 5) leaving 1, then index 1 hits (1 <= 3), so form 1 is chosen.
            for (int i = (aDgBaseRecord.FormList.Count - 1); 0 <= i; --i)
            {
                // タイプが違う場合はスルー
                if (aDgBaseRecord.FormList[i].Type != aDgOriginalRecordFloor.FloorType)
                {
                    continue;
                }
                else
                {
                    // Remembers the latest candidate, so if no comparison hits, the lowest-index
                    // matching form is returned.
                    tDgBaseRecordForm = aDgBaseRecord.FormList[i];
                }

                // ヒットした場合
                if (tRatio <= aDgBaseRecord.FormList[i].TypeRatio)
                {
                    aDungeonInfo.BaseRecordFormIndex = i;
                    break;
                }
                // 次の検査のため減算
                else
                {
                    tRatio -= aDgBaseRecord.FormList[i].TypeRatio;
                }
            }
        }
        // ランダムじゃない場合は全部の要素と比較してレートを決定する
        else
        {
            // 全部のフォーミングの要素を合計
            float tRatioSum = 0.0f;
            foreach (AcMasterDataDungeonBaseRecordForm tRecordForm in aDgBaseRecord.FormList)
            {
                tRatioSum += tRecordForm.TypeRatio;
            }

            // グラフ計算
            float tRatio = UnityEngine.Random.Range(0.0f, tRatioSum);
            // Same downward walk as above, but over every form regardless of Type.
            for (int i = (aDgBaseRecord.FormList.Count - 1); 0 <= i; --i)
            {
                tDgBaseRecordForm = aDgBaseRecord.FormList[i];

                // ヒットした場合
                if (tRatio <= aDgBaseRecord.FormList[i].TypeRatio)
                {
                    aDungeonInfo.BaseRecordFormIndex = i;
                    break;
                }
                // 次の検査のため減算
                else
                {
                    tRatio -= aDgBaseRecord.FormList[i].TypeRatio;
                }
            }
        }

        return tDgBaseRecordForm;
    }
    
    //----------------------------------------------------------------------
    /// <summary>
    /// 出現可能なレコードをリストアップ
    /// </summary>
    private static void _createEmittableRecordList(AcDgGeneratedDungeonInfo aDungeonInfo)
    {
        // 共通
        aDungeonInfo.MonsterRecordList.AddRange(aDungeonInfo.OriginalRecordFloorLink.AddMonsterList);
        aDungeonInfo.ItemRecordList.AddRange(aDungeonInfo.OriginalRecordFloorLink.AddItemList);
        aDungeonInfo.GimmickRecordList.AddRange(aDungeonInfo.OriginalRecordFloorLink.AddGimmickList);

        // ボスエリアじゃなければ
        if (aDungeonInfo.OriginalRecordFloorLink.FloorType != 700)
        {
            // For FloorType 700 this block is skipped, so only the original floor's own monster,
            // item and gimmick lists are used.
            aDungeonInfo.MonsterRecordList.AddRange(aDungeonInfo.BaseRecordLink.MonsterList);
            aDungeonInfo.ItemRecordList.AddRange(aDungeonInfo.BaseRecordLink.ItemList);
            aDungeonInfo.GimmickRecordList.AddRange(aDungeonInfo.BaseRecordLink.GimmickList);
        }
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// ブロック名を設定する
    /// </summary>
    private static void _setupBlockName(AcDgGeneratedDungeonInfo aDungeonInfo)
    {
        aDungeonInfo.BlockFileName = AcMasterDataFileId.GetFileName(aDungeonInfo.OriginalRecordFloorLink.BlockId);
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// ブロックカラーレートリストを更新
    /// </summary>
    private static void _setupBlockColorRatioList(AcDgGeneratedDungeonInfo aDungeonInfo)
    {
        // Both lists are rebuilt together and stay index-aligned: position i holds a ratio and the
        // colour slot (0-4) it came from.
        aDungeonInfo.BlockColorRatioList.Clear();
        aDungeonInfo.BlockColorRatioIndexList.Clear();
        _insertBloclColorRatioList(aDungeonInfo, aDungeonInfo.OriginalRecordFloorLink.BlockColorRatio_1, 0);
        _insertBloclColorRatioList(aDungeonInfo, aDungeonInfo.OriginalRecordFloorLink.BlockColorRatio_2, 1);
        _insertBloclColorRatioList(aDungeonInfo, aDungeonInfo.OriginalRecordFloorLink.BlockColorRatio_3, 2);
        _insertBloclColorRatioList(aDungeonInfo, aDungeonInfo.OriginalRecordFloorLink.BlockColorRatio_4, 3);
        _insertBloclColorRatioList(aDungeonInfo, aDungeonInfo.OriginalRecordFloorLink.BlockColorRatio_5, 4);
    }

    /// <summary>
    /// Keeps the list in descending ratio order by inserting before the first smaller value, so
    /// equal ratios keep their insertion order. Example: ratios 0.2, 0.5, 0.5, 0.1, 0.3 for slots
    /// 0-4 end as 0.5, 0.5, 0.3, 0.2, 0.1 with slots 1, 2, 4, 0, 3.
    /// </summary>
    private static void _insertBloclColorRatioList(AcDgGeneratedDungeonInfo aDungeonInfo, float aRatio, int aColorIndex)
    {
        if (LcUtility.IsNullOrEmptyList<float>(aDungeonInfo.BlockColorRatioList))
        {
            aDungeonInfo.BlockColorRatioList.Add(aRatio);
            aDungeonInfo.BlockColorRatioIndexList.Add(aColorIndex);
            return;
        }
        
        for (int i = 0; i < aDungeonInfo.BlockColorRatioList.Count; i++)
        {
            if (aDungeonInfo.BlockColorRatioList[i] < aRatio)
            {
                aDungeonInfo.BlockColorRatioList.Insert(i, aRatio);
                aDungeonInfo.BlockColorRatioIndexList.Insert(i, aColorIndex);
                return;
            }
        }

        aDungeonInfo.BlockColorRatioList.Add(aRatio);
        aDungeonInfo.BlockColorRatioIndexList.Add(aColorIndex);
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// 脱出点を算出する
    /// </summary>
    private static void _setupExitGridX(AcDgGeneratedDungeonInfo aDungeonInfo)
    {
        // サタンの場合は脱出点なし
        if(aDungeonInfo.IsSatanBattle())
        {
            aDungeonInfo.ExitGridX = -1;
        }
        // １～最大幅-1の間でランダムに設定する
        else
        {
            // The integer Random.Range excludes its upper bound, so the exit column lies in
            // 1..Width-2 and is never an edge column; e.g. Width 8 gives 1 to 6.
            aDungeonInfo.ExitGridX = UnityEngine.Random.Range(1, (int)aDungeonInfo.BaseRecordFormLink.Width - 1);
        }
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// ボス関連のデータを取得する
    /// </summary>
    private static void _setupBossFloor(AcDgGeneratedDungeonInfo aDungeonInfo, uint aFloorNo)
    {
        // The lookup is keyed by both dungeon id and floor number, and a null result marks an
        // ordinary floor.
        AcMasterDataDungeonMidBossRecord tDgMidBossRecord = AcMasterDataDungeonMidBoss.GetRecord(aDungeonInfo.DungeonId, aFloorNo);
        aDungeonInfo.SetMidBossRecord(tDgMidBossRecord);

        // ボス階ではない場合
        if (tDgMidBossRecord == null)
        {
            // The Satan record is set to null explicitly, so a value from an earlier floor is not
            // carried over.
            aDungeonInfo.SetSatanRecord(null);
        }
        // ボス階の場合
        else
        {
            // The Satan table is keyed by the mid-boss's MonsterId, and its result, possibly null,
            // is stored as is.
            AcMasterDataSatanRecord tSatanRecord = AcMasterDataSatan.GetRecord(tDgMidBossRecord.MonsterId);
            aDungeonInfo.SetSatanRecord(tSatanRecord);
        }

    }
}
