/*
 * Runs the mid-boss floor presentation as a chain of tasks in an LcTaskController, driven by
 * Update with the frame time. _setup picks one of two appearance chains: the first-time chain or
 * the repeat chain. In both chains the object waits until the boss row comes within the floor mask
 * offset, locks the exit, loads and plays an LWF animation, moves the camera, shows the aura
 * effect and navigation chaser, then restores camera and HUD. PlayDefeat runs a separate chain
 * that plays another LWF, opens the exit and swaps its checkpoint object. m_effectState is read by
 * the static queries, and asset-load and LWF-exit callbacks set m_loadState and m_waitState, which
 * the states poll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each static entry point checks Singleton IsValid and then forwards to the instance, so callers
/// can use them on scenes without this object; the queries then return false (running) or true
/// (complete).
/// </summary>
public class AcDgGuiMidBoss : Singleton<AcDgGuiMidBoss>{
    /// <summary>エフェクト再生に使用するプレハブ</summary>
    [SerializeField]
    private GameObject m_pfbMidBossEffect = null;

    /// <summary>攻撃先の標的</summary>
    [SerializeField]
    private AcDgGui3dObjectChaser m_chaserTarget = null;

    /// <summary>デバッグ用中ボスタイプ</summary>
    [SerializeField]
    private EDgMidBossType m_dbgMidBossType = EDgMidBossType.None;

	/// <summary>ダンジョン情報のリンク</summary>
	private AcDgGeneratedDungeonInfo	m_dgInfoLink = null;

	/// <summary>タスクコントローラー</summary>
	private LcTaskController			m_taskController = null;

    /// <summary>エフェクト状態</summary>
    private EEffectState                m_effectState = EEffectState.None;
    /// <summary>
    /// Goes None to Running when a chain's ready step passes and Running to Complete in its final
    /// step; Update forces it back to None whenever the floor is not a mid-boss floor.
    /// </summary>
    private enum EEffectState {
        None,
        Running,
        Complete
    }

    // 追随タイミング制御用
    private LcWaitSequence m_tsCameraToTarget = null;            // 注視地点までのカメラ移動
    private LcWaitSequence m_tsAuraEffect = null;                // 演出開始待ち時間

        // 追随タイミング制御用
    private LcWaitSequence m_tsCameraToTargetFirst = null;            // 注視地点までのカメラ移動
    /// <summary>
    /// Same delays as the two sequences above, but their callbacks use the MID_BOSS_FIRST camera
    /// mode and the camera offset, so first-time and repeat chains keep separate timing state.
    /// </summary>
    private LcWaitSequence m_tsAuraEffectFirst = null;                // 演出開始待ち時間

    /// <summary>カメラ移動終了待ち</summary>
    [SerializeField]
    private float m_lifeTimeTargetNavigation = 3;
    /// <summary>カメラ移動開始までの時間</summary>
    [SerializeField]
    private float m_delayCameraToMidBoss = 0.5f;
    /// <summary>演出開始までの時間</summary>
    [SerializeField]
    private float m_delayAuraEffectEmit = 1f;
    /// <summary>ボスのオフセット情報</summary>
	[SerializeField]
	private Vector3 m_offsetCameraPosFromMidBossFirst = new Vector3(0, -1f, 0);
    /// <summary>カメラ移動終了までの時間</summary>
    [SerializeField]
    private float m_delayWaitCameraMoveEnd = 1.5f;

    /// <summary>
    /// Shared by both appearance chains; each warning start step calls Setup on it again with the
    /// current m_delayWaitCameraMoveEnd, so its callback can fire once per run.
    /// </summary>
    private LcWaitSequence m_tsWaitCameraMoveEnd = null;    // カメラ移動終了待ち

    /// <summary>
    /// Each value is a task id registered in Awake; _setup, _reconfirmTarget and _playDefeat pass
    /// ordered runs of these ids to SetChainTask.
    /// </summary>
    private enum ETaskState {
        READY,
		RECONFIRM,
		WARNING_EFFECT,
        TARGET_EFFECT,
        COMPLETE,

        // 中ボス撃破演出用
        READY_DEFEAT,
        DEFEAT_EFFECT_DEFEAT,
        TARGET_EFFECT_DEFEAT,
        WAIT_CHECK_POINT_EFFECT,
        COMPLETE_DEFEAT,

		READY_FIRST,
		WARNING_EFFECT_FIRST,
		TARGET_EFFECT_FIRST,
		COMPLETE_FIRST
	}

    /// <summary>
    /// Set in _setup; when FirstTime, the camera-move-end callback also opens the boss information
    /// window.
    /// </summary>
    private EDgMidBossType m_midBossType = EDgMidBossType.None;

    /// <summary>自然消滅させるエフェクト</summary>
    private GameObject m_goCloseEffect;

    // レンダーキュー190の中ボス登場演出
    private GameObject m_goLwf = null;
    private GameObject m_pfbLwfMidBossDefeat = null;
    private GameObject m_pfbLwfMidBossApear = null;
    /// <summary>
    /// Shared by both LWF loaders: Loading while the asset bundle request is pending, Complete once
    /// the callback stores the prefab or a cached prefab is found.
    /// </summary>
    private ELoadState m_loadState = ELoadState.None;
    /// <summary>
    /// Set to Waiting when an appearance LWF starts and to Complete by _cbLwfExit; only
    /// _tu_TARGET_EFFECT_DEFEAT reads it, holding while it equals Waiting.
    /// </summary>
    private EWaitState m_waitState = EWaitState.None;
    private AcLwfPlayerLoopPoint m_lwfPlayer = null;

    private string RESOURCE_PATH_LWF_MID_BOSS_DEFEAT = "Lwf/fx_exitOpen";
    private string RESOURCE_PATH_LWF_MID_BOSS_APEAR = "Lwf/fx_bossMiddle";

    /// <summary>リソース名のリストのキー（ファイル名）</summary>
    private enum EResouceLwfMidBoss {
        fx_exitOpen,
        fx_bossMiddle,
    }

    /// <summary>ボス撃破演出中の入力待ち</summary>
    private LcWaitTimer m_waitTimer;
    /// <summary>
    /// Delay between opening the exit effect and swapping the checkpoint object in
    /// _tu_WAIT_CHECK_POINT_EFFECT.
    /// </summary>
    [SerializeField]
    private float m_timeWaitCheckPointOpen = 2f;
        

    /// <summary>
    /// セットアップします.
    /// </summary>
    /// <param name="aDungeonInfo">ダンジョン情報</param>
	public static void Setup(AcDgGeneratedDungeonInfo aDungeonInfo) {
		if (Singleton<AcDgGuiMidBoss>.IsValid == false) {
			return;
		}
        Singleton<AcDgGuiMidBoss>.Instance._setup(aDungeonInfo);
	}

    /// <summary>
    /// エフェクトが発動中であるなら真.
    /// </summary>
    public static bool IsRunning() {
        if (Singleton<AcDgGuiMidBoss>.IsValid == false) {
            return false;
        }
        return Singleton<AcDgGuiMidBoss>.Instance.m_effectState == EEffectState.Running;
    }

    /// <summary>
    /// エフェクトが終了しているなら真.
    /// </summary>
    public static bool IsEffectComplete() {
        if (Singleton<AcDgGuiMidBoss>.IsValid == false) {
            return true;
        }
        return Singleton<AcDgGuiMidBoss>.Instance.m_effectState == EEffectState.Complete;
    }

    /// <summary>
    /// 初期化時に攻撃先を再設定します.
    /// </summary>
    public static void ReconfirmTarget() {
        if (Singleton<AcDgGuiMidBoss>.IsValid == false) {
            return;
        }
        Singleton<AcDgGuiMidBoss>.Instance._reconfirmTarget();
    }

    /// <summary>
    /// ボス討伐時に呼び出される演出を再生.
    /// </summary>
    public static void PlayDefeat()
    {
        if (!Singleton<AcDgGuiMidBoss>.IsValid)
        {
            return;
        }
        Singleton<AcDgGuiMidBoss>.Instance._playDefeat();
    }

	/// <summary>
	/// 中ボスのエフェクトを再生します.
	/// </summary>
	public static void PlayMidBossEffect()
	{
		if (!Singleton<AcDgGuiMidBoss>.IsValid) {
			return;
		}
		Singleton<AcDgGuiMidBoss>.Instance._playMidBossEffect();
	} 

    /// <summary>
    /// 案内先のターゲットを設定します.
    /// </summary>
    public static void SetTargetNavigation(Transform aTfTarget) {
        if (Singleton<AcDgGuiMidBoss>.IsValid == false) {
			return;
        }
        Singleton<AcDgGuiMidBoss>.Instance._setTargetNavigation(aTfTarget);
    }

    /// <summary>
    /// ※使用しています
    /// </summary>
    public AcDgGuiMidBoss() {
    }

    private void OnDestroy() {
        // リンクを外しておく
        this.m_dgInfoLink = null;
    }

    protected override void Awake() {
        base.Awake();

		// タスクコントローラの構築
		this.m_taskController = new LcTaskController();
		// Every task gets an id, an optional start handler (_ts_) and a per-frame handler (_tu_)
		// that returns CONTINUE, NEXT or EXIT; all ids must be registered here before any
		// SetChainTask call refers to them.
		this.m_taskController.RegistTask(new LcTask((int)ETaskState.READY, null, new LcTask.DgUpdateReturnTaskResultCode( this._tu_READY )));
        this.m_taskController.RegistTask(new LcTask((int)ETaskState.WARNING_EFFECT, new LcTask.DgReturnTaskResultCode( this._ts_WARNING_EFFECT ), new LcTask.DgUpdateReturnTaskResultCode( this._tu_WARNING_EFFECT )));
		this.m_taskController.RegistTask(new LcTask((int)ETaskState.TARGET_EFFECT, new LcTask.DgReturnTaskResultCode( this._ts_TARGET_EFFECT ), new LcTask.DgUpdateReturnTaskResultCode( this._tu_TARGET_EFFECT )));
		this.m_taskController.RegistTask(new LcTask((int)ETaskState.COMPLETE, null, new LcTask.DgUpdateReturnTaskResultCode( this._tu_COMPLETE )));
        this.m_taskController.RegistTask(new LcTask((int)ETaskState.READY_DEFEAT, null, new LcTask.DgUpdateReturnTaskResultCode( this._tu_READY_DEFEAT )));
        
        this.m_taskController.RegistTask(new LcTask((int)ETaskState.DEFEAT_EFFECT_DEFEAT, new LcTask.DgReturnTaskResultCode(this._ts_DEFEAT_EFFECT_DEFEAT), new LcTask.DgUpdateReturnTaskResultCode(this._tu_DEFEAT_EFFECT_DEFEAT)));
        this.m_taskController.RegistTask(new LcTask((int)ETaskState.TARGET_EFFECT_DEFEAT, new LcTask.DgReturnTaskResultCode(this._ts_TARGET_EFFECT_DEFEAT), new LcTask.DgUpdateReturnTaskResultCode(this._tu_TARGET_EFFECT_DEFEAT)));
        this.m_taskController.RegistTask(new LcTask((int)ETaskState.WAIT_CHECK_POINT_EFFECT, null, new LcTask.DgUpdateReturnTaskResultCode(this._tu_WAIT_CHECK_POINT_EFFECT)));
        this.m_taskController.RegistTask(new LcTask((int)ETaskState.COMPLETE_DEFEAT, null, new LcTask.DgUpdateReturnTaskResultCode( this._tu_COMPLETE_DEFEAT )));
        
		this.m_taskController.RegistTask(new LcTask((int)ETaskState.READY_FIRST, null, new LcTask.DgUpdateReturnTaskResultCode(this._tu_READY_FIRST)));
		this.m_taskController.RegistTask(new LcTask((int)ETaskState.WARNING_EFFECT_FIRST, new LcTask.DgReturnTaskResultCode( this._ts_WARNING_EFFECT_FIRST ), new LcTask.DgUpdateReturnTaskResultCode( this._tu_WARNING_EFFECT_FIRST )));
		this.m_taskController.RegistTask(new LcTask((int)ETaskState.TARGET_EFFECT_FIRST, new LcTask.DgReturnTaskResultCode( this._ts_TARGET_EFFECT_FIRST ), new LcTask.DgUpdateReturnTaskResultCode( this._tu_TARGET_EFFECT_FIRST )));
		this.m_taskController.RegistTask(new LcTask((int)ETaskState.COMPLETE_FIRST, null, new LcTask.DgUpdateReturnTaskResultCode( this._tu_COMPLETE_FIRST )));
        this.m_taskController.RegistTask(new LcTask((int)ETaskState.RECONFIRM, null, new LcTask.DgUpdateReturnTaskResultCode(this._tu_RECONFIRM)));

        // エフェクト状態のリセット
        this.m_effectState = EEffectState.None;

		// 遅延シーケンスの構築
		this.m_tsCameraToTarget = new LcWaitSequence( this.m_delayCameraToMidBoss, this._onCompleteCameraToTargetWait );
		this.m_tsAuraEffect = new LcWaitSequence( this.m_delayAuraEffectEmit, this._onCompleteAuraEffectWait );

		this.m_tsCameraToTargetFirst = new LcWaitSequence( this.m_delayCameraToMidBoss, this._onCompleteCameraToTargetWaitFirst );
		this.m_tsAuraEffectFirst = new LcWaitSequence( this.m_delayAuraEffectEmit, this._onCompleteAuraEffectWaitFirst );

        this.m_tsWaitCameraMoveEnd = new LcWaitSequence( this.m_delayWaitCameraMoveEnd, _onCompleteWaitCameraMoveEnd );

        // 初期化のときに一回だけオフにしておく
        this.m_chaserTarget.gameObject.SetActive(false);

        // 時間待ち関数
        this.m_waitTimer = new LcWaitTimer();
    }

    /// <summary>
    /// セットアップ
    /// </summary>
    /// <param name="aDungeonInfo"></param>
	void _setup(AcDgGeneratedDungeonInfo aDungeonInfo) {
        // ダンジョン情報のセットアップ
        this.m_dgInfoLink = aDungeonInfo;

        // エフェクト状態のリセット
        this.m_effectState = EEffectState.None;
        
        // 中ボス階ではないない場合は終了
        this.gameObject.SetActive( aDungeonInfo.IsMidBossFloor );
        // A deactivated GameObject gets no Update calls, so on other floors no task runs.
        if ( aDungeonInfo.IsMidBossFloor == false ) {
            return;
        }


		// 本階が中ボス初登場かどうか
		bool isFirstTime = false;
		// A non-None debug type in the inspector overrides the ranking check.
		if ( this.m_dbgMidBossType == EDgMidBossType.None )
		{
			Protocol.StageRanking rankInfo = AcDgRankingManager.GetBeforeOwnStageRanking();
			// First time when a previous ranking exists and its value is not above the current
			// floor number; e.g. value 10 on floor 12 gives true, value 15 on floor 12 gives
			// false, and no ranking gives false.
			isFirstTime = rankInfo != null && !(rankInfo.value > AcDgFloorNoManager.GetCurrentFloorNo());
		}
		else
		{
			isFirstTime = this.m_dbgMidBossType == EDgMidBossType.FirstTime;
		}

		if ( isFirstTime ) {
            this.m_midBossType = EDgMidBossType.FirstTime;
            m_taskController.SetChainTask(
                new int[] {
                (int)ETaskState.READY_FIRST,
                (int)ETaskState.WARNING_EFFECT_FIRST,
                (int)ETaskState.TARGET_EFFECT_FIRST,
                (int)ETaskState.COMPLETE_FIRST }, false );
		} else {
            this.m_midBossType = EDgMidBossType.Defeted;
			m_taskController.SetChainTask(
				new int[] {
				(int)ETaskState.READY,
				(int)ETaskState.WARNING_EFFECT,
                (int)ETaskState.TARGET_EFFECT,
                (int)ETaskState.COMPLETE }, false );
        }
	}

    private void _reconfirmTarget() {
        // Needs _setup to have stored m_dgInfoLink first, since the link is read here without a
        // null check.
        this.gameObject.SetActive( m_dgInfoLink.IsMidBossFloor );
        if (m_dgInfoLink.IsMidBossFloor == false) {
            return;
        }

        // The chain holds only RECONFIRM, whose update just returns NEXT, so no camera, LWF or HUD
        // step runs.
        m_taskController.SetChainTask(
            new int[] { (int)ETaskState.RECONFIRM }, false);
    }
    
    private void _playDefeat() {
        // Reactivated because _tu_COMPLETE_DEFEAT and a missing boss in the ready steps leave this
        // object inactive; Update still hides it again if the link is null or the floor is not a
        // mid-boss floor.
        this.gameObject.SetActive(true);
        m_taskController.SetChainTask(
                    new int[] {
                    (int)ETaskState.READY_DEFEAT,
                    (int)ETaskState.DEFEAT_EFFECT_DEFEAT,
                    (int)ETaskState.TARGET_EFFECT_DEFEAT,
                    (int)ETaskState.WAIT_CHECK_POINT_EFFECT,
                    (int)ETaskState.COMPLETE_DEFEAT }, false);
    }

	/// <summary>
	/// 毎フレーム呼び出し
	/// </summary>
	private void Update () {
        
        // 中ボス階ではない場合非表示にしてリターン
        if ( this.m_dgInfoLink == null || this.m_dgInfoLink.IsMidBossFloor == false ) {
            // Hiding here stops further Update calls until Setup, ReconfirmTarget or PlayDefeat
            // activates the object again.
            this.gameObject.SetActive( false );
            
            // エフェクト状態をリセットし直す
            this.m_effectState = EEffectState.None;
            return;
        }

		// 毎フレーム更新はタスクコントローラに任せる
		m_taskController.Update( Time.deltaTime );
	}

    /// <summary>
    /// 自然消滅させるエフェクトを登録する
    /// </summary>
    /// <param name="aGo"></param>
    private void _cbCloseCheckPoint(GameObject aGo)
    {
        // Keeps the lock effect instance so the defeat chain can destroy it when the exit opens.
        this.m_goCloseEffect = aGo;
    }

    /// <summary>
    /// Blocks help requests for one second, shows the mid-boss help, then unblocks; it is started
    /// from the appearance completion steps.
    /// </summary>
    private IEnumerator _crtnMidBossHelp() {
        AcDgHelp.SetIsRequestLock(true);
        yield return new WaitForSeconds(1.0f);
        AcDgHelp.InvokeHelpMidBoss();
        AcDgHelp.SetIsRequestLock(false);
    }

    /// <summary>
    /// Lwfプレハブの読み込み
    /// </summary>
    private void _loadPfbLwfMidBossApear() {
        // A cached prefab marks loading Complete at once; Unity's bool conversion is also false
        // for a destroyed object, which forces a reload.
        if (m_pfbLwfMidBossApear) {
            m_loadState = ELoadState.Complete;
            return;
        }

        // Stays Loading until the callback runs, so the next state's handler keeps returning
        // CONTINUE.
        m_loadState = ELoadState.Loading;
        LcAssetBundleLoader.Instance.Load(
            AcMasterDataText.GetText(EResourcePathKey.PATH_D_LWF.ToString()) + EResouceLwfMidBoss.fx_bossMiddle.ToString(), 
            (obj) => {
                m_pfbLwfMidBossApear = obj as GameObject;
                m_loadState = ELoadState.Complete;
            });
    }

    /// <summary>
    /// Lwfプレハブの読み込み
    /// </summary>
    private void _loadPfbLwfMidBossDefeat() {
        if (m_pfbLwfMidBossDefeat) {
            m_loadState = ELoadState.Complete;
            return;
        }

        m_loadState = ELoadState.Loading;
        LcAssetBundleLoader.Instance.Load(
            AcMasterDataText.GetText(EResourcePathKey.PATH_D_LWF.ToString()) + EResouceLwfMidBoss.fx_exitOpen.ToString(), 
            (obj) => {
                m_pfbLwfMidBossDefeat = obj as GameObject;
                m_loadState = ELoadState.Complete;
            });
    }

    private void _instantiateLwfPrefab(GameObject aPfb) {
        if (m_goLwf != null) {
            // Only one LWF instance is kept: the previous one is destroyed at once before the new
            // one is parented under this object.
            DestroyImmediate(m_goLwf);
        }
        m_goLwf = Instantiate(aPfb) as GameObject;
        LcUtility.SetTransformParent(m_goLwf.transform, this.transform);
        // Found in the new instance's children; the start steps call Play on it right after this.
        m_lwfPlayer = m_goLwf.GetComponentInChildren<AcLwfPlayerLoopPoint>();
    }

    private void _destroyLwf() {
        // Clearing the player reference lets the null checks in the target steps skip loop changes
        // after teardown.
        m_lwfPlayer = null;
        LcUtility.DestroyGameObject(m_goLwf);
    }

	/// <summary>
	/// 中ボスのエフェクトを再生します.
	/// </summary>
	private void _playMidBossEffect()
	{
		// Attached as a child of the boss transform with offset (0, -0.5, -1); called by both aura
		// sequence callbacks.
		AcDgEffect.InvokeEffectByEffectId(
			EDgEffectId.Effect_Monster_MidBoss,
			this.m_dgInfoLink.MidBossFloorEnemyLink.transform,
			new Vector3( 0f, -0.5f, -1f ),
			/*isChild:*/true, Quaternion.identity, 0.0f, null, 0f );
	}

#region STATE

	/// <summary>
	/// エフェクト準備
	/// </summary>
	private ETaskResultCode _tu_READY( float aDeltaTime )
	{
		// ボスが無い場合は超必ず非表示にして消す
        if ( this.m_dgInfoLink.MidBossFloorEnemyLink == null ) {
			this.gameObject.SetActive( false );
			return ETaskResultCode.EXIT;
		}

		// チュートリアルダイアログが開いている場合は終了まで待機
		if ( !SceneManager.Instance.IsOpened() ) {
			return ETaskResultCode.CONTINUE;
		}

		// ボスが見えるところまで来ていない場合はまだ終了しない（　GridYのほうが表示位置より大きくでることがあるので注意 ）
		if ( AcDgFloorMask.GetMaskOffset() < this.m_dgInfoLink.MidBossFloorEnemyLink.GridY - AcDgHero.FloorHero.GridY )
		{
			return ETaskResultCode.CONTINUE;
		}

        // 中ターン表示を非表示に
        AcDgGuiTurnChange.SetIsVisible(false);

		// 落とし階段を施錠する
		AcDgEffect.InvokeEffectByEffectId(
			EDgEffectId.Effect_CheckPointClose,
			this.m_dgInfoLink.FloorExitDoorLink.transform,
			Vector3.zero,
			/*isChild:*/true, Quaternion.identity, 0.0f, _cbCloseCheckPoint, 0 );

        // Starts the load; the next state's start handler polls m_loadState before using the
        // prefab.
        _loadPfbLwfMidBossApear();

        AcDgGameController.Instance.PlayFloorMidBossBgm();
        
        // エフェクト状態の設定
        this.m_effectState = EEffectState.Running;


		return ETaskResultCode.NEXT;
	}
	
	/// <summary>
	/// エフェクト再生開始
	/// </summary>
	private ETaskResultCode _ts_WARNING_EFFECT()
    {
        // Returns CONTINUE until the prefab load has completed.
        if (m_loadState != ELoadState.Complete) {
            return ETaskResultCode.CONTINUE;
        }

        // Lwf読み込んでるはず。
        _instantiateLwfPrefab(m_pfbLwfMidBossApear);
        // _cbLwfExit will mark m_waitState Complete when this animation reports its exit.
        m_lwfPlayer.Play(false, false, _cbLwfExit);
        m_waitState = EWaitState.Waiting;

		// シーケンスのリセット
		this.m_tsCameraToTarget.Reset();
		this.m_tsAuraEffect.Reset();

        this.m_tsWaitCameraMoveEnd.Setup(m_delayWaitCameraMoveEnd, _onCompleteWaitCameraMoveEnd);

        return ETaskResultCode.NEXT;
	}
	
	/// <summary>
	/// エフェクト時間待ち
	/// </summary>
	private ETaskResultCode _tu_WARNING_EFFECT( float aDeltaTime )
	{
		// シーケンスの更新
		this.m_tsCameraToTarget.Update( aDeltaTime );
        // All three sequences advance by the same delta; with the default 0.5, 1 and 1.5 second
        // delays the step moves on once about 1.5 seconds have passed.
        this.m_tsWaitCameraMoveEnd.Update( aDeltaTime );
		this.m_tsAuraEffect.Update( aDeltaTime );

		// シーケンスの終了を確認
        if (!this.m_tsCameraToTarget.IsComplete() || !this.m_tsWaitCameraMoveEnd.IsComplete() ||!this.m_tsAuraEffect.IsComplete()) {
            return ETaskResultCode.CONTINUE;
        }
        return ETaskResultCode.NEXT;
	}
    /// <summary>
    /// カメラ移動完了
    /// </summary>
    private void _onCompleteCameraToTargetWait()
	{
		// Switches the camera mode before the target moves to the boss position.
		Singleton<AcDgCamera>.Instance.SetMode( EDgCameraMode.MID_BOSS, false );
		Singleton<AcDgCameraTarget>.Instance.MoveToMidBoss( this.m_dgInfoLink.MidBossFloorEnemyLink.transform.position );
    }
	
	/// <summary>
	/// 演出開始
	/// </summary>
	private void _onCompleteAuraEffectWait()
	{
		this._playMidBossEffect();
	}

    /// <summary>
    /// エフェクト操作開始
    /// </summary>
    private ETaskResultCode _ts_TARGET_EFFECT() {
        AcDgGuiWindowMessage.PushMessageConvert("TX_DG_GATE00", true, true);
        // The timer counts the navigation time (3 seconds by default); its Update returns true
        // once it has elapsed.
        m_waitTimer.SetTime(m_lifeTimeTargetNavigation);
        return ETaskResultCode.NEXT;
    }
    
    /// <summary>
    /// 演出時間待ち
    /// </summary>
    private ETaskResultCode _tu_TARGET_EFFECT( float aDeltaTime )
	{
		// シーケンスの更新
        if( !m_waitTimer.Update(aDeltaTime)) {
            return ETaskResultCode.CONTINUE;
        }

        if (m_lwfPlayer != null) {
            // Calls SetHasLoop(false, true) on the LWF player before the short teardown wait.
            m_lwfPlayer.SetHasLoop(false, true);
        }

        // 後片付けの時間。Lwf Exit終了を待つ
        m_waitTimer.SetTime(0.3f);

		return ETaskResultCode.NEXT;
    }

    /// <summary>
    /// 演出完了
    /// </summary>
    private ETaskResultCode _tu_COMPLETE( float aDeltaTime ) {
        // ウェイト
        if( !m_waitTimer.Update(aDeltaTime)) {
            return ETaskResultCode.CONTINUE;
        }

        // Teardown comes after the wait so the LWF exit has time to play.
        _destroyLwf();

        // 中ターン表示を表示
        AcDgGuiTurnChange.SetIsVisible(true);

        // カメラを戻す
		Singleton<AcDgCamera>.Instance.SetMode( EDgCameraMode.NORMAL, false );
		Singleton<AcDgCameraTarget>.Instance.MoveToHero();

        // 中ボスのヘルプを表示
        base.StartCoroutine(_crtnMidBossHelp());

        // エフェクト状態を終了する
        this.m_effectState = EEffectState.Complete;
		return ETaskResultCode.NEXT;
    }

#endregion STATE

#region STATE_FIRST

	/// <summary>
	/// 中ボス初回 エフェクト準備
	/// </summary>
	private ETaskResultCode _tu_READY_FIRST( float aDeltaTime )
	{
		// ボスが無い場合は超必ず非表示にして消す
        if ( this.m_dgInfoLink.MidBossFloorEnemyLink == null ) {
			this.gameObject.SetActive( false );
			return ETaskResultCode.EXIT;
		}

		// チュートリアルダイアログが開いている場合は終了まで待機
		if ( !SceneManager.Instance.IsOpened() ) {
			return ETaskResultCode.CONTINUE;
		}

		// ボスが見えるところまで来ていない場合はまだ終了しない（　GridYのほうが表示位置より大きくでることがあるので注意 ）
		if ( AcDgFloorMask.GetMaskOffset() < this.m_dgInfoLink.MidBossFloorEnemyLink.GridY - AcDgHero.FloorHero.GridY )
		{
			return ETaskResultCode.CONTINUE;
		}

        // 中ターン表示を非表示に
        AcDgGuiTurnChange.SetIsVisible(false);

		// 落とし階段を施錠する
		AcDgEffect.InvokeEffectByEffectId(
			EDgEffectId.Effect_CheckPointClose,
			this.m_dgInfoLink.FloorExitDoorLink.transform,
			Vector3.zero,
			/*isChild:*/true, Quaternion.identity, 0.0f, _cbCloseCheckPoint, 0 );

        _loadPfbLwfMidBossApear();

        AcDgGameController.Instance.PlayFloorMidBossBgm();

        // エフェクト状態の設定
        this.m_effectState = EEffectState.Running;

		return ETaskResultCode.NEXT;
	}
	
	/// <summary>
	/// エフェクト再生開始
	/// </summary>
	private ETaskResultCode _ts_WARNING_EFFECT_FIRST()
	{
        if (m_loadState != ELoadState.Complete) {
            return ETaskResultCode.CONTINUE;
        }

        // Lwf読み込んでるはず。
        _instantiateLwfPrefab(m_pfbLwfMidBossApear);
        m_lwfPlayer.Play(false, false, _cbLwfExit);
        m_waitState = EWaitState.Waiting;

		// シーケンスのリセット
		this.m_tsCameraToTargetFirst.Reset();
		this.m_tsAuraEffectFirst.Reset();

        this.m_tsWaitCameraMoveEnd.Setup(m_delayWaitCameraMoveEnd, _onCompleteWaitCameraMoveEnd);

        // ヘルプを消す処理を設ける
        AcDgGuiBaseTop.SlideOut();
        AcDgGuiBaseBottom.SlideOut();

		return ETaskResultCode.NEXT;
	}

	/// <summary>
	/// エフェクト時間待ち
	/// </summary>
	private ETaskResultCode _tu_WARNING_EFFECT_FIRST( float aDeltaTime )
	{
		// シーケンスの更新
		this.m_tsCameraToTargetFirst.Update( aDeltaTime );
        this.m_tsWaitCameraMoveEnd.Update( aDeltaTime );
		this.m_tsAuraEffectFirst.Update( aDeltaTime );

		// シーケンスの終了を確認
        if (!this.m_tsCameraToTargetFirst.IsComplete() || !this.m_tsAuraEffectFirst.IsComplete() || !this.m_tsWaitCameraMoveEnd.IsComplete() ) {
            return ETaskResultCode.CONTINUE;
        }
        return ETaskResultCode.NEXT;
	}
	
	/// <summary>
	/// カメラ移動完了
	/// </summary>
	private void _onCompleteCameraToTargetWaitFirst()
	{
		Singleton<AcDgCamera>.Instance.SetMode( EDgCameraMode.MID_BOSS_FIRST, false );
		Vector3 posTarget = this.m_dgInfoLink.MidBossFloorEnemyLink.transform.position;
		// Default offset (0, -1, 0) lowers the camera target by one unit; e.g. a boss at (3, 8, 0)
		// gives a target of (3, 7, 0).
		posTarget += m_offsetCameraPosFromMidBossFirst;
		Singleton<AcDgCameraTarget>.Instance.MoveToMidBoss( posTarget );
    }
	
	/// <summary>
	/// 演出開始
	/// </summary>
	private void _onCompleteAuraEffectWaitFirst()
	{
		this._playMidBossEffect();
	}

    /// <summary>
    /// カメラ移動終了
    /// </summary>
    private void _onCompleteWaitCameraMoveEnd() {
        // 強制吹き出しする
        if (m_midBossType == EDgMidBossType.FirstTime) {
            AcDgFloorEnemy link = m_dgInfoLink.MidBossFloorEnemyLink;
            Singleton<AcDgGuiFloorObjectInfomation>.Instance.WindowOpenMidBoss(AcDgGridManager.GetGrid(link.GridX ,link.GridY));
        }

        // 案内先エフェクトの生成
        _setTargetNavigation(m_dgInfoLink.MidBossFloorEnemyLink.transform);
    }

    /// <summary>
    /// エフェクト操作開始
    /// </summary>
    private ETaskResultCode _ts_TARGET_EFFECT_FIRST()
    {
        // Sets no timer; this chain waits for a click in its update instead of the navigation
        // time.
        AcDgGuiWindowMessage.PushMessageConvert("TX_DG_GATE00", true, true);

        return ETaskResultCode.NEXT;
    }
	
	/// <summary>
	/// 演出時間待ち
	/// </summary>
	private ETaskResultCode _tu_TARGET_EFFECT_FIRST( float aDeltaTime )
	{
        // クリックしたら
        if (Input.GetMouseButtonDown(0)) {
            // 吹き出し消したい
            Singleton<AcDgGuiFloorObjectInfomation>.Instance.WindowClose();

            // 再生ループ解除
            if (m_lwfPlayer != null) {
                m_lwfPlayer.SetHasLoop(false, true);
            }

            // 後片付け時間を経過させてからフェードアウト開始
            m_waitTimer.SetTime(0.3f);

            return ETaskResultCode.NEXT;
        }

		return ETaskResultCode.CONTINUE;
    }

    /// <summary>
    /// 演出完了
    /// </summary>
    private ETaskResultCode _tu_COMPLETE_FIRST( float aDeltaTime ) {
        // ウェイト
        if (!m_waitTimer.Update(aDeltaTime)) {
            return ETaskResultCode.CONTINUE;
        }

        _destroyLwf();

        // 中ターン表示を表示
        AcDgGuiTurnChange.SetIsVisible(true);

        // カメラを戻す
        Singleton<AcDgCamera>.Instance.SetMode( EDgCameraMode.NORMAL, false );
		Singleton<AcDgCameraTarget>.Instance.MoveToHero();

        // ヘルプを戻す
        AcDgGuiBaseTop.SlideIn();
        AcDgGuiBaseBottom.SlideIn();

		// 中ボスのヘルプを表示
        base.StartCoroutine(_crtnMidBossHelp());

        // エフェクト状態を終了する
        this.m_effectState = EEffectState.Complete;

        return ETaskResultCode.NEXT;
    }

#endregion FIRST

	/// <summary>
	/// 次へ進む
	/// </summary>
	private ETaskResultCode _tu_RECONFIRM( float aDeltaTime ) {
		return ETaskResultCode.NEXT;
	}


    /// <summary>
    /// カメラ移動の結果を待たないステート
    /// </summary>
    private ETaskResultCode _tu_READY_DEFEAT(float aDeltaTime)
    {
        // 戦闘終了直後に、中ターン、攻撃ボタンを殺さなくてはならない
        AcDgGuiTurnChange.SetIsVisible(false);

        // Moves the camera target with MoveToPos to the raw boss position, without waiting for the
        // move to finish.
        Singleton<AcDgCameraTarget>.Instance.MoveToPos(this.m_dgInfoLink.MidBossFloorEnemyLink.transform.position);
        Singleton<AcDgCamera>.Instance.SetMode(EDgCameraMode.MID_BOSS_DEFEAT, false);

        // BGMは戦闘を抜けた時点で戻そう
        AcDgGameController.Instance.PlayFloorBgm();

        // Both states are reset so the defeat load and the later LWF wait start from None.
        m_loadState = ELoadState.None;
        m_waitState = EWaitState.None;

        // エフェクト状態の設定
        this.m_effectState = EEffectState.Running;

        return ETaskResultCode.NEXT;
    }

    // アンロック演出
    private ETaskResultCode _ts_DEFEAT_EFFECT_DEFEAT() {
        // Lwf読み込み
        _loadPfbLwfMidBossDefeat();

        return ETaskResultCode.NEXT;
    }

    /// <summary>
    /// エフェクト開始
    /// </summary>
    private ETaskResultCode _tu_DEFEAT_EFFECT_DEFEAT(float aDeltaTime)
    {
        // 読み込みの終了を待つ
        if (m_loadState != ELoadState.Complete) {
            // Returns CONTINUE until the defeat prefab load has completed.
            return ETaskResultCode.CONTINUE;
        }

        _instantiateLwfPrefab(m_pfbLwfMidBossDefeat);
        m_lwfPlayer.Play(false, false, _cbLwfExit);

        // カメラを戻すとき、攻撃ボタンを隠すと格好良くないので
        AcDgGuiAttack.SetIsVisible(false);

        return ETaskResultCode.NEXT;
    }

    /// <summary>
    /// テキスト出力
    /// </summary>
    private ETaskResultCode _ts_TARGET_EFFECT_DEFEAT()
    {
        // 二秒後にクリア
        m_waitTimer.SetTime(2f);
        
        // 次スタートへの誘導を消す
        m_chaserTarget.gameObject.SetActive(false);

        AcDgGuiWindowMessage.PushMessageConvert("TX_DG_GATE01", false, true);


        // Plays the mid-boss kill jingle together with the TX_DG_GATE01 message.
        AcDgSoundManager.PlayJingle(EJingle.jingle_kill_mid_boss00);

        return ETaskResultCode.NEXT;
    }

    /// <summary>
    /// 演出時間待ち
    /// </summary>
    private ETaskResultCode _tu_TARGET_EFFECT_DEFEAT(float aDeltaTime)
    {
        // シーケンスの更新
        if (!m_waitTimer.Update(aDeltaTime)) {
            return ETaskResultCode.CONTINUE;
        }

        // Lwfの終了を待つ
        if (m_waitState == EWaitState.Waiting) {
            return ETaskResultCode.CONTINUE;
        }

        // 解放階段を解放する
        AcDgFloorExitDoor checkPointLink = AcDgInfoManager.GetExitDoorLink();
        // The open effect is skipped when no exit door is found.
        if (checkPointLink != null) {
            AcDgEffect.InvokeEffectByEffectId(
            EDgEffectId.Effect_CheckPointOpen,
            checkPointLink.transform,
            Vector3.zero,
            /*isChild:*/true, Quaternion.identity, 0.0f, null, 0f);
        }

        // Removes the lock effect captured by _cbCloseCheckPoint during the appearance chain.
        if (m_goCloseEffect != null) {
            Destroy(m_goCloseEffect);
        }

        // カメラを戻す
        Singleton<AcDgCameraTarget>.Instance.MoveToHero();
        Singleton<AcDgCamera>.Instance.SetMode(EDgCameraMode.NORMAL, false);

        // Reuses the timer for the checkpoint delay, 2 seconds by default.
        m_waitTimer.SetTime(m_timeWaitCheckPointOpen);
        return ETaskResultCode.NEXT;
    }

    /// <summary>
    ///　チェックポイントが書き変わるのを待つ
    /// </summary>
    private ETaskResultCode _tu_WAIT_CHECK_POINT_EFFECT(float aDeltaTime) {
        if (m_waitTimer.Update(aDeltaTime) == false) {
            return ETaskResultCode.CONTINUE;
        }

        // 解放階段を変更する
        m_dgInfoLink.FloorExitDoorLink.SwitchCheckPointGameObject();
        return ETaskResultCode.NEXT;
    }


    /// <summary>
    /// 演出完了
    /// </summary>
    private ETaskResultCode _tu_COMPLETE_DEFEAT(float aDeltaTime) {
        // 中ターン表示を表示
        AcDgGuiTurnChange.SetIsVisible(true);

        // 攻撃ボタン表示を表示
        AcDgGuiAttack.SetIsVisible(true);

        // エフェクト状態を終了する
        this.m_effectState = EEffectState.Complete;

        // Deactivating afterwards stops Update until PlayDefeat or Setup activates the object
        // again.
        Destroy(m_goLwf);

        gameObject.SetActive(false);
        return ETaskResultCode.NEXT;
    }

    /// <summary>
    ///  Lwfが終了したことを明示
    /// </summary>
    private void _cbLwfExit() {
        m_waitState = EWaitState.Complete;
    }

    private void _setTargetNavigation(Transform aTfTarget) {
        // 出口の設定
        if (aTfTarget == null) {
            m_chaserTarget.gameObject.SetActive(false);
            return;
        }

        m_chaserTarget.gameObject.SetActive(true);
        // The chaser links this object's transform to the target with a zero offset.
        m_chaserTarget.Setup(transform.transform, aTfTarget, Vector3.zero);
    }

}
