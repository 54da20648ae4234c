/*
 * Keeps one floor's result figures: damage taken, starting enemy and gold counts, and the highest
 * combo. The static accessors act on Instance only when IsValid is true; otherwise getters and
 * checks return 0 or false and setters do nothing.
 */
using UnityEngine;

public class AcDgFloorResultRecorder : Singleton<AcDgFloorResultRecorder>
{
	private int m_receiveDamage;
	private int m_startMonsterCount;
	private int m_startGoldCount;
	private int m_maxComboCount;

	public static int ReceiveDamage
	{
		get
		{
			if (false == IsValid) {
				return 0;
			}
			return Instance.m_receiveDamage;
		}

		set
		{
			if (false == IsValid) {
				return;
			}
			Instance.m_receiveDamage = value;
		}
	}

	public static int StartMonsterCount
	{
		get
		{
			if (false == IsValid) {
				return 0;
			}
			return Instance.m_startMonsterCount;
		}

		set
		{
			if (false == IsValid) {
				return;
			}
			Instance.m_startMonsterCount = value;
		}
	}

	public static int StartGoldCount
	{
		get
		{
			if (false == IsValid) {
				return 0;
			}
			return Instance.m_startGoldCount;
		}

		set
		{
			if (false == IsValid) {
				return;
			}
			Instance.m_startGoldCount = value;
		}
	}

	public static int MaxComboCount
	{
		get
		{
			if (false == IsValid) {
				return 0;
			}
			return Instance.m_maxComboCount;
		}

		set
		{
			if (false == IsValid) {
				return;
			}
			Instance.m_maxComboCount = value;
		}
	}

	/// <summary>
	/// Call at floor start; it resets damage and max combo to zero and stores the counts that the
	/// cleared-floor checks test against.
	/// </summary>
	public static void IntializeFloor(int aStartMonsterCount, int aStartGoldCount)
	{
		if (false == IsValid) {
			return;
		}
		Instance._initializeFloor(aStartMonsterCount, aStartGoldCount);
	}

	public static void AddDamage(int aDamage)
	{
		if (false == IsValid) {
			return;
		}
		// Adds aDamage to the total with no clamping, so any nonzero total makes IsNoDamage false.
		Instance.m_receiveDamage += aDamage;
	}

	public static bool IsNoDamage()
	{
		if (false == IsValid) {
			return false;
		}
		return 0 == Instance.m_receiveDamage;
	}

	public static bool IsEnemyDefeatAll()
	{
		if (false == IsValid) {
			return false;
		}
		return Instance._isEnemyDefeatAll();
	}

	public static bool IsGoldGetAll()
	{
		if (false == IsValid) {
			return false;
		}
		return Instance._isGoldGetAll();
	}

	public static void UpdateComobCount(int aComboCount)
	{
		if (false == IsValid) {
			return;
		}
		Instance._updateComboCount(aComboCount);
	}

	public static bool IsComboBonus()
	{
		if (false == IsValid) {
			return false;
		}
		// For example, if the highest combo this floor was 7 and the threshold is 5, the bonus
		// applies.
		return AcDgDefine.FLOOR_BONUS_COMBO_COUNT <= Instance.m_maxComboCount;
	}

	private void _initializeFloor(int aStartMonsterCount, int aStartGoldCount)
	{
		m_receiveDamage = 0;
		m_startMonsterCount = aStartMonsterCount;
		m_startGoldCount = aStartGoldCount;
		m_maxComboCount = 0;
	}

	/// <summary>
	/// A floor that started with zero enemies never counts as cleared. Otherwise, true once the
	/// grid returns a null or empty enemy list.
	/// </summary>
	private bool _isEnemyDefeatAll()
	{
		if (0 == m_startMonsterCount) {
			return false;
		}

		AcDgFloorObject[] monsterList = AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.ENEMY);
		return LcUtility.IsNullOrEmptyArray<AcDgFloorObject>(monsterList);
	}

	/// <summary>
	/// Same rule as the enemy check, applied to the gold objects on the grid.
	/// </summary>
	private bool _isGoldGetAll()
	{
		if (0 == m_startGoldCount) {
			return false;
		}

		AcDgFloorObject[] goldList = AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.GM_GOLD);
		return LcUtility.IsNullOrEmptyArray<AcDgFloorObject>(goldList);
	}

	/// <summary>
	/// Keeps a running maximum: reports of 3, 5 and then 2 leave 5.
	/// </summary>
	private void _updateComboCount(int aComboCount)
	{
		if (aComboCount <= m_maxComboCount) {
			return;
		}
		m_maxComboCount = aComboCount;
	}
}
