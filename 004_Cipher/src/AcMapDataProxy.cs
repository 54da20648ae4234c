//----------------------------------------
// AcMap関連データプロキシ
//----------------------------------------

using Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>マップ関連データプロキシ</summary>
public class AcMapDataProxy : Singleton< AcMapDataProxy >
{
	/// <summary>
	/// Highest floor, set in the inspector and read through the read-only MaxFloor property. Floor
	/// views that take this as their top floor create their last label from it.
	/// </summary>
	[SerializeField]
	private int		m_maxFloor = 99;

	/// <summary>
	/// Vertical world distance between two floors on the map. AcMapFloorNumberViewItem moves a
	/// label down by this value times its floor number, so floor 10 sits 0.667 × 10 = 6.67 units
	/// below the base point.
	/// </summary>
	[SerializeField]
	private float	m_spaceHeightFloorUI = 0.667f;

	/// <summary>
	/// Not serialized, so it starts at 5 on every instance. Unlike the map fields below, this value
	/// is stored on the proxy itself rather than in DataHolderNew.
	/// </summary>
	private int		m_stepFloorCount = 5;

	//-----------------------------------
	// マップ情報
	//-----------------------------------

	public static int MapId
	{
		// Each map property below goes from the static accessor to the singleton instance's
		// private m_ property, which reads or writes DataHolderNew's MapData. No copy is kept
		// here, so every read returns the current value held there.
		get { return Singleton< AcMapDataProxy >.Instance.m_mapId; }
		set { Singleton< AcMapDataProxy >.Instance.m_mapId = value; }
	}

	public static int DungeonId
	{
		get { return Singleton< AcMapDataProxy >.Instance.m_dungeonId; }
		set { Singleton< AcMapDataProxy >.Instance.m_dungeonId = value; }
	}

	public static int StageId
	{
		get { return Singleton< AcMapDataProxy >.Instance.m_stageId; }
		set { Singleton< AcMapDataProxy >.Instance.m_stageId = value; }
	}

	public static int StepId
	{
		get { return Singleton< AcMapDataProxy >.Instance.m_stepId; }
		set { Singleton< AcMapDataProxy >.Instance.m_stepId = value; }
	}

	public static AcMapData.ELevel Level
	{
		get { return Singleton< AcMapDataProxy >.Instance.m_level; }
		set { Singleton< AcMapDataProxy >.Instance.m_level = value; }
	}

	public static int BestFloor
	{
		get { return Singleton< AcMapDataProxy >.Instance.m_bestFloor; }
		set { Singleton< AcMapDataProxy >.Instance.m_bestFloor = value; }
	}

	public static int EventId
	{
		get { return Singleton< AcMapDataProxy >.Instance.m_eventId; }
		set { Singleton< AcMapDataProxy >.Instance.m_eventId = value; }
	}

	/// <summary>
	/// Has no setter. It reads the same MapData.PassItemList that AddEventPassItem and
	/// ClearEventPassItemList work on.
	/// </summary>
	public static List< ItemInfo > PassItemList
	{
		get { return Singleton< AcMapDataProxy >.Instance.m_passItemList; }
	}

	/// <summary>
	/// This is the only map setting that a static setter writes into the proxy's own field rather
	/// than into DataHolderNew.
	/// </summary>
	public static int StepFloorCount
	{
		get { return Singleton< AcMapDataProxy >.Instance.m_stepFloorCount; }
		set { Singleton< AcMapDataProxy >.Instance.m_stepFloorCount = value; }
	}

	public static int MaxFloor
	{
		get { return Singleton< AcMapDataProxy >.Instance.m_maxFloor; }
	}

	public static float SpaceHeightFloorUI
	{
		get { return Singleton< AcMapDataProxy >.Instance.m_spaceHeightFloorUI; }
	}

	//-----------------------------------
	// ステージデータ
	//-----------------------------------

	public static void LoadStageData( uint aMapId )
	{
		// Loading, readiness and release are keyed by map id, while GetStageData is keyed by stage
		// id. The proxy adds no checks of its own and passes every call straight to
		// MapDataManager.
		SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapDataManager.LoadStageData( aMapId );
	}

	public static bool IsReadyStageData( uint aMapId )
	{
		return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapDataManager.IsReadyStage( aMapId );
	}

	public static StageData GetStageData( uint aStageId )
	{
		return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapDataManager.GetStageData( aStageId );
	}

	public static void ReleaseStageData( uint aMapId )
	{
		SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapDataManager.ReleaseStageData( aMapId );
	}

	public static StarData GetStageScore( uint aStageId )
	{
		// Scores are looked up by stage id in StarDataList. A stage with no entry returns null, so
		// callers must handle a missing score.
		var	starList = SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapDataManager.StarDataList;
		StarData	star;
		if ( starList.TryGetValue( aStageId, out star ) )
		{
			return	star;
		}
		return	null;
	}

	public static bool IsReadyStageScore( uint aMapId )
	{
		return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapDataManager.IsReadyScore( aMapId );
	}

	public static void RequestStageScore( uint aMapId )
	{
		// Scores are requested per map, and IsReadyStageScore reports whether that map's scores
		// have arrived. GetStageScore then reads them per stage.
		SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapDataManager.LoadScoreData( aMapId );
	}

	//-----------------------------------
	// ユーザー情報
	//-----------------------------------

	public static int Stamina
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.Stamina; }
	}

	public static int StaminaMax
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.StaminaMax; }
	}

	public static int RecoverCoffinStamina
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.RecoverCoffinStamina; }
		set { SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.RecoverCoffinStamina = value; }
	}

	public static long UserId
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.UserId; }
	}

	/// <summary>スタミナ消費と所持金更新</summary>
	public static void UseStaminaAndGold( S2C_CheckStartStage aCheckStart, int aStaminaCost )
	{
		// Stamina is reduced locally by aStaminaCost. Gold and gold art are overwritten with the
		// absolute amounts from the server response, not reduced by a cost.
		var	userData = SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData;
		userData.UseStamina( aStaminaCost );
		userData.Gold		= aCheckStart.gold;
		userData.GoldArt	= aCheckStart.gold_art;
	}

	public static uint JobId
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.JobId; }
	}

	public static uint AddJobId
	{
		get
		{
			var	jobData = SingletonDontDestroyGameObject< DataHolderNew >.Instance.JobData;
			// When no added ability job is set, the id falls back to 0 and AddJobLevel falls back
			// to level 1.
			return ( jobData.Ability != null ) ? jobData.Ability.JobId : 0u;
		}
	}

	public static int AddJobLevel
	{
		get
		{
			var	jobData = SingletonDontDestroyGameObject< DataHolderNew >.Instance.JobData;
			return ( jobData.Ability != null ) ? jobData.Ability.Level : 1;
		}
	}

	public static GenderType Sex
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.Sex; }
	}

	public static int ColorId
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.ColorId; }
	}

	public static int UserCurrentStageId
	{
		// Despite sitting with the map state, this value lives in UserData.CurrentStageId, not in
		// MapData.
		get { return Singleton< AcMapDataProxy >.Instance.m_userCurrentStageId; }
		set { Singleton< AcMapDataProxy >.Instance.m_userCurrentStageId = value; }
	}

	public static int UserTotalGold
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.TotalGold; }
	}

	public static int UserTotalGem
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.TotalGem; }
	}

	public static string UserName
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.Name; }
	}

	public static AcItemOwn EquipWeapon
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.ItemInventory.GetEquipWeapon(); }
	}

	public static AcItemOwn EquipShield
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.ItemInventory.GetEquipShield(); }
	}

	public static long UserFacebookId
	{
		get
		{
			// Returns 0 when the AcFacebookManager singleton is not valid, so Instance is never
			// touched in that case.
			if ( !SingletonDontDestroyGameObject< AcFacebookManager >.IsValid )
			{
				return	0L;
			}
			return SingletonDontDestroyGameObject< AcFacebookManager >.Instance.FacebookId;
		}
	}

	public static int UserTotalFloor
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.TotalFloorCount; }
	}

	public static int ItemCountInBag
	{
		// Item counts come from ItemInventory (bag) or Warehouse, while the capacities come from
		// UserData.
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.ItemInventory.GetItemOwnCount(); }
	}

	public static int BagSize
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.BagSize; }
	}

	public static int ItemCountInWarehouse
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.Warehouse.GetItemOwnCount(); }
	}

	public static int WarehouseSize
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.WarehouseSize; }
	}

	public static LanguageType LanguageType
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.OptionData.LanguageId; }
	}

	//-----------------------------------
	// ジョブ
	//-----------------------------------

	public static AcJobInfo GetJobInfo( uint aJobId )
	{
		// Returns null when the job is not in the list, which is how AddJobInfo and ChangeJob tell
		// that a job is new.
		return SingletonDontDestroyGameObject< DataHolderNew >.Instance.JobData.FindJobInfo( aJobId );
	}

	/// <summary>ジョブ情報の追加（新規ジョブならtrue）</summary>
	public static bool AddJobInfo( uint aJobId, int aLevel, int aExp )
	{
		bool		isNew	= false;
		AcJobInfo	info	= GetJobInfo( aJobId );
		// For a known job, level and exp are replaced, not added to. Sending level 3 with exp 120
		// leaves exactly those values.
		if ( info != null )
		{
			info.Level	= aLevel;
			info.Exp	= aExp;
		}
		else
		{
			// A new job is appended with ColorId 0 and also registered with TownData. Only this
			// branch makes the method return true.
			info			= new AcJobInfo();
			info.JobId		= aJobId;
			info.Level		= aLevel;
			info.Exp		= aExp;
			info.ColorId	= 0;

			var	holder = SingletonDontDestroyGameObject< DataHolderNew >.Instance;
			holder.JobData.JobList.Add( info );
			holder.TownData.AddNewJob( (int)aJobId );
			isNew = true;
		}
		return	isNew;
	}

	/// <summary>ジョブ変更</summary>
	public static void ChangeJob( uint aJobId )
	{
		var			holder	= SingletonDontDestroyGameObject< DataHolderNew >.Instance;
		AcJobInfo	info	= GetJobInfo( aJobId );
		if ( info == null )
		{
			info			= new AcJobInfo();
			info.JobId		= aJobId;
			info.ColorId	= 0;
			holder.JobData.JobList.Add( info );
		}
		holder.UserData.JobId	= aJobId;
		// The user's color is copied from the chosen job's stored color, so switching jobs also
		// switches the displayed color.
		holder.UserData.ColorId	= info.ColorId;
	}

	public static int GetJobCount()
	{
		return SingletonDontDestroyGameObject< DataHolderNew >.Instance.JobData.JobList.Count;
	}

	//-----------------------------------
	// ダンジョンオプション
	//-----------------------------------

	public static void SetDungeonOption( UserSimpleInfo aHelpmate, uint aStartLevel, bool aIsStomack, bool aIsAutoPlay, bool aIsRec, bool aIsMic )
	{
		// All six options are overwritten together on each call. The start floor is set separately
		// through SetDungeonOptionStartFloor, so this call leaves it unchanged.
		AcDungeonOption	option = SingletonDontDestroyGameObject< DataHolderNew >.Instance.DungeonOption;
		option.Helpmate			= aHelpmate;
		option.StartHeroLevel	= aStartLevel;
		option.IsSatietyBoost	= aIsStomack;
		option.IsAutoPlay		= aIsAutoPlay;
		option.IsRec			= aIsRec;
		option.IsMic			= aIsMic;
	}

	public static void SetDungeonOptionStartFloor( uint aStartFloor )
	{
		AcDungeonOption	option = SingletonDontDestroyGameObject< DataHolderNew >.Instance.DungeonOption;
		option.StartFloorId = aStartFloor;
	}

	//-----------------------------------
	// イベント持ち出しアイテム
	//-----------------------------------

	public static void ClearEventPassItemList()
	{
		SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.PassItemList.Clear();
	}

	/// <summary>持ち出しアイテムの追加（同一アイテムなら個数加算）</summary>
	public static void AddEventPassItem( ItemInfo aInfo )
	{
		var			list	= SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.PassItemList;
		// Entries match on unique_item_id plus in_bag_flg, so the same item taken from the bag and
		// from the warehouse stays as two entries. On a match the stored count goes up by one
		// whatever aInfo.count is, and aInfo itself is not kept. Adding item A (in bag) twice
		// gives one entry with count 2; adding A again from the warehouse adds a second entry.
		ItemInfo	same	= list.FirstOrDefault( x => x.unique_item_id == aInfo.unique_item_id && x.in_bag_flg == aInfo.in_bag_flg );
		if ( same == null )
		{
			list.Add( aInfo );
		}
		else
		{
			same.count++;
		}
	}

	public static List< DailyMissionInfo > GetDungeonUpdateMissionList()
	{
		return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.UpdateDungeonDailyMission;
	}

	public static bool IsDieReturn()
	{
		return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.IsDungeonExitDeath;
	}

	//-----------------------------------
	// 所持金・スタミナ更新
	//-----------------------------------

	public static void UpdateGold( int aGold, int aGoldArt )
	{
		// Both values are absolute totals that replace the stored ones; they are not deltas.
		var	userData = SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData;
		userData.Gold		= aGold;
		userData.GoldArt	= aGoldArt;
	}

	public static void UpdateGem( int aGem, int aGemArt )
	{
		var	userData = SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData;
		userData.Gem	= aGem;
		userData.GemArt	= aGemArt;
	}

	public static void UpdateStamina( int aStamina, int aRecoverSec )
	{
		// The timer is stopped before the new value is stored. At or above StaminaMax it stays
		// stopped; below it, it restarts from aRecoverSec. With stamina 30 and max 50 the timer
		// runs; with stamina 50 it does not.
		Singleton< AcGameStaminaTimer >.Instance.StopTimer();

		var	userData = SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData;
		userData.Stamina = aStamina;
		if ( aStamina < userData.StaminaMax )
		{
			Singleton< AcGameStaminaTimer >.Instance.StartTimer( aRecoverSec );
		}
	}

	public static void UseAbility()
	{
		SingletonDontDestroyGameObject< DataHolderNew >.Instance.JobData.UseAbility();
	}

	//-----------------------------------
	// アイテム所持数
	//-----------------------------------

	public static int GetItemIdCountInBag( uint aItemId )
	{
		return SingletonDontDestroyGameObject< DataHolderNew >.Instance.ItemInventory.GetItemIdCount( aItemId );
	}

	public static int GetItemIdCountInWarehouse( uint aItemId )
	{
		return SingletonDontDestroyGameObject< DataHolderNew >.Instance.Warehouse.GetItemIdCount( aItemId );
	}

	public static int GetItemIdCountTotal( uint aItemId )
	{
		// Sums the two stores, so 3 in the bag plus 2 in the warehouse gives 5.
		return GetItemIdCountInBag( aItemId ) + GetItemIdCountInWarehouse( aItemId );
	}

	public static DateTime ServerTime
	{
		// Taken from AcServerTimer rather than the device clock.
		get { return Singleton< AcServerTimer >.Instance.GetDate(); }
	}

	//-----------------------------------
	// 壺
	//-----------------------------------

	public static int DestroyVaseCount
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.TownData.DestroyVaseCount; }
	}

	public static int RestResetVaseCountTime
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.TownData.RestUpdateVaseCountTime; }
	}

	public static DateTime ReciveDestroyPotCountDate
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.TownData.ReciveDestroyPotCountDate; }
	}

	public static void ApplyVaseReward( S2C_DestroyPot aData )
	{
		// Gem, gold and stamina are replaced with the server's totals, and the stamina step also
		// resets the recovery timer. The day's destroyed-vase count is then taken from the same
		// response.
		UpdateGem( aData.have_gem, aData.have_gem_art );
		UpdateGold( aData.have_gold, aData.have_gold_art );
		UpdateStamina( aData.have_stamina, aData.recover_stamina_sec );
		SingletonDontDestroyGameObject< DataHolderNew >.Instance.TownData.DestroyVaseCount = aData.today_destroy_count;
	}

	public static void ApplyResetVaseCountInfo( S2C_GetDestroyPotCount aData )
	{
		SingletonDontDestroyGameObject< DataHolderNew >.Instance.TownData.ApplyServerData( aData );
	}

	public static void ApplyInvitationReward( S2C_SendInvitationReward aData )
	{
		// An invitation reward refreshes gem and stamina only; gold is left as it was.
		UpdateGem( aData.have_gem, aData.have_gem_art );
		UpdateStamina( aData.have_stamina, aData.recover_stamina_sec );
	}

	//-----------------------------------
	// クエスト
	//-----------------------------------

	public static float GetQuestAchievementRatio( uint aDungeonId )
	{
		// Returns 0 when AcQuestManager is not valid, so the ratio can be read before that manager
		// exists.
		if ( !Singleton< AcQuestManager >.IsValid )
		{
			return	0.0f;
		}
		return Singleton< AcQuestManager >.Instance.GetAchievementRatio( aDungeonId );
	}

	public static bool IsQuestCleared( int aQuestId )
	{
		if ( !Singleton< AcQuestManager >.IsValid )
		{
			return	false;
		}
		// A quest counts as cleared only with status QUEST_STATUS_TYPE_END. Any other status, or a
		// missing manager, gives false.
		return Singleton< AcQuestManager >.Instance.GetQuestStatus( aQuestId ) == QuestStatusType.QUEST_STATUS_TYPE_END;
	}

	//-----------------------------------
	// オプション・ログイン・ミッション
	//-----------------------------------

	public static bool IsRecDefault
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.OptionData.isRecDefault; }
	}

	public static DateTime LoginRewardCheckTime
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.LoginData.RewardCheckTime; }
		set { SingletonDontDestroyGameObject< DataHolderNew >.Instance.LoginData.RewardCheckTime = value; }
	}

	public static ELOGIN_TYPE LoginType
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.LoginData.LoginType; }
	}

	public static AcDailyMissionData MissionData
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MissionData; }
	}

	public static void ApplyWeeklyMissionServerData( S2C_GetCoopMissionList aData )
	{
		SingletonDontDestroyGameObject< DataHolderNew >.Instance.MissionData.ApplyServerData( aData );
	}

	//-----------------------------------
	// 内部データ参照
	//-----------------------------------

	private int m_mapId
	{
		// These private members read like fields but are properties. Each one reads or writes
		// DataHolderNew.MapData on every access, so the public static accessors pass through two
		// levels and nothing is cached.
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.MapId; }
		set { SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.MapId = value; }
	}

	private int m_dungeonId
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.DungeonId; }
		set { SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.DungeonId = value; }
	}

	private int m_stageId
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.StageId; }
		set { SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.StageId = value; }
	}

	private int m_stepId
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.StepId; }
		set { SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.StepId = value; }
	}

	private int m_bestFloor
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.BestFloor; }
		set { SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.BestFloor = value; }
	}

	private int m_eventId
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.EventId; }
		set { SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.EventId = value; }
	}

	private List< ItemInfo > m_passItemList
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.PassItemList; }
	}

	private AcMapData.ELevel m_level
	{
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.Level; }
		set { SingletonDontDestroyGameObject< DataHolderNew >.Instance.MapData.Level = value; }
	}

	private int m_userCurrentStageId
	{
		// Stored in UserData, not MapData, unlike the other private map members.
		get { return SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.CurrentStageId; }
		set { SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.CurrentStageId = value; }
	}
}

//-----------------------------------
// 共通
//-----------------------------------

/// <summary>マップヘルプID</summary>
public class AeMapHelpId
{
	public const uint Menu = 80910;			// マップメニュー
	public const uint Event = 80911;			// イベント

	public const uint Rebirth = 80920;		// 神殿（ジョブ、スキル割振）
	public const uint Blacksmith = 80921;		// ブラックスミス
	public const uint Item = 80922;			// アイテム
	public const uint Friend = 80923;			// フレンド
	public const uint Gacha = 80924;			// ガチャ

	public const uint StageSelect = 80400;		// ステージ選択
	public const uint EnterStage = 80410;		// クエスト詳細
	public const uint FloorSelect = 80420;		// 開始階層選択
	public const uint StaminaCost = 80430;		// スタミナ消費確認
	public const uint ReturnDie = 80440;		// ダンジョン探索
	public const uint FriendSelect = 80450;		// サポート選択

	public const uint JobLevelUp = 80640;		// ジョブレベルアップ
	public const uint JobInfo = 80650;			// ジョブ確認
	public const uint NormalRanking = 80660;	// ランキング
	public const uint FavoriteItem = 80670;		// お気に入り装備
	public const uint GetSatori = 80680;		// サトリ取得UI
	public const uint UseSatori = 80690;		// サトリ使用
	public const uint AddJobColor = 80700;		// ジョブカラー変更
	public const uint AddSubAbility = 80710;	// アドオンスキル期待値確認
	public const uint GemCraft = 80720;			// ジェムクラフト
}
