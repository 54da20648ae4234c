/*
 * One gacha row with debug output and a validity rule: Id must be non-zero and PriceType must be
 * within 1 to 3. Price, dates and RepeatDay are not checked.
 */
using UnityEngine;

/// <summary>
/// ジョブガチャのレコード。PriceType 1 : 無料, 2 : ゴールド, 3 : ジェム
/// 開催期間は StartDate～EndDate (RepeatDay 日ごとに繰り返し、0 は繰り返さない)
/// </summary>
public class AcMasterDataHeroJobGachaRecord : AiDataRecord
{
	public uint Id;
	public uint PriceType;
	public uint Price;
	public string BannerUrl;
	public string StartDate;
	public string EndDate;
	public uint RepeatDay;

	/// <summary>
	/// Text fields start empty rather than null, so Plot can join them before they are set.
	/// </summary>
	public AcMasterDataHeroJobGachaRecord()
	{
		BannerUrl = string.Empty;
		StartDate = string.Empty;
		EndDate = string.Empty;
	}

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			Id.ToString(), PriceType.ToString(), Price.ToString(), BannerUrl, StartDate, EndDate, RepeatDay.ToString()
		}, " : ");
	}

	public bool IsValidate()
	{
		if (Id == 0)
		{
			Debug.LogError("Id");
			return false;
		}
		if (PriceType < 1 || 3 < PriceType)
		{
			Debug.LogError("PriceType");
			return false;
		}
		return true;
	}
}
