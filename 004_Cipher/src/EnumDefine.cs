/*
 * Declares enumerations used across the game: EDgSatan attack areas, damage and effects, dungeon
 * touch, window and timer states, equipment and floor-object kinds, hero animations and messages,
 * jingles, menus and master-data keys. Members with explicit numbers keep their value when others
 * are added or reordered. Implicitly numbered members count up by one from the previous member, so
 * an insertion renumbers every member after it.
 */
using UnityEngine;

public enum EDgSatanAttackAreaType
{
	Square_2x2 = 10		,	
	Square_3x3 = 20		,	
	Square_4x4 = 30		,	

	AreaRandom  = 100		,	

	Horizone_1  = 110		,	
	Horizone_2  = 120		,	
	Horizone_3  = 130		,	

	Vertical_1  = 210		,	
	Vertical_2  = 220		,	
	Vertical_3  = 230		,	
	Vertical_4  = 240		,	
	Vertical_5  = 250		,	

	Horizone_3_Skip = 310  ,	
	Horizone_5_Skip = 320  ,	
	Horizone_7_Skip = 330  ,	
	Vertical_3_Skip = 410  ,	
	Vertical_5_Skip = 420  ,	
	Vertical_7_Skip = 430  ,	

	Xross_1 = 510	,	
	Xross_3 = 520		
}

/// <summary>
/// The values are fixed in steps of ten, so a new member placed between two others does not
/// renumber them.
/// </summary>
public enum EDgSatanAttackDamageType
{
	Death = 10		,	
	Damage = 20		,	
	MonsterChange = 30		,	
	GimmickChange = 40		,	
}

/// <summary>
/// RIGHT is 1 and LEFT is 2 here, the reverse of EDgSpriteNumberAlign, so casting one of these
/// enums to the other swaps the sides; L_OR_R's value 3 equals RIGHT plus LEFT.
/// </summary>
public enum EDgSatanAttackPivot
{
	CENTER = 0		,	
	RIGHT = 1		,	
	LEFT = 2		,	
	L_OR_R = 3		,	
}

public enum EDgSatanEnvironmentEffectType
{
	None					,	
	CAMERA_BG_SHAKE			,	
	CAMERA_SHAKE			,	
	BG_SHAKE				,	
}

public enum EDgSatanMarkerType
{
	NONE = 0	,
	ENEMY_ATTACK	,
	SKILL_AREA		,
}

public enum EDgSpriteNumberAlign
{
	CENTER = 0	,	
	LEFT = 1	,	
	RIGHT = 2	,	
}

/// <summary>
/// SIZE_OF comes out as 2, the count of the members listed before it.
/// </summary>
public enum EDgTimerType
{
	UI = 0	,	
	MAIN	,	
	SIZE_OF	,
}

/// <summary>
/// With no other numbers set, the states run from NONE = 0 to INFOMATION_VIEWING = 6.
/// </summary>
public enum EDgTouchState
{
	NONE = 0	,	
	HERO		,	
	MOVE		,	
	RAID		,	
	CANCEL		,	
	INFOMATION_START	,	
	INFOMATION_VIEWING	,	
}

/// <summary>
/// ITEM is 0, so a default-initialised window id reads as ITEM.
/// </summary>
public enum EDgWindowId
{
	ITEM				,
	SKILL_BUY			,
	GEM_SKILL			,
	FLOOR_OBJECT_INFOMATION	,	
}
public enum EEVENT_DATE_TYPE
{
	NONE = 0		,	
	END_ONLY ,			
}

/// <summary>
/// Weapon kinds run from 1 to 7, followed by EIT_ETC, the shield and the accessory. SIZE_OF is 11,
/// one past EIT_ACCESSORY, so it also counts NONE.
/// </summary>
public enum EEquipItemType
{
	NONE = 0		,	

	EIT_KNIFE = 1		,	

	EIT_SWORD	= 2		,	
	EIT_HAMMER	= 3		,	
	EIT_AXE		= 4		,	
	EIT_SPEAR	= 5		,	
	EIT_CLAW	= 6		,	
	EIT_WAND	= 7		,	

	EIT_ETC		= 8		,	

	EIT_SHIELD	= 9		,	
	EIT_ACCESSORY = 10	,	
	
	SIZE_OF			, 
}

/// <summary>
/// Implicit values run from HERO = 0 to BLANK = 22; NONE is HERO's other name. Each GM_NAZO_ kind follows the same order as
/// the plain GM_ kinds, so insertions shift every later value.
/// </summary>
public enum EFloorObjectType
{
	HERO = 0		,   
	ENEMY			,   
	ENEMY_MIMICRY	,   
	ITEM			,	
	COFFIN			,   
	EXIT_DOOR		,   
	BLOCK			,   
	GM_GOLD			,   
	GM_FIX			,	
	GM_FIRE			,   
	GM_PUSH			,   
	GM_TIME_BOMB	,   
	GM_WARP	        ,   
	GM_LIFT			,  
	GM_FIX_DAMAGE   ,  
	GM_MELT			,   
	GM_NAZO_FIRE	,   
	GM_NAZO_PUSH	,   
	GM_NAZO_LIFT	,   
	GM_NAZO_TIME_BOMB,  
	GM_NAZO_FIX_DAMAGE, 
	GM_NAZO_MELT,		
	BLANK			,   
	NONE = HERO		,	// 主人公の別名 (ダメージ・リフト・アイテムを置けるかの判定はこの名前で主人公を読む)
}

/// <summary>
/// Casting from System.DayOfWeek lines up Monday through Saturday, but Sunday is 0 there and would
/// land on EveryDay instead of Sunday (7).
/// </summary>
public enum EGachaWeek
{
	EveryDay = 0,
	Monday = 1,
	Tuesday = 2,
	Wednesday = 3,
	Thursday = 4,
	Friday = 5,
	Saturday = 6,
	Sunday = 7,
}

/// <summary>
/// The thousands mark the motion family and the ones mark the variant. For example, SKILL03 = 7003
/// and 7003 / 1000 = 7, the same as SKILL00. ABILITY (7500) falls in that thousand too, and NO_ID
/// sits far above every other entry.
/// </summary>
public enum EHeroAnim
{
	NONE			= 0             ,   
	ALIVE			= 1000          ,   
	ATTACK00		= 2000          ,   
	ATTACK01		= 2001          ,   
	ATTACK02		= 2002          ,   
	DAMAGE			= 3000          ,   
	DEAD			= 4000          ,   
	DG_CLEAR00		= 5000          ,   
	DG_CLEAR01		= 5001          ,   
	DG_CLEAR02		= 5002          ,   
	ITEM			= 6000          ,   
	SKILL00			= 7000          ,   
	SKILL01			= 7001          ,   
	SKILL02			= 7002          ,   
	SKILL03			= 7003          ,   
	SKILL04			= 7004          ,   
	SKILL05			= 7005          ,   
	SKILL06			= 7006          ,   
	SKILL07			= 7007          ,   
	ABILITY			= 7500          ,	
	SLEEP			= 8000          ,   
	WAIT00			= 10000         ,   
	WAIT01			= 10001         ,   
	WAIT02			= 10002         ,   
	WALK			= 11000         ,   
	JUMP			= 11001         ,   
	AIR				= 11002         ,   
	VISIBLE			= 12000         ,   
	INVISIBLE		= 13000         ,   
	JOB_CHANGE		= 14000         ,   
	NO_ID		 = 99999999			,   
}

/// <summary>
/// ID_MAX is 7, the number of message ids listed before it.
/// </summary>
public enum EHeroMessageId
{
	DYING	= 0		,	
	HUNGRY			,	
	HEAL			,	
	EAT				,	
	GRAVE			,	
	TREASURE		,	
	IDLE			,	
	
	ID_MAX	,
}

/// <summary>
/// SUCCESS is 0, so an unassigned result field or default(EHspMappingResult) reads as SUCCESS.
/// </summary>
public enum EHspMappingResult
{
	SUCCESS			,	
	CANCELED		,	
	ERROR			,	
	ALREADY_MAPPED		,	
}

public enum EItemRecordButtonMode
{
	Normal = 0		,	
	Trush			,	
	Change			,	
}

/// <summary>
/// Numbered from 0 in listed order up to jingle_town_unlock00 = 19; Enum.ToString returns the
/// lowercase names exactly as spelled.
/// </summary>
public enum EJingle
{
	jingle_hero_clear00 = 0,					
	jingle_hero_coffin00,						
	jingle_hero_gameover00,						
	jingle_hero_itemget00,						
	jingle_hero_levelup00,						
	jingle_kill_mid_boss00,						
	jingle_kill_satan00,						
	jingle_quest_clear00,						
	jingle_quest_start00,						
	jingle_rankup00,							
	jingle_town_bag00,							
	jingle_town_blacksmith00,					
	jingle_town_blacksmith01,					
	jingle_town_book00,							
	jingle_town_book01,							
	jingle_town_book02,							
	jingle_town_job00,							
	jingle_town_lvup00,							
	jingle_town_reward00,						
	jingle_town_unlock00,						
}

/// <summary>
/// GUEST is 0, so a default-initialised login type reads as GUEST.
/// </summary>
public enum ELOGIN_TYPE
{
    GUEST = 0,
    GOOGLE = 1,
    GAMECENTER = 2,
}

/// <summary>
/// None is 0, so a newly created load state field starts as None.
/// </summary>
public enum ELoadState
{
	None		,
	Loading		,
	Complete	,
}

public enum EMapMenu
{
	Invalid		,	
	Rebirth		,	
	Blacksmith	,	
	Item		,	
	Friend		,	
	Gacha		,	
	Menu		,	
	Event		,	
	Mission		,	
	Info		,	
	Mail		,	
	Help		,	
	Serial		,	
	SNS			,	
	Option		,	
	Migration	,	
	Terms		,	
	PurchaseInfo,	
	Credit		,	
	Title		,	
	Welcome		,	
	MAX			,	
	/// <summary>
	/// Menus reached from banners (MoveTownMenu) that this build has no facility for; they come
	/// after MAX so the values above keep their meaning. None marks an unset menu button.
	/// </summary>
	ChallengeFloor	,
	Adventurer	,
	Guild		,
	GlobalRanking	,
	/// <summary>
	/// Because it is set explicitly to -1, None does not continue the count: Invalid stays 0, MAX
	/// 21 and GlobalRanking 25.
	/// </summary>
	None		= -1,
}

/// <summary>
/// Only INIT_GOLD is fixed; every later key is the previous one plus one (INIT_GEM 1, GOLD_MAX 2,
/// GEM_MAX 3, STAMINA_MIN 4), so inserting or removing a key renumbers every key below it.
/// </summary>
public enum EMasterDataAllKey
{
	INIT_GOLD	= 0,
	INIT_GEM,
	GOLD_MAX,
	GEM_MAX,
	STAMINA_MIN,
	STAMINA_MAX,
	STAMINA_STOCK_MAX,
	CHARGE_STAMINA_GEM,
	CHARGE_STAMINA_HOUR,
	HR_JOB_DEFAULT,
	HR_JOB_LV_MAX,
	HR_JOB_LVCAP_S1,
	HR_JOB_LVCAP_S2,
	HR_JOB_LVCAP_S3,
	HR_JOB_LVCAP_S4,
	HR_JOB_LVCAP_S5,
	HR_SUB_ABILITY_OPEN1,
	HR_SUB_ABILITY_OPEN2,
	HR_COLOR_OPEN1,
	HR_COLOR_OPEN2,
	HR_COLOR_OPEN3,
	SEQ_ID_TUTORIAL,
	DG_TUTORIAL_ID,
	DG_TUTORIAL_START_FLOOR01,
	DG_TUTORIAL_START_FLOOR02,
	DG_TUTORIAL_START_FLOOR03,
	MAP_TUTORIAL_BS_WEAPON,
	BS_HAMMER_GOLD00,
	BS_HAMMER_GEM00,
	BS_RECOMMEND_MAX,
	BS_FAVORITE_MAX,
	BS_ITEM_LV_MAX,
	BS_SUCCESS_LV2_RATIO,
	BS_SUCCESS_LV3_RATIO,
	BS_SUCCESS_LV4_RATIO,
	BS_SUCCESS_ADD_RATIO,
	WH_ITEMS_MIN,
	WH_ITEMS_MAX,
	HERO_BAG_ITEMS,
	HERO_BAG_ITEMS00,
	HERO_BAG_ITEMS01,
	HERO_BAG_ITEMS02,
	HERO_BAG_ITEMS03,
	HERO_BAG_ITEMS04,
	HERO_BAG_UPGRADE00,
	HERO_BAG_UPGRADE01,
	HERO_BAG_UPGRADE02,
	HERO_BAG_UPGRADE03,
	TW_POD_GOLD_RATIO,
	TW_POD_GEM_RATIO,
	TW_POD_STAMINA_RATIO,
	TW_POD_RESET_TIME,
	MN_PROF_GREET_TEXT_MAX,
	MN_PROF_MUTTER_TEXT_MAX,
	MP_TOTAL_CLEAR_MAX,
	REBIRTH_GAUGE_RANK_MAX,
	REBIRTH_GAUGE_LEVEL_MAX,
	REBIRTH_GAUGE_ATK_MAX,
	REBIRTH_GAUGE_HP_MAX,
	REBIRTH_GAUGE_BREAD_MAX,
	WAREHOUSE_DEFAULT,
	WAREHOUSE_EXTEND_COST,
	WAREHOUSE_EXTEND_COUNT,
	WAREHOUSE_EXTEND_LV_MAX,
	EX_BOOK_000_ID,
	EX_BOOK_000_NORMAL_RATIO,
	EX_BOOK_000_PREMIUM_RATIO,
	ADD_ABILITY_LOTO_ID,
	ADD_ABILITY_POWER_MAX,
	ADD_ABILITY_GEM,
	SKIP_FLOOR_1,
	SKIP_FLOOR_2,
	SKIP_FLOOR_3,
	SKIP_FLOOR_4,
	SKIP_FLOOR_GOLD_1,
	SKIP_FLOOR_GOLD_2,
	SKIP_FLOOR_GOLD_3,
	SKIP_FLOOR_GOLD_4,
	SKIP_LEVEL_1,
	SKIP_LEVEL_2,
	SKIP_LEVEL_3,
	SKIP_LEVEL_4,
	SKIP_LEVEL_GOLD_1,
	SKIP_LEVEL_GOLD_2,
	SKIP_LEVEL_GOLD_3,
	SKIP_LEVEL_GOLD_4,
	ADD_DONUTS_50,
	AUTO_PLAY,
	CRITICAL_HIT_HERO,
	CRITICAL_HIT_MONSTER,
	ENABLE_AREA,
	GOD_ITEM_GEM00,
	GOD_ITEM_GEM01,
	GOD_ITEM_GEM02,
	GOD_ITEM_GEM03,
	GOS_ITEM_PIECES00,
	GOS_ITEM_PIECES01,
	GOS_ITEM_PIECES02,
	MONSTER_FLOOR_MULTI_PARAM,
	ITEM_FLOOR_MULTI_PARAM	, 
	FALL_CEILING_START_STEP,
	FALL_CEILING_SPEED,
	COMBO_BONUS,
	MONSTER_STEAL_AREA,
	MONSTER_RACE_DAMAGE_RATIO,
	SLEEP_RECOVER_RATIO, 
	POISON_RECOVER_RATIO,
	FLOOR_BONUS_GOLD,
	RESULT_DEATH_PARAM_GOLD,
	RESULT_DEATH_PARAM_FALL,
	RESULT_DEATH_PARAM_DAMAGE,
	RESULT_DEATH_PARAM_WAIT_SEC00,
	RESULT_DEATH_PARAM_WAIT_SEC01,
	RESULT_DEATH_PARAM_RESUME,
	RESULT_DEATH_PARAM_NIGHT_TIME,
	RESULT_DEATH_PARAM_NEAR_GATE,
	MONSTER_DUPLICATE_00	,   
	MONSTER_RARE_REBORN_RATE,
	SATAN_POPUP_BLANK,
	SKILL_PRICE_RANK1,
	SKILL_PRICE_RANK2,
	SKILL_PRICE_RANK3,
	SKILL_PRICE_RANK4,
	SKILL_PRICE_RANK5,
	DROP_ITEM_LIMIT,
	NET_COFFINE_NUM,
	NET_COFFINE_STAMINA,
	NET_COFFINE_DISABLE_FLOOR,
	NET_TMP_FRIEND_SEARCH_A,
	NET_TMP_FRIEND_SEARCH_B,
	NET_FRIEND_MAX,
	NET_INVITE_REWARD_GEM,
	NET_INVITE_REWARD_STAMINA,
	NET_INVITE_LIMIT_NUM,
	NET_ENABLE_INVITE_VER,
	NET_HSP_PUSH_INTERVAL,
	NET_HSP_PUSH_ACTIVE_TIME,
	NET_SEND_STAMINA_INTERVAL,
	NET_LIMIT_STAMINA_FROM_FRIEND,
	NET_LIMIT_STAMINA_TO_FRIEND,
	NET_LIMIT_STAMINA_FROM_COFFINE,
	NET_LIMIT_PRESENT, 
	NET_LIMIT_TWITTER_COUNT,
	NET_LIMIT_ASSETBUNDLE_CACHE,
	SEQ_EVENT_SEQ_NUM_MIN,
	SEQ_EVENT_SEQ_NUM_MAX,
}  
