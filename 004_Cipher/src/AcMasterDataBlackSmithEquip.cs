/*
 * Holds blacksmith equipment rows: each record lists an item, a level, a display order, a gold
 * cost and up to five material id and count pairs. The singleton loads the table at FILE_PATH
 * through the base loader, whose worker thread calls _parse with tab-split rows. _parse fills a
 * fresh m_recordList, keeping only rows that pass IsValidate. The static accessors read that list
 * on the singleton instance, so they need the load to have reached COMPLETE, which IsReady
 * reports.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one parsed row. The fields are in column order and default to zero, which is also the
/// value an empty optional column leaves behind.
/// </summary>
public class AcMasterDataBlackSmithEquipRecord : AiDataRecord
{
	public  int ItemId;	/// <summary> アイテム管理ID </summary>

	public  int BlackSmithLevel;	/// <summary> 鍛冶屋レベル </summary>

	public  int ListPriority;	/// <summary> 表示順 </summary>

	public  int Gold;	/// <summary> 消費ゴールド </summary>

	public  int MaterialItemId01;	/// <summary> 素材ID1 </summary>

	public  int MaterialItemCount01;	/// <summary> 素材ID1個数 </summary>

	public  int MaterialItemId02;	/// <summary> 素材ID2 </summary>

	public  int MaterialItemCount02;	/// <summary> 素材ID2個数 </summary>

	public  int MaterialItemId03;	/// <summary> 素材ID3 </summary>

	public  int MaterialItemCount03;	/// <summary> 素材ID3個数 </summary>

	public  int MaterialItemId04;	/// <summary> 素材ID4 </summary>

	public  int MaterialItemCount04;	/// <summary> 素材ID4個数 </summary>

	public  int MaterialItemId05;	/// <summary> 素材ID5 </summary>

	public  int MaterialItemCount05;	/// <summary> 素材ID5個数 </summary>


	public AcMasterDataBlackSmithEquipRecord()
	{
		this.ItemId = 0;
		this.BlackSmithLevel = 0;
		this.ListPriority = 0;
		this.Gold = 0;
		this.MaterialItemId01 = 0;
		this.MaterialItemCount01 = 0;
		this.MaterialItemId02 = 0;
		this.MaterialItemCount02 = 0;
		this.MaterialItemId03 = 0;
		this.MaterialItemCount03 = 0;
		this.MaterialItemId04 = 0;
		this.MaterialItemCount04 = 0;
		this.MaterialItemId05 = 0;
		this.MaterialItemCount05 = 0;
	}

	public void Clear()
	{
	}

	/// <summary>
	/// Hands the fourteen values, in column order, with the " : " separator to
	/// LcUtility.AppendStringList. _parse logs this text for rows that fail validation.
	/// </summary>
	public string Plot()
	{
		return LcUtility.AppendStringList(new string[] { this.ItemId.ToString(), this.BlackSmithLevel.ToString(), this.ListPriority.ToString(), this.Gold.ToString(), this.MaterialItemId01.ToString(), this.MaterialItemCount01.ToString(), this.MaterialItemId02.ToString(), this.MaterialItemCount02.ToString(), this.MaterialItemId03.ToString(), this.MaterialItemCount03.ToString(), this.MaterialItemId04.ToString(), this.MaterialItemCount04.ToString(), this.MaterialItemId05.ToString(), this.MaterialItemCount05.ToString(), }, " : ");
	}

	/// <summary>
	/// Checks the fields in order, stops at the first failure and logs only that field's name.
	/// ListPriority is not checked, so any value passes.
	/// </summary>
	public bool IsValidate()
	{
		if (IsValidateItemId(ItemId) == false)
		{
			Debug.LogError("ItemId");
			return false;
		}
		if (IsValidateBlackSmithLevel(BlackSmithLevel) == false)
		{
			Debug.LogError("BlackSmithLevel");
			return false;
		}
		if (IsValidateGold(Gold) == false)
		{
			Debug.LogError("Gold");
			return false;
		}
		if (IsValidateMaterialItemId01(MaterialItemId01) == false)
		{
			Debug.LogError("MaterialItemId01");
			return false;
		}
		if (IsValidateMaterialItemCount01(MaterialItemCount01) == false)
		{
			Debug.LogError("MaterialItemCount01");
			return false;
		}
		if (IsValidateMaterialItemId02(MaterialItemId02) == false)
		{
			Debug.LogError("MaterialItemId02");
			return false;
		}
		if (IsValidateMaterialItemCount02(MaterialItemCount02) == false)
		{
			Debug.LogError("MaterialItemCount02");
			return false;
		}
		if (IsValidateMaterialItemId03(MaterialItemId03) == false)
		{
			Debug.LogError("MaterialItemId03");
			return false;
		}
		if (IsValidateMaterialItemCount03(MaterialItemCount03) == false)
		{
			Debug.LogError("MaterialItemCount03");
			return false;
		}
		if (IsValidateMaterialItemId04(MaterialItemId04) == false)
		{
			Debug.LogError("MaterialItemId04");
			return false;
		}
		if (IsValidateMaterialItemCount04(MaterialItemCount04) == false)
		{
			Debug.LogError("MaterialItemCount04");
			return false;
		}
		if (IsValidateMaterialItemId05(MaterialItemId05) == false)
		{
			Debug.LogError("MaterialItemId05");
			return false;
		}
		if (IsValidateMaterialItemCount05(MaterialItemCount05) == false)
		{
			Debug.LogError("MaterialItemCount05");
			return false;
		}
		return true;
	}
	/// <summary>
	/// Only zero is rejected here, so a negative id such as -5 passes, while every other checked
	/// field must be zero or more.
	/// </summary>
	public static bool IsValidateItemId(int aItemId)
	{
		return (0 != aItemId) ? true : false;
	}
	/// <summary>
	/// Zero is allowed, and zero is what an empty optional column leaves, so an unused material
	/// pair passes as 0 and 0.
	/// </summary>
	public static bool IsValidateBlackSmithLevel(int aBlackSmithLevel)
	{
		return (0 <= aBlackSmithLevel) ? true : false;
	}
	public static bool IsValidateGold(int aGold)
	{
		return (0 <= aGold) ? true : false;
	}
	public static bool IsValidateMaterialItemId01(int aMaterialItemId01)
	{
		return (0 <= aMaterialItemId01) ? true : false;
	}
	public static bool IsValidateMaterialItemCount01(int aMaterialItemCount01)
	{
		return (0 <= aMaterialItemCount01) ? true : false;
	}
	public static bool IsValidateMaterialItemId02(int aMaterialItemId02)
	{
		return (0 <= aMaterialItemId02) ? true : false;
	}
	public static bool IsValidateMaterialItemCount02(int aMaterialItemCount02)
	{
		return (0 <= aMaterialItemCount02) ? true : false;
	}
	public static bool IsValidateMaterialItemId03(int aMaterialItemId03)
	{
		return (0 <= aMaterialItemId03) ? true : false;
	}
	public static bool IsValidateMaterialItemCount03(int aMaterialItemCount03)
	{
		return (0 <= aMaterialItemCount03) ? true : false;
	}
	public static bool IsValidateMaterialItemId04(int aMaterialItemId04)
	{
		return (0 <= aMaterialItemId04) ? true : false;
	}
	public static bool IsValidateMaterialItemCount04(int aMaterialItemCount04)
	{
		return (0 <= aMaterialItemCount04) ? true : false;
	}
	public static bool IsValidateMaterialItemId05(int aMaterialItemId05)
	{
		return (0 <= aMaterialItemId05) ? true : false;
	}
	public static bool IsValidateMaterialItemCount05(int aMaterialItemCount05)
	{
		return (0 <= aMaterialItemCount05) ? true : false;
	}
}

public class AcMasterDataBlackSmithEquip : AcMasterDataBase<AcMasterDataBlackSmithEquip>
	, LiMasterDataCommon
	, LiIsReady
{
	private const string FILE_PATH = "MasterData/8bit_Param_Blacksmith";
	private List<AcMasterDataBlackSmithEquipRecord> m_recordList;

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}
	/// <summary>
	/// m_recordList is first assigned in _parse, so these static accessors must only be used once
	/// IsReady returns true.
	/// </summary>
	public static int Count
	{
		get { return Singleton<AcMasterDataBlackSmithEquip>.Instance.m_recordList.Count; }
	}
	/// <summary>
	/// aIndex must lie between 0 and Count - 1. The list holds only rows that passed validation, in
	/// file order.
	/// </summary>
	public static AcMasterDataBlackSmithEquipRecord GetRecordByIndex(int aIndex)
	{
		return Singleton<AcMasterDataBlackSmithEquip>.Instance.m_recordList[aIndex];
	}
	/// <summary>
	/// Scans the list in file order and returns the first match, so when ItemIds repeat the earlier
	/// row wins. Returns null when no row matches.
	/// </summary>
	public static AcMasterDataBlackSmithEquipRecord GetRecordByItemId(int aId)
	{
		foreach (AcMasterDataBlackSmithEquipRecord record in Singleton<AcMasterDataBlackSmithEquip>.Instance.m_recordList)
		{
			if (record.ItemId == aId)
				return record;
		}
		return null;
	}

	protected override string _getMasterDataName()
	{
		return FILE_PATH;
	}

	protected override void _clear()
	{
		base._clear();
	}
	/// <summary>
	/// Called by the base Start one frame after Awake, and by RestartReloadAsync after _clear, so
	/// both begin a fresh asynchronous load.
	/// </summary>
	protected override void _onStart()
	{
		this.StartLoadAsync();
	}

	/// <summary>
	/// Rebuilds the list from scratch on each call. Columns 0 to 2 are required, and an empty one
	/// aborts the whole parse with false, leaving any rows already added in the new list. Columns 3
	/// to 13 are optional and stay 0 when empty. Row length is never checked, so each row must have
	/// at least 14 columns. A row that fails IsValidate is only logged and skipped, and the parse
	/// still returns true.
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		m_recordList = new List<AcMasterDataBlackSmithEquipRecord>();
		foreach (string[] token in aLineTokenList)
		{
			int tokenIndex = 0;
			AcMasterDataBlackSmithEquipRecord record = new AcMasterDataBlackSmithEquipRecord();

			// null checkしていらなそうだからその分レコードの数分配列ガードもはずす
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				// A non-numeric cell makes int.Parse throw a FormatException, which this method
				// does not catch.
				record.ItemId = int.Parse(token[tokenIndex]);
			}
			else
			{
				Debug.LogError("null column : ItemId");
				return false;
			}
			tokenIndex++;	// ItemId
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.BlackSmithLevel = int.Parse(token[tokenIndex]);
			}
			else
			{
				Debug.LogError("null column : BlackSmithLevel");
				return false;
			}
			tokenIndex++;	// BlackSmithLevel
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.ListPriority = int.Parse(token[tokenIndex]);
			}
			else
			{
				Debug.LogError("null column : ListPriority");
				return false;
			}
			tokenIndex++;	// ListPriority
			// From Gold onward an empty column is not an error: the record keeps its constructor
			// default of 0.
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.Gold = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// Gold
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.MaterialItemId01 = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// MaterialItemId01
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.MaterialItemCount01 = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// MaterialItemCount01
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.MaterialItemId02 = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// MaterialItemId02
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.MaterialItemCount02 = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// MaterialItemCount02
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.MaterialItemId03 = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// MaterialItemId03
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.MaterialItemCount03 = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// MaterialItemCount03
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.MaterialItemId04 = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// MaterialItemId04
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.MaterialItemCount04 = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// MaterialItemCount04
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.MaterialItemId05 = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// MaterialItemId05
			if (!string.IsNullOrEmpty(token[tokenIndex]))
			{
				record.MaterialItemCount05 = int.Parse(token[tokenIndex]);
			}
			tokenIndex++;	// MaterialItemCount05

			// For example, a row "0 3 10 500 ..." parses but fails IsValidateItemId, so it is
			// logged with Plot and dropped, and the following rows are still read.
			if (record.IsValidate())
			{
				m_recordList.Add(record);
			}
			else
			{
				Debug.Log(record.Plot());
			}
		}

		// Returns true even if every row was dropped, so the load still completes with an empty
		// list.
		return true;
	}
	#region LiMasterDataCommon
	/// <summary>
	/// Forwards to the base class method, so a caller holding only LiMasterDataCommon can trigger a
	/// reload.
	/// </summary>
	void LiMasterDataCommon.RestartReloadAsync() { this.RestartReloadAsync(); }
	#endregion	// LiMasterDataCommon
}
