using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// ジョブのサブアビリティ。初めて使われた時に Resources から読む
/// </summary>
public class AcMasterDataHeroJobExtend
{
	private const string FILE_PATH = "MasterData/8bit_Param_HeroJobExtend";

	private static List<AcMasterDataHeroJobExtendRecord> m_recordList = null;

	/// <summary>
	/// 列 : JobId, AbilityType_00, AbilityType_01
	/// </summary>
	private static List<AcMasterDataHeroJobExtendRecord> _getRecordList()
	{
		if (m_recordList != null)
		{
			return m_recordList;
		}
		m_recordList = new List<AcMasterDataHeroJobExtendRecord>();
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
			if (t.Length < 3)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				continue;
			}
			AcMasterDataHeroJobExtendRecord record = new AcMasterDataHeroJobExtendRecord();
			record.JobId = uint.Parse(t[0]);
			record.AbilityType_00 = uint.Parse(t[1]);
			record.AbilityType_01 = uint.Parse(t[2]);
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

	public static AcMasterDataHeroJobExtendRecord GetRecord(uint aJobId)
	{
		return _getRecordList().FirstOrDefault(x => x.JobId == aJobId);
	}
}
