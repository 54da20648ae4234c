/// <summary>
/// Ability type of a job's ability record (AbilityType column); the number is the column value.
/// </summary>
public enum EAbilityType
{
	Type_10 = 10,	Type_20 = 20,	Type_30 = 30,	Type_40 = 40,	Type_50 = 50,
	Type_60 = 60,	Type_70 = 70,	Type_80 = 80,	Type_90 = 90,	Type_100 = 100,
	Type_110 = 110,	Type_120 = 120,	Type_130 = 130,	Type_140 = 140,	Type_150 = 150,
	Type_160 = 160,	Type_170 = 170,	Type_180 = 180,	Type_190 = 190,	Type_200 = 200,
	Type_210 = 210,	Type_220 = 220,	Type_230 = 230,	Type_240 = 240,	Type_250 = 250,
	Type_260 = 260,	Type_270 = 270,	Type_280 = 280,	Type_290 = 290,	Type_300 = 300,
}

public enum EDamagedBy
{
	None				,
	Hero				,
	HeroCritical		,
	HeroPoison			,
	HeroBomb			,
	HeroSkill			,
	HeroSkillDeath		,
	Enemy				,
	EnemyCritical		,
	EnemyPoison			,
	Bread				,
	GimmickBomb			,
	GimmickBombHero		,
	GimmickTimeBomb		,
	GimmickFire			,
	GimmickFixDamage	,
	GimmickFallCeiling	,
	GimmickLift			,
	GimmickLiftUp		,
	GimmickPush			,
	Satan				,
}

public enum EDgActionTurn
{
	NONE		,
	HERO		,
	ENEMY		,
	GIMMICK		,
	SATAN		,
	FALL_ONLY	,
}

public enum EDgActiveGimmickState
{
	None	,
	Active	,
	Stop	,
}

public enum EDgAlphaTweenerMode
{
	Opaque		,
	Translucent	,
}

public enum EDgAttackDotType
{
	Dot		,
	Arrow	,
	Kill	,
}

public enum EDgBlockColorMode
{
	DEFAULT			,
	NORMAL			,
	BRIGHT			,
	GRAY			,
	RANGE			,
	CHAIN_HIGHLIGHT	,
}

/// <summary>
/// Bit flags. Flag 1 &lt;&lt; (i + 1) belongs to EDgBuffDebuffIndex i (AcDgBuffDebuff).
/// </summary>
[System.Flags]
public enum EDgBuffDebuffFlag
{
	NONE				= 0,
	SLEEP				= 1 << 1,
	POISON				= 1 << 2,
	CRITICAL			= 1 << 3,
	SHIELD				= 1 << 4,
	HERO_ATTACK_DOWN	= 1 << 5,
	HERO_MOVE_WAIT		= 1 << 6,
}

public enum EDgBuffDebuffIndex
{
	SLEEP		,
	POISON		,
	CRITICAL	,
	SHIELD		,
}

public enum EDgCameraMode
{
	NORMAL			,
	ACTION			,
	ALL				,
	CLEAR			,
	EVENT			,
	MONSTER			,
	SKILL			,
	SATAN			,
	MID_BOSS_FIRST	,
	MID_BOSS		,
	MID_BOSS_DEFEAT	,
}

public enum EDgCameraModeResetPosition
{
	NONE	,
	HERO	,
	ATTACK	,
	AREA	,
}

public enum EDgDepthType
{
	Block	,
	Item	,
	Gimmick	,
	Monster	,
	Hero	,
}

/// <summary>
/// LEFT and RIGHT are the same values as Left and Right.
/// </summary>
public enum EDgDir
{
	None		,
	Center		,
	Top			,
	Bottom		,
	Left		,
	Right		,
	TopLeft		,
	TopRight	,
	BottomLeft	,
	BottomRight	,
	LEFT		= Left,
	RIGHT		= Right,
}

/// <summary>
/// ESCAPE is the plain exit (Normal); CHECK_POINT is CheckPoint.
/// </summary>
public enum EDgDoorType
{
	Normal		,
	CheckPoint	,
	ESCAPE		= Normal,
	CHECK_POINT	= CheckPoint,
}

/// <summary>
/// The member name is the effect prefab's file name (AcDgEffect._getDirectEffectFileName).
/// </summary>
public enum EDgEffectId
{
	EffectCritical,
	EffectRaceWeak,
	Effect_Block_melt,
	Effect_CheckPointClose,
	Effect_CheckPointOpen,
	Effect_Enemy_Bomb,
	Effect_Enemy_Cannon,
	Effect_Enemy_FireBall,
	Effect_Item_Break,
	Effect_Item_HungerHeal,
	Effect_Item_LifeHeal,
	Effect_Monster_Dead,
	Effect_Monster_Escape,
	Effect_Monster_Hit,
	Effect_Monster_KillExp00,
	Effect_Monster_KillExp01,
	Effect_Monster_KillExp02,
	Effect_Monster_KillGold00,
	Effect_Monster_KillGold01,
	Effect_Monster_KillGold02,
	Effect_Monster_MidBoss,
	Effect_Monster_MushBomb,
	Effect_Player_ComboBonus_lv1,
	Effect_Player_ComboBonus_lv2,
	Effect_Player_ComboBonus_lv3,
	Effect_Player_ComboBonus_lvUp,
	Effect_Player_Damage,
	Effect_Player_Dead,
	Effect_Player_Dead_PushBlock,
	Effect_Player_JobAbility_08,
	Effect_Player_Killed,
	Effect_Player_Skill_Emit,
	Effect_Player_StarGet_Clear,
	Effect_SatanWeakChangeNavigation,
	Effect_Warning_PushBlock,
	fx_gm_push_warn_d,
	fx_gm_push_warn_l,
	fx_gm_push_warn_r,
	fx_gm_push_warn_u,
}

public enum EDgEventId
{
	WINDOW_OPEN		,
	WINDOW_CLOSE	,
}

public enum EDgFloorObjectGeneratedBy
{
	None	,
	Hero	,
}

public enum EDgGameState
{
	WAIT_SETUP						,
	DUNGEON_START					,
	NPC_EVENT						,
	NPC_EVENT_WAIT_END				,
	NPC_EVENT_END					,
	WEAPON_SKILL					,
	HELP							,
	WAIT_HELP						,
	DISPLAY_FLOOR_REACH				,
	RANKUP							,
	WAIT_RANKUP						,
	SETUP_GAMING					,
	GAMING							,
	GAME_END						,
	DIED							,
	SATAN_WIN						,
	SATAN_LOSE						,
	EVENT_DUNGEON_FORCE_END_START	,
	EVENT_DUNGEON_FORCE_END_WAIT	,
	RESULT							,
}

public enum EDgGridMarkerType
{
	ENEMY_ATTACK	,
	SKILL_AREA		,
	TUTORIAL_MOVE	,
	TUTORIAL_ATTACK	,
}

public enum EDgGridSelectState
{
	Selecting	,
	Cancel		,
}

public enum EDgMidBossType
{
	None		,
	FirstTime	,
	Defeted		,
}

/// <summary>
/// The member name is the animation clip's name.
/// </summary>
public enum EDgMonsterAnimationId
{
	WAIT_00		,
	MOVE_00		,
	ATTACK_00	,
	SLEEP_00	,
	DYING_00	,
	DEATH_00	,
}

public enum EDgMonsterSeId
{
	MOVE	,
	ATTACK	,
	DEATH	,
}

public enum EDgNetworkState
{
	WAIT		,
	REQUESTING	,
	RETRY		,
}

public enum EDgOperationType
{
	Free		,
	Ready		,
	Move		,
	Attack		,
	Skill		,
	SkillPow	,
	Item		,
	AddItem		,
	DelItem		,
	Help		,
	Skip		,
}

public enum EDgProcessState
{
	BEGIN			,
	PROCESSING		,
	ACTIONING		,
	DAMAGING_BEGIN	,
	DAMAGING		,
	FALLING_BEGIN	,
	FALLING			,
	DIED			,
	END				,
}

/// <summary>
/// Result code of a reply's header as the dungeon reads it: ERR_GAMECODE marks a critical game-code
/// error whose critical_code sends the player back to the login.
/// </summary>
public enum EResultCode
{
	SUCCESS			= 0,
	ERR_GAMECODE	= 1,
}

public enum EItemPassiveEffect
{
	NONE		= 0,
	DOUBLE_EDGE	= 100,
}
