/*
 * Fills one row of an event ranking list with a player's name, avatar, frame colour, weapon and
 * shield, rank and score. The rank is shown as a medal sprite for the top places, as text for
 * lower places, or hidden when not ranked. How the score is worded depends on a numeric ranking
 * type. The selected-row colour is overridden so the base list item can highlight the player's own
 * entry.
 */
using Protocol;
using UnityEngine;

public class AcStageInfoEventRankingItem : AcListItemBase
{
	[SerializeField]
	private UILabel m_labelName;

	[SerializeField]
	private UILabel m_labelScore;

	[SerializeField]
	private AcUserAvatarIcon m_userIcon;

	[SerializeField]
	private UISprite m_userIconFrame;

	[SerializeField]
	private UISprite m_spriteRank;

	[SerializeField]
	private UILabel m_labelRank;

	[SerializeField]
	private UILabel m_labelSeparate;

	[SerializeField]
	private AcFriendInfoItemInfo m_weaponInfo;

	[SerializeField]
	private AcFriendInfoItemInfo m_shieldInfo;

	private RankingInfo m_rankingInfo;

	/// <summary>
	/// Semi-transparent cyan that the base list item uses when this row is selected.
	/// </summary>
	private static Color COLOR_MYRANK = new Color(0.5f, 1f, 1f, 0.5f);

	/// <summary>
	/// Medal sprites for ranks 1 to 3, indexed by rank minus one.
	/// </summary>
	private string[] m_rankSpriteName = new string[]
	{
		"ui_rank01",
		"ui_rank02",
		"ui_rank03"
	};

	public RankingInfo Info
	{
		get
		{
			return this.m_rankingInfo;
		}
	}

	/// <summary>
	/// Rank 0 or below hides the rank sprite, label and separator. Ranks up to the medal table's
	/// length use a sprite, so rank 2 selects "ui_rank02". Higher ranks show the number as text.
	/// </summary>
	public void SetInfo(RankingInfo aInfo, int aRankType)
	{
		this.m_rankingInfo = aInfo;
		this.SetUserInfo(aInfo.user_info);
		if (aInfo.rank <= 0)
		{
			this.m_spriteRank.enabled = false;
			this.m_labelRank.gameObject.SetActive(false);
			this.m_labelSeparate.enabled = false;
		}
		else if (aInfo.rank <= this.m_rankSpriteName.Length)
		{
			this.m_spriteRank.enabled = true;
			this.m_labelRank.gameObject.SetActive(false);
			this.m_labelSeparate.enabled = true;
			this.m_spriteRank.spriteName = this.m_rankSpriteName[aInfo.rank - 1];
		}
		else
		{
			this.m_spriteRank.enabled = false;
			this.m_labelRank.gameObject.SetActive(true);
			this.m_labelSeparate.enabled = true;
			this.m_labelRank.text = AcGameUtility.ConvertText("TX_MAP_EVENT_RANKING_RANK", new object[]
			{
				"rank",
				aInfo.rank.ToString()
			});
		}
		// Types 1, 10 and 11 word the score as a floor count, 20 and 21 as monsters, and 30 and 31
		// as points. Any other type leaves the score blank.
		switch (aRankType)
		{
		case 1:
		case 10:
		case 11:
			this.m_labelScore.text = AcGameUtility.ConvertText("TX_MAP_EVENT_SCORE_FLOOR", new object[]
			{
				"score",
				aInfo.score.ToString()
			});
			break;
		default:
			if (aRankType != 20)
			{
				if (aRankType != 21)
				{
					if (aRankType != 30)
					{
						if (aRankType != 31)
						{
							this.m_labelScore.text = string.Empty;
							break;
						}
					}
					this.m_labelScore.text = AcGameUtility.ConvertText("TX_MAP_EVENT_SCORE_SCORE", new object[]
					{
						"score",
						aInfo.score.ToString()
					});
					break;
				}
			}
			this.m_labelScore.text = AcGameUtility.ConvertText("TX_MAP_EVENT_SCORE_MONSTER", new object[]
			{
				"score",
				aInfo.score.ToString()
			});
			break;
		}
	}

	private void Awake()
	{
	}

	/// <summary>
	/// A missing weapon or shield passes a null record on to SetItemInfo rather than skipping the
	/// call.
	/// </summary>
	private void SetUserInfo(UserSimpleInfo aInfo)
	{
		this.m_labelName.text = aInfo.name;
		this.m_userIcon.SetInfo((uint)aInfo.job_info.job_id, aInfo.job_info.gender_type, aInfo.job_info.color_no, aInfo.facebook_id);
		this.m_userIconFrame.color = AcGameUtility.GetJobRankFrameColor(aInfo.job_info.level);
		AcMasterDataItemRecord itemRecord = null;
		if (aInfo.weapon_info != null)
		{
			itemRecord = AcMasterDataItem.GetRecord((uint)aInfo.weapon_info.item_id);
		}
		this.m_weaponInfo.SetItemInfo(itemRecord, 1);
		AcMasterDataItemRecord itemRecord2 = null;
		if (aInfo.shield_info != null)
		{
			itemRecord2 = AcMasterDataItem.GetRecord((uint)aInfo.shield_info.item_id);
		}
		this.m_shieldInfo.SetItemInfo(itemRecord2, 1);
	}

	protected override Color GetSelectedColor()
	{
		return AcStageInfoEventRankingItem.COLOR_MYRANK;
	}
}
