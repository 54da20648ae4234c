/*
 * Runs the dungeon scene of a turn-based game. A chain of setup tasks brings up login, master
 * data, network callbacks, user data, the dungeon, the hero and the stage start, and after that
 * Update dispatches on m_gameState through a floor intro (NPC event, help, rank-up popup) into the
 * per-turn loop. When a floor is completed, _closeTransitionAfterRestart reports the result to the
 * server and _restart sets a shorter chain and WAIT_SETUP, so the next floor is rebuilt by the
 * same setup path. Each network request sets m_networkState to REQUESTING, and the matching
 * registered callback sets it back to WAIT, which tasks and coroutines poll. m_dgStartRoute
 * (normal, resume, restart, skill floor reset) decides which saved or recorded state setup
 * restores, and it is set back to Normal at the end of floor initialization. Leaving the dungeon
 * goes through GoHome, whose coroutine sends the result, rebuilds the inventory from the server
 * reply and sends the equipment again before the result screen opens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using UnityEngine;

/**
 * @brief ゲームシーンの流れを制御するクラス
 */
public class AcDgGameController : Singleton<AcDgGameController>
{

	//----------------------------------------------------------------------------
	/* interface method                                                           */
	//----------------------------------------------------------------------------

	/** @brief AcDgGameControllerの準備が出来ているかどうか */
	public bool IsReady()
	{
		// Awake sets WAIT_SETUP, overriding the field's GAMING initializer, and _restart sets it
		// again, so this turns false again while the next floor is being set up.
		return m_gameState != EDgGameState.WAIT_SETUP;
	}

	/** @brief 主人公のターンかどうか */
	public bool IsActionTurnHero()
	{
		return m_actionTurn == EDgActionTurn.HERO;
	}

	public bool IsProcessState( EDgProcessState aProcessState )
	{
		return m_processState == aProcessState;
	}

	public void SetActionTurn( EDgActionTurn aTurn )
	{
		// Resetting the process state to BEGIN lets the new turn's handler start from its first
		// step; _updateGaming only advances to another turn once that handler has moved
		// m_processState to END.
		m_processState = EDgProcessState.BEGIN;
		m_actionTurn   = aTurn;
	}

	public EDgActionTurn GetActionTurn()
	{
		return m_actionTurn;
	}

	/**
	 * @brief 3Dシーンがアクティブかどうか
	 * @note  他の操作を遮断するようなGUIウィンドウが開いている場合は[false]になる
	 */
	public bool IsActive3dScene()
	{
		// Every call re-evaluates the whole chain of window checks behind m_isActive3dSecene;
		// nothing is cached.
		return m_isActive3dSecene;
	}

	public void PlayFloorBgm()
	{
		string bgm_file_name = string.Empty;

		// The pre-mid-boss track is chosen only when all four conditions hold: mid-boss floor,
		// boss not yet defeated, not a satan battle, and no NPC on the floor. Otherwise a monster
		// floor takes priority over the floor's own BGM id from master data.
		if( AcDgInfoManager.IsMidBossFloor() &&
		    false == AcDgInfoManager.IsDefeatMidBoss() &&
		    false == AcDgInfoManager.IsSatanBattle() &&
		    false == Singleton<AcDgNpcManager>.Instance.IsNpcExists() )
		{
			// 中間ボス直前BGM
			bgm_file_name = "bgm_mid_boss00";
		}
		else
		{
			if( AcDgInfoManager.IsMonsterFloor() )
			{
				// モンスター集団登場BGM
				bgm_file_name = "bgm_monster_floor00";
			}
			else
			{
				// 通常のフロアBGM
				bgm_file_name = AcMasterDataFileId.GetFileName(AcDgInfoManager.GetFloorBgmId());
			}
		}

		// m_lastFloorBgmName is shared by all three Play methods, so a track is only started when
		// the chosen name differs from the one last started; repeated calls on the same floor do
		// not restart the music.
		if( m_lastFloorBgmName != bgm_file_name )
		{
			AcDgSoundManager.PlayBgm(bgm_file_name);
			m_lastFloorBgmName = bgm_file_name;
		}
	}

	public void PlayFloorMidBossBgm()
	{
		// Same mid-boss conditions as the first branch of PlayFloorBgm, but without the NPC check,
		// so this can switch to the mid-boss track while an NPC is present.
		if( AcDgInfoManager.IsMidBossFloor()    == false
		 || AcDgInfoManager.IsDefeatMidBoss()   == true
		 || AcDgInfoManager.IsSatanBattle()     == true )
		{
			return;
		}

		string bgm_file_name = "bgm_mid_boss00";

		if( m_lastFloorBgmName != bgm_file_name )
		{
			AcDgSoundManager.PlayBgm(bgm_file_name);
			m_lastFloorBgmName = bgm_file_name;
		}
	}

	public void PlayFloorBgmFallCeiling()
	{
		// Leaves mid-boss floors and floors where IsFloorCeiling is false untouched; otherwise
		// switches to the same track that PlayFloorBgm uses for monster floors.
		if( AcDgInfoManager.IsMidBossFloor() || !AcDgInfoManager.IsFloorCeiling() )
		{
			return;
		}

		string bgm_file_name = "bgm_monster_floor00";

		if( m_lastFloorBgmName != bgm_file_name )
		{
			AcDgSoundManager.PlayBgm(bgm_file_name);
			m_lastFloorBgmName = bgm_file_name;
		}
	}

	public void OnSceneEnd()
	{
		// Turns debug mode off under the same empty-ticket condition that _tu_NetworkSetup used to
		// turn it on.
		if( string.IsNullOrEmpty(DataHolderNew.Instance.UserData.AuthTicket) )
		{
			AcNetworkManager.Instance.SetDebugMode(false);
		}
	}

	public void ResetFloorBySkill()
	{
		// The route must be set before _reload, because _setupSatanInfo reads SkillFloorReset
		// during the following setup chain to mark a satan battle as a revisit.
		m_dgStartRoute = EDungeonStartRoute.SkillFloorReset;
		_reload();
	}

	public void SetProcessState(EDgProcessState aProcessState)
	{
		m_processState = aProcessState;
	}

	public EDgProcessState GetProcessState()
	{
		return m_processState;
	}

	public void SetGameState(EDgGameState aGameState)
	{
		m_gameState = aGameState;
	}

	public bool IsGameState(EDgGameState aGameState)
	{
		return aGameState == m_gameState;
	}

	public AcDgSaveDataReturn GetSaveDataReturn()
	{
		return m_saveDataReturn;
	}

	public bool IsFloorResume()
	{
		return m_isResumeDungeon;
	}

	public int GetRandomSeed()
	{
		return m_randomSeed;
	}

	/**
	 * @brief クイックモードのON/OFF
	 * @note  ダンジョンの途中でクイックモードを変更すると
	 *        プレイ時間が無効になるので注意
	 */
	public void SetIsQuiqMode(bool aIsEnable)
	{
		// TimeScale is a shared static, so the scale applies to everything timed through
		// AcDgTimeDefine, not just this controller.
		AcDgTimeDefine.TimeScale = aIsEnable ? AcDgDefine.QUIQ_MODE_TIME_SCALE : 1.0f;
	}

	public void SwitchQuiqMode()
	{
		// Only an exact 1.0 switches to quick mode; any other current scale, including the quick
		// scale, goes back to 1.0.
		AcDgTimeDefine.TimeScale = ( AcDgTimeDefine.TimeScale == 1.0f ) ? AcDgDefine.QUIQ_MODE_TIME_SCALE : 1.0f;
	}

	public void SetReturnStageId(int aReturnStageId)
	{
		// Zero means no override; _checkReturnStageId then leaves MapData.StageId as it is when
		// the result is shown.
		m_returnStageId = aReturnStageId;
	}

	public void CheckFloorAbility()
	{
		_checkFloorAbility();
	}

	//----------------------------------------------------------------------------
	/* private accessor                                                           */
	//----------------------------------------------------------------------------
	private bool m_isActive3dSecene
	{
		get
		{
			// Windows whose singleton may not exist are checked with IsValid first, so Instance is
			// only read when the singleton is present. Any single open window or running mid-boss
			// sequence makes the 3D scene inactive.
			return !Singleton<AcDgGuiWindowItemNew>.Instance.IsOpen()
				&& !(Singleton<AcDgGuiDebug>.IsValid && AcDgGuiDebug.IsOpen())
				&& !AcDgGuiResult.IsOpen()
				&& !Singleton<AcDgGuiOptionNew>.Instance.IsOpen()
				&& !Singleton<AcDgGuiSkillConfirmWindow>.Instance.IsOpen()
				&& !AcDgGuiMidBoss.IsRunning()
				&& !Singleton<AcDgGuiRankingPopup>.Instance.IsOpen()
				&& !(Singleton<AcHelpPanel>.IsValid && Singleton<AcHelpPanel>.Instance.IsOpen)
				&& !AcDgHelp.IsRequestLock()
				&& !(Singleton<AcYesNoWindow>.IsValid && Singleton<AcYesNoWindow>.Instance.IsOpen())
				&& !(Singleton<AcQuestWindow>.IsValid && Singleton<AcQuestWindow>.Instance.IsOpen())
				&& !(Singleton<AcDgGuiWindowGameConfig>.IsValid && Singleton<AcDgGuiWindowGameConfig>.Instance.IsOpen())
				;
		}
	}

	private AcDgFloorHero m_currentHero
	{
		get
		{
			// Reads the static hero each time; it stays null until _tu_CreateHero has run, which
			// is why _updateDungeonStart waits on it.
			return AcDgHero.FloorHero;
		}
	}

	//----------------------------------------------------------------------------
	/* private method                                                             */
	//----------------------------------------------------------------------------
	private void OnDestroy()
	{
		// Undoes the four registrations made in _tu_NetworkSetup, so the network manager no longer
		// calls back into this destroyed controller, then shuts down the event manager singleton.
		AcNetworkManager.UnregistNetworkCallbackStartStage( _networkCallbackStartStage );
		AcNetworkManager.UnregistNetworkCallbackSetStageResult( _networkCallbackSetStageResult );
		AcNetworkManager.UnregistNetworkCallbackChangeUserEquip( _networkCallbackChangeUserEquip );
		AcNetworkManager.UnregistNetworkCallbackContinueUserDungeon( _networkCallbackContinueUserDungeon );
		LcSingleton<LcEventManager<EDgEventId>>.Shutdown();
	}

	protected override void Awake()
	{
		base.Awake();
		// WAIT_SETUP makes Update feed frames to the setup task controller until
		// _tu_FloorInitialize moves the state on.
		m_gameState = EDgGameState.WAIT_SETUP;

		// Each task id is bound to its update method here; the order they run in comes only from
		// the chain below, not from the enum order. For example, the enum lists
		// NetworkGetUserRanking before LoadDungeonInfo, but the chain runs LoadDungeonInfo first
		// so that IsTutorialDungeon has dungeon info to answer from.
		m_setupTaskController = new LcTaskController();
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.WaitLogin            , new LcTask.DgUpdateReturnTaskResultCode(_tu_WaitLogin           )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.WaitMasterDataLoad   , new LcTask.DgUpdateReturnTaskResultCode(_tu_WaitMasterDataLoad  )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.NetworkSetup         , new LcTask.DgUpdateReturnTaskResultCode(_tu_NetworkSetup        )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.InitializeUserData   , new LcTask.DgUpdateReturnTaskResultCode(_tu_InitializeUserData  )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.ProgressDataLoadError, new LcTask.DgUpdateReturnTaskResultCode(_tu_ProgressDataLoadError)));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.WaitSequenceManager  , new LcTask.DgUpdateReturnTaskResultCode(_tu_WaitSequenceManager  )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.WaitOtherManager     , new LcTask.DgUpdateReturnTaskResultCode(_tu_WaitOtherManager    )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.LoadDungeonInfo      , new LcTask.DgUpdateReturnTaskResultCode(_tu_LoadDungeonInfo     )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.NetworkGetUserRanking, new LcTask.DgUpdateReturnTaskResultCode(_tu_NetworkGetUserRanking)));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.DungeonInitialize    , new LcTask.DgUpdateReturnTaskResultCode(_tu_DungeonInitialize   )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.ResetAll             , new LcTask.DgUpdateReturnTaskResultCode(_tu_ResetAll            )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.LoadUserData         , new LcTask.DgUpdateReturnTaskResultCode(_tu_LoadUserData        )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.NetworkGetUserCoffinData, new LcTask.DgUpdateReturnTaskResultCode(_tu_NetworkGetUserCoffinData)));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.LoadDungeonDefined   , new LcTask.DgUpdateReturnTaskResultCode(_tu_LoadDungeonDefined  )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.CreateDungeon        , new LcTask.DgUpdateReturnTaskResultCode(_tu_CreateDungeon       )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.CreateHero           , new LcTask.DgUpdateReturnTaskResultCode(_tu_CreateHero          )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.NetworkStartStage    , new LcTask.DgUpdateReturnTaskResultCode(_tu_NetworkStartStage   )));
		m_setupTaskController.RegistTask( new LcTask((int)ESetupTaskState.FloorInitialize      , new LcTask.DgUpdateReturnTaskResultCode(_tu_FloorInitialize     )));
		// Full chain for the first entry into the scene; _restart reuses only the part from
		// ResetAll onward.
		m_setupTaskController.SetChainTask(new int[]{
			// ゲーム開始
			(int)ESetupTaskState.WaitLogin,
			(int)ESetupTaskState.WaitMasterDataLoad,
			(int)ESetupTaskState.NetworkSetup,
			(int)ESetupTaskState.InitializeUserData,
			(int)ESetupTaskState.ProgressDataLoadError,
			(int)ESetupTaskState.WaitSequenceManager,
			(int)ESetupTaskState.WaitOtherManager,
			(int)ESetupTaskState.LoadDungeonInfo,
			(int)ESetupTaskState.NetworkGetUserRanking,
			(int)ESetupTaskState.DungeonInitialize,
			(int)ESetupTaskState.ResetAll,
			(int)ESetupTaskState.LoadUserData,
			(int)ESetupTaskState.NetworkGetUserCoffinData,
			(int)ESetupTaskState.LoadDungeonDefined,
			(int)ESetupTaskState.CreateDungeon,
			(int)ESetupTaskState.CreateHero,
			(int)ESetupTaskState.NetworkStartStage,
			(int)ESetupTaskState.FloorInitialize,
		});

		m_avatarData = null;

		// Session info is taken from the data holder at Awake; _tu_WaitLogin later waits for a
		// non-empty auth ticket before setup goes on.
		AcNetworkManager.Instance.SetSessionInfo((ulong)DataHolderNew.Instance.UserData.UserId, DataHolderNew.Instance.UserData.AuthTicket);
		m_networkState        = EDgNetworkState.WAIT;
		m_dgStartRoute        = EDungeonStartRoute.Normal;
		m_saveDataReturn      = null;
		m_randomSeed          = 0;
		m_waitTimer           = new LcWaitTimer();
		m_jobIdBackup         = 0;
		m_returnStageId       = 0;
		// Success by default, so the ProgressDataLoadError task passes straight through unless
		// resuming from a save fails.
		m_floorResumeSpecialState = EDgFloorResumeSpecialState.None;
		m_progressDataLoadResult = EDgProgressDataLoadResult.Success;
	}

	private void Start()
	{
		// The activity indicator started here is ended in _tu_FloorInitialize, or in its event
		// force-end branch.
		AcActivityIndicator.Begin();
		Singleton<SceneManager>.Instance.SetStateBlackOut();
	}

	private void _restart()
	{
		// Login, master data, callback registration, user data initialization, ranking and dungeon
		// initialization run once per scene; each later floor only tears down and rebuilds floor,
		// hero and stage from ResetAll on.
		m_setupTaskController.SetChainTask(new int[]
		{
			// リスタート
			(int)ESetupTaskState.ResetAll,
			(int)ESetupTaskState.LoadUserData,
			(int)ESetupTaskState.NetworkGetUserCoffinData,
			(int)ESetupTaskState.LoadDungeonDefined,
			(int)ESetupTaskState.CreateDungeon,
			(int)ESetupTaskState.CreateHero,
			(int)ESetupTaskState.NetworkStartStage,
			(int)ESetupTaskState.FloorInitialize,
		});

		// Setting WAIT_SETUP is what makes Update call the task controller again with the new
		// chain.
		m_gameState = EDgGameState.WAIT_SETUP;
	}

	private ETaskResultCode _toUpdateTask()
	{
		// Marks that the current task has done its one-time Start work; CONTINUE keeps it being
		// polled, now on its Update branch.
		m_taskType = ETaskType.Update;
		return ETaskResultCode.CONTINUE;
	}

	private ETaskResultCode _finishTask()
	{
		// Every task must leave through this helper instead of returning FINISH directly, because
		// resetting m_taskType to Start is what makes the next task in the chain run its Start
		// branch first.
		m_taskType = ETaskType.Start;
		return ETaskResultCode.FINISH;
	}

	private ETaskResultCode _tu_WaitLogin(float aDeltaTime)
	{
		// Load is called on every poll until the language data reports ready, and only then is the
		// auth ticket checked.
		if( !AcMasterDataLanguage.Instance.IsReady() )
		{
			AcMasterDataLanguage.Load();
			return ETaskResultCode.CONTINUE;
		}
		if( string.IsNullOrEmpty(DataHolderNew.Instance.UserData.AuthTicket) )
		{
			return ETaskResultCode.CONTINUE;
		}

		return _finishTask();
	}

	private ETaskResultCode _tu_WaitMasterDataLoad(float aDeltaTime)
	{
		// All five master data sets must be ready before setup goes on; any one not ready keeps
		// this task polling.
		if( false == AcMasterDataIsReadyCommon.Instance.IsReady()			||
		    false == AcMasterDataDungeonBase.Instance.IsReady()				||
		    false == AcMasterDataDungeonOriginal.Instance.IsReady()			||
		    false == AcMasterDataSatan.Instance.IsReady()					||
			false == AcMasterDataGimmick.Instance.IsReady() )
		{
			return ETaskResultCode.CONTINUE;
		}

		AcDgGuiTips.Open();
		// Arms the one-second timer that _updateDungeonStart must see finish before it opens the
		// floor, so the tips stay up at least that long.
		m_waitTimer.SetTime(1.0f);

		return _finishTask();
	}

	private ETaskResultCode _tu_NetworkSetup(float aDeltaTime)
	{
		// With no auth ticket the network manager is put in debug mode before the stage callbacks
		// are registered.
		if( string.IsNullOrEmpty(DataHolderNew.Instance.UserData.AuthTicket) )
		{
			AcNetworkManager.Instance.SetDebugMode(true);
		}

		// These four callbacks are the only places that return m_networkState to WAIT after a
		// request; OnDestroy unregisters them.
		AcNetworkManager.RegistNetworkCallbackStartStage( _networkCallbackStartStage );
		AcNetworkManager.RegistNetworkCallbackSetStageResult( _networkCallbackSetStageResult );
		AcNetworkManager.RegistNetworkCallbackChangeUserEquip( _networkCallbackChangeUserEquip );
		AcNetworkManager.RegistNetworkCallbackContinueUserDungeon( _networkCallbackContinueUserDungeon );

		return _finishTask();
	}

	private ETaskResultCode _tu_InitializeUserData(float aDeltaTime)
	{
		// Resume is chosen only when the scene was entered from another scene and a progress save
		// exists; a first launch with no previous scene always starts fresh.
		if( false == string.IsNullOrEmpty(SceneManager.Instance.GetPrevSceneName()) && AcDgSaveData.IsExistsProgressData() )
		{
			m_dgStartRoute   = EDungeonStartRoute.Resume;
			m_isResumeDungeon = true;

			// 途中再開するプレイヤーデータをデータホルダーへ設定
			if( _resumeDungeon() == false )
			{
				m_progressDataLoadResult = EDgProgressDataLoadResult.Error;
				// Returns before the seed and recorders are touched; the next task,
				// _tu_ProgressDataLoadError, sees the Error result and reports it to the server.
				return _finishTask();
			}
			m_progressDataLoadResult = EDgProgressDataLoadResult.Success;

			// 中断時のランダムシードで再開
			UnityEngine.Random.seed = m_saveDataReturn.RandomSeed;

			AcDgDailyMissionRecorder.ResumeDungeon(
				m_saveDataReturn.DayliMission.AbilityEmitCount,
				m_saveDataReturn.DayliMission.OpenTresureCount,
				m_saveDataReturn.DayliMission.ReviveCount,
				m_saveDataReturn.DayliMission.DefeatMonsterCountList,
				m_saveDataReturn.DayliMission.DefeatSatanCountList,
				m_saveDataReturn.DayliMission.UseSkillCountList,
				m_saveDataReturn.DayliMission.BreakBlockCountList
			);

			AcDgExitSituationRecorder.SetIsDungeonResume( true );
		}
		else
		{
			_initializeUserData();
			// A fresh run seeds Unity's generator from the system tick count.
			UnityEngine.Random.seed = System.Environment.TickCount;

			AcDgExitSituationRecorder.SetIsDungeonResume( false );
		}
		// The seed is kept so that later SaveProgress calls in _tu_NetworkStartStage and
		// ChangeGameStateHeroDying can store it.
		m_randomSeed = UnityEngine.Random.seed;

		return _finishTask();
	}

	private ETaskResultCode _tu_ProgressDataLoadError(float aDeltaTime)
	{
		if( EDgProgressDataLoadResult.Success == m_progressDataLoadResult )
		{
			return _finishTask();
		}

		// Start phase: sends a stage result marked as a too-old cancel. Update phase: waits until
		// m_networkState is WAIT, then goes back to the login scene.
		if( ETaskType.Start == m_taskType )
		{
			_requestNetworkSetStageResultProgressDataLoadError();
			return _toUpdateTask();
		}

		if( EDgNetworkState.WAIT != m_networkState )
		{
			return ETaskResultCode.CONTINUE;
		}

		AcGameUtility.ReturnToLoginScene();

		return _finishTask();
	}

	private ETaskResultCode _tu_WaitSequenceManager(float aDeltaTime)
	{
		if( AcSequenceManager.Instance.IsReady == true )
		{
			// The stage id was set by _initializeUserData or _resumeDungeon in the earlier
			// InitializeUserData task.
			AcSequenceManager.Instance.SetStageId(DataHolderNew.Instance.MapData.StageId);

			return _finishTask();
		}

		return ETaskResultCode.CONTINUE;
	}

	private ETaskResultCode _tu_WaitOtherManager(float aDeltaTime)
	{
		// Coffin and ranking managers are polled in order; either one not ready keeps the task
		// waiting.
		if( AcDgCoffinManager.IsReady() == false )
		{
			return ETaskResultCode.CONTINUE;
		}

		if( AcDgRankingManager.IsReady() == false )
		{
			return ETaskResultCode.CONTINUE;
		}

		return _finishTask();
	}

	private ETaskResultCode _tu_NetworkGetUserRanking(float aDeltaTime)
	{
		// Tutorial dungeons skip the ranking request entirely; this relies on LoadDungeonInfo
		// having run first in the chain.
		if( AcDgInfoManager.IsTutorialDungeon() )
		{
			 return _finishTask();
		}

		if( ETaskType.Start == m_taskType )
		{
			if( AcDgRankingManager.RequestGetUserRanking(DataHolderNew.Instance.UserData.UserId) != EResultCodeGame.SUCCESS )
			{
				// m_taskType is still Start here, so whenever this task runs again it sends the
				// request again rather than polling.
				return ETaskResultCode.ERROR_RETRY_START;
			}
			return _toUpdateTask();
		}

		if( AcDgRankingManager.IsRequesting() == true )
		{
			return ETaskResultCode.CONTINUE;
		}

		return _finishTask();
	}

	private ETaskResultCode _tu_LoadDungeonInfo(float aDeltaTime)
	{
		// Must run before any task that asks AcDgInfoManager about the dungeon type (tutorial,
		// satan battle, defined dungeon).
		AcDgInfoManager.InitializeDungeonInfo(
			(uint)DataHolderNew.Instance.MapData.DungeonId,
			DataHolderNew.Instance.MapData.EventId
		);
		return _finishTask();
	}

	private ETaskResultCode _tu_DungeonInitialize(float aDeltaTime)
	{
		AcFpsSetter.SetLowPowerMode(DataHolderNew.Instance.OptionData.isPowerSave);

		// The job id is saved before any tutorial, debug or defined-dungeon override changes it;
		// the tutorial save in _tu_NetworkStartStage and GoHome write this value back.
		m_jobIdBackup = DataHolderNew.Instance.UserData.JobId;

		// ダンジョンの記録を開始
		if( _isDungeonStartRouteResume() == false )
		{
			// A fresh run records the owned item server ids and starting gold; a resumed run
			// records only the item ids. _getOwnItemUniqueIdList gives null when no item has a
			// server id.
			AcDgRecorder.InitializeDungeon(_getOwnItemUniqueIdList(), DataHolderNew.Instance.UserData.Gold);
		}
		else
		{
			AcDgRecorder.InitializeDungeonResume(_getOwnItemUniqueIdList());
		}

		// 開始時の最高到達階の記録
		int best_floor_no = AcDgRankingManager.GetBestFloorNoCompareRanking(1);
		AcDgFloorNoManager.SetStartBestFloorNo(best_floor_no);
		AcDgGuiFloorStarGet.SetBeforeBestFloorNo(best_floor_no);

		if( ! AcDgInfoManager.IsTutorialDungeon() )
		{
			// チュートリアルダンジョンでない場合は退去ナビを削除
			AcDgGuiExitNavigation.DestroyGameObject();
		}

		// ランキングポップアップ情報初期化
		AcDgGuiRankingPopup.InitializeRanking();

		AcDgGuiFloorNo.SetDungeonName(AcDgInfoManager.GetDungeonName());

		// 職ID
		if( DataHolderNew.Instance.UserData.JobId == 0 )
		{
			LcLogger.Warning("[AcDgGameController] !!! _tu_DungeonInitialize AcGameDefine.JOB_INVALID_ID !!!");
			DataHolderNew.Instance.UserData.JobId = 100u;
		}

		// [DEBUG] 職のデバック用処理
		if( AcDgLightManager._dbgIsJobId() )
		{
			DataHolderNew.Instance.UserData.JobId = (uint)AcDgLightManager._dbgGetJobId();
			if( DataHolderNew.Instance.JobData.FindJobInfo(DataHolderNew.Instance.UserData.JobId) == null )
			{
				AcAbilityInfo new_ability_info = new AcAbilityInfo();
				AcJobInfo new_job_info = new AcJobInfo();
				new_job_info.JobId = (uint)AcDgLightManager._dbgGetJobId();
				new_job_info.Level = AcDgLightManager._dbgIsJobLevel() ? AcDgLightManager._dbgGetJobLevel() : 1;
				new_ability_info.Ability = new_job_info;
				DataHolderNew.Instance.JobData.JobList.Add(new_job_info);
			}
		}
		// [DEBUG] 職のデバック用処理(追加用)
		if( AcDgLightManager._dbgIsAddJobId() )
		{
			// The additional debug job is wrapped in an ability info and added to AbilityList
			// instead of JobList.
			if( DataHolderNew.Instance.JobData.FindJobInfo( (uint)AcDgLightManager._dbgGetAddJobId() ) == null )
			{
				AcAbilityInfo new_ability_info = new AcAbilityInfo();
				AcJobInfo new_job_info = new AcJobInfo();
				new_job_info.JobId = (uint)AcDgLightManager._dbgGetAddJobId();
				new_job_info.Level = AcDgLightManager._dbgIsAddJobLevel() ? AcDgLightManager._dbgGetAddJobLevel() : 1;
				new_ability_info.Ability = new_job_info;
				DataHolderNew.Instance.JobData.AbilityList.Add(new_ability_info);
			}
		}
		// [DEBUG] 性別のデバック用処理
		if( AcDgLightManager._dbgIsGirl() )
		{
			DataHolderNew.Instance.UserData.Sex = GenderType.GENDER_TYPE_FEMALE;
		}

		// Runs after every override above, so the job applied to the run reflects the debug and
		// default choices.
		AcDgJob.SetJob(DataHolderNew.Instance.JobData.FindJobInfo(DataHolderNew.Instance.UserData.JobId), null);

		//========== 特殊状況 ==========
		_adjustTutorialDungeon();
		_adjustEventDungeon();

		// Quick mode is taken from the saved options at every setup; changing it mid-dungeon is
		// covered by the note on SetIsQuiqMode.
		Singleton<AcDgGameController>.Instance.SetIsQuiqMode( DataHolderNew.Instance.OptionData.isQuickMode );

		// ダンジョンプレイ時間のカウント開始
		AcDgTimeCounter.StartTimeCount();

		return _finishTask();
	}

	private ETaskResultCode _tu_ResetAll(float aDeltaTime)
	{
		// Tears down turns, GUI, dungeon, grids and floor objects, and disposes the previous
		// avatar snapshot, before the new floor is built.
		_reset();

		// m_saveDataReturn is only assigned by _resumeDungeon and is not cleared afterwards, so
		// after a resume later ResetAll calls take this branch too. The list is zeroed in place
		// after being passed on, so those later calls pass zeros instead of the resumed list.
		if( m_saveDataReturn != null )
		{
			// 中断データのランダム職リストを設定
			AcDgJob.SetRandomAbility( m_saveDataReturn.RandomJobIdList );

			// 設定後、中断データ側のリストは初期化
			for( int i = 0; i < m_saveDataReturn.RandomJobIdList.Length; ++i )
			{
				m_saveDataReturn.RandomJobIdList[i] = 0;
			}
		}
		else
		{
			AcDgJob.SetRandomAbility( null );
		}

		return _finishTask();
	}

	private ETaskResultCode _tu_LoadUserData(float aDeltaTime)
	{
		// The snapshot links the live user data and the currently equipped weapon and shield;
		// _tu_CreateHero reads it to load the avatar, and the next _reset disposes it.
		m_avatarData = new AcDgUserDataAvatar(
			DataHolderNew.Instance.UserData,
			new List<AcItemOwn>()
			{
				DataHolderNew.Instance.ItemInventory.GetEquipWeapon(),
				DataHolderNew.Instance.ItemInventory.GetEquipShield()
			}
		);

		return _finishTask();
	}

	private ETaskResultCode _tu_NetworkGetUserCoffinData(float aDeltaTime)
	{
		// Coffin data is skipped when resuming, in satan battles and in tutorials, and also when
		// facility level 1050 is present and below COFFIN_ENABLE_PUB_LEVEL. A missing key does not
		// skip the request.
		if( _isDungeonStartRouteResume() || AcDgInfoManager.IsSatanBattle() || AcDgInfoManager.IsTutorialDungeon() )
		{
			return _finishTask();
		}

		int level = 0;
		if( DataHolderNew.Instance.TownData.FacilityLevel.TryGetValue( 1050, out level ) == true
		 && level < AcDgDefine.COFFIN_ENABLE_PUB_LEVEL)
		{
			return _finishTask();
		}

		if( ETaskType.Start == m_taskType )
		{
			if( AcDgCoffinManager.RequestGetUserCoffinData() != EResultCodeGame.SUCCESS )
			{
				// Leaves m_taskType at Start, so any rerun of this task sends the request again.
				return ETaskResultCode.ERROR_RETRY_START;
			}
			return _toUpdateTask();
		}

		if( AcDgCoffinManager.IsRequesting() == true )
		{
			return ETaskResultCode.CONTINUE;
		}

		return _finishTask();
	}

	private ETaskResultCode _tu_LoadDungeonDefined(float aDeltaTime)
	{
		if( ETaskType.Start == m_taskType )
		{
			// Only tutorials reload defined-dungeon data. The path pads the dungeon id to three
			// digits and the floor id to two, so dungeon 5, floor 2 gives "..._005_02".
			if( AcDgInfoManager.IsTutorialDungeon() )
			{
				AcMasterDataDungeonDefined.SetFilePath(
					string.Format("MasterData/DungeonDefined/8bit_Param_Dungeon_defined_{0:000}_{1:00}",
						DataHolderNew.Instance.MapData.DungeonId,
						DataHolderNew.Instance.UserData.FloorId
					)
				);
				AcMasterDataDungeonDefined.Instance.ReloadAsync();
			}

			return _toUpdateTask();
		}

		// For non-tutorial dungeons the Update phase finishes at once; tutorials wait for the
		// async reload to report ready.
		if( AcDgInfoManager.IsTutorialDungeon() && ! AcMasterDataDungeonDefined.Instance.IsReady() )
		{
			return ETaskResultCode.CONTINUE;
		}

		return _finishTask();
	}

	private ETaskResultCode _tu_CreateDungeon(float aDeltaTime)
	{
		// Builds the floor first, because the defined-dungeon job below is read from the operation
		// data the new floor provides.
		_createDungeon();

		// 定義されたダンジョンで職を指定されている場合、指定された職考慮部分を調整
		uint jobId = AcDgDefinedDungeonOperation.GetJobId();
		// A non-zero job id from the defined dungeon overwrites the user's job id and sets a new
		// job at the given level; m_jobIdBackup still holds the player's own job.
		if( jobId != 0 )
		{
			DataHolderNew.Instance.UserData.JobId = jobId;
			AcJobInfo jobInfo = new AcJobInfo();
			jobInfo.JobId = jobId;
			jobInfo.Level = (int)AcDgDefinedDungeonOperation.GetJobLevel();
			AcDgJob.SetJob(jobInfo, null);
		}

		return _finishTask();
	}

	private ETaskResultCode _tu_CreateHero(float aDeltaTime)
	{
		if( ETaskType.Start == m_taskType )
		{
			AcDgHero.InitializeFloorHero(DataHolderNew.Instance.UserData);
			AcItemOwn weapon = null;
			AcItemOwn shield = null;
			// Null entries and items without a record link are skipped; if the bag held two
			// weapons, the later one would win.
			if( false == LcUtility.IsNullOrEmptyList(m_avatarData.ItemBag) )
			{
				foreach( AcItemOwn elm in m_avatarData.ItemBag )
				{
					if( elm == null ) continue;
					if( elm.ItemRecordLink == null ) continue;
					if( elm.IsWeapon() ) weapon = elm;
					else if( elm.IsShield() ) shield = elm;
				}
			}
			AcDgHero.LoadAvatarAsync(m_avatarData.UserData.JobId, m_avatarData.UserData.Sex, m_avatarData.UserData.ColorId, weapon, shield);
			return _toUpdateTask();
		}

		if( AcDgHero.IsCompleteLoadAvatarAsync() == false )
		{
			return ETaskResultCode.CONTINUE;
		}

		// && binds tighter than ||, so this reads as (first floor and not resumed) or recover-all.
		// In either case the hero gets the user's level and full life and bread.
		if( _isFirstFloor() && !_isDungeonStartRouteResume() || AcDgDefinedDungeonOperation.IsRecoverAll() )
		{
			AcDgFloorHero hero = AcDgHero.FloorHero;
			hero.SetLevel((uint)DataHolderNew.Instance.UserData.Level);
			hero.RecoverMaxLifeBread();
		}
		// Spawn precedence: a resumed non-defined floor with saved objects uses the saved grid;
		// then a defined dungeon's start point; then the satan battle spot; then the normal start.
		// Width is integer-divided, so a floor width of 9 puts the hero at x = 4.
		if( _isDungeonStartRouteResume() && !AcDgInfoManager.IsDefinedDungeon() && m_saveDataReturn.FloorObjectList != null )
		{
			AcDgHero.ApearFloor( m_saveDataReturn.FloorHeroGridX, m_saveDataReturn.FloorHeroGridY );
		}
		else if( AcDgInfoManager.IsDefinedDungeon() && AcDgInfoManager.HasDefinedDungeonHeroStartGridPoint() )
		{
			var gridp = AcDgInfoManager.GetDefinedDungeonHeroStartGridPoint();
			AcDgHero.ApearFloor( gridp.x, gridp.y );
		}
		// 魔王戦開始時の出現位置
		else if( AcDgInfoManager.IsSatanBattle() )
		{
			AcDgHero.ApearFloor(
				(int)AcDgInfoManager.GetFloorWidth() / 2,
				(int)AcDgInfoManager.GetFloorHeight() - AcDgDefine.FR_SATAN_BATTLE_START_GRID_Y
			);
		}
		// 通常フロア開始時の出現位置
		else
		{
			AcDgHero.ApearFloor( (int)AcDgInfoManager.GetFloorWidth() / 2, AcDgDefine.FR_START_GRID_Y );
		}
	 
		return _finishTask();
	}

	private ETaskResultCode _tu_NetworkStartStage(float aDeltaTime)
	{
		// Waits until all four floor object factories have finished loading before the stage start
		// is handled.
		if( AcDgFloorBlockFactory.Instance.IsLoading() ||
			AcDgFloorGimmickFactory.Instance.IsLoading() ||
			AcDgFloorEnemyFactory.Instance.IsLoading() ||
			AcDgFloorItemFactory.Instance.IsLoading()
		)
		{
			return ETaskResultCode.CONTINUE;
		}

		// A resume where the stage had already been started sends nothing to the server; only the
		// pass items are removed.
		if( _isDungeonStartRouteResume() && m_saveDataReturn.IsDgStarted )
		{
			_removeUsedPassItem();

			return _finishTask();
		}

		if( ETaskType.Start == m_taskType )
		{
			// Cleared before the request and filled from the server's floor_start_date once the
			// reply arrives.
			DataHolderNew.Instance.DungeonOption.StartTime = 0;

			if( string.IsNullOrEmpty(SceneManager.Instance.GetPrevSceneName()) == false )
			{
				if( AcDgInfoManager.IsTutorialDungeon() )
				{
					// Tutorials save with the player's own job id from m_jobIdBackup, then put the
					// working job back, so the progress save never holds the tutorial's temporary
					// job.
					uint workJobId = DataHolderNew.Instance.UserData.JobId;
					DataHolderNew.Instance.UserData.JobId = m_jobIdBackup;
					AcDgSaveData.SaveProgress( m_randomSeed, false );
					DataHolderNew.Instance.UserData.JobId = workJobId;
				}
				else
				{
					AcDgSaveData.SaveProgress( m_randomSeed, false );
				}
			}

			_requestNetworkStartStage();
			return _toUpdateTask();
		}

		// Stays here until _networkCallbackStartStage sets WAIT.
		if( EDgNetworkState.WAIT != m_networkState )
		{
			return ETaskResultCode.CONTINUE;
		}

		if( m_s2cArg == null )
		{
			// A missing reply sends the player to the login scene; CONTINUE keeps this task from
			// finishing while that happens.
			LcLogger.Error("start stage error.");
			AcGameUtility.ReturnToLoginScene();

			return ETaskResultCode.CONTINUE;
		}

		// m_s2cArg is only assigned by _networkCallbackStartStage, so the cast matches the reply
		// stored there.
		DataHolderNew.Instance.DungeonOption.StartTime = ((S2C_StartStage)m_s2cArg).floor_start_date;

		_removeUsedPassItem();

		return _finishTask();
	}

	private ETaskResultCode _tu_FloorInitialize(float aDeltaTime)
	{
		AcDgGuiAttack.SetIsVisible(false);
		AcDgGuiTurnChange.Hide();
		Singleton<AcDgGuiFloorObjectInfomation>.Instance.WindowClose();

		// Closing the config window here also keeps IsActive3dScene from reporting an inactive
		// scene on the new floor.
		if( Singleton<AcDgGuiWindowGameConfig>.IsValid ) //1フレームで開いて閉じるとValidが戻らないので注意
		{
			Singleton<AcDgGuiWindowGameConfig>.Instance.WindowClose();
		}

		AcDgGuiCommon.ClearOnFloor();

		AcDgGuiWindowMessage.InitializeFloor();
		AcDgGuiWindowMessage.ClearMsgText();

		AcDgSkillManager.SetupSkillAllFloorInitialize(DataHolderNew.Instance);
		AcDgGuiSkill.SetupSkill();
		AcDgGuiHeroStatus.BindData(AcDgHero.FloorHero);
		AcDgGuiItemWindowButton.BindData(AcDgHero.FloorHero, DataHolderNew.Instance.ItemInventory);
		AcDgGuiGold.BindData(DataHolderNew.Instance.UserData);
		AcDgGridMarkerManager.DestroyMarker();

		AcDgGuiTutorialNavigation.Close();

		Singleton<AcDgGuiWindowItemNew>.Instance.SetIsEnableDraggablePanel(true);

		// A resume with saved hero state restores combo, buffs and debuffs, and the weapon, shield
		// and friend skill gauges. The combo also goes to the attack GUI, from which
		// _updateSetupGaming later shows the combo bonus.
		if( _isDungeonStartRouteResume() && m_saveDataReturn.HeroState != null )
		{
			AcDgFloorHero hero = AcDgHero.FloorHero;
			if( hero != null )
			{
				hero.SetCombo( m_saveDataReturn.HeroState.ComboCount );
				AcDgGuiAttack.SetMultiHitCount( m_saveDataReturn.HeroState.ComboCount );
				hero.AddBuffDebuff( m_saveDataReturn.HeroState.BuffDebuffFlag );
			}

			AcDgSkillManager.SetCurrentSkillGaugeValue( ESkillOwner.WEAPON, m_saveDataReturn.HeroState.SkillGaugeWeapon );
			AcDgSkillManager.SetCurrentSkillGaugeValue( ESkillOwner.SHIELD, m_saveDataReturn.HeroState.SkillGaugeShield );
			AcDgSkillManager.SetCurrentSkillGaugeValue( ESkillOwner.FRIEND, m_saveDataReturn.HeroState.SkillGaugeFriend );
		}

		// Only the Normal route touches the timers: the dungeon timer is started on the first
		// floor (progress count 0), and the floor timer on every Normal floor. Resume, restart and
		// skill reset keep the running timers.
		if( m_dgStartRoute == EDungeonStartRoute.Normal )
		{
			if( AcDgRecorder.GetProgressFloorCount() == 0 )
			{
				AcDgTimeCounter.InitializeDungeon();
			}
			AcDgTimeCounter.InitializeFloor();
		}
		AcDgTimeCounter.ResetUncontrolTimer();

		// 攻撃方角の初期座標
		Singleton<AcDgAttackLine>.Instance.Add(AcDgGridManager.GetGrid(0,0), true);
		Singleton<AcDgAttackLine>.Instance.Add(AcDgGridManager.GetGrid(0,1), true);

		Singleton<AcDgAttackLine>.Instance.Clear(false);

		// NPCs are positioned from the hero's current transform before the floor's NPCs are loaded
		// for the current floor number.
		AcDgNpcPosition.SetupNpcPositionDirect( m_currentHero.transform.position );
		Singleton<AcDgNpcManager>.Instance.LoadFloorNpc( AcDgFloorNoManager.GetCurrentFloorNo() );
		AcDgGuiWindowMessage.SetIsEnableAutoClose( false );

		bool is_npc_event_exists = false;
		// When the floor has an NPC step, the message window is set up for dialogue (three lines,
		// collider and sound on, 0.03 s per character) and the HUD is hidden. Otherwise it shows
		// two lines of instant, silent text, and the HUD slides in except in satan battles.
		if( Singleton<AcDgNpcManager>.Instance.SetFloorNpcStep() )
		{
			// NPCイベント
			AcDgGuiWindowMessage.SetIsMessageWindowColliderEnable( true );
			Singleton<AcMessageWindow>.Instance.SetLineCount( 3 );
			Singleton<AcMessageWindow>.Instance.SetColliderEnable( true );
			Singleton<AcMessageWindow>.Instance.SetSeEnable( true );
			AcDgGuiWindowMessage.SetMessageCharaWaitTime( 0.03f );
			AcDgGuiBaseTop.SlideOut();
			AcDgGuiBaseBottom.SlideOut();
			is_npc_event_exists = true;
		}
		else
		{
			AcDgGuiWindowMessage.SetIsMessageWindowColliderEnable( false );
			Singleton<AcMessageWindow>.Instance.SetLineCount( 2 );
			Singleton<AcMessageWindow>.Instance.WindowOpen();
			Singleton<AcMessageWindow>.Instance.Click();
			Singleton<AcMessageWindow>.Instance.SetSeEnable( false );
			AcDgGuiWindowMessage.SetMessageCharaWaitTime( 0 );
			if( false == AcDgInfoManager.IsSatanBattle() )
			{
				AcDgGuiBaseTop.SlideIn();
				AcDgGuiBaseBottom.SlideIn();
			}
			else
			{
				AcDgGuiBaseTop.SlideOut();
				AcDgGuiBaseBottom.SlideOut();
			}
		}

		// For satan battles this makes SATAN the first acting turn and may mark the battle as a
		// revisit; on other floors it does nothing.
		_setupSatanInfo();

		if( AcDgInfoManager.IsSatanBattle() )
        {
			Vector3 pos = m_currentHero.transform.localPosition;
			// Only x is reset; y and z stay at the hero's local position.
			pos.x = 0.0f; //中央に配置
			Singleton<AcDgCameraTarget>.Instance.SetPosition(pos);

			Singleton<AcDgCamera>.Instance.SetMode(EDgCameraMode.NORMAL);

			// マスクのポジションセット
			AcDgCameraPostEffectParamManager.SetParamSatan();

			// 中断後の再開時かつNPCイベントが無い場合は即現れる
			if( _isDungeonStartRouteResume() && ! is_npc_event_exists )
			{
				AcDgTurnSatanNew.InitializeResume();
			}

			AcDgGuiGold.SetIsVisible(false);
        }
		else
		{
			Singleton<AcDgCameraTarget>.Instance.SetFloorEnterPosition();
			Singleton<AcDgCamera>.Instance.SetMode(EDgCameraMode.NORMAL);
			Singleton<AcDgCamera>.Instance.SetPositionForce();

			// マスクのポジションセット
			AcDgCameraPostEffectParamManager.SetParamNormal();

			AcDgGuiGold.SetIsVisible( !AcDgInfoManager.IsTutorialDungeon() );
		}

		// カメラのピントリセット
		Singleton<AcDgCamera>.Instance.ResetDofAdaptureDefault();
		AcDgGuiFader.SetIsActive(false);

		AcDgGuiCommon.RefreshAllWidget();

		// フロアごとのBGM
		PlayFloorBgm();

		// Restart and Resume skip the floor recorder setup and the agility update; Normal and
		// SkillFloorReset both run them.
		if( (m_dgStartRoute != EDungeonStartRoute.Restart) && (m_dgStartRoute != EDungeonStartRoute.Resume) )
		{
			AcDgRecorder.InitializeFloor(_getFloorItemInfoList());

			AcDgHero.FloorHero.UpdateMaxAgility(AcDgHero.FloorHero.EquipShieldItemOwnLink);
		}

		// Enemy and gold object counts are taken from the freshly built grid; a null or empty list
		// counts as 0. A resumed floor keeps its recorded counts.
		if( m_dgStartRoute != EDungeonStartRoute.Resume )
		{
			AcDgFloorObject[] elist  = AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.ENEMY);
			AcDgFloorObject[] glist  = AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.GM_GOLD);

			AcDgFloorResultRecorder.IntializeFloor(
				LcUtility.IsNullOrEmptyArray(elist) ? 0 : elist.Length,
				LcUtility.IsNullOrEmptyArray(glist) ? 0 : glist.Length
			);
		}

		// マスクの位置を初期化
		AcDgFloorMask.InitializePosition();

		// トランジションエフェクトを決定
		if( 0 < AcDgRecorder.GetProgressFloorCount() )
		{
			Singleton<SceneManager>.Instance.SetTransitionType(SceneManager.ETransitionType.Fade);
			Singleton<SceneManager>.Instance.SetDuration(0.5f);
		}
		else
		{
			Singleton<SceneManager>.Instance.SetTransitionType(SceneManager.ETransitionType.Dot);
			Singleton<SceneManager>.Instance.SetDuration(1.0f);
		}

		Singleton<SceneManager>.Instance.SetTransitionDefault();

		AcDgGuiWindowMessage.Close();

		_adjustTutorialDungeonFloor();

		AcDgFloorLimit.SetDungeonInfo( (int)AcDgInfoManager.GetFloorWidth(), (int)AcDgInfoManager.GetFloorHeight() );

		// The falling ceiling is always reinitialized; a resumed run then moves it back to the
		// saved row.
		AcDgTurnFallCeiling.Initialize();

		if( _isDungeonStartRouteResume() )
		{
			AcDgTurnFallCeiling.SetCurrentGridY(m_saveDataReturn.FallCeilingCurrentY);
		}

		// A resumed event dungeon whose event can no longer be resumed goes straight to the
		// force-end state. This returns before the route is set back to Normal and before
		// DUNGEON_START, so Update next runs _updateEventDungeonForceEndStart.
		if( _isDungeonStartRouteResume() && DataHolderNew.Instance.MapData.EventId != 0 && AcGameUtility.IsResumableEvent(AcDgInfoManager.GetEventDungeonRecord()) == false )
		{
			m_gameState = EDgGameState.EVENT_DUNGEON_FORCE_END_START;
			m_setupTaskController.GetAndClearIsCurrentTaskBreak();
			AcActivityIndicator.End();
			return _finishTask();
		}

		// A save made after the hero died restores the killed state. KilledBy takes the saved
		// DamagedBy value, and the Killed flag is read once in _updateSetupGaming to start the
		// dying sequence.
		if( _isDungeonStartRouteResume() && m_saveDataReturn.HeroState != null && m_saveDataReturn.HeroState.IsKilled )
		{
			AcDgRecorder.SetExitReason(ResultDungeon.RESUME_DEAD);

			AcDgHero.FloorHero.IsKilled  = true;
			AcDgHero.FloorHero.DamagedBy = m_saveDataReturn.HeroState.DamagedBy;
			AcDgHero.FloorHero.KilledBy  = m_saveDataReturn.HeroState.DamagedBy;
			if( m_saveDataReturn.HeroState.AttackerMonsterRecordId != 0 )
			{
				AcMasterDataMonsterRecord monsterRecord = AcMasterDataMonster.GetMonsterData(m_saveDataReturn.HeroState.AttackerMonsterRecordId);
			}

			m_floorResumeSpecialState = EDgFloorResumeSpecialState.Killed;
		}

		// Every route-dependent step above has already run, so the next floor is treated as Normal
		// unless a caller sets the route again.
		m_dgStartRoute = EDungeonStartRoute.Normal;

		// [DEBUG]スキルが指定されていたらその効果にする
		if( AcDgLightManager._dbgIsSkillId() )
		{
			_debugSkill(AcDgLightManager._dbgGetSkillId());
		}

		// In satan battles the activity indicator is not ended here.
		if( AcDgInfoManager.IsSatanBattle() == false )
		{
			AcActivityIndicator.End();
		}

		// Assets from the previous floor are released and a full collection is forced once the new
		// floor is built.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		
		// Leaving WAIT_SETUP hands Update over from the setup tasks to the floor intro sequence.
		m_gameState = EDgGameState.DUNGEON_START;
		m_setupTaskController.GetAndClearIsCurrentTaskBreak();

		return _finishTask();
	}


	//----------------------------------------------------------------------------
	/* initialize                                                                 */
	//----------------------------------------------------------------------------
	private void _initializeUserData()
	{
		// Level comes from StartHeroLevel when it is above 1, otherwise 1 with zero exp. For a
		// level L above 1, exp is set to level L-1's LevelUpExp, so the hero starts at the
		// threshold of L. For example, start level 5 takes record 4's LevelUpExp.
		AcUserData userData = DataHolderNew.Instance.UserData;

		// レベル
		if (1 < DataHolderNew.Instance.DungeonOption.StartHeroLevel) {
			userData.Level = (int)DataHolderNew.Instance.DungeonOption.StartHeroLevel;
		} else {
			userData.Level = 1;
			userData.Exp = 0;
		}
		AcMasterDataHeroRecord heroRecordNow = AcMasterDataHero.GetRecord( (uint)userData.Level );
		if( 1 < userData.Level ) {
			AcMasterDataHeroRecord heroRecordBefore = AcMasterDataHero.GetRecord( (uint)(userData.Level - 1) );
			userData.Exp = (int)heroRecordBefore.LevelUpExp;
		}

		// CS
		userData.Life  = (int)heroRecordNow.MaxLife;
		userData.Bread = (int)heroRecordNow.MaxBread;
		if( DataHolderNew.Instance.DungeonOption.IsSatietyBoost ) {
			userData.Bread += AcDgDefine.BREAD_BOOST;
		}


		//========== ダンジョン関連 ==========

		// [DEBUG]ダンジョンid変更
		if( AcDgLightManager._dbgIsDungeonId() )
		{
			DataHolderNew.Instance.MapData.DungeonId = AcDgLightManager._dbgGetDungeonId();
		}

		// ダンジョンID->ステージID
		AcMasterDataStageRecord stageInfo = Singleton<AcMasterDataStage>.Instance.GetRecordByDungeonId(
			(uint)DataHolderNew.Instance.MapData.DungeonId
		);
		// The stage id is looked up after the debug dungeon override, so it always matches the
		// dungeon id actually used.
		DataHolderNew.Instance.MapData.StageId = (int)stageInfo.Id;

		// 開始階層
		if( 0 != DataHolderNew.Instance.DungeonOption.StartFloorId ) {
			AcDgFloorNoManager.SetCurrentFloorNo( (int)DataHolderNew.Instance.DungeonOption.StartFloorId );
		}else {
			AcDgFloorNoManager.SetCurrentFloorNo(1);
		}

		// [DEBUG] 開始階層の変更
		if( AcDgLightManager._dbgIsFloorId() )
		{
			AcDgFloorNoManager.SetCurrentFloorNo(AcDgLightManager._dbgGetFloorId());
		}
	}

	private bool _resumeDungeon()
	{
		// The save object is assigned before loading, so even after a failed load m_saveDataReturn
		// is non-null.
		m_saveDataReturn = new AcDgSaveDataReturn();
		if( AcDgSaveData.LoadProgress(m_saveDataReturn) == false )
		{
			return false;
		}

		// Only life and bread come from the save here; the rest of the saved state is applied
		// later by the setup tasks.
		DataHolderNew.Instance.UserData.Life        = m_saveDataReturn.FloorHeroLife;
		DataHolderNew.Instance.UserData.Bread       = m_saveDataReturn.FloorHeroBread;

		AcMasterDataStageRecord stageInfo = Singleton<AcMasterDataStage>.Instance.GetRecordByDungeonId(
			(uint)DataHolderNew.Instance.MapData.DungeonId
		);
		DataHolderNew.Instance.MapData.StageId = (int)stageInfo.Id;

		return true;
	}
    
	/* コントローラ部の値をリセット */
	private void _reset()
	{
		// The hero acts first with a fresh process state; _setupSatanInfo switches to SATAN later
		// for satan battles.
		m_actionTurn = EDgActionTurn.HERO;
		m_processState = EDgProcessState.BEGIN;
		
		AcDgTurnCommon.Reset();
		AcDgGuiCommon.ClearOnFloor();
		AcDgTurnHero.Clear();
		
		// Satan turn state is only cleared in satan battles.
		if( AcDgInfoManager.IsSatanBattle() )
		{
			AcDgTurnSatanNew.Clear(true);
		}
		
		AcDgDungeonGenerator.DestroyDungeon();
		AcDgGridManager.DestroyGridListAll();
		AcDgGridManager.DestryManagedFloorObjectAll();
		
		AcDgGuiHeroStatus.Reset();
		
		// Disposing clears the snapshot's own list and drops its user data link; the items and
		// user data themselves are left alone.
		if( m_avatarData != null )
		{
			m_avatarData.Dispose();
		}

		// リスタート時は主人公を全回復
		if( m_dgStartRoute == EDungeonStartRoute.Restart )
		{
			AcDgHero.FloorHero.RevivalAll();
		}
		// Unloads assets freed by the teardown above.
		Resources.UnloadUnusedAssets();
	}

	private bool _isDungeonStartRouteResume()
	{
		return m_dgStartRoute == EDungeonStartRoute.Resume;
	}
	
	private void _removeUsedPassItem()
	{
		// 使用したアイテム入手権アイテムを削除する。

		List<ItemInfo> itemInfoList = DataHolderNew.Instance.MapData.PassItemList;
		// Nothing to do when the map has no pass items.
		if( LcUtility.IsNullOrEmptyList(itemInfoList) )
		{
			return;
		}

		AcDgFloorHero hero = AcDgHero.FloorHero;
		if( hero == null )
		{
			// A missing hero is only logged; the removal below does not use the hero.
			LcLogger.Error("floor hero is null.");
		}

		for( int i = 0; i < itemInfoList.Count; ++i )
		{
			ItemInfo itemInfo = itemInfoList[i];

			// An equipped entry stops processing at once and returns before the list is cleared,
			// so the remaining entries stay in PassItemList.
			if( itemInfo.is_equip == true )
			{
				LcLogger.Error("equip item setted pass item.");
				return;
			}

			// Each entry is removed count times by its server id, from the bag when in_bag_flg is
			// set and otherwise from the warehouse; an entry with count 3 makes three removal
			// calls.
			if( itemInfo.in_bag_flg == true )
			{
				for( int j = 0; j < itemInfo.count; ++j )
				{
					DataHolderNew.Instance.ItemInventory.RemoveItemOwnFromInventoryByServerId( itemInfo.unique_item_id );
				}
			}
			else
			{
				for( int j = 0; j < itemInfo.count; ++j )
				{
					DataHolderNew.Instance.Warehouse.RemoveItemByServerUniqueId( itemInfo.unique_item_id, true );
				}
			}
		}
		DataHolderNew.Instance.MapData.PassItemList.Clear();
	}

	private void _clearItemInventory()
	{
		if( DataHolderNew.Instance == null )
		{
			return;
		}
		if( DataHolderNew.Instance.ItemInventory == null )
		{
			return;
		}
		DataHolderNew.Instance.ItemInventory.ClearItemOwnList();
	}

	private void _adaptPlaySecondToRecoder()
	{
		// The (int) casts drop any fraction of the time counter values before they are stored on
		// the recorder.
		Singleton<AcDgRecorder>.Instance.PlaySecondDg    = (int)Singleton<AcDgTimeCounter>.Instance.DungeonPlayTimeSec;
		Singleton<AcDgRecorder>.Instance.PlaySecondFloor = (int)Singleton<AcDgTimeCounter>.Instance.FloorPlayTimeSec;
	}

    private void _requestNetworkStartStage()
    {
        // REQUESTING must be set before the request goes out, because the callback ignores replies
        // in any state other than REQUESTING or RETRY.
        m_networkState = EDgNetworkState.REQUESTING;
        // The floor item list and total enemy exp are read from the current grid, so this only
        // gives meaningful values after CreateDungeon has built the floor.
        AcNetworkManager.RequestNetworkStartStage(
			DataHolderNew.Instance.UserData.UserId,
			DataHolderNew.Instance.MapData.MapId,               
			DataHolderNew.Instance.MapData.StageId,
			DataHolderNew.Instance.MapData.DungeonId, 
			DataHolderNew.Instance.UserData.FloorId, 
			new List<long>(),
			_getFloorItemInfoList(), 
			_getExpFloorTotal(),
			_isFirstFloor(),
			DataHolderNew.Instance.MapData.EventId,
			DataHolderNew.Instance.MapData.PassItemList
        );
    }

	private ENetworkReceiveCallbackResult _networkCallbackStartStage( AcReceiveHeader aHeader, S2C_StartStage aArg )
	{
		// A reply that arrives when no request is pending is ignored and changes no state.
		if( EDgNetworkState.REQUESTING != m_networkState && EDgNetworkState.RETRY != m_networkState )
		{
			return ENetworkReceiveCallbackResult.ERROR_IGNORE;
		}

		m_networkState = EDgNetworkState.WAIT;
		m_s2cHeader    = aHeader;
		m_s2cArg       = aArg;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	
    private void _requestNetworkSetStageResult()
    {
        m_networkState = EDgNetworkState.REQUESTING;
        // Play seconds are written to the recorder before FinalizeFloor and FinalizeDungeon
        // produce the logs sent below.
        _adaptPlaySecondToRecoder();

		// Tutorials and no-bringing-item dungeons send empty used, gained, trashed and lost item
		// lists; gold and exp are zeroed only for tutorials.
		bool is_tutorial = AcDgInfoManager.IsTutorialDungeon() || AcDgInfoManager.IsNoBringingItemDungeon();

		ScoreDetail scoreDetail = null;
		HandlingLog handlingLog = null;
		PlayLog     playLog     = null;
		AcDgRecorder.FinalizeFloor(out scoreDetail, is_tutorial);
		AcDgRecorder.FinalizeDungeon(out handlingLog, out playLog);

		bool is_back_alive = AcDgUtility.IsBackAliveClearState(AcDgRecorder.GetGameProgressStatusType());
		// The floor count is only reported when the dungeon has ended; the bool overload of
		// _getFailData also returns an empty FailedData unless it has ended.
		bool is_end        = AcDgUtility.IsEndDungeon(AcDgRecorder.GetGameProgressStatusType());

        AcNetworkManager.RequestNetworkSetStageResult(
			DataHolderNew.Instance.UserData.UserId,
			DataHolderNew.Instance.MapData.MapId,               
			DataHolderNew.Instance.MapData.DungeonId,
			DataHolderNew.Instance.MapData.DungeonId, 
			DataHolderNew.Instance.UserData.FloorId, 
			is_back_alive,
			DataHolderNew.Instance.MapData.EventId,
			scoreDetail,
			handlingLog,
			playLog,
			 AcDgInfoManager.IsTutorialDungeon() ? 0 : AcDgRecorder.GetGainGoldTotal(),
			 AcDgInfoManager.IsTutorialDungeon() ? 0 : AcDgRecorder.GetTotalExpDg(),
			 is_end ? AcDgRecorder.GetProgressFloorCount() : 0,
			 is_tutorial ? new List<ItemInfo>() : AcDgRecorder.GetUseItemListToSv(),
			 is_tutorial ? new List<ItemInfo>() : AcDgRecorder.GetGetItemListToSv(),
			 is_tutorial ? new List<ItemInfo>() : AcDgRecorder.GetTrashItemListToSv(),
			 is_tutorial ? new List<ItemInfo>() : _getLostItemList(is_end, is_back_alive),
			 AcDgUtility.GetMonsterAttackDataList(is_end),
			_getFailData(is_back_alive, is_end),
            AcDgRecorder.GetRescueCoffinDataList(),
			AcDgRecorder.GetUsedSpellData(),
			(int)DataHolderNew.Instance.ItemInventory.GetEquipWeaponId(),
			(int)DataHolderNew.Instance.ItemInventory.GetEquipShieldId(),
			AcDgRecorder.GetMonsterKillCount(),
			AcDgDailyMissionRecorder.GetDungeonDailyMissionRecord()
        );
    }

	private ENetworkReceiveCallbackResult _networkCallbackSetStageResult( AcReceiveHeader aHeader, S2C_SetStageResult aArg )
	{
		if( EDgNetworkState.REQUESTING != m_networkState && EDgNetworkState.RETRY != m_networkState )
		{
			return ENetworkReceiveCallbackResult.ERROR_IGNORE;
		}

		m_networkState = EDgNetworkState.WAIT;
		m_networkResponseHeader = aHeader;

		// A null reply clears both the stored result and the exit item list, so
		// _coroutineStageResult then neither applies stamina nor rebuilds the inventory.
		if (aArg != null)
		{
			m_s2cSetStageResultArg		 = aArg;
			m_dungeonExitOwnItemInfoListLink = aArg.item_bag_data;
		}
		else
		{
			m_s2cSetStageResultArg	     = null;
			m_dungeonExitOwnItemInfoListLink = null;
		}

        return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private void _requestNetworkSetStageResultProgressDataLoadError()
	{
		// Reports a resume whose save could not be loaded, with a too-old cancel status, empty
		// logs and lists, and zero gold, exp and floors. m_networkState is not changed here.
		ScoreDetail scoreDetail = new ScoreDetail();
		scoreDetail.game_status = GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART_TOO_OLD;

		AcNetworkManager.RequestNetworkSetStageResult(
			DataHolderNew.Instance.UserData.UserId,
			DataHolderNew.Instance.MapData.MapId,               
			DataHolderNew.Instance.MapData.DungeonId,
			DataHolderNew.Instance.MapData.DungeonId, 
			DataHolderNew.Instance.UserData.FloorId, 
			false,
			DataHolderNew.Instance.MapData.EventId,
			scoreDetail,
			new HandlingLog(),
			new PlayLog(),
			0,
			0,
			0,
			new List<ItemInfo>(),
			new List<ItemInfo>(),
			new List<ItemInfo>(),
			new List<ItemInfo>(),
			 new List<MonsterAttackData>(),
			AcDgUtility.GetFailDataProgressDataTooOld(0, 0),
			new List<CoffinGetData>(),
			new List<SpellData>(),
			0,
			0,
			0,
			new DungeonDailyMissionRecord()
			);
	}

	private FailedData _getFailData(int aFlrHeroGridX, int aFlrHeroGridY)
	{
		// Fixed failure record: INVALID_PERIOD with a monster situation at the given grid position
		// and zero parameters.
		FailedData failData = new FailedData();
		failData.result_dungeon            = ResultDungeon.INVALID_PERIOD;
		failData.result_dungeon_param      = 0;
		failData.death_position_x          = aFlrHeroGridX;
		failData.death_position_y          = aFlrHeroGridY;
		failData.result_dungeon_situation  = ResultDungeonSituation.MONSTER;
		failData.result_dungeon_situation_param = 0;

		return failData;
	}

	private void _requestNetworkChangeUserEquip( long aUserId, ItemInfo aWeaponItemInfo, ItemInfo aShieldItemInfo )
	{
		// Weapon or shield info may be null when nothing of that kind is equipped; both are passed
		// through as they are.
		m_networkState = EDgNetworkState.REQUESTING;
		AcNetworkManager.RequestNetworkChangeUserEquip(aUserId, aWeaponItemInfo, aShieldItemInfo, null);
	}

	private ENetworkReceiveCallbackResult _networkCallbackChangeUserEquip( AcReceiveHeader aHeader, S2C_ChangeUserEquip aRes )
	{
		if( EDgNetworkState.REQUESTING != m_networkState && EDgNetworkState.RETRY != m_networkState )
		{
			return ENetworkReceiveCallbackResult.ERROR_IGNORE;
		}

		m_networkState = EDgNetworkState.WAIT;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private EResultCodeGame _requestNetworkContinueUserDungeon( long aUserId )
	{
		m_networkState = EDgNetworkState.REQUESTING;

		AcDgFloorHero floorHero = AcDgHero.FloorHero;
		// Without a hero the state goes straight back to WAIT, so nothing polling m_networkState
		// is left waiting for a reply that will not come.
		if( floorHero == null )
		{
			m_networkState = EDgNetworkState.WAIT;
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED );
		}

		AcNetworkManager.RequestNetworkContinueUserDungeon(
			aUserId,
			DataHolderNew.Instance.MapData.MapId,
			DataHolderNew.Instance.MapData.StageId,
			DataHolderNew.Instance.MapData.DungeonId,
			AcDgFloorNoManager.GetCurrentFloorNo(),
			floorHero.UserDataLink.Level,
			null
		);

		return EResultCodeGame.SUCCESS;
	}

	private ENetworkReceiveCallbackResult _networkCallbackContinueUserDungeon( AcReceiveHeader aHeader, S2C_ContinueUserDungeon aRes )
	{
		if( EDgNetworkState.REQUESTING != m_networkState && EDgNetworkState.RETRY != m_networkState )
		{
			return ENetworkReceiveCallbackResult.ERROR_IGNORE;
		}

		m_networkState = EDgNetworkState.WAIT;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private void _createDungeon()
	{
		// A resumed floor reuses the saved form record index; -1 is passed otherwise. Saved floor
		// objects are only used when resuming with a non-null object list.
		AcDgInfoManager.InitializeFloorInfo( (uint)DataHolderNew.Instance.UserData.FloorId, _isDungeonStartRouteResume() ? m_saveDataReturn.FloorFormRecordIndex : -1 );
		AcDgDungeonGenerator.CreateDungeon( AcDgInfoManager.GetCurrentDungeonFloorInfo(), _isDungeonStartRouteResume() && m_saveDataReturn.FloorObjectList != null );
	}

	private void _setupSatanInfo()
	{
		if( AcDgInfoManager.IsSatanBattle() == false )
		{
			return;
		}
		// Satan battles begin on the satan's turn.
		m_actionTurn = EDgActionTurn.SATAN;
		AcDgSatanManagerNew.SetInvisibleTargetActive( false );

		// 再訪問扱いの場合は魔王戦を再訪問として設定
		if( m_dgStartRoute == EDungeonStartRoute.Restart
		 || m_dgStartRoute == EDungeonStartRoute.SkillFloorReset
		 || AcDgFloorNoManager.GetCurrentFloorNo() < AcDgFloorNoManager.GetStartBestFloorNo() )
		{
			AcDgTurnSatanNew.SetRevisit();
		}
	}

	private void _setupDungeon()
	{
        _createDungeon();
		_setupSatanInfo();
    }

	private List<ItemInfo> _getFloorItemInfoList()
	{
		// Returns an empty list rather than null when the floor has no items.
		List<ItemInfo> idList = new List<ItemInfo>();
		AcDgFloorObject[] floorItemList = AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.ITEM);
		
		if( LcUtility.IsNullOrEmptyArray(floorItemList) ) 
		{
			return idList;
		}
			
		// Only item objects with a record link are included, each as its own entry with count 1,
		// so two copies of the same item give two entries.
		foreach( AcDgFloorItem elm in floorItemList.OfType<AcDgFloorItem>().Where(elm => elm.RecordLink != null) ) 
		{
			ItemInfo itemInfo  = new ItemInfo();
			itemInfo.item_id   = (int)elm.RecordLink.Id;
			itemInfo.count     = 1;
			
			idList.Add( itemInfo );
		}
		return idList;
	}

	private int _getExpFloorTotal()
	{
		// Sums ResultExp over the floor's enemies; enemies worth 10 and 15 give 25, and a floor
		// with no enemies gives 0.
		int exp = 0;
		AcDgFloorObject[] floorObjectList = AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.ENEMY);
		if( LcUtility.IsNullOrEmptyArray(floorObjectList) ) 
		{
			return exp;
		}
		
		foreach( AcDgFloorEnemy elm in floorObjectList.OfType<AcDgFloorEnemy>() ) 
		{
			exp += (int)elm.RecordLink.ResultExp;
		}
		
		return exp;
	}

	public void GoHome(ResultDungeon aExitReason, GameProgressStatusType aGameProgressStatusType, float aWaitTime = 0.0f)
	{
		AcDgRecorder.SetGameProgressStatusType(aGameProgressStatusType);

		// The all-kill count goes up only when neither normal nor mimicry enemies remain on the
		// floor.
		if( LcUtility.IsNullOrEmptyArray(AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.ENEMY))
		 && LcUtility.IsNullOrEmptyArray(AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.ENEMY_MIMICRY)) )
		{
			AcDgRecorder.IncEnemyAllKillCount();
		}

		AcDgGuiBaseBottom.SlideOut();
		AcDgGuiBaseTop.SlideOut();

		AcDgGuiExitNavigation.DestroyGameObject();

		AcDgGuiAttack.SetIsVisible(false);
		AcDgGuiTurnChange.SetIsVisible(false);

		LcSingleton<AcDgSkillManager>.Shutdown();

		DataHolderNew.Instance.DungeonOption.Helpmate = null;

		// The death flag is true only for the DEATH_END status; every other exit sets it false.
		DataHolderNew.Instance.MapData.IsDungeonExitDeath = aGameProgressStatusType == GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_DEATH_END;
		Singleton<SceneManager>.Instance.SetDuration(1);

		// Zero means no job was backed up; otherwise any job changed for the tutorial, a defined
		// dungeon or debugging is put back before leaving.
		if( m_jobIdBackup != 0 )
		{
			DataHolderNew.Instance.UserData.JobId = m_jobIdBackup;
		}

		StartCoroutine( _coroutineStageResult(aExitReason, aWaitTime, aGameProgressStatusType) );
	}

	private IEnumerator _coroutineStageResult(ResultDungeon aExitReason, float aWaitTime, GameProgressStatusType aGameProgressStatusType)
	{
		// Callers pass 2.0 s on death and force-end paths; 0 skips the wait.
		if( aWaitTime != 0 )
		{
			yield return new WaitForSeconds(aWaitTime);
		}

		// RESULT has no case in Update, so the per-frame dispatch does nothing from here on.
		m_gameState = EDgGameState.RESULT;


		// リザルト即反映
		// 地上帰還、ダンジョン踏破
		if( aGameProgressStatusType == GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RETIRE_END
		 || aGameProgressStatusType == GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_END )
		{
			// Gold shown on the floor result is added immediately only for a retire or a completed
			// dungeon.
			AcDgUtility.AddGold( AcDgGuiFloorResult.GetGoldImmediate() );
		}

		_requestNetworkSetStageResult();
		// Polled once per frame until _networkCallbackSetStageResult sets WAIT.
		while( EDgNetworkState.WAIT != m_networkState )
		{
			yield return 0;
		}

		// ダンジョンを抜けたら、ファイル内のデータを削除する
		AcDgSaveData.DeleteProgress();

		if( m_s2cSetStageResultArg != null )
		{
			DataHolderNew.Instance.UserData.Stamina             = m_s2cSetStageResultArg.stamina;
			DataHolderNew.Instance.UserData.RecoverStaminaSec   = m_s2cSetStageResultArg.recover_stamina_sec;
			DataHolderNew.Instance.UserData.RecoverCoffinStamina = m_s2cSetStageResultArg.recover_coffin_stamina;

			// The recovery timer runs only while stamina is below the maximum; a full bar stops
			// it.
			if( m_s2cSetStageResultArg.stamina < DataHolderNew.Instance.UserData.StaminaMax ) {
				Singleton<AcGameStaminaTimer>.Instance.StartTimer( m_s2cSetStageResultArg.recover_stamina_sec );
			}
			else {
				Singleton<AcGameStaminaTimer>.Instance.StopTimer();
			}

			DataHolderNew.Instance.MapData.UpdateDungeonDailyMission = m_s2cSetStageResultArg.update_daily_mission;
		}

		// 処理を終了する前にゲームコード用のエラーコードをチェック
		if( m_networkResponseHeader != null && m_networkResponseHeader.Header != null )
		{
			// A game-code error forces a return to login and ends the coroutine before the
			// inventory is rebuilt or equipment is sent.
			if( (EResultCode)m_networkResponseHeader.Header.result_code == EResultCode.ERR_GAMECODE )
			{
				AcGameUtility.ConnectionCriticalErrorForceLogin( m_networkResponseHeader.Header.critical_code );
				yield break;
			}
		}

		List<AcItemOwn> bringingItemList = new List<AcItemOwn>();

		// Only items with a server id are kept as the list shown on the result screen. The
		// inventory is then cleared and rebuilt from the list the server returned, when a reply came.
		bringingItemList = DataHolderNew.Instance.ItemInventory.ItemOwnList.Where(elm => elm.ServerUniqueItemId != 0).ToList();
		if( m_s2cSetStageResultArg != null )
		{
			DataHolderNew.Instance.ItemInventory.ItemOwnList.Clear();
		}

		if( !LcUtility.IsNullOrEmptyList(m_dungeonExitOwnItemInfoListLink) )
		{
			foreach( ItemInfo itemInfo in m_dungeonExitOwnItemInfoListLink )
			{
				if( !LcUtility.IsNullOrEmptyList(bringingItemList) )
				{
					// The equipped flag is copied from the pre-exit item with the same server id,
					// so equipment survives the rebuild.
					for( int i = 0; i < bringingItemList.Count; ++i )
					{
						AcItemOwn itemOwn = bringingItemList[i];
						if( itemOwn.ServerUniqueItemId != itemInfo.unique_item_id )
						{
							continue;
						}

						itemInfo.is_equip = itemOwn.IsEquipped;
					}
				}

				// Each returned entry is added count times, so count 2 gives two owned items.
				for( int i = 0; i < itemInfo.count; ++i )
				{
					DataHolderNew.Instance.ItemInventory.AddItemOwn( itemInfo );
				}
			}
		}

		List<AcItemOwn> itemOwnListLink = DataHolderNew.Instance.ItemInventory.ItemOwnList;
		ItemInfo equipWeapon = null;
		ItemInfo equipShield = null;
		// If several equipped weapons or shields exist, the last one found is sent.
		foreach( AcItemOwn itemOwn in itemOwnListLink )
		{
			if( !itemOwn.IsEquipped )
			{
				continue;
			}

			if( itemOwn.IsWeapon() )
			{
				equipWeapon = AcGameUtility.ConvertItemOwnToItemInfo(itemOwn);
			}
			if( itemOwn.IsShield() )
			{
				equipShield = AcGameUtility.ConvertItemOwnToItemInfo(itemOwn);
			}
		}

		_requestNetworkChangeUserEquip(DataHolderNew.Instance.UserData.UserId, equipWeapon, equipShield);
		// The result screen waits for the equipment reply, which also goes through m_networkState.
		while( EDgNetworkState.WAIT != m_networkState )
		{
			yield return 0;
		}

		AcDgGuiFloorResult.Close();

		// Tutorials skip the result window, restore the gold held at dungeon start and move
		// straight to the map transition; both paths apply any return stage id first.
		if( AcDgInfoManager.IsTutorialDungeon() == false )
		{
			_checkReturnStageId();
			AcDgGuiResult.Open(aExitReason, bringingItemList);
		}
		else
		{
			// 持ち込みなしのチュートリアルでは所持金は復帰
			AcDgUtility.SetGold( AcDgRecorder.GetStartGold() );

			// チュートリアルダンジョン直後に戻る。
			_checkReturnStageId();
			AcDgGuiResult.ClearDungeonAfterTransitionMap(true);
		}
	}

	private void _checkReturnStageId()
	{
		if( m_returnStageId == 0 )
		{
			return;
		}

		DataHolderNew.Instance.MapData.StageId = m_returnStageId;
	}

	public void SetFloorComplete(GameProgressStatusType aGameProgressStatusType, int aSkipFloorCount)
	{
		// GAME_END makes Update only refresh the UI panel while the transition coroutine below
		// runs.
		AcDgRecorder.SetGameProgressStatusType(aGameProgressStatusType);

		AcDgTurnFallCeiling.Stop();

		Singleton<AcDgAttackLine>.Instance.Clear(false);

		if( LcUtility.IsNullOrEmptyArray(AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.ENEMY))
		 && LcUtility.IsNullOrEmptyArray(AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.ENEMY_MIMICRY)) )
		{
			AcDgRecorder.IncEnemyAllKillCount();
		}
		
		m_gameState = EDgGameState.GAME_END;

		Singleton<AcDgCameraTarget>.Instance.MoveDown();

		AcDgGuiWindowMessage.ClearMessageQueue();

		if( AcDgInfoManager.IsTutorialDungeon() == false )
		{
			AcDgGuiFloorResult.Exec(Vector3.zero);
		}

		StartCoroutine( _closeTransitionAfterRestart( aSkipFloorCount ) );
	}

	private IEnumerator _closeTransitionAfterRestart( int aSkipFloorCount )
	{
		yield return new WaitForSeconds(0.5f); //ゴールドの獲得を見せる時間用
		// Closes the scene with a 0.5 s fade and waits until it is fully closed before cleaning up
		// the floor effects.
		AcDgSoundManager.PlaySe(ESe.se_system_floor00,0,0);
		Singleton<SceneManager>.Instance.SetTransitionType(SceneManager.ETransitionType.Fade);
		Singleton<SceneManager>.Instance.SetDuration(0.5f);
		Singleton<SceneManager>.Instance.SetTransitionId(1);
		Singleton<SceneManager>.Instance.PlayCloseTransition();

		while(Singleton<SceneManager>.Instance.IsClosed()== false)
		{
			yield return 0;
		}
		Singleton<AcDgCameraTarget>.Instance.ExitMoveDown();
		AcDgTurnFallCeiling.Invisible();
		AcDgGuiFloorStarGet.DestroyEffect();
		AcDgEffect.DestroyHasComboBonus();

		// The result is only sent after the floor result display has finished.
		while( AcDgGuiFloorResult.IsRunning() )
		{
			yield return 0;
		}

		_requestNetworkSetStageResult();
		while( EDgNetworkState.WAIT != m_networkState )
		{
			yield return 0;
		}

		// 処理を終了する前にゲームコード用のエラーコードをチェック
		if( m_networkResponseHeader != null && m_networkResponseHeader.Header != null )
		{
			if( (EResultCode)m_networkResponseHeader.Header.result_code == EResultCode.ERR_GAMECODE )
			{
				// On a game-code error the progress save is deleted before returning to login, so
				// the floor is not resumed later.
				AcDgSaveData.DeleteProgress();
				AcGameUtility.ConnectionCriticalErrorForceLogin( m_networkResponseHeader.Header.critical_code );
				yield break;
			}
		}

		// The next floor is the current floor id plus the skip count, clamped to 1..99; floor 10
		// with skip 1 gives 11, and floor 98 with skip 3 gives 99. The progress count always goes
		// up by one, whatever the skip.
		AcDgFloorNoManager.SetCurrentFloorNo( LcUtility.ClampValue( DataHolderNew.Instance.UserData.FloorId + aSkipFloorCount, 1, 99 ) );
		AcDgRecorder.AddProgressFloorCount(1);
		AcDgUtility.AddTotalFloor( 1 );

		// Hands control back to the setup chain from ResetAll for the new floor.
		_restart();
	}

	public void ChangeGameStateSatanDeath()
	{
		AcDgDailyMissionRecorder.DefeatSatan();
		// Update then runs the satan's death turn each frame instead of the normal turn loop.
		m_gameState   = EDgGameState.SATAN_WIN;
		m_processState = EDgProcessState.BEGIN;
	}

	public void ChangeGameStateHeroDying()
	{
		// Progress is saved before the death is processed, passing true as the second argument
		// where the stage start save passes false.
		AcDgSaveData.SaveProgress(Singleton<AcDgGameController>.Instance.GetRandomSeed(), true);

		AcDgRecorder.IncDeathCount();

		AcDgGuiAttack.SetIsVisible( false );
		AcDgGuiTurnChange.SetIsVisible( false );

		// ProcessHeroDying only starts a timed coroutine, so the DIED states set below are in
		// place before the revival decision is made.
		ProcessHeroDying();
		m_gameState    = EDgGameState.DIED;
		m_processState = EDgProcessState.DIED;
	}

	public void ChangeGameSate(EDgGameState aGameState, EDgProcessState aProcessState)
	{
		m_gameState    = aGameState;
		m_processState = aProcessState;
	}

	private void _displayGameStartMessage()
	{
		// No start message in satan battles or when the hero was restored as killed.
		if( AcDgInfoManager.IsSatanBattle() )
		{
			return;
		}
		if( AcDgHero.FloorHero.IsKilled )
		{
			return;
		}

		if( 1 == DataHolderNew.Instance.UserData.FloorId )
		{
			AcDgGuiWindowMessage.PushMessageConvert("TX_DG_START", true, true, "hero", m_currentHero.ColoredName);
		}
		else
		{
			// Floor types other than the three listed show no message.
			switch( AcDgInfoManager.GetCurrentFloorType() )
			{
			case 200:
				AcDgGuiWindowMessage.PushMessageConvert("TX_DG_MOVE_NEXT", true, true, "hero", m_currentHero.ColoredName, "level", DataHolderNew.Instance.UserData.FloorId);
				break;
			case 300:
				AcDgGuiWindowMessage.PushMessageConvert("TX_DG_MONSTER_FLOOR", true, true);
				break;
			case 400:
				AcDgGuiWindowMessage.PushMessageConvert("TX_DG_ITEM_FLOOR", true, true);
				break;
			}
		}
	}

	private IEnumerator _restartAfterTransition() {
		// Waits a fixed 2 s after starting the close transition instead of polling IsClosed, then
		// rebuilds through the setup chain.
		Singleton<SceneManager>.Instance.PlayCloseTransition();
		yield return new WaitForSeconds(2);
		_restart();
	}

	/** 死亡シーケンス */
	public void ProcessHeroDying()
	{
		if( m_currentHero != null )
		{
			m_currentHero.StartDiedAnimation();
		}

		AcDgSoundManager.PlayJingle(EJingle.jingle_hero_gameover00);
		AcDgGuiWindowMessage.PushMessageConvertForce("TX_DG_CONTINUE00", true, false, "hero", m_currentHero.ColoredName);
		// The coroutine is started by name, so renaming _crtnStartRevivalWait without changing
		// this string stops the revival step from ever running.
		StartCoroutine("_crtnStartRevivalWait");
	}
	
	private IEnumerator _crtnStartRevivalWait() 
	{
		yield return new WaitForSeconds(3);
		_startDeathSequence();
	}
	
	private void _startDeathSequence()
	{
		// Only a death by damage can be revived: a job revive ability comes first, then an
		// inventory item of type 320. Any other death, or no way to revive, sends the player home
		// with DEATH_END after 2 s.
		if( AcDgHero.FloorHero.IsKilledByDamage() )
		{
			// 即死以外はリザレクション
			if( AcDgJob.OnRevive() )
			{
				AcDgHero.Revival();
				// SetActionTurn also resets the process state to BEGIN, so the hero starts a clean
				// turn after reviving.
				SetActionTurn(EDgActionTurn.HERO);
				SetGameState(EDgGameState.GAMING);

				// 魔王戦のときのリザレクション用
				AcDgTurnSatanNew.SetRevive();

				if( Singleton<AcDgCameraTarget>.Instance != null )
				{
					Singleton<AcDgCameraTarget>.Instance.ToDefault(EDgCameraModeResetPosition.HERO);
				}

				AcDgDailyMissionRecorder.Revive();
			}
			else if(DataHolderNew.Instance.ItemInventory.HasItemType(320))
			{
				AcDgItem.UseRebirthItem();
				AcDgSoundManager.PlaySe(ESe.se_sk_heal20);
				AcDgEffect.InvokeEffectByEffectId( EDgEffectId.Effect_Player_JobAbility_08, AcDgHero.FloorHero.transform, Vector3.zero );

				SetActionTurn(EDgActionTurn.HERO);
				SetGameState(EDgGameState.GAMING);

				// 魔王戦のときのリザレクション用
				AcDgTurnSatanNew.SetRevive();

				if( Singleton<AcDgCameraTarget>.Instance != null )
				{
					Singleton<AcDgCameraTarget>.Instance.ToDefault(EDgCameraModeResetPosition.HERO);
				}

				AcDgDailyMissionRecorder.Revive();
			}
			else
			{
				AcDgGuiWindowMessage.Open(false);
				GoHome(AcDgRecorder.GetExitReason(), GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_DEATH_END, 2.0f);
			}
		}
		else
		{
			AcDgGuiWindowMessage.Open(false);
			GoHome(AcDgRecorder.GetExitReason(), GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_DEATH_END, 2.0f);
		}
	}

	private void _cbSatanDeathRetryConfrim(bool aIsYes)
	{
		if (aIsYes) {
			// Yes sets the Restart route, so the following _reset revives the hero fully before
			// the floor is rebuilt; No leaves the dungeon as a death.
			AcDgRecorder.IncContinueCount();
			m_dgStartRoute = EDungeonStartRoute.Restart;
			StartCoroutine(_restartAfterTransition());
		} else {
			AcDgGuiWindowMessage.Open(false);
			GoHome(AcDgRecorder.GetExitReason(), GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_DEATH_END, 2.0f);
		}
	}

	public void Update()
	{
		// The message window accepts clicks only during the NPC event states.
		if(Singleton<AcMessageWindow>.IsValid)
		{
			//NPCイベント中はメッセージウィンドウ有効
			if(m_gameState == EDgGameState.NPC_EVENT || m_gameState == EDgGameState.NPC_EVENT_WAIT_END)
			{
				Singleton<AcMessageWindow>.Instance.SetColliderEnable(true);
			}
			else
			{
				Singleton<AcMessageWindow>.Instance.SetColliderEnable(false);
			}
		}

		// While the result GUI is open no state is updated at all.
		if( AcDgGuiResult.IsOpen() )
		{
			return;
		}

		switch( m_gameState )
		{
		case EDgGameState.WAIT_SETUP                  :
			m_setupTaskController.Update( Time.deltaTime );
			break;
		case EDgGameState.DUNGEON_START               :
			_updateDungeonStart();
			break;
		case EDgGameState.NPC_EVENT                   :
			_updateNpcEvent();
			break;
		case EDgGameState.NPC_EVENT_WAIT_END          :
			_updateNpcEventWaitEnd();
			break;
		case EDgGameState.NPC_EVENT_END               :
			_updateNpcEventEnd();
			break;
		case EDgGameState.WEAPON_SKILL                :
			_updateWeaponSkill();
			break;
		case EDgGameState.HELP                        :
			_updateHelp();
			break;
		case EDgGameState.WAIT_HELP                   :
			_updateWaitHelp();
			break;
		case EDgGameState.DISPLAY_FLOOR_REACH         :
			_updateDisplayFloorReach();
			break;
		case EDgGameState.RANKUP                      :
			_updateRankup();
			break;
		case EDgGameState.WAIT_RANKUP                 :
			_updateWaitRankup();
			break;
		case EDgGameState.SETUP_GAMING                :
			_updateSetupGaming();
			break;
		case EDgGameState.GAMING                      :
			_updateGaming();
			break;
		case EDgGameState.GAME_END                    :
			_updateGameEnd();
			break;
		case EDgGameState.DIED                        :
			_updateDied();
			break;
		case EDgGameState.SATAN_WIN                   :
			_updateSatanWin();
			break;
		case EDgGameState.SATAN_LOSE                  :
			_updateSatanLose();
			break;
		case EDgGameState.EVENT_DUNGEON_FORCE_END_START:
			_updateEventDungeonForceEndStart();
			break;
		case EDgGameState.EVENT_DUNGEON_FORCE_END_WAIT:
			_updateEventDungeonForceEndWait();
			break;
		}
	}
	
	private void _updateDungeonStart()
	{
		// 主人公とフロアの生成完了を待つ
		if( m_currentHero == null ) 
		{
			// Waits for the hero, the block factory and the tips timer armed in
			// _tu_WaitMasterDataLoad before opening the floor.
			return;
		}
		
		if( AcDgFloorBlockFactory.IsComplete() == false )
		{
			return;
		}
		if( m_waitTimer.Update(Time.deltaTime) == false )
		{
			return;
		}

		AcDgGuiTips.Close();

		Singleton<SceneManager>.Instance.PlayOpenTransition();
		Singleton<AcDgCameraTarget>.Instance.MoveToHero();
		AcDgGuiFloorResult.Close();
		
		// With an NPC present, the event camera and NPC_EVENT run before play; otherwise the
		// message window is set to instant, silent text and the flow goes straight to
		// WEAPON_SKILL.
		if (Singleton<AcDgNpcManager>.Instance.IsNpcExists())
		{
			AcDgNpcPosition.SetupEventPosition();
			Singleton<AcDgCamera>.Instance.SetMode(EDgCameraMode.EVENT);
			Singleton<AcDgCameraTarget>.Instance.ResetToHeroPositionImmediate();
			SetGameState(EDgGameState.NPC_EVENT);
		}
		else
		{
			AcDgGuiWindowMessage.SetIsMessageWindowColliderEnable( false );
			AcDgGuiWindowMessage.Open(false);
			Singleton<AcMessageWindow>.Instance.Click();
			Singleton<AcMessageWindow>.Instance.SetSeEnable( false );
			AcDgGuiWindowMessage.SetMessageCharaWaitTime( 0 );
			SetGameState(EDgGameState.WEAPON_SKILL);
		}
	}
	
	private void _updateNpcEvent()
	{
		// Waits until the scene is open and the scene-in event has completed.
		if( !SceneManager.Instance.IsOpened() )
		{
			return;
		}
		if( !SceneManager.Instance.IsCompleteSceneInEvent )
		{
			return;
		}


		// Resetting the counter here makes each NPC step wait its own ten frames in
		// _updateNpcEventWaitEnd.
		m_npcEventEndFrameSkip = 0;
		if( Singleton<AcDgNpcManager>.Instance.SetFloorNpcStep() )
		{
			AcDgGuiFader.FadeOut();
		}

		SetGameState(EDgGameState.NPC_EVENT_WAIT_END);
	}

	private void _updateNpcEventWaitEnd()
	{
		if( !SceneManager.Instance.IsOpened() )
		{
			return;
		}
		if( AcDgGuiFader.IsFading() )
		{
			return;
		}

		// The post-increment test returns while the counter is 0 through 9, so the first ten calls
		// are skipped and the eleventh goes on.
		if( m_npcEventEndFrameSkip++ < 10 ) return;

		if( Singleton<AcQuestWindow>.IsValid && Singleton<AcQuestWindow>.Instance.IsOpen() ) return;
		if( Singleton<AcQuestEffectPanel>.IsValid && Singleton<AcQuestEffectPanel>.Instance.IsPlay ) return;
		if( Singleton<AcQuestResultDialog>.IsValid && Singleton<AcQuestResultDialog>.Instance.IsOpen() ) return;
		if( Singleton<AcHelpPanel>.IsValid && Singleton<AcHelpPanel>.Instance.IsOpen ) return;

		// A further NPC step returns to NPC_EVENT with a fade-in; with no step left the NPC event
		// ends, the camera goes back to normal and the screen fades out.
		if( Singleton<AcDgNpcManager>.Instance.SetFloorNpcStep() )
		{
			AcDgGuiWindowMessage.Open(false);
			Singleton<AcMessageWindow>.Instance.SetColliderEnable( true );
			SetGameState(EDgGameState.NPC_EVENT);
			AcDgGuiFader.FadeIn();
		}
		else
		{
			AcDgGuiWindowMessage.SetIsMessageWindowColliderEnable( false );
			AcDgGuiWindowMessage.ResetConfirmDialog();
			AcDgGuiWindowMessage.Open(false);
			Singleton<AcMessageWindow>.Instance.SetSeEnable( false );
			AcDgGuiWindowMessage.SetMessageCharaWaitTime( 0 );
			// Reset so _updateNpcEventEnd also waits ten frames.
			m_npcEventEndFrameSkip = 0;
			SetGameState(EDgGameState.NPC_EVENT_END);
			Singleton<AcDgCamera>.Instance.SetMode(EDgCameraMode.NORMAL);

			AcDgGuiFader.FadeOut();
		}
	}

	private void _updateNpcEventEnd()
	{
		if( m_npcEventEndFrameSkip++ < 10 ) return;

		if( Singleton<AcQuestWindow>.IsValid && Singleton<AcQuestWindow>.Instance.IsOpen() ) return;
		if( AcDgGuiFader.IsFading() ) return;
		if( Singleton<AcHelpPanel>.IsValid && Singleton<AcHelpPanel>.Instance.IsOpen ) return;
		if( Singleton<AcQuestEffectPanel>.IsValid && Singleton<AcQuestEffectPanel>.Instance.IsPlay ) return;
		if( Singleton<AcQuestResultDialog>.IsValid && Singleton<AcQuestResultDialog>.Instance.IsOpen() ) return;

		// All NPCs are removed, then the hero is moved to the floor start using the same
		// precedence as _tu_CreateHero without the resume case. The HUD is not slid in for a satan
		// battle.
		Singleton<AcDgNpcManager>.Instance.KillAll();
		if( Singleton<AcFadePanel>.Instance != null )
		{
			Singleton<AcFadePanel>.Instance.SetIsEnable( false );
		}

		if( AcDgInfoManager.IsDefinedDungeon() && AcDgInfoManager.HasDefinedDungeonHeroStartGridPoint() )
		{
			AcDgGuiBaseTop.SlideIn();
			AcDgGuiBaseBottom.SlideIn();

			var gridp = AcDgInfoManager.GetDefinedDungeonHeroStartGridPoint();
			AcDgHero.SetPostionByGrid( gridp.x, gridp.y );
		}
		// 魔王戦開始時の出現位置
		else if( AcDgInfoManager.IsSatanBattle() )
		{
			AcDgHero.SetPostionByGrid(
				(int)AcDgInfoManager.GetFloorWidth() / 2,
				(int)AcDgInfoManager.GetFloorHeight() - AcDgDefine.FR_SATAN_BATTLE_START_GRID_Y
			);
		}
		// 通常フロア開始時の出現位置
		else
		{
			AcDgGuiBaseTop.SlideIn();
			AcDgGuiBaseBottom.SlideIn();
			AcDgHero.SetPostionByGrid( (int)AcDgInfoManager.GetFloorWidth() / 2, AcDgDefine.FR_START_GRID_Y );
		}
		Singleton<AcDgCameraTarget>.Instance.MoveToHero();
		AcDgGuiFader.FadeIn();

		SetGameState( EDgGameState.WEAPON_SKILL );
	}

	private void _updateWeaponSkill()
	{
		// Waits for the open scene, any fade and any quest effect before showing the HUD and
		// moving to the help step.
		if( !SceneManager.Instance.IsOpened() )
		{
			return;
		}
		if( AcDgGuiFader.IsFading() )
		{
			return;
		}
		if( Singleton<AcQuestEffectPanel>.IsValid && Singleton<AcQuestEffectPanel>.Instance.IsPlay ) return;

		if( false == AcDgInfoManager.IsSatanBattle() )
		{
			AcDgGuiBaseTop.SlideIn();
			AcDgGuiBaseBottom.SlideIn();
		}

		SetGameState(EDgGameState.HELP);
	}

	private void _updateHelp()
	{
		// Runs for a single frame: requests the dungeon start help, then waits in WAIT_HELP.
		AcDgHelp.InvokeHelpDungeonStart();
		SetGameState(EDgGameState.WAIT_HELP);
	}

	private void _updateWaitHelp()
	{
		if( AcDgHelp.IsHelpRunning() )
		{
			return;
		}
		if( !SceneManager.Instance.IsOpened() )
		{
			return;
		}

		// Waits for the help to finish and the scene to be open before the camera leaves
		// hero-follow mode.
		Singleton<AcDgCameraTarget>.Instance.ExitMoveToHero();
		SetGameState(EDgGameState.DISPLAY_FLOOR_REACH);
	}
	
	private void _updateDisplayFloorReach()
	{
		AcDgGuiWindowMessage.ResetConfirmDialog();
		AcDgGuiWindowMessage.SetIsEnableAutoClose(true);
		AcDgGuiWindowMessage.Open(false);

		// Opens the message window with auto-close enabled before the start message is pushed.
		_displayGameStartMessage();
		SetGameState(EDgGameState.RANKUP);
	}

	private void _updateRankup()
	{
		if( !SceneManager.Instance.IsOpened() )
		{
			return;
		}

		if( AcDgInfoManager.IsTutorialDungeon() )
		{
			// チュートリアルならスキップ
			SetGameState(EDgGameState.SETUP_GAMING);
			return;
		}

		int currentFloorNo = AcDgFloorNoManager.GetCurrentFloorNo();
		// A rank-up found for the current floor plays the popup and waits in WAIT_RANKUP until it
		// closes.
		if( Singleton<AcDgGuiRankingPopup>.Instance.CheckRankup(currentFloorNo) == true )
		{
			AcDgGuiRankingPopup.Play(currentFloorNo);
			SetGameState(EDgGameState.WAIT_RANKUP);
		}
		else
		{
			SetGameState(EDgGameState.SETUP_GAMING);
		}
	}

	private void _updateWaitRankup()
	{
		if( Singleton<AcDgGuiRankingPopup>.Instance.IsOpen() == true )
		{
			return;
		}

		SetGameState(EDgGameState.SETUP_GAMING);
	}

	private void _updateSetupGaming()
	{
		if( !AcDgInfoManager.IsSatanBattle() )
		{
			AcDgGuiAttack.SetIsVisible(true);
		}
		else
		{
			// Satan battles wait for the satan to finish loading; other floors show the attack GUI
			// at once.
			if( !AcDgSatanManagerNew.IsLoadComplete() )
			{
				return;
			}
		}

		// 途中再開時のコンボ数を反映
		int multiHitCount = AcDgGuiAttack.GetMultiHitCount();
		if (0 < multiHitCount) {
			AcDgHero.FloorHero.SetCombo( multiHitCount );
			AcDgEffect.InvokeHasComboBonus( AcDgHero.FloorHero.transform, multiHitCount);
		}

		// A hero restored as killed plays the death effect and starts the dying sequence here. The
		// flag is cleared so this happens only once.
		if( m_floorResumeSpecialState == EDgFloorResumeSpecialState.Killed )
		{
			AcDgEffect.InvokeEffectByEffectId( EDgEffectId.Effect_Player_Dead, AcDgHero.FloorHero.transform.parent, AcDgHero.FloorHero.transform.localPosition );
			Singleton<AcDgGameController>.Instance.ChangeGameStateHeroDying();
			m_floorResumeSpecialState = EDgFloorResumeSpecialState.None;
		}

		AcDgDefinedDungeonOperation.StartFloor();

		AcDgGuiMidBoss.Setup( AcDgInfoManager.GetCurrentDungeonFloorInfo() );

		AcDgUtility.InvokeHelpCoffin();

		if( AcDgLightManager._dbgIsBread() )
		{
			AcDgHero.FloorHero.Bread = AcDgLightManager._dbgGetBread();
		}
		if( AcDgLightManager._dbgIsLife() )
		{
			AcDgHero.FloorHero.Life = AcDgLightManager._dbgGetLife();
		}

		if( AcDgLightManager._dbgIsStartItem() )
		{
			_debugStartItem();
		}

		_debugBuffDebuff();
		
		SetGameState(EDgGameState.GAMING);
	}

	private void _checkFloorAbility()
	{
		// Ability messages for the five types are pushed in this order, then gimmicks are started
		// for the floor.
		AcDgJob.PushAbilityEmitMessage(EAbilityType.Type_290, true, string.Empty, true, true);
		AcDgJob.PushAbilityEmitMessage(EAbilityType.Type_180, true, string.Empty, false, true);
		AcDgJob.PushAbilityEmitMessage(EAbilityType.Type_260, true, string.Empty, false, true);
		AcDgJob.PushAbilityEmitMessage(EAbilityType.Type_270, true, string.Empty, false, true);
		AcDgJob.PushAbilityEmitMessage(EAbilityType.Type_280, true, string.Empty, false, true);

		AcDgTurnGimmick.StartFloor();
	}

	private void _updateGaming()
	{
		/* クラッシュ対策：アプリケーション終了後にクラッシュする */
		if (!Application.isPlaying) return;

		AcDgGuiCommon.UpdateUiPanel();

		// Normal cycle: HERO, ENEMY, GIMMICK, then HERO again, or SATAN in a satan battle, after
		// which SATAN hands over to HERO. A turn moves on only when its handler has put
		// m_processState to END, and every switch resets it to BEGIN.
		switch( m_actionTurn )
		{
		case EDgActionTurn.SATAN:
			AcDgTurnSatanNew.UpdateTurn();
			if (EDgProcessState.END == m_processState) {
				m_processState = EDgProcessState.BEGIN;
				m_actionTurn   = EDgActionTurn.HERO;
			}
			break;
		case EDgActionTurn.HERO:
			AcDgTurnHero.UpdateTurn();
			if (EDgProcessState.END == m_processState) {
				m_processState = EDgProcessState.BEGIN;
				m_actionTurn   = EDgActionTurn.ENEMY;
			}
			break;
		case EDgActionTurn.ENEMY:
			AcDgTurnEnemy.UpdateTurn();
			if (EDgProcessState.END == m_processState) {
				m_processState = EDgProcessState.BEGIN;
				m_actionTurn   = EDgActionTurn.GIMMICK;
			}
			break;
		case EDgActionTurn.GIMMICK:
			AcDgTurnGimmick.UpdateTurn();
			if (EDgProcessState.END == m_processState) {
				m_processState = EDgProcessState.BEGIN;
				if( AcDgInfoManager.IsSatanBattle() ) {
					m_actionTurn = EDgActionTurn.SATAN;
				} else {
					m_actionTurn = EDgActionTurn.HERO;
				}
			}
			break;
		case EDgActionTurn.FALL_ONLY:
			AcDgTurnFall.UpdateTurn();
			if (EDgProcessState.END == m_processState) {
				m_processState = EDgProcessState.BEGIN;
				// FALL_ONLY goes to the turn that AcDgTurnFall asked for and clears that request;
				// with no request it goes back to SATAN or HERO like the end of a gimmick turn.
				if (EDgActionTurn.NONE != AcDgTurnFall.GetNextTurn()) {
					m_actionTurn = AcDgTurnFall.GetNextTurn();
					AcDgTurnFall.SetNextTurn(EDgActionTurn.NONE);
				} else if( AcDgInfoManager.IsSatanBattle() ) {
					m_actionTurn = EDgActionTurn.SATAN;
				} else {
					m_actionTurn = EDgActionTurn.HERO;
				}
			}
			break;
		}
	}
	
	private void _updateGameEnd()
	{
		/* クラッシュ対策：アプリケーション終了後にクラッシュする */
		if (!Application.isPlaying) return;

		AcDgGuiCommon.UpdateUiPanel();
	}
	
	private void _updateDied()
	{
		/* クラッシュ対策：アプリケーション終了後にクラッシュする */
		if (!Application.isPlaying) return;
		
		AcDgGuiCommon.UpdateUiPanel();
	}
	
	private void _updateSatanWin()
	{
		/* クラッシュ対策：アプリケーション終了後にクラッシュする */
		if (!Application.isPlaying) return;
		
		AcDgTurnSatanNew.UpdateDeathTurn();
	}

	private void _updateSatanLose()
	{
		/* クラッシュ対策：アプリケーション終了後にクラッシュする */
		if (!Application.isPlaying) return;
		
		AcDgGuiCommon.UpdateUiPanel();
	}

	private void _updateEventDungeonForceEndStart()
	{
		AcDgGuiTips.Close();
		AcDgGuiFloorResult.Close();

		Singleton<SceneManager>.Instance.PlayOpenTransition();
		Singleton<AcDgCameraTarget>.Instance.MoveToHero();

		// The yes-only dialog's callback is what leaves the dungeon; the WAIT state below does
		// nothing until it fires.
		Singleton<AcYesNoWindow>.Instance.OpenYesOnly(AcGameUtility.ConvertText("TX_DG_EXPIRATION_TITLE"), AcGameUtility.ConvertText("TX_DG_EXPIRATION_TEXT"), _cbForceEnd);

		SetGameState(EDgGameState.EVENT_DUNGEON_FORCE_END_WAIT);
	}
	
	private void _updateEventDungeonForceEndWait()
	{
	}

	private void _cbForceEnd(bool aIsYes)
	{
		// The answer is ignored; closing the dialog always ends the run with INVALID_PERIOD and
		// FORCE_END.
		AcDgSoundManager.PlayJingle(EJingle.jingle_hero_gameover00);
		AcDgRecorder.SetExitReason( Protocol.ResultDungeon.INVALID_PERIOD );
		Singleton<AcDgGameController>.Instance.GoHome(
			Protocol.ResultDungeon.INVALID_PERIOD,
			GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_FORCE_END
		);
	}

	private FailedData _getFailData( bool aIsFloorClear, bool aIsDungeonEnd )
	{
		FailedData failData = new FailedData();

		// Returns an empty FailedData unless the dungeon ended, so floor-to-floor reports carry no
		// failure details.
		if( ! aIsDungeonEnd )
		{
			return failData;
		}

		AcDgFloorHero hero = AcDgHero.FloorHero;
		failData.result_dungeon = AcDgRecorder.GetExitReason();
		failData.result_dungeon_param = (int)AcDgRecorder.GetKilledMonsterId();
		failData.death_position_x = hero.GridX;
		failData.death_position_y = hero.GridY;
		failData.result_dungeon_situation = AcDgExitSituationRecorder.GetResultDungeonSituation( aIsFloorClear );
		failData.result_dungeon_situation_param = (int)AcDgExitSituationRecorder.GetParam();

		return failData;
	}

	private long[] _getOwnItemUniqueIdList()
	{
		List<AcItemOwn> itemList = DataHolderNew.Instance.ItemInventory.ItemOwnList;
		// Returns null rather than an empty array both for an empty inventory and when no item has
		// a server id.
		if( LcUtility.IsNullOrEmptyList( itemList ) )
		{
			return null;
		}

		List<long> idList = new List<long>();
		foreach( AcItemOwn elm in itemList.Where( elm => 0 != elm.ServerUniqueItemId ) )
		{
			idList.Add( elm.ServerUniqueItemId );
		}

		if( idList.Count <= 0 )
		{
			return null;
		}

		return idList.ToArray();
	}

	private bool _isFirstFloor()
	{
		// True until the first floor completion, because AddProgressFloorCount is called in
		// _closeTransitionAfterRestart.
		return AcDgRecorder.GetProgressFloorCount() == 0;
	}

	private List<ItemInfo> _getLostItemList(bool aIsDungeonEnd,bool aIsFloorClear)
	{
		List<ItemInfo> idList = new List<ItemInfo>();

		// Items are listed as lost only when the dungeon ended, the floor was not cleared alive,
		// and the dungeon is an item-lost dungeon; any other case returns an empty list.
		if( aIsFloorClear )
		{
			return idList;
		}
		if( ! aIsDungeonEnd )
		{
			return idList;
		}

		if( ! AcDgInfoManager.IsItemLostDungeon() )
		{
			return idList;
		}

		foreach( AcItemOwn itemOwn in DataHolderNew.Instance.ItemInventory.ItemOwnList )
		{
			if( itemOwn.IsEquipItem() )
			{
				// 装備品は個別に喪失リストに含める
				idList.Add( AcGameUtility.ConvertItemOwnToItemInfo( itemOwn ) );
			}
			else
			{
				// 同種アイテムをまとめる
				ItemInfo itemInfo = idList.FirstOrDefault(elm => elm.item_id == itemOwn.ItemId);
				if( itemInfo != null ) {
					itemInfo.count++;
				} else {
					idList.Add(AcGameUtility.ConvertItemOwnToItemInfo(itemOwn));
				}
			}
		}

		return idList;		
	}


	//----------------------------------------------------------------------------
	/* アプリ上特別な状況用処理群                                                 */
	//----------------------------------------------------------------------------
	private void _adjustTutorialDungeon()
	{
		if( ! AcDgInfoManager.IsTutorialDungeon() )
		{
			return;
		}

		// フロア途中再開など所持品引継ぎの可能性がある場合にはアイテムインベントリをクリアしない
		if( IsFloorResume() )
		{
			return;
		}

		_clearItemInventory();
	}

	private void _adjustTutorialDungeonFloor()
	{
		if( ! AcDgInfoManager.IsTutorialDungeon() )
		{
			return;
		}
	}

	private void _adjustEventDungeon()
	{
		// イベントダンジョンでない場合は処理を抜ける
		if( ! AcDgInfoManager.IsEventDungeon() )
		{
			return;
		}

		// 持込なし設定の場合にインベントリをクリアする。
		if( AcDgInfoManager.IsNoBringingItemDungeon() && ! IsFloorResume() )
		{
			_clearItemInventory();
		}
	}

	private void SendMsgByLINE(string msg)
	{
		var message = Uri.EscapeUriString(msg);
		var url     = "line://text/" + message;
		Application.OpenURL(url);
	}

	private void OnClickLINEButton()
	{
		SendMsgByLINE("Test");
	}

	
	//----------------------------------------------------------------------------
	/* デバッグ用処理群                                                           */
	//----------------------------------------------------------------------------
#region DEBUG_METHOD
	private void _reload()
	{
		// Does not change the route; callers that need Restart or SkillFloorReset set it before
		// calling.
		StartCoroutine( _restartAfterTransition() );
	}

	public void _debugReload()
	{
		_reload();
	}

	public void _debugResetAll()
	{
		DataHolderNew a_user = DataHolderNew.Instance;

		// Resets floor, level and exp, fully revives the hero, and empties and saves the inventory
		// before reloading.
		a_user.UserData.FloorId = 1;

		a_user.UserData.Level = 1;
		a_user.UserData.Exp   = 0;

		AcDgHero.RevivalAll();

		a_user.ItemInventory.ClearItemOwnList();
		a_user.ItemInventory.SaveItemOwnList();

		_reload();
	}

	private void _debugFloorInitialize()
	{
		LcLogger.Warning("[AcDgGameController] !!! debug floor initialize !!!");
		AcItemOwn itemOwn = DataHolderNew.Instance.ItemInventory.AddItemOwn(1000000, null, 0);
		
		AcDgHero.FloorHero.EquipWeapon(itemOwn);

		AcDgSkillManager.SetupSkillAllFloorInitialize( DataHolderNew.Instance);
		AcDgGuiSkill.SetupSkill();
		Singleton<AcDgGuiDebug>.Instance.OnButtonSkillMax();

		AcDgGuiDebug.Close();
	}
	
	private void _debugSkill(int aSkillId)
	{
		AcDgHelp.SetIsHelpSkip(true);
		
		AcItemOwn itemOwn = DataHolderNew.Instance.ItemInventory.AddItemOwn(1000000, null, 0);
		// The skill id is written onto the added item's record before the weapon is equipped and
		// skills are set up.
		itemOwn.ItemRecordLink.SkillId = (uint)aSkillId;
		
		AcDgHero.FloorHero.EquipWeapon(itemOwn);
		
		AcDgSkillManager.SetupSkillAllFloorInitialize( DataHolderNew.Instance);
		AcDgGuiSkill.SetupSkill();
		Singleton<AcDgGuiDebug>.Instance.OnButtonSkillMax();
		
		AcDgGuiDebug.Close();
	}
	
	private void _debugStartItem()
	{
		List<AcDgDebugStartItem> startItemList = AcDgLightManager._dbgGetStartItem();
		if (LcUtility.IsNullOrEmptyList(startItemList)) return;
		AcDgFloorHero hero = AcDgHero.FloorHero;

		foreach (AcDgDebugStartItem item in startItemList) {
			AcItemOwn itemOwn = DataHolderNew.Instance.ItemInventory.AddItemOwn((uint)item.ItemId, null, 0);
			if (item.IsEquip && hero != null) {
				if (itemOwn.IsWeapon()) hero.EquipWeapon(itemOwn);
				if (itemOwn.IsShield()) hero.EquipShield(itemOwn);
			}
		}
		AcDgSkillManager.SetupSkillAllFloorInitialize( DataHolderNew.Instance);//ここでスキルゲージ、クールタイムが0になるのでEquip後に呼ぶ
		AcDgGuiSkill.SetupSkill();
	}

	private void _debugBuffDebuff()
	{
		if (AcDgLightManager._dbgIsPoison()) {
			AcDgHero.FloorHero.AddBuffDebuff(EDgBuffDebuffFlag.POISON);
		}
		if (AcDgLightManager._dbgIsSleep()) {
			AcDgHero.FloorHero.AddBuffDebuff(EDgBuffDebuffFlag.SLEEP);
		}
	}
#endregion


	//----------------------------------------------------------------------------
	/* inner class                                                                */
	//----------------------------------------------------------------------------

	private class AcDgUserDataAvatar :
		LcDisposable
	{
		/// <summary>
		/// UserData links the live user data object; ItemBag is a list built just for this
		/// snapshot.
		/// </summary>
		public AcUserData       UserData;
		public List<AcItemOwn>  ItemBag;

		public AcDgUserDataAvatar( AcUserData aUserData, List<AcItemOwn> aItemBag )
		{
			UserData = aUserData;
			ItemBag  = aItemBag;
		}

		protected override void _onDisposeManaged()
		{
			UserData = null;
			// Only the snapshot's list is emptied; the item objects stay in the inventory.
			ItemBag.Clear();
		}
	}


	//----------------------------------------------------------------------------
	/* enum                                                                       */
	//----------------------------------------------------------------------------

	private enum ESetupTaskState
	{
		/// <summary>
		/// These values are only task ids for the task controller; the order in which they run
		/// comes from the chains in Awake and _restart.
		/// </summary>
		WaitLogin,
		WaitMasterDataLoad,
		NetworkSetup,
		InitializeUserData,
		ProgressDataLoadError,
		WaitSequenceManager,
		WaitOtherManager,
		NetworkGetUserRanking,
		LoadDungeonInfo,
		DungeonInitialize,
		ResetAll,
		LoadUserData,
		NetworkGetUserCoffinData,
		LoadDungeonDefined,
		CreateDungeon,
		NetworkStartStage,
		CreateHero,
		FloorInitialize,
	}
	/// <summary>
	/// Chosen during setup and read by many tasks; _tu_FloorInitialize sets it back to Normal.
	/// </summary>
	private enum EDungeonStartRoute
	{
		/** 通常 */
		Normal,
		/** レジューム */
		Resume,
		/** リスタート */
		Restart,
		/** フロア内での魔王復活 */
		SkillFloorReset,
	}

	private enum EDgFloorResumeSpecialState
	{
		None,
		/// <summary>
		/// Set when a resumed save shows a dead hero; consumed once in _updateSetupGaming.
		/// </summary>
		Killed,
	}

	private enum EDgProgressDataLoadResult
	{
		/// <summary>
		/// Written by _tu_InitializeUserData and read by the ProgressDataLoadError task that
		/// follows it.
		/// </summary>
		Success,
		Error,
	}


	//----------------------------------------------------------------------------
	/* variable                                                                   */
	//----------------------------------------------------------------------------
	private string            m_lastFloorBgmName = string.Empty;
	private EDgProcessState   m_processState;
	/// <summary>
	/// Awake overrides this initializer with WAIT_SETUP before the first Update.
	/// </summary>
	private EDgGameState      m_gameState = EDgGameState.GAMING;
	private EDgActionTurn     m_actionTurn = EDgActionTurn.HERO;
	private LcTaskController  m_setupTaskController;
	/// <summary>
	/// A single Start/Update phase flag shared by whichever setup task is current; _toUpdateTask
	/// and _finishTask are the only writers.
	/// </summary>
	private ETaskType         m_taskType;
	private AcDgUserDataAvatar m_avatarData;

	/// <summary>
	/// One state for every request and callback pair, so only one request can be pending at a time;
	/// a reply arriving in any other state is ignored.
	/// </summary>
	private EDgNetworkState                       m_networkState;
	private List<ItemInfo>                        m_ownItemInfoListLink;
	private List<ItemInfo>                        m_dungeonExitOwnItemInfoListLink;
	/// <summary>
	/// Frame counter shared by _updateNpcEventWaitEnd and _updateNpcEventEnd; each resets it before
	/// handing over.
	/// </summary>
	private int                                   m_npcEventEndFrameSkip;


	private S2C_SetStageResult m_s2cSetStageResultArg;
	private AcReceiveHeader    m_s2cHeader;
	/// <summary>
	/// Only _networkCallbackStartStage writes this, and _tu_NetworkStartStage casts it back to
	/// S2C_StartStage.
	/// </summary>
	private ProtoBuf.IExtensible  m_s2cArg;

	private EDungeonStartRoute                        m_dgStartRoute;
		
	private bool                                  m_isResumeDungeon;
	private AcDgSaveDataReturn                    m_saveDataReturn;
	private int                                   m_randomSeed;
	/// <summary>
	/// Created in Awake and armed once in _tu_WaitMasterDataLoad.
	/// </summary>
	private LcWaitTimer                           m_waitTimer          = null;

	/// <summary>
	/// Zero means no job was saved yet; GoHome only restores a non-zero value.
	/// </summary>
	private uint                                  m_jobIdBackup;
	private int                                   m_returnStageId;
	private EDgFloorResumeSpecialState            m_floorResumeSpecialState;
	private EDgProgressDataLoadResult             m_progressDataLoadResult;
	private AcReceiveHeader                       m_networkResponseHeader;
}
