/*
 * Sets the text of one reward-boundary row in the own-rank list, passing the boundary rank as the
 * "rank" parameter of a localized text. The ranking panel calls SetInfo for a fixed band's
 * boundary.
 */
using UnityEngine;

/// @file AcStageInfoEventRankingRewardSeparate.cs
/// @brief ステージ情報イベントパネル：ランキングの報酬が変わるアイテム処理

#region AcStageInfoEventRankingRewardSeparate

/// @class AcStageInfoEventRankingRewardSeparate
/// @brief ステージ情報のパネルのランキング報酬の区切りを表現するクラス
public class AcStageInfoEventRankingRewardSeparate : MonoBehaviour
{
	//------------------------------------------------
	// Prefab/Public
	//------------------------------------------------
	#region Prefab/Public
	[SerializeField]
	private UILabel m_label;						///< ラベル
	#endregion //Prefab/Public

	#region Public Fucntion
	/// <summary>
	/// ランキング報酬区切り情報をセット
	/// </summary>
	/// <param name="aSeparateRank">区切りランキング</param>
	public void SetInfo(int aSeparateRank)
	{
		m_label.text = AcGameUtility.ConvertText("TX_MAP_EVENT_REWARD_SEPARATE", "rank", aSeparateRank.ToString());
	}

	/// <summary>
	/// Used instead of SetInfo when the boundary came from a band with a RoundStep.
	/// </summary>
	public void SetRoundNumberInfo(int aSeparateRank)
	{
		m_label.text = AcGameUtility.ConvertText("TX_MAP_EVENT_REWARD_ROUNDNUMBER", "rank", aSeparateRank.ToString());
	}
	#endregion //Public Fucntion
}
#endregion //AcStageInfoEventRankingRewardSeparate
