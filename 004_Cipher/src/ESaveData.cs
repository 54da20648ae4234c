/// <summary>
/// Apart from INVALID at 0 and MIN at 1, keys sit in blocks of a hundred, each opened by a base
/// member and closed by a MAX or END member. Unnumbered members take the previous value plus one,
/// so USER_ACCOUNT is 101 and MAX is 1004, while LAST equals MAP_END at 1003. SEQUENCE shares 200
/// with its first key, and the DG_DBG block runs negative, from -300 down to -399.
/// </summary>
public enum ESaveData
{
	INVALID = 0,
	MIN = 1,
	USER = 100,
	USER_ACCOUNT,
	USER_ID,
	USER_CHARAINDEX,
	USER_FB_ID,
	USER_MAX = 105,
	SEQUENCE = 200,
	SEQUENCE_CONFIRMED_QUEST = 200,
	SEQUENCE_MAX,
	MESSAGE = 300,
	MESSAGE_FLAG = 301,
	MESSAGE_MAX = 302,
	START = 400,
	START_SCENE,
	START_MAPDATA,
	START_MAX = 403,
	DG_BEGIN = 500,
	DG_PROGRESS = 501,
	DG_END = 502,
	TOWN_BEGIN = 600,
	TOWN_FAVOITEMS,
	TOWN_RECOMMEND_FRIEND_ID,
	TOWN_RECOMMEND_FRIEND_DATE,
	TOWN_NEW_JOB = 604,
	TOWN_REBIRTH_SORT,
	TOWN_END,
	OPTION = 700,
	OPTION_QUICKMODE = 701,
	OPTION_COLORCORRECT,
	OPTION_BGMVOLUME,
	OPTION_SEVOLUME,
	OPTION_POWERSAVE,
	OPTION_LANGUAGE = 706,
	OPTION_RECDEFAULT = 707,
	OPTION_END = 708,
	LOGIN = 800,
	LOGIN_AGREE_TERM = 801,
	LOGIN_TYPE = 802,
	LOGIN_END = 803,
	HSP_BEGIN = 900,
	HSP_IS_END_AGE_CHECK = 901,
	HSP_END = 902,
	MAP = 1000,
	MAP_FLOWING_BODY = 1001,
	MAP_FLOWING_GET_DATE,
	MAP_END = 1003,
	MAX,
	LAST = 1003,
	DG_DBG = -300,
	DG_DBG_JOB_EXP = -302,
	DG_DBG_MAX = -399
}
