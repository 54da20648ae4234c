/*
 * One shop row: numeric Id, Type, counts and price, plus string keys and per-platform product ids,
 * with every string defaulting to empty. TotalNum adds the paid and free counts, and Plot joins
 * every field with " : " for logs. IsValidate requires a nonzero Type and a name key.
 */
using UnityEngine;

/// <summary>
/// ショップのレコード。Type 10 : ジェム購入(課金), 20 : ゴールド交換, 30 : スタミナ回復
/// </summary>
public class AcMasterDataShopRecord : AiDataRecord
{
	public uint Id;
	public uint Type;
	/// <summary>課金アイテムの ID (課金以外は空)</summary>
	public string ItemId;
	public string NameKey;
	public string InfoKey;
	public uint Num;
	public uint FreeNum;
	public uint Price;
	public string IconName;
	public string ProductIdAndroid;
	public string ProductIdIOS;
	public string ProductIdWebPlayer;

	/// <summary>
	/// All strings start empty, so a record left unfilled has no null strings.
	/// </summary>
	public AcMasterDataShopRecord()
	{
		ItemId = string.Empty;
		NameKey = string.Empty;
		InfoKey = string.Empty;
		IconName = string.Empty;
		ProductIdAndroid = string.Empty;
		ProductIdIOS = string.Empty;
		ProductIdWebPlayer = string.Empty;
	}

	/// <summary>有償分と無償分の合計数</summary>
	public uint TotalNum { get { return Num + FreeNum; } }

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			Id.ToString(), Type.ToString(), ItemId, NameKey, InfoKey, Num.ToString(), FreeNum.ToString(), Price.ToString(),
			IconName, ProductIdAndroid, ProductIdIOS, ProductIdWebPlayer
		}, " : ");
	}

	public bool IsValidate()
	{
		// The Id is not checked here, so 0 passes; Type 0 or an empty name key is rejected.
		if (Type == 0)
		{
			Debug.LogError("Type");
			return false;
		}
		if (string.IsNullOrEmpty(NameKey))
		{
			Debug.LogError("NameKey");
			return false;
		}
		return true;
	}
}
