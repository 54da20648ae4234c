/*
 * Carries inspector overrides for a dungeon run (job, level, dungeon, floor, skill, bread, life,
 * status, abilities, starting items). Each override pairs an on-off flag with its value. The
 * _dbgIs methods return false when the object is missing or the flag is off, and the matching
 * _dbgGet methods return the value.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ダンジョンシーンのライトを持つオブジェクト. 開発用の設定 (職, 階, 体力などの上書き) もここに置かれ,
/// どれも既定では無効. シーンに無ければ全部無効.
/// </summary>
public class AcDgLightManager : Singleton<AcDgLightManager>
{
	/// <summary>
	/// Each override below is a flag plus a value; the value is read only when its flag is set.
	/// </summary>
	[SerializeField]	private bool						m_isJobId;
	[SerializeField]	private int							m_jobId;
	[SerializeField]	private bool						m_isJobLevel;
	/// <summary>
	/// Levels and floor default to 1 rather than 0.
	/// </summary>
	[SerializeField]	private int							m_jobLevel		= 1;
	[SerializeField]	private bool						m_isAddJobId;
	[SerializeField]	private int							m_addJobId;
	[SerializeField]	private bool						m_isAddJobLevel;
	[SerializeField]	private int							m_addJobLevel	= 1;
	/// <summary>
	/// A flag with no paired value.
	/// </summary>
	[SerializeField]	private bool						m_isGirl;
	[SerializeField]	private bool						m_isDungeonId;
	[SerializeField]	private int							m_dungeonId;
	[SerializeField]	private bool						m_isFloorId;
	[SerializeField]	private int							m_floorId		= 1;
	[SerializeField]	private bool						m_isSkillId;
	[SerializeField]	private int							m_skillId;
	[SerializeField]	private bool						m_isBread;
	[SerializeField]	private int							m_bread;
	[SerializeField]	private bool						m_isLife;
	[SerializeField]	private int							m_life;
	/// <summary>
	/// Poison and sleep are flags with no paired value.
	/// </summary>
	[SerializeField]	private bool						m_isPoison;
	[SerializeField]	private bool						m_isSleep;
	[SerializeField]	private bool						m_isAbility;
	/// <summary>
	/// Serialized lists filled in the inspector.
	/// </summary>
	[SerializeField]	private List<AcDgDebugAbility>		m_abilityList	= new List<AcDgDebugAbility>();
	[SerializeField]	private bool						m_isStartItem;
	[SerializeField]	private List<AcDgDebugStartItem>	m_startItemList	= new List<AcDgDebugStartItem>();

	/// <summary>
	/// null when the object is absent from the scene, which makes every _dbgIs method return false.
	/// </summary>
	private static AcDgLightManager _setting { get { return IsValid ? Instance : null; } }

	/// <summary>
	/// Each _dbgIs method checks for the object before reading its flag.
	/// </summary>
	public static bool _dbgIsJobId()				{ return _setting != null && _setting.m_isJobId; }
	/// <summary>
	/// The _dbgGet methods read the object directly, so call one only after its _dbgIs method
	/// returns true.
	/// </summary>
	public static int _dbgGetJobId()				{ return _setting.m_jobId; }
	public static bool _dbgIsJobLevel()				{ return _setting != null && _setting.m_isJobLevel; }
	public static int _dbgGetJobLevel()				{ return _setting.m_jobLevel; }
	public static bool _dbgIsAddJobId()				{ return _setting != null && _setting.m_isAddJobId; }
	public static int _dbgGetAddJobId()				{ return _setting.m_addJobId; }
	public static bool _dbgIsAddJobLevel()			{ return _setting != null && _setting.m_isAddJobLevel; }
	public static int _dbgGetAddJobLevel()			{ return _setting.m_addJobLevel; }
	public static bool _dbgIsGirl()					{ return _setting != null && _setting.m_isGirl; }
	public static bool _dbgIsDungeonId()			{ return _setting != null && _setting.m_isDungeonId; }
	public static int _dbgGetDungeonId()			{ return _setting.m_dungeonId; }
	public static bool _dbgIsFloorId()				{ return _setting != null && _setting.m_isFloorId; }
	public static int _dbgGetFloorId()				{ return _setting.m_floorId; }
	public static bool _dbgIsSkillId()				{ return _setting != null && _setting.m_isSkillId; }
	public static int _dbgGetSkillId()				{ return _setting.m_skillId; }
	public static bool _dbgIsBread()				{ return _setting != null && _setting.m_isBread; }
	public static int _dbgGetBread()				{ return _setting.m_bread; }
	public static bool _dbgIsLife()					{ return _setting != null && _setting.m_isLife; }
	public static int _dbgGetLife()					{ return _setting.m_life; }
	public static bool _dbgIsPoison()				{ return _setting != null && _setting.m_isPoison; }
	public static bool _dbgIsSleep()				{ return _setting != null && _setting.m_isSleep; }
	public static bool _dbgIsAbility()				{ return _setting != null && _setting.m_isAbility; }
	/// <summary>
	/// Returns the list itself, not a copy, so changes made by the caller alter the stored
	/// settings.
	/// </summary>
	public static List<AcDgDebugAbility> _dbgGetAbility()		{ return _setting.m_abilityList; }
	public static bool _dbgIsStartItem()			{ return _setting != null && _setting.m_isStartItem; }
	public static List<AcDgDebugStartItem> _dbgGetStartItem()	{ return _setting.m_startItemList; }
}
