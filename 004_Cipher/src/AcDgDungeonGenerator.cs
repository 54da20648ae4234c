/*
 * Builds and tears down the dungeon floor for this scene. It is a scene singleton whose static
 * entry points forward to private instance methods. Those methods create block, enemy, item,
 * coffin, gimmick and exit-door prefabs under one root and register each with AcDgGridManager by
 * grid cell. A fresh floor is filled row by row: each cell takes the first that applies of exit
 * door, saved coffin, monster roll, item roll or gimmick roll, and otherwise a block. Post passes
 * then place the mid boss, top up minimum counts, chain fixed rocks and flag masked rows. A
 * resumed floor is instead rebuilt object by object from save data, and a tutorial floor by a
 * fixed generator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using UnityEngine;

/// <summary>
/// ダンジョン補助シーンのダンジョン作成役クラス.
/// </summary>
public class AcDgDungeonGenerator : SingletonSceneRequire<AcDgDungeonGenerator>
{
    //==========================================================================================================
    // define
    private enum EDgGimmickDeviation
    {
        /// <summary>
        /// Values 0 and 1 are drawn directly by Random.Range(0, 2) and cast in _createDungeon. Only
        /// these two consecutive values starting at zero can ever be chosen.
        /// </summary>
        Left = 0,
        Right,
    }

    //==========================================================================================================
    // delegate

    //==========================================================================================================
    // const

    //==========================================================================================================
    // enum

    //==========================================================================================================
    // variable（SerializeField）
    [SerializeField] private UnityEngine.Transform  m_transFieldObjectContainerRoot;    /** フィールドオブジェクトのコンテナ. */
    /// <summary>
    /// Rotated by RotateContainer180 and reset to identity at the start of every _createDungeon.
    /// Floor objects themselves are parented to m_transFieldObjectContainerRoot by
    /// _initializePrefabObject, not to this transform.
    /// </summary>
    [SerializeField] private UnityEngine.Transform  m_container;                    /** ダンジョンエディタのコンテナ. */
    /// <summary>
    /// Each floor prefab must carry its matching component (AcDgFloorEnemy, AcDgFloorItem,
    /// AcDgFloorCoffin, AcDgFloorGimmick, AcDgFloorExitDoor, AcDgFloorBlock). The creators fetch it
    /// with GetComponent right after instantiation and configure it immediately.
    /// </summary>
    [SerializeField] private UnityEngine.GameObject m_prefabFloorEnemy;             /** 敵のプレハブ. */
    [SerializeField] private UnityEngine.GameObject m_prefabFloorItem;              /** アイテムのプレハブ. */
    [SerializeField] private UnityEngine.GameObject m_prefabFloorCoffin;            /** 棺オブジェクト化したアイテムのプレハブ. */
    [SerializeField] private UnityEngine.GameObject m_prefabFloorGimmick;           /** ギミックのプレハブ. */
    [SerializeField] private UnityEngine.GameObject m_prefabFloorExitDoor;          /** 出口ドアのプレハブ. */
    [SerializeField] private UnityEngine.GameObject m_prefabFloorBlock;             /** ブロックのプレハブ. */
	/// <summary>
	/// Parent of the middle background created by _createMiddleBg. After loading, this whole
	/// hierarchy is moved to the DungeonBg layer.
	/// </summary>
	[SerializeField] private UnityEngine.Transform	m_tfMiddleBgRoot;				/** 背景オブジェクトのコンテナ. */
    /// <summary>
    /// Used only as a template. Its animationCurve is copied into a new, disabled TweenPosition on
    /// every created floor object by _setTweenPositionFall; this component itself is not played
    /// here.
    /// </summary>
    [SerializeField] private TweenPosition          m_twPositionFall;               /** 落下演出（プレハブ用）. */

    /// <summary>
    /// Half-width of the random Y-axis rotation in degrees. With 15, each block turns by a value in
    /// [-15, 15]; zero skips the random call and leaves the block unrotated.
    /// </summary>
    [SerializeField] private float                  m_blockRotateAngle = 15.0f;     /** ブロックの回転角度（ブロックが回転しない場合は使用しない）. */
    /// <summary>
    /// Half-range of the random depth jitter added to each block's depth. With 0.3 the offset lies
    /// in [-0.3, 0.3]; zero skips the random call.
    /// </summary>
    [SerializeField] private float                  m_blockOffsetRangeZ = 0.3f;     /** ブロック奥行きのオフセット（ブロックが奥行きを変えない場合は使用しない）. */
    /// <summary>
    /// Probability in 0..1 that a fixed rock found by _afterAdjustProcessFixBlock spawns one more
    /// next to it. A roll above this value skips the cell, so 0.5 chains roughly half of them.
    /// </summary>
    [SerializeField] private float                  m_fixBlockChainRatio = 0.5f;    /** 硬い岩の連鎖率（連鎖制御しない場合は設定しない）. */

    [SerializeField] private bool                   m_isBlockFaceRandom;            /** ブロック正面をランダムにするか. */
    /// <summary>
    /// Applied as localScale to every block instance in _createBlock, replacing the prefab's own
    /// scale.
    /// </summary>
    [SerializeField] private Vector3                m_blockSize = new Vector3(1.0f, 1.0f, 1.0f);    /** ブロックのサイズ. */

    [SerializeField] private UnityEngine.GameObject m_pfbCheckPointClose;                   /** チェックポイントの閉状態のガードロボのprefab. */

    [SerializeField] private UnityEngine.GameObject m_pfbCheckPointOpen;                    /** チェックポイントの開状態のガードロボのprefab. */


    //==========================================================================================================
    // variable
    private AcDgMiddleBg                            m_middleBg;                     /** 中景背景. */
    /// <summary>
    /// Assigned only once _createMiddleBg has loaded and placed the background, so that
    /// _destroyDungeon can destroy it.
    /// </summary>
    private GameObject                              m_goMiddleBg;
    /// <summary>
    /// Drawn once per dungeon in _createDungeon and read by every fixed-rock placement check. This
    /// keeps all fixed rocks on one floor clear of the same side margin.
    /// </summary>
    private EDgGimmickDeviation                     m_gimmickDeviation;             /** ギミック偏差. */

    //==========================================================================================================
    // accessor

    //==========================================================================================================
    // unity system function

    /// <summary>
    /// 起動時に呼ばれます.
    /// </summary>
    protected override void Awake()
    {
        //------------------------------------------------------------------------------------------------------
        base.Awake();

        //------------------------------------------------------------------------------------------------------
        m_gimmickDeviation = EDgGimmickDeviation.Left;

        //------------------------------------------------------------------------------------------------------
    }

    //==========================================================================================================
    // function

    /// <summary>
    /// 外部からダンジョン作成を依頼されるメソッド.
    /// </summary>
    /// <param name="aDungeonInfo">ダンジョン生成情報. メモ：中で修正されて返ります.</param>
    /// <param name="aIsResume">再開中かどうか.</param>
    /// <returns></returns>
    public static bool CreateDungeon(
        AcDgGeneratedDungeonInfo aDungeonInfo,
        bool aIsResume
    )
    {
        //------------------------------------------------------------------------------------------------------
        return Instance._createDungeon(
            aDungeonInfo,
            aIsResume
        );
    }

    /// <summary>
    /// ダンジョン作成を依頼され、フィールドにオブジェクト作成（残留アイテム前提）.
    /// </summary>
    public static AcDgFloorItem CreateFieldItem(
        uint    aItemId,
        int     aGridX,
        int     aGridY,
        uint[]  aSkillIdList = null,
        int     aLevel = 1
    )
    {
        //------------------------------------------------------------------------------------------------------
        UnityEngine.Vector3 coord = AcDgGridManager.GridToCoord( aGridX, aGridY );

        //------------------------------------------------------------------------------------------------------
        return Instance._createLineObjectItem( // 残留アイテム前提
            coord,
            aGridX,
            aGridY,
            aItemId,
            0,
            true,   // 共通スキルも込みのスキルリスト所持確定
            aSkillIdList,
            aLevel,
            0,      // ミミックのキャラクタ原型IDはなし.
            100
        );
    }

    /// <summary>
    /// ダンジョン作成を依頼され、宝の鍵付きアイテムのフィールドにオブジェクト作成（残留アイテム前提）.
    /// </summary>
    public static AcDgFloorItem CreateFieldItem(
        uint    aItemId,
        uint    aTresureKeyId,
        int     aGridX,
        int     aGridY,
        uint[]  aSkillIdList,
        int     aLevel
    )
    {
        //------------------------------------------------------------------------------------------------------
        UnityEngine.Vector3 coord = AcDgGridManager.GridToCoord( aGridX, aGridY );

        //------------------------------------------------------------------------------------------------------
        return Instance._createLineObjectItem( // 残留アイテム前提
            coord,
            aGridX,
            aGridY,
            aItemId,
            aTresureKeyId,
            true,   // 共通スキルも込みのスキルリスト所持確定
            aSkillIdList,
            aLevel,
            0,      // ミミックのキャラクタ原型IDはなし.
            100
        );
    }

    /// <summary>
    /// ギミック作成依頼.
    /// </summary>
    public static AcDgFloorGimmick CreateFieldGimmick(
        uint    aDefinedGimmickId,
        int     aGridX,
        int     aGridY,
        string  aArg,
        EDgDir  aDir,
        int     aWaitTurnCount = -1,
        bool    aIsResume = false,
        EDgFloorObjectGeneratedBy   aFloorObjectGeneratedBy = EDgFloorObjectGeneratedBy.None
    )
    {
        //------------------------------------------------------------------------------------------------------
        UnityEngine.Vector3 coord = AcDgGridManager.GridToCoord( aGridX, aGridY );

        //------------------------------------------------------------------------------------------------------
        return Instance._createLineObjectGimmick(
            coord,
            aGridX,
            aGridY,
            aDefinedGimmickId,
            null,
            aArg,
            aDir,
            aWaitTurnCount,
            aIsResume
            ,aFloorObjectGeneratedBy
        );
    }

    /// <summary>
    /// 棺作成依頼.
    /// </summary>
    public static AcDgFloorCoffin CreateFloorCoffin(
            int     aGridX,
            int     aGridY,
            long    aCoffinId,
            int     aCoffinApearNo,
            string  aCoffinName
    )
    {
        //------------------------------------------------------------------------------------------------------
        Protocol.CoffinData data = new Protocol.CoffinData();
        // The coffin record is built from the arguments rather than looked up. _createCoffin
        // therefore uses it as is and does not consult AcDgCoffinManager for this cell.
        data.name = aCoffinName;
        // The death position doubles as the grid cell. _isCoffin and _createCoffin match saved
        // coffins to cells by these two fields.
        data.death_position_x = aGridX;
        data.death_position_y = aGridY;
        data.coffin_id = aCoffinId;
        data.coffin_apper_no = aCoffinApearNo;

        //------------------------------------------------------------------------------------------------------
        UnityEngine.Vector3 coord = AcDgGridManager.GridToCoord( aGridX, aGridY );

        //------------------------------------------------------------------------------------------------------
        return Instance._createCoffin(
            coord,
            aGridX,
            aGridY,
            0,
            0,
            data
        );
    }

    /// <summary>
    /// ダンジョン破壊依頼.
    /// </summary>
    public static void DestroyDungeon()
    {
        Instance._destroyDungeon();
    }

    /// <summary>
    /// グリッドの１列作成依頼.
    /// </summary>
    public static void CreateOneLine( int aGridY, bool aIsPopup )
    {
        // Without a current floor the call returns silently, and the caller gets no sign that
        // nothing was built.
        AcDgGeneratedDungeonInfo dgInfo = AcDgInfoManager.GetCurrentDungeonFloorInfo();
        if ( dgInfo == null )
        {
            return;
        }

        // An exit door is placed only when this is not a Satan battle. aIsPopup lets gimmicks and
        // fixed rocks appear on the last row, which the normal floor build keeps free of them.
        Instance._createOneLine( aGridY, dgInfo, aIsPopup );
    }

    /// <summary>
    /// フロアオブジェクト１つ作成.
    /// </summary>
    public static EResultCodeGame CreateFloorObject( int aGridX, int aGridY )
    {
        AcDgGeneratedDungeonInfo dgInfo = AcDgInfoManager.GetCurrentDungeonFloorInfo();
        if ( dgInfo == null )
        {
            // No active floor is reported as ERR_DG_NOT_CREATED before any grid access.
            return EResultCodeGame.ERR_DG_NOT_CREATED;
        }

        // Fills one cell through the same priority chain as a full build: coffin, then monster,
        // item and gimmick rolls, then block. Because no exit is requested, a cell that already
        // holds the exit door is left untouched and reported as success.
        return Instance._createFloorObjectDirect(
            aGridX,
            aGridY,
            !dgInfo.IsSatanBattle(),
            dgInfo
        );
    }

    /// <summary>
    /// フィールドに敵作成依頼.
    /// </summary>
    public static AcDgFloorEnemy CreateFieldEnemy(
        uint    aMonsterId,
        int     aGridX,
        int     aGridY,
        bool    aIsExposeMimicly = false,
        int     aLife = 0,
        EDgBuffDebuffFlag   aBuffDebuffFlag = EDgBuffDebuffFlag.NONE,
        bool    aIsDuplicate = false
    )
    {
        //------------------------------------------------------------------------------------------------------
        UnityEngine.Vector3 coord = AcDgGridManager.GridToCoord( aGridX, aGridY );

        //------------------------------------------------------------------------------------------------------
        return Instance._createLineObjectMonster(
            coord,
            aGridX,
            aGridY,
            aMonsterId,
            aIsExposeMimicly,
            aLife,
            aBuffDebuffFlag,
            aIsDuplicate
        );
    }

    /// <summary>
    /// フロアブロック作成.
    /// </summary>
    public static EResultCodeGame CreateFloorBlock( int aGridX, int aGridY, int aColorType )
    {
        AcDgGeneratedDungeonInfo dgInfo = AcDgInfoManager.GetCurrentDungeonFloorInfo();
        if ( dgInfo == null )
        {
            // Same guard as CreateFloorObject, so the grid is never touched without a floor.
            return EResultCodeGame.ERR_DG_NOT_CREATED;
        }

        UnityEngine.Vector3 coord = AcDgGridManager.GridToCoord( aGridX, aGridY );
        // The colour is used as given, and a value of 0 makes _createBlock draw one from the
        // floor's ratios. Resume passes the saved colour here so blocks keep their previous
        // colour.
        Instance._createBlock(
            coord,
            aGridX,
            aGridY,
            dgInfo,
            aColorType
        );

        return EResultCodeGame.SUCCESS;
    }

    /// <summary>
    /// フロアオブジェクトの落下アニメーションをセットする.
    /// </summary>
    public static void SetTweenPositionFallAnimationCurve( AcDgFloorObject aFlrObj )
    {
        Instance._setTweenPositionFall( aFlrObj );
    }

    /// <summary>
    /// フィールドにドア作成依頼.
    /// </summary>
    public static AcDgFloorExitDoor CreateExitDoor( int aGridX, int aGridY, bool aIsCheckPoint )
    {
        //------------------------------------------------------------------------------------------------------
        AcDgGeneratedDungeonInfo dgInfo = AcDgInfoManager.GetCurrentDungeonFloorInfo();
        // Returns null when there is no current floor. Otherwise the flag selects defined gimmick
        // 9900, which the creator marks as a CHECK_POINT door and dresses with guard models, or
        // 9800, which becomes an ESCAPE door. This bypasses the tutorial and floor-number checks
        // of the three-argument overload.
        if ( dgInfo == null )
        {
            return null;
        }

        //------------------------------------------------------------------------------------------------------
        UnityEngine.Vector3 coord = AcDgGridManager.GridToCoord( aGridX, aGridY );

        //------------------------------------------------------------------------------------------------------
        return Instance._createLineObjectExit(
            coord,
            aGridX,
            aGridY,
            aIsCheckPoint ? 9900u : 9800u
        );
    }

    /// <summary>
    /// フロアオブジェクトコンテナを反転.
    /// </summary>
    public static void RotateContainer180()
    {
        // フロアオブジェクト
        AcDgFloorObject flrObj;
        // Reads the live managed-object map. Only objects registered with AcDgGridManager at call
        // time are flipped; objects created afterwards keep the rotation their creator gave them.
        Dictionary<int, AcDgFloorObject> flrObjList = AcDgGridManager.GetManagedFloorObjectList();

        // コンテナ反転
        Instance.m_container.localRotation = UnityEngine.Quaternion.Euler( 0, 0, 180.0f );

        // フロアオブジェクトの反転
        if ( flrObjList == null ) return;
        // Each object gets an absolute 180-degree Z rotation, as does the container. Calling this
        // twice therefore does not undo it, and a block's random Y-axis turn from _createBlock is
        // overwritten.
        foreach ( int gridKey in flrObjList.Keys )
        {
            flrObj = flrObjList[ gridKey ];
            flrObj.transform.localRotation = UnityEngine.Quaternion.Euler( 0, 0, 180 );
        }
    }

    //==========================================================================================================
    // function（Mono内部での関数）

    /// <summary>
    /// ダンジョン破壊.
    /// </summary>
    private void _destroyDungeon()
    {
        // Tears down every subsystem the build touches: the four object factories, the middle
        // background and its shaker, the wall, the grid, and the Satan boss state.
        AcDgFloorEnemyFactory.Clear();
        AcDgFloorItemFactory.Clear();
        AcDgFloorGimmickFactory.Clear();
        AcDgFloorBlockFactory.Clear();

		if ( m_goMiddleBg != null )
		{
			// m_goMiddleBg is set only after the background coroutine has finished, hence the null
			// check.
			Destroy( m_goMiddleBg );
		}

		AcDgMiddleBgShaker.Claer();
        AcDgDungeonGeneratorWall.Clear();
        AcDgGridManager.DestroyAll();

        AcDgSatanManagerNew.Clear();
    }

    /// <summary>
    /// ダンジョン作成依頼.
    /// </summary>
    /// <param name="aDungeonInfo">ダンジョン生成情報. メモ：中で修正されて返ります.</param>
    /// <returns></returns>
    private bool _createDungeon(
        AcDgGeneratedDungeonInfo    aDungeonInfo,
        bool                        aIsResume
    )
    {
        //------------------------------------------------------------------------------------------------------
        if ( aDungeonInfo == null )
        {
            // A null info is logged and rejected before any state changes.
            LcLogger.Error( "invalid args" );
            return false;
        }

        //------------------------------------------------------------------------------------------------------
        m_container.localRotation = UnityEngine.Quaternion.identity;

        //------------------------------------------------------------------------------------------------------
        m_gimmickDeviation = (EDgGimmickDeviation)UnityEngine.Random.Range(0, 2);

        //------------------------------------------------------------------------------------------------------
        if ( !AcDgGridManager.InitializeGridList( aDungeonInfo.BaseRecordFormLink.Width, aDungeonInfo.BaseRecordFormLink.Height ) )
        {
            // The grid is sized from the base form record's width and height before any branch
            // fills it. If sizing fails nothing is built; the container reset and deviation draw
            // just above are then the only effects.
            return false;
        }

        // Tutorial floors ignore aIsResume and the generated cell content, and use the fixed
        // generator instead. The floor is flagged as defined, while the wall and background below
        // still come from aDungeonInfo.
        if ( AcDgInfoManager.IsTutorialDungeon() )
        {
            // ダンジョンを確定値で生成する
            AcDgDungeonGeneratorDefined.Generate();
            // 特殊ダンジョンで生成したというフラグをたてる
            AcDgInfoManager.SetIsDefinedDungeon( true );
        }
        else
        {
            // Resume rebuilds exactly the saved objects and skips _afterAdjustProcess. No mid boss
            // placement, minimum-count top-up or fixed-rock chaining is rerun on restored floors.
            if ( aIsResume )
            {
                if ( !_resumeFloor( aDungeonInfo ) )
                {
                    return false;
                }
            }
            else
            {
                // A fresh floor is rolled cell by cell, and any failing cell makes the whole build
                // return false.
                if ( _createFloor( aDungeonInfo ) != EResultCodeGame.SUCCESS )
                {
                    return false;
                }

                // Adjustments run only after every row exists, because they pick random existing
                // blocks and replace them.
                _afterAdjustProcess( aDungeonInfo );
            }
        }

        /* 各フロアの上ブロックを作成 */
        if ( !aDungeonInfo.IsSatanBattle() )
        {
            // Satan battles get no wall. Every other floor loads the wall named by the floor
            // record's WallId through the master data file table.
            AcDgDungeonGeneratorWall.GenerateWall(AcMasterDataFileId.GetFileName(aDungeonInfo.OriginalRecordFloorLink.WallId));
        }

		/* 中景背景生成 */
        StartCoroutine(
            _createMiddleBg(
                new object[]{AcMasterDataFileId.GetFileName(aDungeonInfo.OriginalRecordFloorLink.BgId), 
                             aDungeonInfo.BaseRecordFormLink.Width, 
                             aDungeonInfo.BaseRecordFormLink.Height}
            )
        );
        // Returns true while the background may still be loading in the coroutine. Callers cannot
        // assume the middle background exists yet.
        return true;
    }

    /// <summary>
    /// フロアを作成する.
    /// </summary>
    /// <param name="aDungeonInfo">ダンジョン生成情報. メモ：中で修正されて返ります.</param>
    /// <returns>フロア作成率.</returns>
    private EResultCodeGame _createFloor( AcDgGeneratedDungeonInfo aDungeonInfo )
    {
        //------------------------------------------------------------------------------------------------------
        int                                     floorHeight             = aDungeonInfo.GetFloorHeight();
        // Satan battles have no exit door, so no cell is reserved for one.
        bool                                    isNeedExit              = !aDungeonInfo.IsSatanBattle();
        // Rows at or below FR_START_GRID_Y are never generated here; generation starts one row
        // above it.
        int                                     createBeginningGridY    = AcDgDefine.FR_START_GRID_Y + 1;

        //------------------------------------------------------------------------------------------------------
        if ( aDungeonInfo.IsSatanBattle() ) { createBeginningGridY = floorHeight - AcDgDefine.FR_SATAN_BATTLE_START_GRID_Y + 1; }

        //------------------------------------------------------------------------------------------------------
        for ( int gridY = createBeginningGridY; gridY < floorHeight; ++gridY )
        {
            // Rows run from createBeginningGridY through floorHeight - 1, the exit row. For a
            // Satan battle the start is floorHeight - FR_SATAN_BATTLE_START_GRID_Y + 1, so only
            // the last FR_SATAN_BATTLE_START_GRID_Y - 1 rows are filled.
            if ( _createLine(
                gridY,
                isNeedExit,
                aDungeonInfo,
                false
            ) != EResultCodeGame.SUCCESS )
            {
                // A failed row is reported as ERR_DG_CREATE_LINE_FAILED, whatever the failing cell
                // returned.
                return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_DG_CREATE_LINE_FAILED );
            }
        }

        //------------------------------------------------------------------------------------------------------
        return EResultCodeGame.SUCCESS;
    }

    /// <summary>
    /// グリッドの１列作成.
    /// </summary>
    private EResultCodeGame _createOneLine( int aGridY, AcDgGeneratedDungeonInfo aDungeonInfo, bool aIsPopup )
    {
        return _createLine( aGridY, !aDungeonInfo.IsSatanBattle(), aDungeonInfo, aIsPopup );
    }

    /// <summary>
    /// グリッドの１列作成.
    /// </summary>
    private EResultCodeGame _createLine( int aGridY, bool aIsNeedExit, AcDgGeneratedDungeonInfo aDungeonInfo, bool aIsPopup )
    {
        // フロアオブジェクト作成
        int floorWidth = aDungeonInfo.GetFloorWidth();
        // Cells are filled from column 0 to floorWidth - 1. The loop stops at the first failing
        // cell and reports ERR_DG_CREATE_BLOCK_FAILED for the row.
        for ( int gridX = 0; gridX < floorWidth; ++gridX )
        {
            if ( _createFloorObject(
                gridX,
                aGridY,
                aIsNeedExit,
                aDungeonInfo,
                aIsPopup
            ) != EResultCodeGame.SUCCESS )
            {
                return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_DG_CREATE_BLOCK_FAILED );
            }
        }

        //------------------------------------------------------------------------------------------------------
        return EResultCodeGame.SUCCESS;
    }

    /// <summary>
    /// フロアオブジェクトを1つ作成.
    /// </summary>
    private EResultCodeGame _createFloorObjectDirect( int aGridX, int aGridY, bool aIsNeedExit, AcDgGeneratedDungeonInfo aDungeonInfo )
    {
        return _createFloorObject(
            aGridX, aGridY, false, aDungeonInfo, false
        );
    }

    /// <summary>
    /// フロアオブジェクトを1つ作成.
    /// </summary>
    private EResultCodeGame _createFloorObject( int aGridX, int aGridY, bool aIsNeedExit, AcDgGeneratedDungeonInfo aDungeonInfo, bool aIsPopup )
    {
        //------------------------------------------------------------------------------------------------------
        if ( !aIsNeedExit )
        {
            // With no exit required, a cell already holding the exit door is kept and reported as
            // success. Refilling a row or a single cell therefore never overwrites the door.
            AcDgGrid grid = AcDgGridManager.GetGrid( aGridX, aGridY );
            if ( grid.HasType( EFloorObjectType.EXIT_DOOR ) ) return EResultCodeGame.SUCCESS;
        }

        //------------------------------------------------------------------------------------------------------
        UnityEngine.Vector3 coord = AcDgGridManager.GridToCoord( aGridX, aGridY );

        //------------------------------------------------------------------------------------------------------
        if ( ( aIsNeedExit ) &&
             ( aGridY == aDungeonInfo.GetFloorHeight() - 1 ) &&
             ( aGridX == aDungeonInfo.ExitGridX ) )
        {
            // The exit cell is the last row, floorHeight - 1, at ExitGridX, and its door takes the
            // place of every content roll for that cell. The three-argument overload picks escape
            // or checkpoint from tutorial and floor-number state.
            AcDgFloorExitDoor flrExitDoor = _createLineObjectExit(
                coord,
                aGridX,
                aGridY
            );
            // A missing gimmick master record yields null here, which fails the whole row.
            if ( flrExitDoor == null )
            {
                return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_DG_CREATE_LINE_FAILED );
            }

            // The door is stored on the floor info so other code can reach it, for example the
            // checkpoint-open effect when a mid boss was already defeated on resume.
            aDungeonInfo.FloorExitDoorLink = flrExitDoor;

            return EResultCodeGame.SUCCESS;
        }
        else
        {
            // 一番下の行
            if ( aGridY <= AcDgDefine.FR_START_GRID_Y + 1 )
            {
                // 棺アイテム
                if ( _isCoffin( aGridX, aGridY ) )
                {
                    // Null coffin data makes _createCoffin look up the saved coffin at this
                    // position, and mimic id 0 marks it as a real coffin rather than a disguise.
                    _createCoffin(
                        coord,
                        aGridX,
                        aGridY,
                        0,
                        100,
                        null
                    );
                }
                else
                {
                    _createBlock( coord, aGridX, aGridY, aDungeonInfo );
                }

                // This early return keeps monsters, items and gimmicks out of rows up to
                // FR_START_GRID_Y + 1. Those rows hold only saved coffins or blocks.
                return EResultCodeGame.SUCCESS;
            }

            // アイテムと同じ場所に作成する可能性がある為先
            if ( _isCoffin( aGridX, aGridY ) )
            {
                // Saved coffins also win over every roll on higher rows, so a coffin's cell never
                // receives a monster, item or gimmick.
                _createCoffin(
                    coord,
                    aGridX,
                    aGridY,
                    0,
                    100,
                    null
                );

                return EResultCodeGame.SUCCESS;
            }

            // 敵を作成するかリロットする
            if ( _createLineLotteryAndGenereateMonster( aDungeonInfo.MonsterRecordList, coord, aGridX, aGridY, aDungeonInfo.IsMonsterFloor() ) )
            {
                // The order of the rolls sets priority. A monster hit ends the cell before items
                // or gimmicks are tried, so their effective rates are lowered by earlier hits.
                return EResultCodeGame.SUCCESS;
            }

            // アイテムを作成するかリロットする
            if ( _createLineLotteryAndGenereateItem( aDungeonInfo.ItemRecordList, coord, aGridX, aGridY, aDungeonInfo.IsItemFloor() ) )
            {
                // An item hit likewise ends the cell before any gimmick roll.
                return EResultCodeGame.SUCCESS;
            }

            // ギミック
            if ( _createLineLotteryAndGenereateGimmick( aDungeonInfo, coord, aGridX, aGridY, aIsPopup ) )
            {
                return EResultCodeGame.SUCCESS;
            }

            // Cells that win no roll become breakable blocks with a lottery colour.
            _createBlock( coord, aGridX, aGridY, aDungeonInfo );

            return EResultCodeGame.SUCCESS;
        }
    }

    /// <summary>
    /// フロアオブジェクトプレハブインスタンス.
    /// </summary>
    private UnityEngine.GameObject _initializePrefabObject( UnityEngine.GameObject aPrefab, UnityEngine.Vector3 aCoord, float aDepth )
    {
        // The instance is parented to the field-object root. Its local position takes x and y from
        // the grid coordinate but z from aDepth, so the caller's depth value decides layering, not
        // GridToCoord.
        UnityEngine.GameObject go = UnityEngine.Object.Instantiate( aPrefab ) as UnityEngine.GameObject;
        go.transform.parent = m_transFieldObjectContainerRoot;
        go.transform.localPosition = new UnityEngine.Vector3(
            aCoord.x,
            aCoord.y,
            aDepth
        );

        // Every floor object is put on the FloorObject layer, whatever layer the prefab had.
        go.layer = UnityEngine.LayerMask.NameToLayer( "FloorObject" );

        return go;
    }

    /// <summary>
    /// フロアオブジェクトの落下アニメーションをセットする.
    /// </summary>
    private void _setTweenPositionFall( AcDgFloorObject aFlrObj )
    {
        if ( aFlrObj == null ) { return; }

        // A new TweenPosition is added per object and left disabled, copying only the curve from
        // m_twPositionFall. Its positions are not set here; the component is reachable afterwards
        // through TweenPositionFall.
        TweenPosition tw = aFlrObj.gameObject.AddComponent<TweenPosition>();
        tw.animationCurve   = m_twPositionFall.animationCurve;
        tw.enabled          = false;

        aFlrObj.TweenPositionFall = tw;
    }

    /// <summary>
    /// 出口に近い場所かを判定する.
    /// </summary>
    private bool _isNearDoor( int aDoorGridX, int aHeight, int aGridX, int aGridY )
    {
        // An ExitGridX of -1 disables the check, so every cell counts as not near.
        if ( aDoorGridX == -1 ) { return false; }

        // Near means within one column of the door and within one row of the last row. Example: a
        // door at x 3 with height 10 covers columns 2 to 4 on rows 8 and 9, since |9 - y| <= 1.
        return (
            ( System.Math.Abs( aDoorGridX - aGridX ) <= 1 ) &&
            ( System.Math.Abs( aHeight - 1 - aGridY ) <= 1 )
        );
    }

    /// <summary>
    /// 下辺にいるかを判定する.
    /// </summary>
    private bool _isBottomBorder( int aGridY, int aHeight )
    {
        // True for the last row, height - 1. Larger values also count, so rows past the floor are
        // treated as border.
        return ( ( aHeight - 1 ) <= aGridY );
    }

    /// <summary>
    /// 左右辺にいるかを判定する.
    /// </summary>
    private bool _isSideBorder( int aGridX, int aWidth )
    {
        // Only columns 0 and width - 1 are sides; with width 1 the single column is both.
        return ( ( aGridX == 0 ) || ( aGridX == ( aWidth - 1 ) ) );
    }

    /// <summary>
    /// ブロック作成.
    /// </summary>
    private AcDgFloorBlock _createBlock( UnityEngine.Vector3 aCoord, int aGridX, int aGridY, AcDgGeneratedDungeonInfo aDungeonInfo, int aColorType = 0 )
    {
        // 奥行きオフセット
        float offsetZ = 0.0f;
        if ( 0.0f != m_blockOffsetRangeZ )
        {
            offsetZ = UnityEngine.Random.Range( -m_blockOffsetRangeZ, m_blockOffsetRangeZ );
        }

        // Block depth is the depth table's Block value plus the jitter, so neighbouring blocks sit
        // at slightly different depths.
        UnityEngine.GameObject      go  = _initializePrefabObject( m_prefabFloorBlock, aCoord, AcDgDepthDefine.GetOffsetZ( EDgDepthType.Block ) + offsetZ );
        go.transform.localScale         = m_blockSize;

        float rotateAngle = 0.0f;

        // ブロック回転
        if ( 0.0f != m_blockRotateAngle )
        {
            rotateAngle += UnityEngine.Random.Range( -m_blockRotateAngle, m_blockRotateAngle );
        }

        // AngleAxis replaces the prefab rotation outright. Even with a zero angle the block ends
        // up with identity rotation.
        go.transform.localRotation = UnityEngine.Quaternion.AngleAxis( rotateAngle, UnityEngine.Vector3.up );

        go.tag = "Block";

        AcDgFloorBlock flrBlock = go.GetComponent<AcDgFloorBlock>();
        flrBlock.FloorObjectType = EFloorObjectType.BLOCK;

        // ブロック色
        if ( aColorType == 0 )
        {
            // Colour 0 means draw one. The lottery uses the form record's ColorNum with the
            // floor's ratio and index lists; resume and CreateFloorBlock pass a saved colour
            // instead.
            flrBlock.ColorType = this._lotteryColorType(
                ( int )aDungeonInfo.BaseRecordFormLink.ColorNum,
                aDungeonInfo.BlockColorRatioList,
                aDungeonInfo.BlockColorRatioIndexList
            );
        }
        else
        {
            flrBlock.ColorType = aColorType;
        }

        _setTweenPositionFall( flrBlock );

        // Grid coordinates are set and the block registered with the grid before its resource
        // starts loading, the same order every creator in this class follows.
        AcDgGridManager.SetGridCoord( flrBlock, aGridX, aGridY );
        AcDgGridManager.AddManagedFloorObject( flrBlock );

        // The resource name is the floor's block file plus an underscore and GetBlockColorDefault
        // formatted to two digits, so a value of 3 loads BlockFileName_03.
        flrBlock.LoadResourceAsync(
            aDungeonInfo.BlockFileName + String.Format( "_{0:00}", flrBlock.GetBlockColorDefault() )
        );

        go.SetActive( true );

        return flrBlock;
    }

    /// <summary>
    /// ブロックの色のタイプをリロットする.
    /// </summary>
    private int _lotteryColorType( int aColorNum, List<float> aColorRatioList, List<int> aColorRatioIndexList )
    {
        // 色の比率で抽選
        float colorRatioSum = 0.0f;
        // The sum covers at most ColorNum ratios and stops early if the ratio list is shorter.
        for ( int i = 0; i < aColorNum; ++i )
        {
            if ( i >= aColorRatioList.Count ) { break; }
            colorRatioSum += aColorRatioList[i];
        }

        // random is uniform between 0 and the sum, both ends inclusive for the float overload.
        float random    = UnityEngine.Random.Range( 0.0f, colorRatioSum );

        // Walk the ratios, subtracting each until random falls inside one. Example: ratios 0.5,
        // 0.3, 0.2 with indices 2, 0, 1 and random 0.6. The value 0.6 is not below 0.5 and leaves
        // 0.1, which is below 0.3, so index 0 is chosen and colour 1 is returned.
        for ( int i = 0; i < aColorNum; ++i )
        {
            if ( random < aColorRatioList[i] )
            {
                // Returned colour types are the stored index plus one, so index 0 gives colour 1.
                // This keeps 0 as the draw-a-colour value in _createBlock.
                return aColorRatioIndexList[i] + 1;
            }
            random -= aColorRatioList[i];
        }

        // Reached when random equals the full sum, which the inclusive float range allows, or when
        // no ratio matched at all. A uniformly random colour is used then.
        UnityEngine.Debug.LogError( "_lotteryColorType" ); // バグ防止

        // Random.Range(int) excludes its maximum, so rndColorType runs from 1 to ColorNum and maps
        // back through the index list.
        int rndColorType = UnityEngine.Random.Range( 1, aColorNum + 1 );
        return aColorRatioIndexList[rndColorType - 1] + 1;
    }

    /// <summary>
    /// ダンジョン出口作成.
    /// </summary>
    private AcDgFloorExitDoor _createLineObjectExit( UnityEngine.Vector3 aCoord, int aGridX, int aGridY )
    {
        // The default door is 9800, an escape door. Tutorial floors keep it even on checkpoint
        // floors, while other checkpoint floors switch to 9900.
        uint definedGimmickId = 9800;
        if ( AcDgInfoManager.IsTutorialDungeon() )
        {
        }
        else if ( AcDgFloorNoManager.IsCheckPointFloor() )
        {
            definedGimmickId = 9900;
        }

        //------------------------------------------------------------------------------------------------------
        return _createLineObjectExit( aCoord, aGridX, aGridY, definedGimmickId );
    }

    /// <summary>
    /// Member names are used through ToString as asset file names under the gimmick resource path.
    /// Renaming a member changes which asset is loaded.
    /// </summary>
    private enum EDgCheckPointFileName
    {
        dg_gm_checkpoint_close,
        dg_gm_checkpoint_open,
    }

    /// <summary>
    /// ダンジョン出口作成.
    /// </summary>
    private AcDgFloorExitDoor _createLineObjectExit( UnityEngine.Vector3 aCoord, int aGridX, int aGridY, uint aDefinedGimmickId )
    {
        // Without the master record no object is created and null is returned. _createFloorObject
        // treats that as a failed row.
        AcMasterDataGimmickRecord masterGimmickRecord = AcMasterDataGimmick.GetRecordByDefinedId( aDefinedGimmickId );
        if ( masterGimmickRecord == null ) return null;

        // The door uses the Gimmick depth and tag like other gimmicks, but its type is EXIT_DOOR.
        // _createFloorObject checks that type to avoid overwriting the door.
        UnityEngine.GameObject go = _initializePrefabObject( m_prefabFloorExitDoor, aCoord, AcDgDepthDefine.GetOffsetZ( EDgDepthType.Gimmick ) );
        go.tag = "Gimmick";

        AcDgFloorExitDoor flrExitDoor = go.GetComponent<AcDgFloorExitDoor>();
        flrExitDoor.FloorObjectType = EFloorObjectType.EXIT_DOOR;
        flrExitDoor.SetGimmick( masterGimmickRecord, null, false );
        // 9900 is the only id that yields a CHECK_POINT door; any other id, including 9800, gives
        // ESCAPE.
        flrExitDoor.SetDoorType( aDefinedGimmickId == 9900u ? EDgDoorType.CHECK_POINT : EDgDoorType.ESCAPE );

        AcDgGridManager.SetGridCoord( flrExitDoor, aGridX, aGridY );
        AcDgGridManager.AddManagedFloorObject( flrExitDoor );

        // チェックポイントの場合、ガードロボを読み込む
        if ( aDefinedGimmickId == 9900u )
        {
            // Checkpoint models load asynchronously from the asset bundle. Each callback ignores a
            // null asset, otherwise instantiates it under the door and hands it over. Tutorial
            // floors and floors without a mid boss get only the open model and switch to it
            // straight away.
            if ( AcDgInfoManager.IsTutorialDungeon() || ( !AcDgInfoManager.IsMidBossFloor() ) )
            {
                LcAssetBundleLoader.Instance.Load( AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_GIMMICK ) + EDgCheckPointFileName.dg_gm_checkpoint_open.ToString(),
                    ( aObj ) =>
                    {
                        if ( aObj == null ) return;

                        UnityEngine.GameObject open2GameObject = UnityEngine.Object.Instantiate( aObj ) as UnityEngine.GameObject;
                        LcUtility.SetTransformParent( open2GameObject.transform, flrExitDoor.transform );
                        flrExitDoor.SetCheckPointOpenGameObject( open2GameObject );
                        flrExitDoor.SwitchCheckPointGameObject();
                    },
                    false
                );
            }
            else if ( AcDgRankingManager.GetBeforeOwnBestFloorNo() <= AcDgFloorNoManager.GetCurrentFloorNo() )
            {
                // On a mid-boss floor whose number is at least the player's previous best, both
                // the closed and open models are loaded and no switch is made here.
                LcAssetBundleLoader.Instance.Load( AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_GIMMICK ) + EDgCheckPointFileName.dg_gm_checkpoint_close.ToString(),
                    ( aObj ) =>
                    {
                        if ( aObj == null ) return;

                        UnityEngine.GameObject closeGameObject = UnityEngine.Object.Instantiate( aObj ) as UnityEngine.GameObject;

                        LcUtility.SetTransformParent( closeGameObject.transform, flrExitDoor.transform );
                        flrExitDoor.SetCheckPointCloseGameObject( closeGameObject );
                    },
                    false
                );

                LcAssetBundleLoader.Instance.Load( AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_GIMMICK ) + EDgCheckPointFileName.dg_gm_checkpoint_open.ToString(),
                    ( aObj ) =>
                    {
                        if ( aObj == null ) return;

                        UnityEngine.GameObject open2GameObject = UnityEngine.Object.Instantiate( aObj ) as UnityEngine.GameObject;

                        LcUtility.SetTransformParent( open2GameObject.transform, flrExitDoor.transform );
                        flrExitDoor.SetCheckPointOpenGameObject( open2GameObject );
                    },
                    false
                );
            }
            else
            {
                // A mid-boss floor below the previous best gets only the open model and switches
                // to it, like the first branch.
                LcAssetBundleLoader.Instance.Load( AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_GIMMICK ) + EDgCheckPointFileName.dg_gm_checkpoint_open.ToString(),
                    ( aObj ) =>
                    {
                        if ( aObj == null ) return;

                        UnityEngine.GameObject open2GameObject = UnityEngine.Object.Instantiate( aObj ) as UnityEngine.GameObject;

                        LcUtility.SetTransformParent( open2GameObject.transform, flrExitDoor.transform );
                        flrExitDoor.SetCheckPointOpenGameObject( open2GameObject );
                        flrExitDoor.SwitchCheckPointGameObject();
                    },
                    false
                );
            }
        }
        else
        {
            // Escape doors load their own resource instead of the checkpoint models.
            flrExitDoor.LoadResourceAsync();
        }

        _setTweenPositionFall( flrExitDoor );

        return flrExitDoor;
    }

    /// <summary>
    /// 抽選をして敵を作成する.
    /// </summary>
    private bool _createLineLotteryAndGenereateMonster( List<AcMasterDataDungeonRecordMonster> aMonsterRecordList, UnityEngine.Vector3 aCoord, int aGridX, int aGridY, bool aIsMonsterFloor )
    {
        // Monster floors scale every record's ratio by the MONSTER_FLOOR_MULTI_PARAM master value;
        // other floors use 1.
        float multi = aIsMonsterFloor ? Singleton<AcMasterDataAll>.Instance.GetValue( "MONSTER_FLOOR_MULTI_PARAM" ) : 1.0f;  /** 混ぜる係数. */

        // Records are tried in list order with an independent roll each, and the first hit wins,
        // so earlier records take precedence. Example: a ratio of 0.1 with multiplier 2 hits when
        // the roll is below 0.2.
        foreach ( AcMasterDataDungeonRecordMonster record in aMonsterRecordList )
        {
            float rnd = UnityEngine.Random.Range( 0.0f, 1.0f );
            if ( rnd < record.Ratio * multi )
            {
                // The id may belong to a monster that disguises itself as an item or coffin.
                // _createLineObjectMonster then places the disguise instead, and the cell still
                // counts as taken.
                _createLineObjectMonster( aCoord, aGridX, aGridY, record.Id, false, 0, EDgBuffDebuffFlag.NONE, false );
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 敵オブジェクト作成.
    /// </summary>
    private AcDgFloorEnemy _createLineObjectMonster(
        UnityEngine.Vector3 aCoord,
        int                 aGridX,
        int                 aGridY,
        uint                aMonsterId,
        bool                aIsExposeMimicly,
        int                 aLife,
        EDgBuffDebuffFlag   aBuffDebuffFlag,
        bool                aIsDuplicate
    )
    {
        // Unknown monster ids create nothing and return null.
        AcMasterDataMonsterRecord masterMonsterRecord = AcMasterDataMonster.GetMonsterData( aMonsterId );
        if ( masterMonsterRecord == null ) { return null; }

        // アイテムに擬態する敵であり、まだアイテムそのもの:
        if ( !aIsExposeMimicly )
        {
            // 通常アイテム
            if ( 200u == masterMonsterRecord.BaseActionId )
            {
                // BaseActionId 200 places an item disguise. Item id 0 with direct mode and a null
                // skill list means no item master lookup or skill roll happens; the item instead
                // carries the monster id and action.
                _createLineObjectItem(
                    aCoord,
                    aGridX,
                    aGridY,
                    0,
                    0,
                    true,
                    null,
                    1,
                    aMonsterId,
                    masterMonsterRecord.BaseActionId
                );

                return null;    // 敵はつくられていない.
            }
            // 棺アイテム
            else if ( 210u == masterMonsterRecord.BaseActionId )
            {
                // BaseActionId 210 places a coffin disguise. Null coffin data is accepted because
                // the mimic path in _createCoffin skips the saved-coffin lookup.
                _createCoffin(
                    aCoord,
                    aGridX,
                    aGridY,
                    masterMonsterRecord.Id,
                    masterMonsterRecord.BaseActionId,
                    null
                );

                return null;    // 敵はつくられていない.
            }
        }

        // Reached by ordinary monsters and by disguising ones whose mimicry is already exposed, as
        // restored on resume.
        UnityEngine.GameObject go = _initializePrefabObject( m_prefabFloorEnemy, aCoord, AcDgDepthDefine.GetOffsetZ( EDgDepthType.Monster ) );
        go.tag = "Enemy";

        AcDgFloorEnemy flrEnemy = go.GetComponent<AcDgFloorEnemy>();
        flrEnemy.FloorObjectType = EFloorObjectType.ENEMY;
        flrEnemy.SetData( masterMonsterRecord );
        flrEnemy.IsExposeMimicry    = aIsExposeMimicly;         // 最初からミミックなのかどうか.
        flrEnemy.IsDuplicated       = aIsDuplicate;             // 分身“された”かどうか.

        AcDgGridManager.SetGridCoord( flrEnemy, aGridX, aGridY );
        AcDgGridManager.AddManagedFloorObject( flrEnemy );

        _setTweenPositionFall( flrEnemy );

        // Loading starts before life and buffs are applied. Those override the enemy's values only
        // when a positive life or a flag other than NONE is passed.
        flrEnemy.LoadResourceAsync();

        // 設定値があれば設定する（再開時やテスト時に使用する）
        if ( 0 < aLife )
        {
            // A life of 0 or less keeps whatever SetData gave the enemy.
            flrEnemy.Life = aLife;
        }

        // 設定値があれば設定する（再開時に使用する）
        if ( aBuffDebuffFlag != EDgBuffDebuffFlag.NONE )
        {
            flrEnemy.AddBuffDebuff( aBuffDebuffFlag );
        }

        // The UI panel root comes from the enemy factory, which _destroyDungeon clears.
        flrEnemy.SetUiPanelRoot( AcDgFloorEnemyFactory.Get3DUiPanelRoot() );

        return flrEnemy;
    }

    /// <summary>
    /// 抽選をしてアイテムを作成する.
    /// </summary>
    private bool _createLineLotteryAndGenereateItem( List<AcMasterDataDungeonRecordItem> aItemRecordList, UnityEngine.Vector3 aCoord, int aGridX, int aGridY, bool aIsItemFloor )
    {
        // Item floors scale ratios by ITEM_FLOOR_MULTI_PARAM; other floors use 1.
        float multi = aIsItemFloor ? Singleton<AcMasterDataAll>.Instance.GetValue( "ITEM_FLOOR_MULTI_PARAM" ) : 1.0f;  /** 混ぜる係数. */
        // The job booster is added to a base of 1, so a booster value of 0.5 multiplies treasure
        // ratios by 1.5.
        float upRatioTresure = AcDgJob.OnEmitRatioUpTresure() + 1f;     //宝箱ブースター。

        // As with monsters, records roll in order and the first success places its item.
        foreach ( AcMasterDataDungeonRecordItem record in aItemRecordList )
        {
            float ratio = record.Ratio * multi;
            bool isEmitItem = false;
            //宝箱ブースター用の処理 元々アイテムは通常と宝箱に大別し、1つのアイテムを1種類しか取得できないようにしているので、
            //記録されているIDから宝箱かそうでないかを見て分岐できる。また、数値は記録されている比率情報から取得できる。
            if( record.TresureKeyId != 0 )  //宝箱データの場合
            {
                // Records with a non-zero TresureKeyId use the treasure booster. Example: ratio
                // 0.1 with booster 1.5 succeeds when the roll is below 0.15.
                isEmitItem = UnityEngine.Random.RandomRange( 0.0f, 1.0f ) < ratio * upRatioTresure;
            }
            else //通常アイテムの場合
            {
                float upRatioTresureItem = AcDgJob.OnEmitRatioUpItemKey( record.Id ) + 1f;  //鍵ブースター。通常ブースターに加算したら通常の計算式で計算してよい
                // All other records use the key booster, looked up per item id, in place of the
                // treasure booster.
                isEmitItem = UnityEngine.Random.RandomRange( 0.0f, 1.0f ) < ratio * upRatioTresureItem;
            }


            if ( isEmitItem )
            {
                // Rolled items get their skill list rolled from the master record at level 1,
                // because direct mode is off.
                _createLineObjectItem(
                    aCoord,
                    aGridX,
                    aGridY,
                    record.Id,
                    record.TresureKeyId,
                    false,
                    null,
                    1,
                    0,
                    100
                );

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// アイテムオブジェクト作成.
    /// </summary>
    private AcDgFloorItem _createLineObjectItem(
        UnityEngine.Vector3 aCoord,
        int                 aGridX,
        int                 aGridY,
        uint                aItemId,
        uint                aTresureKeyId,// 宝箱アイテムが落とす宝の鍵.
        bool                aIsSkillIdListDirect,
        uint[]              aSkillIdList,
        int                 aLevel,
        uint                aMimiclyMonsterId,
        uint                aMimiclyMonsterBaseAction
    )
    {
        AcMasterDataItemRecord  masterItemRecord    = null;
        // A non-zero mimic monster id makes this an ENEMY_MIMICRY disguise and skips the item
        // master, leaving masterItemRecord null.
        bool                    isMimiclyMonster    = ( aMimiclyMonsterId != 0 );

        // 敵の擬態オブジェクトから生成されていない:
        if ( !isMimiclyMonster )
        {
            masterItemRecord = AcMasterDataItem.GetRecord( aItemId );
            // Unknown item ids create nothing.
            if ( masterItemRecord == null )
            {
                return null;
            }
        }

        UnityEngine.GameObject go = _initializePrefabObject( m_prefabFloorItem, aCoord, AcDgDepthDefine.GetOffsetZ( EDgDepthType.Item ) );

        AcDgFloorItem flrItem           = go.GetComponent<AcDgFloorItem>();
        flrItem.FloorObjectType         = isMimiclyMonster ? EFloorObjectType.ENEMY_MIMICRY : EFloorObjectType.ITEM;
        // Items never use block colours, so ColorType is forced to 0.
        flrItem.ColorType               = 0;
        flrItem.SetItemInfo( masterItemRecord, aTresureKeyId, aMimiclyMonsterId, aMimiclyMonsterBaseAction );
        flrItem.Level                   = aLevel;

        if ( aIsSkillIdListDirect )
        {
            // Direct mode leaves SkillIdList unchanged when the given array is null or empty. This
            // is how mimics and skill-less CreateFieldItem calls avoid a skill roll.
            if ( !LcUtility.IsNullOrEmptyArray( aSkillIdList ) ) flrItem.SkillIdList = aSkillIdList;
        }
        else
        {
            // Otherwise the initial skill list is rolled from the master record.
            flrItem.SkillIdList         = AcGameUtility.GetSkillIdListInitialAddedCount( masterItemRecord, 1, 0, 1.0f );
        }

        AcDgGridManager.SetGridCoord( flrItem, aGridX, aGridY );
        AcDgGridManager.AddManagedFloorObject( flrItem );

        flrItem.LoadResourceAsync();

        _setTweenPositionFall( flrItem );

        return flrItem;
    }

    /// <summary>
    /// ギミックを作成するか抽選して実行する.
    /// </summary>
    private bool _createLineLotteryAndGenereateGimmick( AcDgGeneratedDungeonInfo aDgInfo, UnityEngine.Vector3 aCoord, int aGridX, int aGridY, bool aIsPopup )
    {
        //------------------------------------------------------------------------------------------------------
        int floorWidth = aDgInfo.GetFloorWidth();
        int floorHeight = aDgInfo.GetFloorHeight();

        //------------------------------------------------------------------------------------------------------
        if ( _isNearDoor( aDgInfo.ExitGridX, floorHeight, aGridX, aGridY ) )
        {
            // Cells near the exit door never get a rolled gimmick.
            return false;
        }

        //------------------------------------------------------------------------------------------------------
        if ( _isBottomBorder( aGridY, floorHeight ) && !aIsPopup )
        {
            // The last row gets no rolled gimmick unless aIsPopup is set, as it can be through
            // CreateOneLine.
            return false;
        }

        //------------------------------------------------------------------------------------------------------
        foreach ( AcMasterDataDungeonRecordGimmick record in aDgInfo.GimmickRecordList )
        {
            // 砲弾ギミックは壁際のみを出すようにする.
            if ( ( record.Id == 300u ) || ( record.Id == 5300u ) )
            {
                // Cannon gimmicks 300 and 5300 skip non-side columns rather than ending the roll,
                // so later records can still hit this cell.
                if ( !_isSideBorder( aGridX, floorWidth ) ) { continue; }
            }
            else if ( this._isLiftGimmick( record.Id ) )
            {
                // Lift and fixed-rock records likewise skip cells that break their placement rules
                // before any roll is made.
                if ( !this._isPlaceableLiftGimmick( record.Id, aGridX, aGridY, floorWidth, floorHeight ) ) { continue; }
            }
            else if ( this._isFixGimmick( record.Id ) )
            {
                if ( !this._isPlaceableFixBlock( aGridX, aGridY, floorWidth, floorHeight, m_gimmickDeviation, aIsPopup ) ) { continue; }
            }

            AcMasterDataGimmickRecord masterGimmickRecord = AcMasterDataGimmick.GetRecordByDefinedId( record.Id );

            //------------------------------------------------------------------------------------------------------
            // ブースター分
            float upRatioGimmick = AcDgJob.OnEmitRatioUpGimmick( masterGimmickRecord.Id ) + 1f;

            //------------------------------------------------------------------------------------------------------
            if ( UnityEngine.Random.RandomRange( 0.0f, 1.0f ) < record.Ratio * upRatioGimmick )
            {
                //------------------------------------------------------------------------------------------------------
                string arg00 = record.Arg0;
                EDgDir dir = EDgDir.None;

                //------------------------------------------------------------------------------------------------------
                if ( ( record.Id == 300u ) || ( record.Id == 5300u ) )
                {
                    // Cannons face the far side: the left half faces RIGHT and the right half
                    // LEFT. Width 6 gives halfFudge 3, so column 3 is a coin flip. Width 7 also
                    // gives halfFudge 3, but there column 3 faces LEFT because it is not below 3.
                    int halfFudge = floorWidth / 2;
                    if ( ( ( floorWidth % 2 ) == 0 ) && ( aGridX == halfFudge ) ) // floorWidthの半分とaGridXが一致するときランダム.
                    {
                        dir = ( UnityEngine.Random.Range( 0, 2 ) % 2 == 0 ) ? EDgDir.LEFT : EDgDir.RIGHT;
                    }
                    else
                    {
                        dir = ( aGridX < halfFudge ) ? EDgDir.RIGHT : EDgDir.LEFT;
                    }
                }

                //------------------------------------------------------------------------------------------------------
                _createLineObjectGimmick(
                    aCoord,
                    aGridX,
                    aGridY,
                    record.Id,
                    masterGimmickRecord,
                    arg00,
                    dir,
                    -1,
                    false
                );

                //------------------------------------------------------------------------------------------------------
                return true;
            }
        }

        // No record hit, so the caller falls back to a block.
        return false;
    }

    /// <summary>
    /// 固定岩を作成対象に含めるか.
    /// </summary>
    private bool _isFixGimmick( uint aId )
    {
        // Records with these ids must pass _isPlaceableFixBlock with the floor's deviation before
        // they are rolled.
        return (
            ( aId == 200u ) ||
            ( aId == 800u ) ||
            ( aId == 801u ) ||
            ( aId == 802u ) ||
            ( aId == 5800u ) ||
            ( aId == 5801u ) ||
            ( aId == 5802u )
        );
    }

    /// <summary>
    /// ギミックオブジェクト作成.
    /// </summary>
    private AcDgFloorGimmick _createLineObjectGimmick(
        UnityEngine.Vector3     aCoord,
        int                     aGridX,
        int                     aGridY,
        uint                    aDefinedGimmickId,
        AcMasterDataGimmickRecord   aGimmickRecord,
        string  aArg,
        EDgDir  aDir,
        int     aWaitTurnCount,
        bool    aIsResume,
        EDgFloorObjectGeneratedBy aFloorObjectGeneratedBy = EDgFloorObjectGeneratedBy.None
    )
    {
        // The roll path passes the record it already looked up. Other callers pass null and the
        // lookup happens here by defined id.
        if ( aGimmickRecord == null )
            aGimmickRecord = AcMasterDataGimmick.GetRecordByDefinedId( aDefinedGimmickId );
        // Unknown ids create nothing and return null.
        if ( aGimmickRecord == null ) return null;

        UnityEngine.GameObject          go      = _initializePrefabObject( m_prefabFloorGimmick, aCoord, AcDgDepthDefine.GetOffsetZ( EDgDepthType.Gimmick ) );
        go.tag = "Gimmick";

        AcDgFloorGimmick                flrGmk  = go.GetComponent<AcDgFloorGimmick>();
        flrGmk.SetGimmick( aGimmickRecord, aArg, aIsResume );
        flrGmk.Dir                              = aDir;
        // The generated-by value is set only here. Rolled and adjusted gimmicks leave it at None,
        // while resume passes the saved value.
        flrGmk.FloorObjectGeneratedBy           = aFloorObjectGeneratedBy;

        AcDgGridManager.SetGridCoord( flrGmk, aGridX, aGridY );
        AcDgGridManager.AddManagedFloorObject( flrGmk );

        flrGmk.LoadResourceAsync();

        _setTweenPositionFall( flrGmk );

        flrGmk.SetUiPanelRoot( AcDgFloorGimmickFactory.Get3DUiPanelRoot() );

        // Saved state is applied only on resume. A wait count of 0 or less keeps the default, and
        // lift gimmicks take their direction again through SetLiftDir.
        if ( aIsResume )
        {
            // 再開時経過ターンを設定
            if ( 0 < aWaitTurnCount )
            {
                flrGmk.WaitTurnCount = aWaitTurnCount;
            }

            // リフトの方向設定
            if ( flrGmk.IsTypeList( EFloorObjectType.GM_LIFT, EFloorObjectType.GM_NAZO_LIFT ) )
            {
                flrGmk.SetLiftDir( aDir );
            }
        }

        return flrGmk;
    }

    /// <summary>
    /// 固定岩の設置配置出来るか.
    /// </summary>
    private bool _isPlaceableFixBlock( int aGridX, int aGridY, int aWidth, int aHeight, EDgGimmickDeviation aGimmickDeviation, bool aIsPopup = false )
    {
        // Outside popup mode, rows past height - 2 are excluded. Rows up to FR_START_GRID_Y + 1
        // and both side columns are always excluded.
        if ( ( aHeight - 2 ) < aGridY && !aIsPopup ) { return false; }
        if ( aGridY <= AcDgDefine.FR_START_GRID_Y + 1 ) { return false; }
        if ( aGridX == 0 ) { return false; }
        if ( aGridX == ( aWidth - 1 ) ) { return false; }
        // Deviation widens one margin: Left also bans column 1, and Right also bans column width -
        // 2. With width 7, Left allows columns 2 to 5 and Right allows 1 to 4.
        if ( ( aGimmickDeviation == EDgGimmickDeviation.Left ) && aGridX <= 1 ) { return false; }
        if ( aGimmickDeviation == EDgGimmickDeviation.Right && ( aWidth - 2 ) <= aGridX ) { return false; }
        return true;
    }

    //リフトギミックか？
    private bool _isLiftGimmick( uint aDefinedGimmickId )
    {
        // Six lift ids and their 5xxx counterparts, each pair sharing one placement rule in
        // _isPlaceableLiftGimmick.
        return
        (
             430u == aDefinedGimmickId
          || 420u == aDefinedGimmickId
          || 410u == aDefinedGimmickId
          || 440u == aDefinedGimmickId
          || 460u == aDefinedGimmickId
          || 450u == aDefinedGimmickId
          || 5430u == aDefinedGimmickId
          || 5420u == aDefinedGimmickId
          || 5410u == aDefinedGimmickId
          || 5440u == aDefinedGimmickId
          || 5460u == aDefinedGimmickId
          || 5450u == aDefinedGimmickId
        );
    }

    /// <summary>
    /// リフトギミックの設置場所判定.
    /// </summary>
    private bool _isPlaceableLiftGimmick( uint aDefinedGimmickId, int aGridX, int aGridY, int aWidth, int aHeight )
    {
        // 最下列には手前リフト、奥リフトは設置しない（移動先は存在しない場所になる）.
        if ( this._isBottomBorder( aGridY, aHeight ) )
        {
            return false;
        }

        // 重複設置可能なギミックは判定なしで設置.
        if ( 460u == aDefinedGimmickId || 5460u == aDefinedGimmickId )
        {
            return true;
        }

        // 所定の位置条件を満たすかどうか
        switch ( aDefinedGimmickId )
        {
            case 420u:
            case 5420u:
                // 420 is placed only on the right edge, and 410 below only on the left edge.
                return aGridX == ( aWidth - 1 );

            case 410u:
            case 5410u:
                return aGridX == 0;

            case 440u:
            case 5440u:
                // 440 is placed only on the second-to-last row, away from the sides.
                return ( aGridY == ( aHeight - 2 ) ) && ( false == this._isSideBorder( aGridX, aWidth ) );

            case 430u:
            case 5430u:
                // 430 is placed only on low rows up to FR_START_GRID_Y + 2, away from the sides.
                return ( aGridY <= ( AcDgDefine.FR_START_GRID_Y + 2 ) ) && ( false == this._isSideBorder( aGridX, aWidth ) );

            case 450u:
            case 5450u:
                // 450 is placed on inner columns between rows FR_START_GRID_Y + 2 and height - 2
                // inclusive.
                return ( false == this._isSideBorder( aGridX, aWidth ) ) && ( aGridY <= ( aHeight - 2 ) ) && ( ( AcDgDefine.FR_START_GRID_Y + 2 ) <= aGridY );

            default:
                // Any other id is never placeable, so a lift id added to _isLiftGimmick without a
                // case here never appears.
                return false;
        }
    }

    /// <summary>
    /// 棺かを判定する.ロットで出なくなるが指定座標に棺があるかを判定する.
    /// </summary>
    private bool _isCoffin( int aGridX, int aGridY )
    {
        // Looks only at saved coffin data; coffins already on the grid are not consulted.
        List<Protocol.CoffinData> coffinDataList = AcDgCoffinManager.GetCoffinDataList();

        if ( LcUtility.IsNullOrEmptyList( coffinDataList ) ) { return false; }

        return coffinDataList.Any(
            x =>
            {
                return ( ( x.death_position_x == aGridX ) && ( x.death_position_y == aGridY ) );
            }
        );
    }

    /// <summary>
    /// 棺作成.
    /// </summary>
    private AcDgFloorCoffin _createCoffin( 
            UnityEngine.Vector3                     aCoord,
            int                                     aGridX,
            int                                     aGridY,
            uint                                    aMimiclyMonsterId,
            uint                                    aMimiclyMonsterBaseAction,
            Protocol.CoffinData                     aCoffinData
    )
    {
        Protocol.CoffinData coffinData = null;
        // Mimic coffins come from a monster roll and carry no coffin data.
        bool isMimiclyMonster = ( aMimiclyMonsterId != 0 );

        // 敵の擬態オブジェクトから生成されていない:
        if ( !isMimiclyMonster )
        {
            if ( aCoffinData != null )
            {
                // Explicit data, as passed by CreateFloorCoffin, is used as is.
                coffinData = aCoffinData;
            }
            else
            {
                List<Protocol.CoffinData> coffinDataList = AcDgCoffinManager.GetCoffinDataList();
                if ( LcUtility.IsNullOrEmptyList( coffinDataList ) )
                {
                    return null;
                }

                // Otherwise the first saved coffin whose death position equals this cell is used.
                // If none matches, nothing is created.
                coffinData = coffinDataList.FirstOrDefault(
                    x =>
                    {
                        return ( ( x.death_position_x == aGridX ) && ( x.death_position_y == aGridY ) );
                    }
                );

                if ( coffinData == null )
                {
                    return null;
                }
            }
        }

        // Coffins use a fixed depth of 0.1 instead of the depth table.
        UnityEngine.GameObject go = _initializePrefabObject( m_prefabFloorCoffin, aCoord, 0.1f );

        AcDgFloorCoffin flrCoffin       = go.GetComponent<AcDgFloorCoffin>();
        flrCoffin.FloorObjectType       = isMimiclyMonster ? EFloorObjectType.ENEMY_MIMICRY : EFloorObjectType.COFFIN;
        flrCoffin.ColorType             = 0;
        flrCoffin.SetCoffinData( coffinData, aMimiclyMonsterId, aMimiclyMonsterBaseAction );

        AcDgGridManager.SetGridCoord( flrCoffin, aGridX, aGridY );
        AcDgGridManager.AddManagedFloorObject( flrCoffin );

        _setTweenPositionFall( flrCoffin );

        flrCoffin.LoadResourceAsync();

        return flrCoffin;
    }

    /// <summary>
    /// 作成が終了後の調整処理.
    /// </summary>
    private void _afterAdjustProcess( AcDgGeneratedDungeonInfo aDungeonInfo )
    {
        // 中ボス作成
        _afterAdjustProcessMidBoss( aDungeonInfo );

        // 敵の最低出現数を満たすまで敵を作成.
        _afterAdjustProcessMinCountMonster( aDungeonInfo );

        // アイテムの最低出現数を満たすまでアイテムを作成.
        _afterAdjustProcessMinCountItem( aDungeonInfo );

        // ギミックの最低出現数を満たすまでギミックを作成.
        if ( !aDungeonInfo.IsSatanBattle() )
        {
            // Satan battles skip the gimmick top-up. The other passes always run in this order,
            // and each reads the grid manager's lists when it starts, so it sees the mid boss and
            // earlier additions.
            _afterAdjustProcessMinCountGimmick( aDungeonInfo );
        }

        // 固定ギミックの連鎖制御処理.
        _afterAdjustProcessFixBlock();

        // 敵ギミックの奥行き処理.
        _afterAdjustProcessEnemyFloorMasked();
        // Masking runs last so that objects added by every earlier pass are flagged as well.
        _afterAdjustProcessGimmickFloorMasked();
    }

    /// <summary>
    /// ブロックの固定ギミックの連鎖制御処理をする.
    /// </summary>
    private void _afterAdjustProcessFixBlock()
    {
        // Scans rows FR_START_GRID_Y + 2 to maxY - 3 and columns 1 to maxX - 3.
        int maxY = AcDgGridManager.GetGridMaxY();
        int maxX = AcDgGridManager.GetGridMaxX();

        for ( int gridY = ( AcDgDefine.FR_START_GRID_Y + 2 ); gridY < ( maxY - 2 ); ++gridY )
        {
            for ( int gridX = 1; gridX < ( maxX - 2 ); ++gridX )
            {
                AcDgGrid grid = AcDgGridManager.GetGrid( gridX, gridY );

                // 固定岩でない場合は抜ける.
                if ( !grid.HasType( EFloorObjectType.GM_FIX ) )
                {
                    continue;
                }

                // 連鎖率に当選しなかったら抜ける.
                if ( m_fixBlockChainRatio < UnityEngine.Random.Range( 0.0f, 1.0f ) )
                {
                    // One roll per fixed rock: with m_fixBlockChainRatio 0.5, a roll of 0.7 skips
                    // the cell.
                    continue;
                }

                // Candidates are the cross neighbours at distance 1 that still hold a breakable
                // block and pass the fixed-rock rule with the current deviation.
                List<AcDgGrid> gridList = AcDgGridManager.GetGridCross( gridX, gridY, 1 );
                if ( LcUtility.IsNullOrEmptyList( gridList ) )
                {
                    continue;
                }

                List<AcDgGrid> usefulGridList = gridList.Where(obj => { return obj.HasBreakableBlock() && _isPlaceableFixBlock( obj.GridX, obj.GridY, maxX, maxY, m_gimmickDeviation ); }).ToList();

                if ( LcUtility.IsNullOrEmptyList( usefulGridList ) )
                {
                    continue;
                }

                // One random candidate is cleared and replaced by gimmick 200. The grid changes
                // during the scan itself, so cells visited later read the updated neighbours.
                int rndIndex = UnityEngine.Random.Range( 0, usefulGridList.Count );
                AcDgGrid rndGrid = usefulGridList[rndIndex];

                // ブロック削除
                rndGrid.RemoveObjectAll();

                // 固定岩配置
                _createLineObjectGimmick(
                    AcDgGridManager.GridToCoord( rndGrid.GridX, rndGrid.GridY ),
                    rndGrid.GridX,
                    rndGrid.GridY,
                    200u,
                    null,
                    string.Empty,
                    EDgDir.None,
                    -1,
                    false
                );
            }
        }
    }

    /// <summary>
    /// 周囲に同じ色のないブロックの色を周囲のブロックに合わせる処理.
    /// </summary>
    private void _afterAdjustProcessAloneColor( AcDgGeneratedDungeonInfo aDungeonInfo )
    {
        int maxY = AcDgGridManager.GetGridMaxY();
        int maxX = AcDgGridManager.GetGridMaxX();

        for ( int gridY = 0; gridY < maxY; ++gridY )
        {
            for ( int gridX = 0; gridX < maxX; ++gridX )
            {
                AcDgGrid grid = AcDgGridManager.GetGrid( gridX, gridY );

                // ブロックでない場合は抜ける.
                if ( !grid.HasBreakableBlock() )
                {
                    continue;
                }

                List<AcDgGrid> gridList = AcDgGridManager.GetGrid8Way( gridX, gridY, 1 );
                if ( LcUtility.IsNullOrEmptyList( gridList ) ) { continue; }

                AcDgFloorBlock floorBlock = grid.GetFloorObjectByType( EFloorObjectType.BLOCK ) as AcDgFloorBlock;
                if ( floorBlock == null ) { continue; }

                List<AcDgGrid> usefulGridList = gridList.Where(obj => { return obj.HasBreakableBlock(); }).ToList();

                if ( LcUtility.IsNullOrEmptyList( usefulGridList ) )
                {
                    continue;
                }

                // 周囲に同じ色のブロックがあれば抜ける.
                bool isBreak = true;
                foreach ( AcDgGrid usefulGrid in usefulGridList )
                {
                    AcDgFloorBlock usefulFloorBlock = usefulGrid.GetFloorObjectByType( EFloorObjectType.BLOCK ) as AcDgFloorBlock;
                    if ( usefulFloorBlock == null ) { continue; }

                    if ( usefulFloorBlock.ColorType == floorBlock.ColorType )
                    {
                        isBreak = false;
                        break;
                    }
                }
                if ( !isBreak ) { continue; }

                int rndIndex                = UnityEngine.Random.Range( 0, usefulGridList.Count );
                AcDgFloorBlock rndFlrBlock  = usefulGridList[rndIndex].GetFloorObjectByType( EFloorObjectType.BLOCK ) as AcDgFloorBlock;
                floorBlock.ColorType        = rndFlrBlock.ColorType;

                // ブロック作り直し.
                grid.RemoveObjectAll();

                _createBlock(
                    AcDgGridManager.GridToCoord( grid.GridX, grid.GridY ),
                    grid.GridX,
                    grid.GridY,
                    aDungeonInfo,
                    rndFlrBlock.ColorType
                );
            }
        }
    }

    /// <summary>
    /// アイテムの最低出現数を満たすまでアイテムを作成する.
    /// </summary>
    private void _afterAdjustProcessMinCountItem( AcDgGeneratedDungeonInfo aDungeonInfo )
    {
        // 各種レコードリスト.
        List<AcMasterDataDungeonRecordItem> recordList = aDungeonInfo.ItemRecordList;
        // Without item records there is nothing to top up.
        if ( LcUtility.IsNullOrEmptyList( recordList ) ) { return; }

        // ブロックリスト用意.
        List<AcDgFloorBlock> flrBlockList = AcDgGridManager.GetFloorBlockList();
        // Only blocks from row FR_START_GRID_Y + 2 upward may be replaced, so the lowest rows stay
        // as generated.
        flrBlockList = flrBlockList.Where( x => { return ( AcDgDefine.FR_START_GRID_Y + 2 <= x.GridY ); } ).ToList();
        if ( LcUtility.IsNullOrEmptyList( flrBlockList ) ) { return; }

        // アイテムリスト.
        List<AcDgFloorItem> flrItemList = AcDgGridManager.GetFloorItemList();

        // 最低数を満たせていないブロックを作り変え.
        foreach ( AcMasterDataDungeonRecordItem record in recordList.Where( elm => { return ( 0 < elm.MinCount ); } ) )
        {
            int minCount    = record.MinCount;
            // Counts use the item list taken before the loop, matched by record id. Example:
            // MinCount 3 with 1 item present replaces 2 random blocks.
            int count       = flrItemList.Count( x => { return x.RecordLink.Id == record.Id; } );
            if ( count < minCount )
            {
                _emitMinCountItem( minCount - count, record, flrBlockList ); // minCount - countは最低数を満たすのに必要なオブジェクト個数.
            }
        }
    }

    /// <summary>
    /// アイテム作成を最低作成数まで繰り返し作る.
    /// </summary>
    /// <param name="aEmitCount">作成要求数.</param>
    /// <param name="aItemRecord">アイテムレコード.</param>
    /// <param name="aFlrBlockList">フロアブロックリスト.</param>
    private void _emitMinCountItem( int aEmitCount, AcMasterDataDungeonRecordItem aItemRecord, List<AcDgFloorBlock> aFlrBlockList )
    {
        // The shared block list shrinks as blocks are used, so one block never serves two records.
        // The loop stops early once blocks run out, so fewer than aEmitCount items may be created.
        for ( int i = 0; i < aEmitCount; ++i )
        {
            int rndIndex = UnityEngine.Random.Range( 0, aFlrBlockList.Count );

            AcDgFloorBlock flrBlock = aFlrBlockList[rndIndex];
            AcDgGrid grid           = AcDgGridManager.GetGrid( flrBlock.GridX, flrBlock.GridY );
            if ( grid == null ) { continue; }

            // ブロック削除.
            grid.RemoveObjectAll();

            // アイテム作成.
            _createLineObjectItem(
                AcDgGridManager.GridToCoord( grid.GridX, grid.GridY ),
                grid.GridX,
                grid.GridY,
                aItemRecord.Id,
                aItemRecord.TresureKeyId,
                false,
                null,
                1,
                0,
                100
            );

            // 使用したブロックを利用できないように除外する.
            aFlrBlockList.RemoveAt( rndIndex );

            // １つも取れなくなったら抜ける.
            if ( aFlrBlockList.Count <= 0 )
            {
                break;
            }
        }
    }

    /// <summary>
    /// モンスターの最低出現数を満たすまでモンスターを作成する.
    /// </summary>
    private void _afterAdjustProcessMinCountMonster( AcDgGeneratedDungeonInfo aDungeonInfo )
    {
        // 各種レコードリスト.
        List<AcMasterDataDungeonRecordMonster> recordList = aDungeonInfo.MonsterRecordList;
        if ( LcUtility.IsNullOrEmptyList( recordList ) ) { return; }

        // ブロックリスト用意.
        List<AcDgFloorBlock> flrBlockList = AcDgGridManager.GetFloorBlockList();
        // Same row limit as the item top-up.
        flrBlockList = flrBlockList.Where( elm => { return AcDgDefine.FR_START_GRID_Y + 2 <= elm.GridY; } ).ToList();
        if ( LcUtility.IsNullOrEmptyList( flrBlockList ) ) { return; }

        // 敵リスト.
        List<AcDgFloorEnemy> flrEnemyList = AcDgGridManager.GetFloorEnemyList();

        // ミミックリスト.
        List<AcDgFloorObject> flrEnemyMimicryList = AcDgGridManager.GetFloorEnemyMimicryList();

        // 最低数を満たせていないブロックを作り変え.
        foreach ( AcMasterDataDungeonRecordMonster record in recordList.Where( elm => { return 0 < elm.MinCount; } ) )
        {
            int minCount    = record.MinCount;
            // Enemies are counted by record id. Disguised mimics of that id are counted only when
            // no visible enemy exists, so the two counts are never added together.
            int count       = flrEnemyList.Count( elm => { return elm.RecordLink.Id == record.Id; } );

            // デフォルトの敵を参照してゼロだったら。
            if ( count == 0 )
            {
                // ミミックも調べる.
                count = flrEnemyMimicryList.Count( elm => { return elm.MimiclyMonsterId == record.Id; } );
            }

            if ( count < minCount )
            {
                _emitMinCountMonster( minCount - count, record, flrBlockList ); // minCount - countは最低数を満たすのに必要なオブジェクト個数.
            }
        }
    }

    /// <summary>
    /// モンスター作成を最低作成数まで繰り返し作る.
    /// </summary>
    /// <param name="aEmitCount">作成要求数.</param>
    /// <param name="aRecord">モンスターレコード.</param>
    /// <param name="aFlrBlockList">フロアブロックリスト.</param>
    private void _emitMinCountMonster( int aEmitCount, AcMasterDataDungeonRecordMonster aRecord, List<AcDgFloorBlock> aFlrBlockList )
    {
        // Works like _emitMinCountItem; a disguising monster id places its disguise on the freed
        // cell.
        for ( int i = 0; i < aEmitCount; ++i )
        {
            int rndIndex = UnityEngine.Random.Range( 0, aFlrBlockList.Count );

            AcDgFloorBlock flrBlock = aFlrBlockList[rndIndex];
            AcDgGrid grid           = AcDgGridManager.GetGrid( flrBlock.GridX, flrBlock.GridY );
            if ( grid == null ) { continue; }

            // ブロック削除.
            grid.RemoveObjectAll();

            // 敵作成.
            _createLineObjectMonster(
                AcDgGridManager.GridToCoord( grid.GridX, grid.GridY ), grid.GridX, grid.GridY,
                aRecord.Id,
                false,
                0,
                EDgBuffDebuffFlag.NONE,
                false
            );

            // 使用したブロックを利用できないように除外する.
            aFlrBlockList.RemoveAt( rndIndex );

            // １つも取れなくなったら抜ける.
            if ( aFlrBlockList.Count <= 0 )
            {
                break;
            }
        }
    }

    /// <summary>
    /// ギミックの最低出現数を満たすまでギミックを作成する.
    /// </summary>
    private void _afterAdjustProcessMinCountGimmick( AcDgGeneratedDungeonInfo aDungeonInfo )
    {
        // ギミックレコードリスト.
        List<AcMasterDataDungeonRecordGimmick> recordList = aDungeonInfo.GimmickRecordList;
        if ( LcUtility.IsNullOrEmptyList( recordList ) ) { return; }

        // ブロックリスト用意.
        List<AcDgFloorBlock> flrBlockList = this._getGimmickPlaceableBlockList( aDungeonInfo );
        // The base candidates exclude the exit area as well as the first and last generated rows.
        if ( LcUtility.IsNullOrEmptyList( flrBlockList ) ) { return; }

        // 固定ギミック用のブロックリスト.
        List<AcDgFloorBlock> fixFlrBlockList = flrBlockList.Where( elm => { return this._isPlaceableFixBlock( elm.GridX, elm.GridY, aDungeonInfo.GetFloorWidth(), aDungeonInfo.GetFloorHeight(), m_gimmickDeviation ); } ).ToList();

        // 左右限定ギミック用のブロックリスト.
        List<AcDgFloorBlock> sideFlrBlockList = flrBlockList.Where( elm => { return this._isSideBorder( elm.GridX, aDungeonInfo.GetFloorWidth() ); } ).ToList();

        // ギミックリスト.
        List<AcDgFloorGimmick> flrGmkList = AcDgGridManager.GetFloorGimmickList();

        // 最低数を満たせていないブロックを作り変え.
        foreach ( AcMasterDataDungeonRecordGimmick record in recordList.Where( elm => { return 0 < elm.MinCount; } ) )
        {
            int minCount    = record.MinCount;
            // Gimmicks are counted by their master record's DefineId, compared against the dungeon
            // record id.
            int count       = flrGmkList.Count( elm => { return elm.GimmickRecordLink.DefineId == record.Id; } );
            if ( count < minCount )
            {
                // Lifts choose from the base list under their own rule, cannons use the side list
                // first, and every other gimmick uses the fixed-rock list. The remaining lists are
                // passed along so a used block disappears from all of them.
                if ( this._isLiftGimmick( record.Id ) )
                {
                    // リフトギミックの場所に合わせたギミック作成.
                    this._emitMinCountGimmickLiftGimmick( minCount - count, aDungeonInfo.GetFloorWidth(), aDungeonInfo.GetFloorHeight(), record, flrBlockList, fixFlrBlockList, sideFlrBlockList );
                }
                else if ( 300u == record.Id || 5300u == record.Id )
                {
                    // 左右配置用ブロックリストで代用する
                    this._emitMinCountGimmick( minCount - count,aDungeonInfo.GetFloorWidth(), record, sideFlrBlockList, flrBlockList, fixFlrBlockList );
                }
                else
                {
                    this._emitMinCountGimmick( minCount - count,aDungeonInfo.GetFloorWidth(), record, fixFlrBlockList, flrBlockList, sideFlrBlockList );  // minCount - countは最低数を満たすのに必要なオブジェクト個数.
                }
            }
        }
    }

    /// <summary>
    /// ギミック作成を最低作成数まで繰り返し作る.
    /// </summary>
    /// <param name="aEmitCount">作成要求数.</param>
    /// <param name="aRecord">ギミックレコード.</param>
    /// <param name="aFlrBlockList">フロアブロックリスト.</param>
    /// <param name="aFlrBlockList_00">ブロックリスト（他の出現条件付きのギミック同士接していると片方消す）.</param>
    /// <param name="aFlrBlockList_01">ブロックリスト（他の出現条件付きのギミック同士接していると片方消す）.</param>
    private void _emitMinCountGimmick(
        int                                         aEmitCount,
        int                                         aFloorWidth,
        AcMasterDataDungeonRecordGimmick            aRecord,
        List<AcDgFloorBlock>                        aFlrBlockList,
        List<AcDgFloorBlock>                        aFlrBlockList_00,
        List<AcDgFloorBlock>                        aFlrBlockList_01
    )
    {
        // An empty primary list means no gimmick of this record can be placed.
        if ( LcUtility.IsNullOrEmptyList( aFlrBlockList ) ) { return; }
        for ( int i = 0; i < aEmitCount; ++i )
        {
            // ブロックリストの設置可能性を満たしたリストから一つ取る.
            int rndIndex        = UnityEngine.Random.Range( 0, aFlrBlockList.Count );
            AcDgFloorBlock flrBlock = aFlrBlockList[rndIndex];
            // The direction points toward the far side. With width 6, columns 0 to 3 face RIGHT
            // and columns 4 and 5 face LEFT.
            EDgDir dir          = ( flrBlock.GridX <= ( aFloorWidth / 2 ) ) ? EDgDir.RIGHT : EDgDir.LEFT;

            // ブロックを取る.
            AcDgGrid grid = AcDgGridManager.GetGrid( flrBlock.GridX, flrBlock.GridY );
            if ( grid == null ) { continue; }

            // 同じブロックは並べられないのでリストから除外する.
            if ( aFlrBlockList_00 != null ) { _removeBlockFromList( flrBlock.ObjectId, aFlrBlockList_00 ); }
            if ( aFlrBlockList_01 != null ) { _removeBlockFromList( flrBlock.ObjectId, aFlrBlockList_01 ); }

            // ブロック削除.
            grid.RemoveObjectAll();

            // ギミック作成.
            _createLineObjectGimmick(
                AcDgGridManager.GridToCoord( grid.GridX, grid.GridY ),
                grid.GridX,
                grid.GridY,
                aRecord.Id,
                null,
                aRecord.Arg0,
                dir,
                -1,
                false
            );

            // 使用したブロックを利用できないように除外する.
            aFlrBlockList.RemoveAt( rndIndex );

            // １つも取れなくなったら抜ける.
            if ( aFlrBlockList.Count <= 0 )
            {
                break;
            }
        }
    }

    /// <summary>
    /// リフトギミックの最低作成数まで繰り返し作る.
    /// </summary>
    /// <param name="aEmitCount">作成要求数.</param>
    /// <param name="aRecord">ギミックレコード.</param>
    /// <param name="aFlrBlockList">フロアブロックリスト.</param>
    /// <param name="aFlrBlockList_00">ブロックリスト（他の出現条件付きのギミック同士接していると片方消す）.</param>
    /// <param name="aFlrBlockList_01">ブロックリスト（他の出現条件付きのギミック同士接していると片方消す）.</param>
    private void _emitMinCountGimmickLiftGimmick(
        int                                         aEmitCount,
        int                                         aFloorWidth,
        int                                         aFloorHeight,
        AcMasterDataDungeonRecordGimmick            aRecord,
        List<AcDgFloorBlock>                        aFlrBlockList,
        List<AcDgFloorBlock>                        aFlrBlockList_00,
        List<AcDgFloorBlock>                        aFlrBlockList_01
    )
    {
        if ( LcUtility.IsNullOrEmptyList( aFlrBlockList ) )
        {
            return;
        }
        // The candidate list is a filtered copy, so removing from it alone would leave the block
        // in the shared base list.
        List<AcDgFloorBlock> fixFloorBlockList = aFlrBlockList.Where( elm => { return this._isPlaceableLiftGimmick( aRecord.Id, elm.GridX, elm.GridY, aFloorWidth, aFloorHeight ); } ).ToList(); // リフトギミック設置条件を満たしているブロックのリスト.

        if ( LcUtility.IsNullOrEmptyList( fixFloorBlockList ) )
        {
            return; // ブロックリストがないのでギミックを設置できない.
        }

        for ( int i = 0; i < aEmitCount; ++i )
        {
            // ブロックリストの設置可能性を満たしたリストから一つ取る.
            int rndIndex        = UnityEngine.Random.Range( 0, fixFloorBlockList.Count );
            AcDgFloorBlock flrBlock = fixFloorBlockList[rndIndex];
            EDgDir dir          = ( flrBlock.GridX <= ( aFloorWidth / 2 ) ) ? EDgDir.RIGHT : EDgDir.LEFT;

            // ブロックを取る.
            AcDgGrid grid = AcDgGridManager.GetGrid( flrBlock.GridX, flrBlock.GridY );
            if ( grid == null ) { continue; }

            // 同じブロックは並べられないのでリストから除外する.
            if ( aFlrBlockList_00 != null ) { _removeBlockFromList( flrBlock.ObjectId, aFlrBlockList_00 ); }
            if ( aFlrBlockList_01 != null ) { _removeBlockFromList( flrBlock.ObjectId, aFlrBlockList_01 ); }
            // The base list is also pruned by object id, so later records cannot reuse a block
            // taken by a lift.
            _removeBlockFromList( flrBlock.ObjectId, aFlrBlockList ); // リフト制作に使われたら消す

            // ブロック削除.
            grid.RemoveObjectAll();

            // ギミック作成.
            _createLineObjectGimmick(
                AcDgGridManager.GridToCoord( grid.GridX, grid.GridY ),
                grid.GridX,
                grid.GridY,
                aRecord.Id,
                null,
                aRecord.Arg0,
                dir,
                -1,
                false
            );

            // 使用したブロックを利用できないように除外する.
            fixFloorBlockList.RemoveAt( rndIndex );

            // １つも取れなくなったら抜ける.
            if ( fixFloorBlockList.Count <= 0 )
            {
                break;
            }
        }
    }

    /// <summary>
    /// ギミックが設置可能なブロックリストを取得する.
    /// </summary>
    private List<AcDgFloorBlock> _getGimmickPlaceableBlockList( AcDgGeneratedDungeonInfo aDungeonInfo )
    {
        // ブロックリスト用意.
        List<AcDgFloorBlock> flrBlockList = AcDgGridManager.GetFloorBlockList();

        // 出口前には設置してはいけない.
        flrBlockList = flrBlockList.Where(
            ( elm ) =>
            {
                // Excludes cells within one column and one row of the exit.
                return !this._isNearDoor( aDungeonInfo.ExitGridX, aDungeonInfo.GetFloorHeight(), elm.GridX, elm.GridY );
            }
        ).ToList();

        // 上端・下端には出現しない.
        flrBlockList = flrBlockList.Where(
            ( elm ) =>
            {
                // Keeps only rows strictly between FR_START_GRID_Y + 1 and the last row.
                return ( AcDgDefine.FR_START_GRID_Y + 1 < elm.GridY ) && ( elm.GridY < ( aDungeonInfo.GetFloorHeight() - 1 ) );
            }
        ).ToList();

        return flrBlockList;
    }

    /// <summary>
    /// リストから特定のブロックのみを除外する.
    /// </summary>
    private void _removeBlockFromList( int aObjectId, List<AcDgFloorBlock> aBlockList )
    {
        if ( LcUtility.IsNullOrEmptyList( aBlockList ) )
        {
            return;
        }

        for ( int i = 0; i < aBlockList.Count; ++i )
        {
            // Object ids identify single blocks, so only the first match is removed.
            if ( aBlockList[i].ObjectId == aObjectId )
            {
                aBlockList.RemoveAt( i );
                break;
            }
        }
    }

    /// <summary>
    /// 敵の後ろ側へ配置する処理.
    /// </summary>
    private void _afterAdjustProcessEnemyFloorMasked()
    {
        // 敵リスト
        List<AcDgFloorEnemy> enemyList = AcDgGridManager.GetFloorEnemyList();

        if ( LcUtility.IsNullOrEmptyList( enemyList ) ) { return; }

        // Objects on rows with GridY greater than the mask offset are flagged as masked; rows at
        // or below it keep their default.
        int maskedRange = AcDgFloorMask.GetMaskOffset();

        foreach ( AcDgFloorEnemy flrEnemy in enemyList.Where( elm => { return ( maskedRange < elm.GridY ); } ) )
        {
            flrEnemy.IsFloorMasked = true;
        }
    }

    /// <summary>
    /// ギミックの後ろ側へ配置する処理.
    /// </summary>
    private void _afterAdjustProcessGimmickFloorMasked()
    {
        // ギミックリスト
        List<AcDgFloorGimmick> gimmickList = AcDgGridManager.GetFloorGimmickList();

        if ( LcUtility.IsNullOrEmptyList( gimmickList ) ) { return; }

        int maskedRange = AcDgFloorMask.GetMaskOffset();

        foreach ( AcDgFloorGimmick flrGimmick in gimmickList.Where( elm => { return ( maskedRange < elm.GridY ); } ) )
        {
            flrGimmick.IsFloorMasked = true;
            // Masked gimmicks are also hidden through SetTurnVisible(false), while masked enemies
            // are only flagged.
            flrGimmick.SetTurnVisible(false);
        }
    }

    /// <summary>
    /// 中ボス作成.
    /// </summary>
    private void _afterAdjustProcessMidBoss( AcDgGeneratedDungeonInfo aDungeonInfo )
    {
        //------------------------------------------------------------------------------------------------------
        AcMasterDataDungeonMidBossRecord bossRecord = aDungeonInfo.MidBossRecord;

        // 中ボスが居ないフロア
        if ( bossRecord == null )
        {
            // Every early exit of the monster-type branch clears the mid-boss link on the info.
            aDungeonInfo.SetMidBoss( null );
            return;
        }

        // MONSTERタイプの場合
        if ( bossRecord.BossType == 100u )
        {
            // ボスのデータを取得
            AcMasterDataMonsterRecord monsterRecord = AcMasterDataMonster.GetMonsterData( bossRecord.MonsterId );
            if ( monsterRecord == null )
            {
                aDungeonInfo.SetMidBoss( null );
                return;
            }

            //------------------------------------------------------------------------------------------------------
            int middleBossGridX = UnityEngine.Random.Range( 1, aDungeonInfo.GetFloorWidth() - 1 );
            if ( middleBossGridX == aDungeonInfo.ExitGridX ) // 出口の列にしない.
            {
                middleBossGridX = LcUtility.LimitLoopIndex( 1, aDungeonInfo.GetFloorWidth() - 1, middleBossGridX + 1 ); // 1つ右に座標移動（右端だったら最左端へ移動）.
            }

            // The boss always goes on row FR_MID_BOSS_GRID_Y, replacing whatever that cell held.
            AcDgGrid grid = AcDgGridManager.GetGrid( middleBossGridX, AcDgDefine.FR_MID_BOSS_GRID_Y );
            if ( grid == null )
            {
                aDungeonInfo.SetMidBoss( null );
                return;
            }

            //------------------------------------------------------------------------------------------------------
            // ブロック削除.
            grid.RemoveObjectAll();

            AcDgFloorEnemy flrEnemy = _createLineObjectMonster(
                AcDgGridManager.GridToCoord( grid.GridX, grid.GridY ),
                grid.GridX,
                grid.GridY,
                monsterRecord.Id,
                false,
                0,
                EDgBuffDebuffFlag.NONE,
                false
            );
            if ( flrEnemy == null )
            {
                aDungeonInfo.SetMidBoss( null );
                return;
            }

            // Boss data is attached after creation, and the enemy is then registered on the info
            // as the floor's mid boss.
            flrEnemy.SetMidBossData( bossRecord );
            aDungeonInfo.SetMidBoss( flrEnemy );
        }
        // SATANタイプの場合
        else if ( bossRecord.BossType == 200u )
        {
            // Satan bosses are handed to the Satan manager instead of being placed as a grid
            // enemy.
            AcDgSatanManagerNew.Setup( bossRecord, aDungeonInfo );
        }
    }

	/// <summary>
	/// ミドルオブジェクト生成
	/// </summary>
	private IEnumerator _createMiddleBg( object[] aArgs )
	{
		// isLoading is cleared only by the loader callback once an instance exists. The loop below
		// yields one frame at a time until then.
		bool isLoading = true;
		// Only the first argument, the background resource name, is read here.
		string aResourceName = aArgs[0] as string;

		GameObject goBg = null;

        LcAssetBundleLoader.Instance.Load( AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_BG ) + aResourceName,
            ( aObj ) =>
            {
                if ( aObj == null ) return;
                goBg = UnityEngine.Object.Instantiate( aObj ) as UnityEngine.GameObject;
                if ( goBg == null ) return;

                isLoading = false;
            },
            false
        );

		while ( isLoading )
		{
			yield return null;
		}

        // The background is reparented under m_tfMiddleBgRoot with zero position and unit scale.
        // It is then registered with the shaker, and the whole root is moved to the DungeonBg
        // layer.
        goBg.transform.parent = m_tfMiddleBgRoot;
		goBg.transform.localPosition = Vector3.zero;
		goBg.transform.localScale    = Vector3.one;
		m_goMiddleBg                 = goBg;

		AcDgMiddleBgShaker.RegistMiddleBg( m_goMiddleBg, m_tfMiddleBgRoot );

		LcUtility.ChangeLayerRecursivly( m_tfMiddleBgRoot.gameObject, UnityEngine.LayerMask.NameToLayer( "DungeonBg" ) );
	}

    //=====================================================================================
    // リジューム再現
    //in:現在の階層情報
    //out:true=成功、false=失敗
    private bool _resumeFloor( AcDgGeneratedDungeonInfo aDungeonInfo )
	{
		// Saved floor objects come from the game controller, and without save data the resume
		// fails.
		AcDgSaveDataReturn saveDataReturn = Singleton<AcDgGameController>.Instance.GetSaveDataReturn();
		if ( saveDataReturn == null )
		{
			return false;
		}

		// Each saved object is recreated through the public creators in list order. Types without
		// a case below are skipped.
		foreach ( AcDgSaveDataReturnFloorObject returnObj in saveDataReturn.FloorObjectList )
		{
			switch ( returnObj.FloorObjectType )
			{
				case EFloorObjectType.HERO:
				{
					// The hero is not created by this class and is left out.
					break;
				}
				case EFloorObjectType.ENEMY:
				{
					// Life, buff flags and duplicate state are restored as the enemy is created.
					AcDgFloorEnemy flrEnemy = CreateFieldEnemy(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.IsExposeMimicly,
						returnObj.Life,
						returnObj.BuffDebuffFlag,
						returnObj.IsDuplicated
					);

					// 中ボスにする場合:
					if ( returnObj.IsMidBoss )
					{
						// Life is set again after SetMidBossData, so the saved value is the one
						// that remains.
						flrEnemy.SetMidBossData( aDungeonInfo.MidBossRecord );
						flrEnemy.Life = returnObj.Life;

						aDungeonInfo.SetMidBoss( flrEnemy );
					}

					break;
				}
				case EFloorObjectType.ENEMY_MIMICRY:
				{
					// Mimics are recreated through the monster path. Unexposed ones reappear as
					// their item or coffin disguise, exposed ones as the enemy itself.
					CreateFieldEnemy(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.IsExposeMimicly,
						0,
						EDgBuffDebuffFlag.NONE,
						false
					);
					break;
				}
				case EFloorObjectType.ITEM:
				{
					// Items restore their treasure key and level. The skill list stays as the
					// component holds it, since null is passed in direct mode.
					AcDgFloorItem flrItem = CreateFieldItem( // （残留アイテム前提）
						returnObj.Id,
						returnObj.TresureKey,
						returnObj.GridX,
						returnObj.GridY,
						null,
						returnObj.ItemLevel
					);

					// 残留アイテム識別用ユニークID
					flrItem.ServerUniqueId = returnObj.ServerUniqueId;
					break;
				}
				case EFloorObjectType.COFFIN:
				{
					CreateFloorCoffin(
						returnObj.GridX,
						returnObj.GridY,
						returnObj.CoffinId,
						returnObj.CoffinAppearNo,
						returnObj.CoffinName
					);
					break;
				}
				case EFloorObjectType.EXIT_DOOR:
				{
					// IsStar selects the checkpoint door.
					AcDgFloorExitDoor exit = CreateExitDoor(
						returnObj.GridX,
						returnObj.GridY,
						returnObj.IsStar
					);

					// The door link is set here because CreateExitDoor does not update the info.
					aDungeonInfo.FloorExitDoorLink = exit;
					break;
				}
				case EFloorObjectType.BLOCK:
				{
					// The saved colour is passed through so the block keeps its colour instead of
					// a new draw.
					CreateFloorBlock(
						returnObj.GridX,
						returnObj.GridY,
						returnObj.ColorType
					);
					break;
				}
				case EFloorObjectType.GM_GOLD:
				{
					// Gold, fixed and warp gimmicks pass -1, so no wait count is restored for
					// them. The timed gimmicks below pass GmTurnCount.
					CreateFieldGimmick(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.GmParam00,
						returnObj.GmDir,
						-1,
						true,
                        returnObj.GmFloorObjectGeneratedBy
					);
					break;
				}
				case EFloorObjectType.GM_FIX:
				{
					CreateFieldGimmick(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.GmParam00,
						returnObj.GmDir,
						-1,
						true
                        ,returnObj.GmFloorObjectGeneratedBy
					);
					break;
				}
				case EFloorObjectType.GM_FIRE:
				{
					// The saved turn count takes effect only when positive, as
					// _createLineObjectGimmick applies it.
					CreateFieldGimmick(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.GmParam00,
						returnObj.GmDir,
						returnObj.GmTurnCount,
						true
                        ,returnObj.GmFloorObjectGeneratedBy
					);
					break;
				}
				case EFloorObjectType.GM_PUSH:
				{
					CreateFieldGimmick(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.GmParam00,
						returnObj.GmDir,
						returnObj.GmTurnCount,
						true
                        ,returnObj.GmFloorObjectGeneratedBy
					);
					break;
				}
				case EFloorObjectType.GM_TIME_BOMB:
				{
					CreateFieldGimmick(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.GmParam00,
						returnObj.GmDir,
						returnObj.GmTurnCount,
						true
                        ,returnObj.GmFloorObjectGeneratedBy
					);
					break;
				}
				case EFloorObjectType.GM_WARP:
				{
					CreateFieldGimmick(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.GmParam00,
						returnObj.GmDir,
						-1,
						true
                        ,returnObj.GmFloorObjectGeneratedBy
					);
					break;
				}
				case EFloorObjectType.GM_LIFT:
				{
					CreateFieldGimmick(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.GmParam00,
						returnObj.GmDir,
						returnObj.GmTurnCount,
						true
						,returnObj.GmFloorObjectGeneratedBy
					);
					break;
				}
                case EFloorObjectType.GM_FIX_DAMAGE:
				{
					CreateFieldGimmick(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.GmParam00,
						returnObj.GmDir,
						returnObj.GmTurnCount,
						true
                        ,returnObj.GmFloorObjectGeneratedBy
					);
					break;
				}
                case EFloorObjectType.GM_MELT:
                {
                    CreateFieldGimmick(
                        returnObj.Id,
                        returnObj.GridX,
                        returnObj.GridY,
                        returnObj.GmParam00,
                        returnObj.GmDir,
                        returnObj.GmTurnCount,
                        true
                        ,returnObj.GmFloorObjectGeneratedBy
                    );
                    break;
                }
				// All NAZO variants share one restore path that includes the saved turn count.
				case EFloorObjectType.GM_NAZO_FIRE:
				case EFloorObjectType.GM_NAZO_PUSH:
				case EFloorObjectType.GM_NAZO_LIFT:
				case EFloorObjectType.GM_NAZO_TIME_BOMB:
				case EFloorObjectType.GM_NAZO_FIX_DAMAGE:
				case EFloorObjectType.GM_NAZO_MELT:
				{
					CreateFieldGimmick(
						returnObj.Id,
						returnObj.GridX,
						returnObj.GridY,
						returnObj.GmParam00,
						returnObj.GmDir,
						returnObj.GmTurnCount,
						true
						,returnObj.GmFloorObjectGeneratedBy
					);
					break;
				}
			}
		}

		/* 中ボスが倒されていた場合 */
		if ( aDungeonInfo.IsMidBossFloor && aDungeonInfo.MidBossFloorEnemyLink == null )
		{
			// A mid-boss floor with no restored boss means the boss was already defeated. The
			// floor is marked, and the checkpoint-open effect plays at the door when one exists.
			aDungeonInfo.IsMidBossDefeated = true;
			if ( aDungeonInfo.FloorExitDoorLink != null )
			{
				AcDgEffect.InvokeEffectByEffectId( EDgEffectId.Effect_CheckPointOpen, aDungeonInfo.FloorExitDoorLink.transform, Vector3.zero );
			}
		}

		if ( aDungeonInfo.IsSatanBattle() )
		{
			// Satan setup always runs on Satan floors. Saved life and sequence state are applied
			// only when the save marks the battle as in progress.
			AcDgSatanManagerNew.Setup( aDungeonInfo.MidBossRecord, aDungeonInfo );

			if ( saveDataReturn.SatanBattleInfo.IsSatanBattle )
			{
				AcDgSatanManagerNew.SetCurrentLife( saveDataReturn.SatanBattleInfo.Life );
				AcDgTurnSatanNew.SetResume( saveDataReturn.SatanBattleInfo.SequenceState, saveDataReturn.SatanBattleInfo.BattleSequenceState, saveDataReturn.SatanBattleInfo.IsLifeAreaChanged, saveDataReturn.SatanBattleInfo.WaitTurnCount, saveDataReturn.SatanBattleInfo.AttackGroupIndex );
			}
		}

        return true;
    }

}
