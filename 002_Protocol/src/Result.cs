/*
 * Declares the protobuf-net enum contracts that messages share: quest status, request result
 * codes, dungeon outcomes and situations, dungeon start choices, user game status and user search
 * modes. Each enum has a ProtoContract name, and each member has a ProtoEnum name and a value
 * equal to its C# value, so a message field holds the member's number while the quoted names label
 * members in generated schema. Peers exchange only the numbers, so renumbering a member breaks
 * data and clients built against the old values. Renaming a C# member while keeping its ProtoEnum
 * name leaves the wire form unchanged.
 */
using System.Collections.Concurrent;
using ProtoBuf;

namespace Protocol
{
	/// <summary>
	/// Zero is NONE, so a QuestStatusType field that was never assigned reads as neither START nor
	/// END rather than as one of the two set states.
	/// </summary>
	[ProtoContract(Name = @"QuestStatusType")]
	public enum QuestStatusType
	{
		[ProtoEnum(Name = @"QUEST_STATUS_TYPE_NONE", Value = 0)]
		QUEST_STATUS_TYPE_NONE = 0,
		[ProtoEnum(Name = @"QUEST_STATUS_TYPE_START", Value = 1)]
		QUEST_STATUS_TYPE_START = 1,
		[ProtoEnum(Name = @"QUEST_STATUS_TYPE_END", Value = 2)]
		QUEST_STATUS_TYPE_END = 2,
	}
    
    /// <summary>
    /// The codes use both signs. Most codes below zero concern parameters, tickets, NPCs, sequence
    /// phases, and shortages or overflows of gold, gems, level, stamina and items. Zero is success.
    /// Codes above zero concern users, limits, applications, shops, accounts, serials and data
    /// storage. Protobuf writes int32 enum values as varints, so each negative member takes ten
    /// bytes on the wire, while small positive members take one.
    /// </summary>
    [ProtoContract(Name = @"ResultCode")]
	public enum ResultCode
	{
		/// <summary>
		/// The numbering has gaps, for example -2 and -6 through -19 have no member, so a category
		/// check has to list named members instead of testing a numeric range.
		/// </summary>
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_INVALID_PARAM", Value = -1)]
		RESULT_CODE_ERROR_INVALID_PARAM = -1,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_AUTH_TICKET", Value = -3)]
		RESULT_CODE_ERROR_AUTH_TICKET = -3,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE", Value = -4)]
		RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE = -4,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_UNKNOWN", Value = -5)]
		RESULT_CODE_ERROR_UNKNOWN = -5,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_EXIST_NPC", Value = -20)]
		RESULT_CODE_ERROR_EXIST_NPC = -20,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_NOT_EXIST_NPC", Value = -21)]
		RESULT_CODE_ERROR_NOT_EXIST_NPC = -21,
		[ProtoEnum(Name = @"RESULT_CODE_SEQUENCE_SEQUENCE_NO", Value = -30)]
		RESULT_CODE_SEQUENCE_SEQUENCE_NO = -30,
		[ProtoEnum(Name = @"RESULT_CODE_SEQUENCE_PHASE_NOT_CLEAR", Value = -31)]
		RESULT_CODE_SEQUENCE_PHASE_NOT_CLEAR = -31,
		[ProtoEnum(Name = @"RESULT_CODE_SEQUENCE_PHASE_NOT_APPEAR", Value = -32)]
		RESULT_CODE_SEQUENCE_PHASE_NOT_APPEAR = -32,
		[ProtoEnum(Name = @"RESULT_CODE_SEQUENCE_PHASE_ALREADY_CLEAR", Value = -33)]
		RESULT_CODE_SEQUENCE_PHASE_ALREADY_CLEAR = -33,
		[ProtoEnum(Name = @"RESULT_CODE_SEQUENCE_PHASE_ALREADY_APPEAR", Value = -34)]
		RESULT_CODE_SEQUENCE_PHASE_ALREADY_APPEAR = -34,
		[ProtoEnum(Name = @"RESULT_CODE_SEQUENCE_ALREADY_CLEARED", Value = 35)]
		RESULT_CODE_SEQUENCE_ALREADY_CLEARED = 35,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_SHORT_OF_GOLD", Value = -40)]
		RESULT_CODE_ERROR_SHORT_OF_GOLD = -40,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_SHORT_OF_GEM", Value = -41)]
		RESULT_CODE_ERROR_SHORT_OF_GEM = -41,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_SHORT_OF_LEVEL", Value = -42)]
		RESULT_CODE_ERROR_SHORT_OF_LEVEL = -42,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_SHORT_OF_STAMINA", Value = -43)]
		RESULT_CODE_ERROR_SHORT_OF_STAMINA = -43,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_SHORT_OF_ITEM", Value = -44)]
		RESULT_CODE_ERROR_SHORT_OF_ITEM = -44,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_OVER_GOLD", Value = -51)]
		RESULT_CODE_ERROR_OVER_GOLD = -51,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_OVER_GEM", Value = -52)]
		RESULT_CODE_ERROR_OVER_GEM = -52,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_OVER_LEVEL", Value = -53)]
		RESULT_CODE_ERROR_OVER_LEVEL = -53,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_OVER_STAMINA", Value = -54)]
		RESULT_CODE_ERROR_OVER_STAMINA = -54,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_OVER_ITEM", Value = -55)]
		RESULT_CODE_ERROR_OVER_ITEM = -55,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_CURRENCY_MISMATCH", Value = -60)]
		RESULT_CODE_ERROR_CURRENCY_MISMATCH = -60,
		/// <summary>
		/// The C# name SUCCESS differs from its schema name RESULT_CODE_ERROR_NONE, so code refers
		/// to SUCCESS while generated schema shows the other name. Being zero, it is also what an
		/// unassigned ResultCode field or default(ResultCode) holds, so a response whose code was
		/// never set reads as success.
		/// </summary>
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_NONE", Value = 0)]
		SUCCESS = 0,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_MENTENANCE", Value = 2)]
		RESULT_CODE_ERROR_MENTENANCE = 2,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_EXCEPTION_HANDLER", Value = 3)]
		RESULT_CODE_ERROR_EXCEPTION_HANDLER = 3,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_NOT_EXIST_USER", Value = 10)]
		RESULT_CODE_ERROR_NOT_EXIST_USER = 10,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_EXIST_USER", Value = 11)]
		RESULT_CODE_ERROR_EXIST_USER = 11,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_PROHIBIT_USER", Value = 12)]
		RESULT_CODE_ERROR_PROHIBIT_USER = 12,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_TIME_OVER", Value = 13)]
		RESULT_CODE_ERROR_TIME_OVER = 13,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_TOO_MANY_FRIEND", Value = 14)]
		RESULT_CODE_ERROR_TOO_MANY_FRIEND = 14,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_WAREHOUSE_LIMIT", Value = 15)]
		RESULT_CODE_ERROR_WAREHOUSE_LIMIT = 15,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_ITEMBAG_LIMIT", Value = 16)]
		RESULT_CODE_ERROR_ITEMBAG_LIMIT = 16,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_ITEMBOX_LIMIT", Value = 17)]
		RESULT_CODE_ERROR_ITEMBOX_LIMIT = 17,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_BLOCK_LIST_LIMIT", Value = 18)]
		RESULT_CODE_ERROR_BLOCK_LIST_LIMIT = 18,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_COLLABORATOR_LIMIT", Value = 19)]
		RESULT_CODE_ERROR_COLLABORATOR_LIMIT = 19,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_PROHIBIT_APPLY", Value = 20)]
		RESULT_CODE_ERROR_PROHIBIT_APPLY = 20,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_ALREADY_APPLY", Value = 21)]
		RESULT_CODE_ERROR_ALREADY_APPLY = 21,
		[ProtoEnum(Name = @"RESULT_CODE_SHOP_TIME_OVER", Value = 50)]
		RESULT_CODE_SHOP_TIME_OVER = 50,
		[ProtoEnum(Name = @"RESULT_CODE_SHOP_SHORT_OF_ITEM_COUNT", Value = 51)]
		RESULT_CODE_SHOP_SHORT_OF_ITEM_COUNT = 51,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_FACEBOOK_CONNECTED", Value = 52)]
		RESULT_CODE_ERROR_FACEBOOK_CONNECTED = 52,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_ALREADY_FRIEND", Value = 53)]
		RESULT_CODE_ERROR_ALREADY_FRIEND = 53,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_INVALID_CODE", Value = 54)]
		RESULT_CODE_ERROR_INVALID_CODE = 54,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_HSP_AUTH", Value = 55)]
		RESULT_CODE_ERROR_HSP_AUTH = 55,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_HSP_PAYMENT", Value = 56)]
		RESULT_CODE_ERROR_HSP_PAYMENT = 56,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_SERIAL_INVALID", Value = 57)]
		RESULT_CODE_ERROR_SERIAL_INVALID = 57,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_SERIAL_USED", Value = 58)]
		RESULT_CODE_ERROR_SERIAL_USED = 58,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_JOB_LEVEL_LIMIT", Value = 59)]
		RESULT_CODE_ERROR_JOB_LEVEL_LIMIT = 59,
		[ProtoEnum(Name = @"RESULT_CODE_ERROR_UNDER_INVESTIGATION", Value = 60)]
		RESULT_CODE_ERROR_UNDER_INVESTIGATION = 60,
		/// <summary>
		/// These last two members have schema names without the RESULT_CODE_ prefix that every
		/// other ResultCode member carries.
		/// </summary>
		[ProtoEnum(Name = @"DB_ERROR", Value = 61)]
		DB_ERROR = 61,
		[ProtoEnum(Name = @"NOT_UPDATE_DATA", Value = 62)]
		NOT_UPDATE_DATA = 62
	}
    
	/// <summary>
	/// Members are numbered in steps of ten from 0 to 140, then one apart from 150 to 172. A new
	/// member has to take an unused number, because a reused number would make two outcomes
	/// indistinguishable once only the integer crosses the wire.
	/// </summary>
	[ProtoContract(Name = @"ResultDungeon")]
	public enum ResultDungeon
	{
		/// <summary>
		/// For the stepped members the schema name is TX_DG_RESULT_R followed by the value as three
		/// digits. For example, RANKING_CLOSE = 140 is labelled R140. A lookup by schema name
		/// therefore needs this attribute, not the C# name. FLOOR_BOSS at zero is what an
		/// unassigned field reads as.
		/// </summary>
		[ProtoEnum(Name = @"TX_DG_RESULT_R000", Value = 0)]
		FLOOR_BOSS = 0,
		[ProtoEnum(Name = @"TX_DG_RESULT_R010", Value = 10)]
		ITEM_RETURN_PORTAL = 10,
		[ProtoEnum(Name = @"TX_DG_RESULT_R020", Value = 20)]
		ITEM_TIME_BOMB = 20,
		[ProtoEnum(Name = @"TX_DG_RESULT_R030", Value = 30)]
		ITEM_ENERGY_SOURCE = 30,
		[ProtoEnum(Name = @"TX_DG_RESULT_R040", Value = 40)]
		DEAD = 40,
		[ProtoEnum(Name = @"TX_DG_RESULT_R050", Value = 50)]
		DEAD_MONSTER_TRAP = 50,
		[ProtoEnum(Name = @"TX_DG_RESULT_R060", Value = 60)]
		DEAD_BOMB_EXPLOSION = 60,
		[ProtoEnum(Name = @"TX_DG_RESULT_R070", Value = 70)]
		DEAD_ENERGY_DRAIN = 70,
		[ProtoEnum(Name = @"TX_DG_RESULT_R080", Value = 80)]
		WIPEOUT_WITHDRAW_WARP = 80,
		[ProtoEnum(Name = @"TX_DG_RESULT_R090", Value = 90)]
		WIPEOUT_WITHDRAW = 90,
		[ProtoEnum(Name = @"TX_DG_RESULT_R100", Value = 100)]
		WIPEOUT_FLOOR_MOVE = 100,
		[ProtoEnum(Name = @"TX_DG_RESULT_R110", Value = 110)]
		WIPEOUT_GIVE_UP = 110,
		[ProtoEnum(Name = @"TX_DG_RESULT_R120", Value = 120)]
		WIPEOUT_BACK_TOWN = 120,
		[ProtoEnum(Name = @"TX_DG_RESULT_R130", Value = 130)]
		WIPEOUT_BACK_HOME = 130,
		[ProtoEnum(Name = @"TX_DG_RESULT_R140", Value = 140)]
		RANKING_CLOSE = 140,
		/// <summary>
		/// From BOSS_WAIT onward, each schema name equals the C# name, and values rise by one.
		/// </summary>
		[ProtoEnum(Name = @"BOSS_WAIT", Value = 150)]
		BOSS_WAIT = 150,
		[ProtoEnum(Name = @"BOSS_RESIGN", Value = 151)]
		BOSS_RESIGN = 151,
		[ProtoEnum(Name = @"AUTO_SANCTUARY_CONDITION", Value = 152)]
		AUTO_SANCTUARY_CONDITION = 152,
		[ProtoEnum(Name = @"DEAD_MONSTER_HIGH", Value = 153)]
		DEAD_MONSTER_HIGH = 153,
		[ProtoEnum(Name = @"DEAD_BATTLE_HIGH", Value = 154)]
		DEAD_BATTLE_HIGH = 154,
		[ProtoEnum(Name = @"DEAD_MONSTER_LOW", Value = 155)]
		DEAD_MONSTER_LOW = 155,
		[ProtoEnum(Name = @"DEAD_BREAD", Value = 156)]
		DEAD_BREAD = 156,
		[ProtoEnum(Name = @"DEAD_GIMMICK_BOMB", Value = 157)]
		DEAD_GIMMICK_BOMB = 157,
		[ProtoEnum(Name = @"DEAD_GIMMICK_FIRE", Value = 158)]
		DEAD_GIMMICK_FIRE = 158,
		[ProtoEnum(Name = @"DEAD_GIMMICK_LIFT_UP", Value = 159)]
		DEAD_GIMMICK_LIFT_UP = 159,
		[ProtoEnum(Name = @"DEAD_GIMMICK_LIFT", Value = 160)]
		DEAD_GIMMICK_LIFT = 160,
		[ProtoEnum(Name = @"DEAD_GIMMICK_PUSH", Value = 161)]
		DEAD_GIMMICK_PUSH = 161,
		[ProtoEnum(Name = @"DEAD_SATAN", Value = 162)]
		DEAD_SATAN = 162,
		[ProtoEnum(Name = @"DEAD_FALL_CEILING", Value = 163)]
		DEAD_FALL_CEILING = 163,
		[ProtoEnum(Name = @"DEAD_GIMMICK_SPURT_LAVA", Value = 164)]
		DEAD_GIMMICK_SPURT_LAVA = 164,
		[ProtoEnum(Name = @"DEAD_GIMMICK_SPURT_POIZON", Value = 165)]
		DEAD_GIMMICK_SPURT_POIZON = 165,
		[ProtoEnum(Name = @"DEAD_GIMMICK_SPURT_POIZON_DRIP", Value = 166)]
		DEAD_GIMMICK_SPURT_POIZON_DRIP = 166,
		/// <summary>
		/// The last members run ERR_NOT_NORMAL_TERM = 167 through RESUME_DEAD = 172, so 172 is the
		/// highest value currently named in this enum.
		/// </summary>
		[ProtoEnum(Name = @"ERR_NOT_NORMAL_TERM", Value = 167)]
		ERR_NOT_NORMAL_TERM = 167,
		[ProtoEnum(Name = @"ESCAPE", Value = 168)]
		ESCAPE = 168,
		[ProtoEnum(Name = @"EXIT", Value = 169)]
		EXIT = 169,
		[ProtoEnum(Name = @"INVALID_PERIOD", Value = 170)]
		INVALID_PERIOD = 170,
		[ProtoEnum(Name = @"LOSE_HOME", Value = 171)]
		LOSE_HOME = 171,
		[ProtoEnum(Name = @"RESUME_DEAD", Value = 172)]
		RESUME_DEAD = 172
	}
    
	/// <summary>
	/// The layout follows ResultDungeon with S in place of R. Schema names run from S000 for NORMAL
	/// = 0 to S150 for GIVE = 150, in steps of ten, and an unassigned field reads NORMAL.
	/// </summary>
	[ProtoContract(Name = @"ResultDungeonSituation")]
	public enum ResultDungeonSituation
	{
		[ProtoEnum(Name = @"TX_DG_RESULT_S000", Value = 0)]
		NORMAL = 0,
		[ProtoEnum(Name = @"TX_DG_RESULT_S010", Value = 10)]
		NEW_RECORD = 10,
		[ProtoEnum(Name = @"TX_DG_RESULT_S020", Value = 20)]
		TEST_PLAY = 20,
		[ProtoEnum(Name = @"TX_DG_RESULT_S030", Value = 30)]
		RESCUE_VICTIM = 30,
		[ProtoEnum(Name = @"TX_DG_RESULT_S040", Value = 40)]
		TREASURE = 40,
		[ProtoEnum(Name = @"TX_DG_RESULT_S050", Value = 50)]
		GET_ITEM = 50,
		[ProtoEnum(Name = @"TX_DG_RESULT_S060", Value = 60)]
		MAP_CLEAR = 60,
		[ProtoEnum(Name = @"TX_DG_RESULT_S070", Value = 70)]
		MAKE_SOUL = 70,
		[ProtoEnum(Name = @"TX_DG_RESULT_S080", Value = 80)]
		SANCTUARY_T2 = 80,
		[ProtoEnum(Name = @"TX_DG_RESULT_S090", Value = 90)]
		SANCTUARY_TE = 90,
		[ProtoEnum(Name = @"TX_DG_RESULT_S100", Value = 100)]
		CRYSTAL_HUGE = 100,
		[ProtoEnum(Name = @"TX_DG_RESULT_S110", Value = 110)]
		STAIR = 110,
		[ProtoEnum(Name = @"TX_DG_RESULT_S120", Value = 120)]
		MAGIC_SEAL = 120,
		[ProtoEnum(Name = @"TX_DG_RESULT_S130", Value = 130)]
		BARGAIN_SYOP = 130,
		[ProtoEnum(Name = @"TX_DG_RESULT_S140", Value = 140)]
		TREASURE_CHEST = 140,
		[ProtoEnum(Name = @"TX_DG_RESULT_S150", Value = 150)]
		GIVE = 150,
		/// <summary>
		/// MONSTER is the only member here whose schema name is its C# name. Its value 160
		/// continues the step of ten after GIVE = 150.
		/// </summary>
		[ProtoEnum(Name = @"MONSTER", Value = 160)]
		MONSTER = 160
	}
    
	/// <summary>
	/// Values 1 to 5 name the five ordinal start choices. NONE at zero is the default of an
	/// unassigned field, so a request that leaves this unset selects no floor choice.
	/// </summary>
	[ProtoContract(Name = @"StartFloorType")]
	public enum StartFloorType
	{
		[ProtoEnum(Name = @"START_FLOOR_TYPE_NONE", Value = 0)]
		START_FLOOR_TYPE_NONE = 0,
		[ProtoEnum(Name = @"START_FLOOR_TYPE_1ST", Value = 1)]
		START_FLOOR_TYPE_1ST = 1,
		[ProtoEnum(Name = @"START_FLOOR_TYPE_2ND", Value = 2)]
		START_FLOOR_TYPE_2ND = 2,
		[ProtoEnum(Name = @"START_FLOOR_TYPE_3RD", Value = 3)]
		START_FLOOR_TYPE_3RD = 3,
		[ProtoEnum(Name = @"START_FLOOR_TYPE_4TH", Value = 4)]
		START_FLOOR_TYPE_4TH = 4,
		[ProtoEnum(Name = @"START_FLOOR_TYPE_5TH", Value = 5)]
		START_FLOOR_TYPE_5TH = 5
	}
    
	/// <summary>
	/// The layout matches StartFloorType but stops at 4TH = 4. A level value of 5 has no member,
	/// while the floor enum does name 5.
	/// </summary>
	[ProtoContract(Name = @"StartLevelType")]
	public enum StartLevelType
	{
		[ProtoEnum(Name = @"START_LEVEL_TYPE_NONE", Value = 0)]
		START_LEVEL_TYPE_NONE = 0,
		[ProtoEnum(Name = @"START_LEVEL_TYPE_1ST", Value = 1)]
		START_LEVEL_TYPE_1ST = 1,
		[ProtoEnum(Name = @"START_LEVEL_TYPE_2ND", Value = 2)]
		START_LEVEL_TYPE_2ND = 2,
		[ProtoEnum(Name = @"START_LEVEL_TYPE_3RD", Value = 3)]
		START_LEVEL_TYPE_3RD = 3,
		[ProtoEnum(Name = @"START_LEVEL_TYPE_4TH", Value = 4)]
		START_LEVEL_TYPE_4TH = 4,
	}
    
	/// <summary>
	/// The enum has no [Flags] attribute, so SATIETY = 1 and AUTO = 2 are separate choices. A
	/// combined value of 3 would have no member name, even though a C# enum variable can hold it.
	/// </summary>
	[ProtoContract(Name = @"StartOptionType")]
	public enum StartOptionType
	{
		[ProtoEnum(Name = @"START_OPTION_TYPE_NONE", Value = 0)]
		START_OPTION_TYPE_NONE = 0,
		[ProtoEnum(Name = @"START_OPTION_TYPE_SATIETY", Value = 1)]
		START_OPTION_TYPE_SATIETY = 1,
		[ProtoEnum(Name = @"START_OPTION_TYPE_AUTO", Value = 2)]
		START_OPTION_TYPE_AUTO = 2,
	}
    
	/// <summary>
	/// The enum has only two states, and NONE at zero is the default. A user is marked as COFFIN
	/// only when the field is explicitly set to 1.
	/// </summary>
	[ProtoContract(Name = @"UserGameStatusType")]
	public enum UserGameStatusType
	{
		[ProtoEnum(Name = @"USER_GAME_STATUS_TYPE_NONE", Value = 0)]
		USER_GAME_STATUS_TYPE_NONE = 0,
		[ProtoEnum(Name = @"USER_GAME_STATUS_TYPE_COFFIN", Value = 1)]
		USER_GAME_STATUS_TYPE_COFFIN = 1,
	}
    
	/// <summary>
	/// Unlike the other enums in this set, there is no NONE member. Zero is FOLLOWER, so an
	/// unassigned search type means a follower search rather than no search at all.
	/// </summary>
	[ProtoContract(Name = @"UserSearchType")]
	public enum UserSearchType
	{
		/// <summary>
		/// Values run 0 to 3 without gaps: follower, Facebook, friend code and acquaintance
		/// searches.
		/// </summary>
		[ProtoEnum(Name = @"USER_SEARCH_TYPE_FOLLOWER", Value = 0)]
		USER_SEARCH_TYPE_FOLLOWER = 0,
		[ProtoEnum(Name = @"USER_SEARCH_TYPE_FACEBOOK", Value = 1)]
		USER_SEARCH_TYPE_FACEBOOK = 1,
		[ProtoEnum(Name = @"USER_SEARCH_TYPE_FRIEND_CODE", Value = 2)]
		USER_SEARCH_TYPE_FRIEND_CODE = 2,
		[ProtoEnum(Name = @"USER_SEARCH_TYPE_ACQUAINTANCE", Value = 3)]
		USER_SEARCH_TYPE_ACQUAINTANCE = 3,
	}
}
