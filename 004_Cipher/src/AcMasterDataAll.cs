/*
 * Loads a table of string keys and integer values asynchronously and answers lookups. _parse
 * builds a new dictionary from the rows and swaps it in only when every row is valid. GetValue
 * logs an error and returns 0 for an unknown key, and the unlock-level helpers read fixed keys
 * through it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ゲーム全体のパラメータ(キー → 整数値)
/// </summary>
public class AcMasterDataAll : AcMasterDataBase<AcMasterDataAll>, LiMasterDataCommon, LiIsReady
{
	private Dictionary<string, int> m_dict = new Dictionary<string, int>();

	public bool IsReady()
	{
		// Ready only when the base class reports the load as complete; until then, lookups see the
		// empty dictionary.
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	public bool Contains(string aKey)
	{
		return m_dict.ContainsKey(aKey);
	}

	/// <summary>
	/// 値の取得。無いキーはエラーを出して 0 を返す
	/// </summary>
	public int GetValue(string aKey)
	{
		int value;
		if (!m_dict.TryGetValue(aKey, out value))
		{
			// An unknown key logs an error and yields 0, so callers cannot tell it apart from a
			// stored 0 without Contains.
			LcLogger.Error("[AcMasterDataAll] unknown key : " + aKey);
			return 0;
		}
		return value;
	}

	/// <summary>
	/// ジョブの色が開放されるレベル
	/// </summary>
	public List<int> GetUnlockJobColorLevels()
	{
		// Levels are in key order; a missing key puts 0 in its slot.
		return new List<int>{
			GetValue(EMasterDataAllKey.HR_COLOR_OPEN1.ToString()),
			GetValue(EMasterDataAllKey.HR_COLOR_OPEN2.ToString()),
			GetValue(EMasterDataAllKey.HR_COLOR_OPEN3.ToString())
		};
	}

	/// <summary>
	/// サブアビリティが開放されるレベル
	/// </summary>
	public List<int> GetUnlockSubAbilityLevels()
	{
		return new List<int>{
			GetValue(EMasterDataAllKey.HR_SUB_ABILITY_OPEN1.ToString()),
			GetValue(EMasterDataAllKey.HR_SUB_ABILITY_OPEN2.ToString())
		};
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_PARAM_ALL.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : Key, Value
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		Dictionary<string, int> dict = new Dictionary<string, int>();
		foreach (string[] token in aLineTokenList)
		{
			// One short or empty row rejects the whole load and keeps the previous dictionary.
			if (token.Length < 2 || string.IsNullOrEmpty(token[0]) || string.IsNullOrEmpty(token[1]))
			{
				Debug.LogError("null column : " + string.Join("\t", token));
				return false;
			}
			// A repeated key keeps the last row's value. A value that is not an integer makes
			// int.Parse throw.
			dict[token[0]] = int.Parse(token[1]);
		}
		// Swapped in only after every row parses, so lookups never see a half-filled dictionary.
		m_dict = dict;
		return true;
	}

	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
