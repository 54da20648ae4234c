/*
 * Loads a hand-built floor file whose path is held in a static field, turning each token row into
 * either an object placement or an operation record. _getMasterDataName returns that path, so
 * SetFilePath has to run before the load asks for the name. _clear replaces the list, so a reload
 * for another floor starts from an empty list. GetRecordList hands back the loaded list only once
 * the singleton reports ready, and null before that.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 作り込みフロアの行の種類
/// </summary>
public enum EDgDefinedDungeonRecordType
{
	Object = 0,
	Operation = 1,
}

/// <summary>
/// 作り込みフロアの1行 : 配置 (GridX, GridY, ObjectName, Param01～03) か、操作 (TokenList)
/// </summary>
public class AcMasterDataDungeonDefinedRecord : AiDataRecord
{
	public EDgDefinedDungeonRecordType DefinedDungeonRecordType;
	public int GridX;
	public int GridY;
	public string ObjectName = string.Empty;
	public string Param01 = string.Empty;
	public string Param02 = string.Empty;
	public string Param03 = string.Empty;
	public List<string> TokenList = new List<string>();
}

/// <summary>
/// 作り込みフロア (チュートリアル) 。ファイルはフロアごとで、SetFilePath してから ReloadAsync で読む
/// </summary>
public class AcMasterDataDungeonDefined : AcMasterDataBase<AcMasterDataDungeonDefined>, LiIsReady
{
	/// <summary>
	/// First-token marker that makes a row an operation rather than a placement.
	/// </summary>
	private const string OPERATION = "op";

	/// <summary>
	/// Static, so it is shared by every instance and keeps its value between loads.
	/// </summary>
	private static string m_filePath = string.Empty;

	private List<AcMasterDataDungeonDefinedRecord> m_recordList = new List<AcMasterDataDungeonDefinedRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	public static void SetFilePath(string aFilePath)
	{
		m_filePath = aFilePath;
	}

	public static List<AcMasterDataDungeonDefinedRecord> GetRecordList()
	{
		if (!Singleton<AcMasterDataDungeonDefined>.Instance.IsReady())
		{
			return null;
		}
		// Returns the live list, so changes made by one caller are seen by later callers.
		return Singleton<AcMasterDataDungeonDefined>.Instance.m_recordList;
	}

	protected override string _getMasterDataName()
	{
		return m_filePath;
	}

	protected override void _clear()
	{
		base._clear();
		m_recordList = new List<AcMasterDataDungeonDefinedRecord>();
	}

	/// <summary>
	/// 配置の行 : GridX, GridY, ObjectName, Param01, Param02, Param03
	/// 操作の行 : "op", 操作名, 引数... (TokenList は操作名から)
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataDungeonDefinedRecord> recordList = new List<AcMasterDataDungeonDefinedRecord>();
		foreach (string[] t in aLineTokenList)
		{
			AcMasterDataDungeonDefinedRecord record = new AcMasterDataDungeonDefinedRecord();
			// A row needs at least one token after "op" to count as an operation. A lone "op"
			// falls through to the placement branch and then fails the three-token check.
			if (t.Length > 1 && t[0] == OPERATION)
			{
				record.DefinedDungeonRecordType = EDgDefinedDungeonRecordType.Operation;
				for (int i = 1; i < t.Length; ++i)
				{
					// Empty cells are skipped, so TokenList has no gaps. For the row "op, Move, ,
					// 3" it holds Move and 3.
					if (!string.IsNullOrEmpty(t[i]))
					{
						record.TokenList.Add(t[i]);
					}
				}
			}
			else
			{
				if (t.Length < 3)
				{
					Debug.LogError("short row : " + string.Join("\t", t));
					return false;
				}
				record.DefinedDungeonRecordType = EDgDefinedDungeonRecordType.Object;
				// int.Parse throws on a non-numeric grid cell; negative coordinates are accepted.
				record.GridX = int.Parse(t[0]);
				record.GridY = int.Parse(t[1]);
				record.ObjectName = t[2];
				// Missing trailing parameters become empty strings instead of failing the row.
				record.Param01 = (t.Length > 3) ? t[3] : string.Empty;
				record.Param02 = (t.Length > 4) ? t[4] : string.Empty;
				record.Param03 = (t.Length > 5) ? t[5] : string.Empty;
			}
			recordList.Add(record);
		}
		m_recordList = recordList;
		return true;
	}
}
