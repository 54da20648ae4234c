/*
 * Holds the asset bundle list as a master table. Each token row becomes an
 * AcMasterDataAssetBundleRecord; records that fail IsValidate are logged and skipped, and the
 * result replaces m_recordList in a single assignment. GetRecordList and IsExists read that list,
 * and IsReady reports whether the base class has finished loading it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// アセットバンドル一覧のレコード。ReqFilePath はゲームが要求するパス、FileName はサーバー上のファイル名
/// </summary>
public class AcMasterDataAssetBundleRecord : AiDataRecord
{
	public string ReqFilePath;
	public string FileName;
	public uint Version;
	public uint Common;
	public uint Depend;
	public uint InitDL;

	public AcMasterDataAssetBundleRecord()
	{
		ReqFilePath = string.Empty;
		FileName = string.Empty;
		Version = 0;
		Common = 0;
		Depend = 0;
		InitDL = 0;
	}

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			ReqFilePath,
			FileName,
			Version.ToString(),
			Common.ToString(),
			Depend.ToString(),
			InitDL.ToString()
		}, " : ");
	}

	/// <summary>
	/// A record is kept only when both path columns are non-empty. The numeric columns are not
	/// range-checked, so 0 is accepted in each of them.
	/// </summary>
	public bool IsValidate()
	{
		if (string.IsNullOrEmpty(ReqFilePath))
		{
			Debug.LogError("ReqFilePath");
			return false;
		}
		if (string.IsNullOrEmpty(FileName))
		{
			Debug.LogError("FileName");
			return false;
		}
		return true;
	}
}

/// <summary>
/// アセットバンドル一覧。LcAssetBundleLoader がサーバーから取得して SetMasterDataObjectAsync で渡す
/// </summary>
public class AcMasterDataAssetBundle : AcMasterDataBase<AcMasterDataAssetBundle>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataAssetBundleRecord> m_recordList = new List<AcMasterDataAssetBundleRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	public List<AcMasterDataAssetBundleRecord> GetRecordList()
	{
		return m_recordList;
	}

	/// <summary>
	/// Uses an exact, case-sensitive string comparison across every record. It returns false while
	/// the list is still empty before loading.
	/// </summary>
	public bool IsExists(string aReqFilePath)
	{
		return m_recordList.Any(x => x.ReqFilePath == aReqFilePath);
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_ASSET_BUNDLE.ToString());
	}

	/// <summary>
	/// Left empty, so unlike the other masters in this group this one does not call StartLoadAsync
	/// itself.
	/// </summary>
	protected override void _onStart()
	{
	}

	/// <summary>
	/// 列 : ReqFilePath, FileName, Version, Common, Depend, InitDL
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		// Records are collected in a local list and swapped in at the end. A parse that returns
		// false on a short row therefore leaves the previously loaded list untouched.
		List<AcMasterDataAssetBundleRecord> recordList = new List<AcMasterDataAssetBundleRecord>();
		foreach (string[] token in aLineTokenList)
		{
			if (token.Length < 6)
			{
				Debug.LogError("short row : " + string.Join("\t", token));
				return false;
			}
			AcMasterDataAssetBundleRecord record = new AcMasterDataAssetBundleRecord();
			record.ReqFilePath = token[0];
			record.FileName = token[1];
			// uint.Parse throws on an empty, negative or non-numeric token rather than returning
			// false.
			record.Version = uint.Parse(token[2]);
			record.Common = uint.Parse(token[3]);
			record.Depend = uint.Parse(token[4]);
			record.InitDL = uint.Parse(token[5]);
			if (record.IsValidate())
			{
				recordList.Add(record);
			}
			else
			{
				Debug.Log(record.Plot());
			}
		}
		m_recordList = recordList;
		return true;
	}

	/// <summary>
	/// Explicit interface implementation that forwards to the class's own RestartReloadAsync, so
	/// AcMasterDataIsReadyCommon can reload this master without knowing its type.
	/// </summary>
	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
