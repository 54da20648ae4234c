/*
 * Fills one skill slot. A skill ID that resolves to a master record shows the record's icon, a
 * frame tinted by its target color, and the localized name and description. Any other ID shows an
 * icon and a no-skill name chosen by item type, and hides the frame and description. The name and
 * description labels are optional and checked for null. Awake copies the icon's prefab sprite name
 * into INVALID_SKILL_ICON.
 */
using UnityEngine;

/// @file AcStageInfoSkillInfo.cs
/// @brief スキル情報UI

#region AcStageInfoSkillInfo

/// @class AcStageInfoSkillInfo
/// @brief スキル情報UIクラス
public class AcStageInfoSkillInfo : MonoBehaviour
{
	//------------------------------------------------
	// Prefab
	//------------------------------------------------

	#region Prefab
	[SerializeField]
	private UISprite m_spriteIcon = null;						///< アイコン画像
	[SerializeField]
	private UILabel m_labelName = null;							///< 名前ラベル
	[SerializeField]
	private UILabel m_labelInfo = null;							///< 説明文ラベル
	[SerializeField]
	private UISprite m_spriteFrame = null;						///< 背景のフレーム
	#endregion //Prefab

	//------------------------------------------------
	// Private
	//------------------------------------------------

	#region Private
	private string INVALID_SKILL_ICON = string.Empty;			///< 無効化アイコン
	#endregion //Private

	#region Public Function
	/// <summary>
	/// 表示情報をセット
	/// </summary>
	/// <param name="aSkillId">スキルID</param>
	/// <param name="aItemType">アイテム種別</param>
	public void SetInfo(uint aSkillId, uint aItemType)
	{
		// ID 0 skips the lookup and takes the no-record branch.
		AcMasterDataSkillRecord record = aSkillId != 0 ? AcMasterDataSkill.GetRecord(aSkillId) : null;

		if (record != null)
		{
			m_spriteIcon.spriteName = record.IconName;
			m_spriteFrame.enabled = true;
			// TargetColorNo is passed as an int to the shared block color table.
			m_spriteFrame.color = Singleton<AcBlockColorDefineGui>.Instance.GetBlockColor((int)record.TargetColorNo);
			if (m_labelName != null)
			{
				m_labelName.gameObject.SetActive(true);
				m_labelName.text = AcGameUtility.ConvertText(record.NameKey);
			}
			if (m_labelInfo != null)
			{
				m_labelInfo.gameObject.SetActive(true);
				m_labelInfo.text = AcGameUtility.ConvertText(record.InfoKey);
			}
		}
		else
		{
			// Weapon and shield types get their own icon and text, and every other type falls back
			// to the friend icon and text.
			if (aItemType == (uint)DG.Tostran.JobType.JOB_WEAPON)
			{
				m_spriteIcon.spriteName = "ui_dg_sk_weapon00";
				// m_labelName is optional, as in the branch above, and it
				// is not reactivated here.
				if (m_labelName != null) m_labelName.text = AcGameUtility.ConvertText("TX_MAP_NO_SKILL_WEAPON");
			}
			else if (aItemType == (uint)DG.Tostran.JobType.JOB_SHIELD)
			{
				m_spriteIcon.spriteName = "ui_dg_sk_shield00";
				if (m_labelName != null) m_labelName.text = AcGameUtility.ConvertText("TX_MAP_NO_SKILL_SHIELD");
			}
			else
			{
				m_spriteIcon.spriteName = "ui_dg_sk_friend00";
				if (m_labelName != null) m_labelName.text = AcGameUtility.ConvertText("TX_MAP_NO_SKILL_FRIEND");
			}
			// Both no-record cases hide the frame and description.
			m_spriteFrame.enabled = false;

			if (m_labelInfo != null)
			{
				m_labelInfo.gameObject.SetActive(false);
			}
		}
	}
	#endregion //Public Function

	#region MonoBehaviour Functions
	/// <summary>
	/// 初期化
	/// </summary>
	private void Awake()
	{
		// Keeps the icon's sprite name as it was when Awake ran.
		INVALID_SKILL_ICON = m_spriteIcon.spriteName;
	}
	#endregion //MonoBehaviour Functions
}
#endregion //AcStageInfoSkillInfo
