/*
 * Declares the numeric codes that sequence scripts and their master data are read through. These
 * cover commands, NPC message conditions, dungeon event flags, move, quest, reward, run and
 * tutorial kinds, and the delegate type for NPC events.
 */
namespace MasterDataSequence
{
	/// <summary>
	/// シーケンススクリプトのコマンド (スクリプトの1列目の数値)
	/// </summary>
	public enum ECommandType
	{
		/// <summary>
		/// Command values have gaps: 0–5, 10–18, 20–25, 30–32 and 100–112. A script number in a gap
		/// casts to an unnamed enum value rather than to any member.
		/// </summary>
		SEQ_NONE = 0,
		SEQ_INIT = 1,
		SEQ_START_PHASE = 2,
		SEQ_END_PHASE = 3,
		SEQ_RUN_SEQ = 4,
		SEQ_KILL_SEQ = 5,
		SEQ_SET_NPC = 10,
		SEQ_KILL_NPC = 11,
		SEQ_SET_NPC_DIR = 12,
		SEQ_SET_NPC_VISIBLE = 13,
		SEQ_SET_NPC_MESSAGE = 14,
		SEQ_KILL_NPC_MESSAGE = 15,
		SEQ_SET_MAP_NPC = 16,
		SEQ_KILL_MAP_NPC = 17,
		SEQ_SET_MAP_NPC_VISIBLE = 18,
		SEQ_MOVE_HERO = 20,
		SEQ_MOVE_MAP = 21,
		SEQ_MOVE_WORLDMAP = 22,
		SEQ_SET_START_DEFAULT = 23,
		SEQ_SET_START_WORLD_SELECT = 24,
		SEQ_SET_CUTSCENE = 25,
		SEQ_QUEST_START = 30,
		SEQ_QUEST_CLEAR = 31,
		SEQ_SHOP_LEVEL_UP = 32,
		/// <summary>
		/// The end-phase variants from 100 upward are a separate block from SEQ_END_PHASE at 3.
		/// </summary>
		SEQ_END_PHASE_NONE = 100,
		SEQ_END_PHASE_MESSAGE = 101,
		SEQ_END_PHASE_DUNGEON = 102,
		SEQ_END_PHASE_CLEAR_DUNGEON = 103,
		SEQ_END_PHASE_MONSTER = 104,
		SEQ_END_PHASE_COLLECT_STAR = 105,
		SEQ_END_PHASE_TRIBUTE = 106,
		SEQ_END_PHASE_DUNGEON_TRIBUTE = 107,
		SEQ_END_PHASE_MAP_TRIBUTE = 108,
		SEQ_END_PHASE_MAP_MESSAGE = 109,
		SEQ_END_PHASE_QUEST_CLEAR = 110,
		SEQ_END_PHASE_SHOP_LV = 111,
		SEQ_END_PHASE_TUTORIAL = 112,
	}

	/// <summary>
	/// NPC メッセージの出る条件
	/// </summary>
	public enum EConditionsType
	{
		MSG_TYPE_IN = 0,
		MSG_TYPE_OUT = 1,
		MSG_TYPE_TRIBUTE = 2,
		MSG_TYPE_DUNGEON_TRIBUTE = 3,
	}

	public enum ENpcMsgOption
	{
		NONE = 0,
	}

	public enum EDungeonEventFlagType
	{
		SEQ_DUNGEON_EVENT_FLAG_NONE = 0,
		SEQ_DUNGEON_EVENT_FLAG_MESSAGE = 1,
		SEQ_DUNGEON_EVENT_FLAG_ITEM = 2,
		SEQ_DUNGEON_EVENT_FLAG_STAR = 3,
	}

	public enum EClearDungeonMoveType
	{
		CLEAR_DUNGEON_MOV_NONE = 0,
		CLEAR_DUNGEON_MOV_SEQ = 1,
	}

	public enum EMoveType
	{
		SEQ_MOVE_TYPE_NONE = 0,
		MOV_TYPE_NORMAL = 1,
		MOV_TYPE_BLACKOUT = 2,
	}

	public enum EQuestType
	{
		QST_TYPE_KILL = 1,
		QST_TYPE_GATHER = 2,
		QST_TYPE_ETC = 3,
	}

	/// <summary>
	/// 報酬の種類 (報酬マスターの TypeId)
	/// </summary>
	public enum ERewardType
	{
		/// <summary>
		/// Reward types start at 1, so a TypeId of 0 matches no member.
		/// </summary>
		Item = 1,
		Gold = 2,
		Gem = 3,
		Stamina = 4,
	}

	public enum ERunType
	{
		RUN_TYPE_NORMAL = 0,
		RUN_TYPE_FIRSTPLAY = 1,
	}

	public enum ESequenceType
	{
		NORMAL = 0,
		QUEST = 1,
	}

	/// <summary>
	/// チュートリアルの種類 (SEQ_END_PHASE_TUTORIAL の引数)
	/// </summary>
	public enum ETutorialType
	{
		None = 0,
		Gacha = 1,
		Rebirth = 2,
		Blacksmith = 3,
		Gacha_Unlock = 4,
		Item_Unlock = 5,
	}

	/// <summary>
	/// Handlers receive the placed NPC's info object from NpcDefine.
	/// </summary>
	public delegate void DgNpcEvent(NpcDefine.LcNpcInfo aNpcInfo);
}
