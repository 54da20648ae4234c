/*
 * Logs ad-measurement result points at debug level. The purchase point reads aRecord.Num, so the
 * record must not be null, and it calls aOnEnd before returning.
 */
using System;

/// <summary>
/// 広告の効果測定の成果地点. この環境には測定サービスが無いので記録だけ残す.
/// </summary>
public class AcAdEffectMeasure
{
	public static void SetResultsPointTutorialBreakthrough()
	{
		LcLogger.Debug("AdEffectMeasure : tutorial breakthrough");
	}

	public static void SetResultsPointMappingToAccount()
	{
		LcLogger.Debug("AdEffectMeasure : mapping to account");
	}

	/// <summary>
	/// ジェムの購入. 送り終えたら aOnEnd を呼ぶ.
	/// </summary>
	public static void SetResultsPointPurchase(AcMasterDataShopRecord aRecord, Action aOnEnd)
	{
		LcLogger.Debug("AdEffectMeasure : purchase " + aRecord.Num);
		if (aOnEnd != null)
		{
			aOnEnd();
		}
	}
}
