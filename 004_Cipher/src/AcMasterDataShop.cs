/*
 * Loads shop entries and exposes them by count, by index and as the whole list. _parse reads
 * twelve columns per row and parses the numeric ones. It keeps rows that pass IsValidate, logs the
 * rest and then swaps in the new list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ショップ (ジェム購入、ゴールド交換、スタミナ回復)
/// </summary>
public class AcMasterDataShop : AcMasterDataBase<AcMasterDataShop>, LiMasterDataCommon, LiIsReady
{
	private List<AcMasterDataShopRecord> m_recordList = new List<AcMasterDataShopRecord>();

	public bool IsReady()
	{
		return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}

	/// <summary>
	/// Count, the indexer and GetAllRecord do not check readiness; before the first load they see
	/// an empty list.
	/// </summary>
	public int Count
	{
		get { return m_recordList.Count; }
	}

	public AcMasterDataShopRecord this[int aIndex]
	{
		get { return m_recordList[aIndex]; }
	}

	/// <summary>
	/// Returns the live list, not a copy. A reload replaces it, so a reference kept from before
	/// points at the old entries.
	/// </summary>
	public List<AcMasterDataShopRecord> GetAllRecord()
	{
		return m_recordList;
	}

	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_SHOP.ToString());
	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	/// <summary>
	/// 列 : Id, Type, ItemId, NameKey, InfoKey, Num, FreeNum, Price, IconName, ProductIdAndroid, ProductIdIOS, ProductIdWebPlayer
	/// (ItemId と ProductId は空でもよい)
	/// </summary>
	protected override bool _parse(List<string[]> aLineTokenList)
	{
		if (LcUtility.IsNullOrEmptyList(aLineTokenList))
		{
			Debug.Log("invalid args.");
			return false;
		}

		List<AcMasterDataShopRecord> recordList = new List<AcMasterDataShopRecord>();
		foreach (string[] t in aLineTokenList)
		{
			// A short row fails the whole parse. Blank item and product cells are accepted because
			// they are stored as strings.
			if (t.Length < 12)
			{
				Debug.LogError("short row : " + string.Join("\t", t));
				return false;
			}
			AcMasterDataShopRecord record = new AcMasterDataShopRecord();
			int j = 0;
			record.Id = uint.Parse(t[j++]);
			record.Type = uint.Parse(t[j++]);
			record.ItemId = t[j++];
			record.NameKey = t[j++];
			record.InfoKey = t[j++];
			// Num, FreeNum and Price must be unsigned integers, and a blank cell throws.
			record.Num = uint.Parse(t[j++]);
			record.FreeNum = uint.Parse(t[j++]);
			record.Price = uint.Parse(t[j++]);
			record.IconName = t[j++];
			record.ProductIdAndroid = t[j++];
			record.ProductIdIOS = t[j++];
			record.ProductIdWebPlayer = t[j++];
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

	void LiMasterDataCommon.RestartReloadAsync()
	{
		RestartReloadAsync();
	}
}
