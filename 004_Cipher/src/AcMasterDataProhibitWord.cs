/*
 * Loads a one-column list of prohibited words and answers static queries against it: whether a
 * text contains any word, and masking either the earliest match or every match with a character.
 * _onStart starts the asynchronous load, and _parse builds a fresh list and swaps it in. Each
 * static query reads the singleton's list through _getRecordList, which gives an empty list until
 * loading is complete, so queries made before then find nothing and mask nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 禁止語
/// </summary>
public class AcMasterDataProhibitWord : AcMasterDataBase<AcMasterDataProhibitWord>, LiMasterDataCommon, LiIsReady
{
	/// <summary>
	/// _getMasterDataName returns this path as it is, so this table's location is fixed here rather
	/// than read through AcMasterDataText as the other tables do.
	/// </summary>
	private const string FILE_PATH = "MasterData/8bit_Param_ProhibitWord";

	private List<AcMasterDataProhibitWordRecord> m_recordList = new List<AcMasterDataProhibitWordRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	/// <summary>
	/// 準備ができていなければ空
	/// </summary>
	private static List<AcMasterDataProhibitWordRecord> _getRecordList()
	{
		// Both conditions must hold: the singleton exists and loading reached COMPLETE. If either
		// fails, the caller gets a new empty list instead of the stored one.
		if (!Singleton<AcMasterDataProhibitWord>.IsValid || !Singleton<AcMasterDataProhibitWord>.Instance.IsReady())
		{
			return new List<AcMasterDataProhibitWordRecord>();
		}
		return Singleton<AcMasterDataProhibitWord>.Instance.m_recordList;
	}

	protected override string _getMasterDataName()
	{
		return FILE_PATH;
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : Word
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataProhibitWordRecord> recordList = new List<AcMasterDataProhibitWordRecord>();
		foreach (string[] t in aLineTokenList)
		{
			AcMasterDataProhibitWordRecord record = new AcMasterDataProhibitWordRecord();
			// A row with no cells gets an empty Word, and IsValidate then decides whether the row
			// is kept or only logged.
			record.Word = (t.Length > 0) ? t[0] : string.Empty;
			if (record.IsValidate())
			{
				recordList.Add(record);
			}
			else
			{
				Debug.Log(record.Plot());
			}
		}
		// The list is swapped only after every row is read, so readers keep the previous list
		// until parsing finishes.
		m_recordList = recordList;
		return true;
	}

	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}

	/// <summary>
	/// 禁止語を含むか
	/// </summary>
	public static bool IsMatchWord(string aText)
	{
		if (string.IsNullOrEmpty(aText))
		{
			return false;
		}
		// True as soon as any word occurs anywhere in the text, by a case-sensitive substring
		// test; for example the word "ab" matches in "xaby".
		return _getRecordList().Exists(x => aText.Contains(x.Word));
	}

	/// <summary>
	/// 最初に見つかった禁止語1つを aMask で伏せる。伏せたら true
	/// </summary>
	public static bool ReplaceWordOnce(string aText, char aMask, out string aResult)
	{
		aResult = aText;
		if (string.IsNullOrEmpty(aText))
		{
			return false;
		}
		int firstIndex = -1;
		string firstWord = null;
		foreach (AcMasterDataProhibitWordRecord record in _getRecordList())
		{
			// Keeps the match that starts earliest. On a tie the word that comes first in list
			// order wins, because the comparison is strict. For example, in "abcde" the word "cd"
			// is found at 2 and "bc" at 1, so "bc" is chosen.
			int index = aText.IndexOf(record.Word);
			if (index >= 0 && (firstIndex < 0 || index < firstIndex))
			{
				firstIndex = index;
				firstWord = record.Word;
			}
		}
		if (firstWord == null)
		{
			return false;
		}
		// Rebuilds the text around the chosen match with a mask run of the same length, so the
		// result keeps the input's length; for example "abcde" with "bc" and '*' gives "a**de".
		aResult = aText.Substring(0, firstIndex) + new string(aMask, firstWord.Length) + aText.Substring(firstIndex + firstWord.Length);
		return true;
	}

	/// <summary>
	/// 禁止語をすべて aMask で伏せる。伏せたら true
	/// </summary>
	public static bool ReplaceWordAll(string aText, char aMask, out string aResult)
	{
		aResult = aText;
		if (string.IsNullOrEmpty(aText))
		{
			return false;
		}
		foreach (AcMasterDataProhibitWordRecord record in _getRecordList())
		{
			// Words are applied in list order to the text already masked, so a word overlapping an
			// earlier masked span may no longer match. Each hit is replaced by a mask run of its
			// own length.
			aResult = aResult.Replace(record.Word, new string(aMask, record.Word.Length));
		}
		// True only when at least one replacement changed the text.
		return aResult != aText;
	}
}
