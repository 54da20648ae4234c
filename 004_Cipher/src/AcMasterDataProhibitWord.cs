using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 禁止語。初めて使われた時に Resources から読む
/// </summary>
public class AcMasterDataProhibitWord
{
	private const string FILE_PATH = "MasterData/8bit_Param_ProhibitWord";

	private static List<AcMasterDataProhibitWordRecord> m_recordList = null;

	private static List<AcMasterDataProhibitWordRecord> _getRecordList()
	{
		if (m_recordList != null)
		{
			return m_recordList;
		}
		m_recordList = new List<AcMasterDataProhibitWordRecord>();
		TextAsset textAsset = Resources.Load(FILE_PATH) as TextAsset;
		if (textAsset == null)
		{
			LcLogger.Error("error master data load : " + FILE_PATH);
			return m_recordList;
		}
		List<string[]> lineTokenList = LcUtility.SplitFileToTokenList(textAsset.text, new char[] { '\t' });
		if (lineTokenList == null)
		{
			return m_recordList;
		}
		foreach (string[] t in lineTokenList)
		{
			AcMasterDataProhibitWordRecord record = new AcMasterDataProhibitWordRecord();
			record.Word = (t.Length > 0) ? t[0] : string.Empty;
			if (record.IsValidate())
			{
				m_recordList.Add(record);
			}
			else
			{
				Debug.Log(record.Plot());
			}
		}
		return m_recordList;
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
			aResult = aResult.Replace(record.Word, new string(aMask, record.Word.Length));
		}
		return aResult != aText;
	}
}
