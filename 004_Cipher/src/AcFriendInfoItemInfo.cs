/*
 * Shows one equipped item, either a weapon or armour, as a skill row plus an item row. SetInfo
 * turns an AcItemOwn into a master record, level, type and skill id. It then calls SetSkillInfo
 * before SetItemInfo. That order matters because SetSkillInfo always hides the item icon and
 * SetItemInfo shows it again when a record exists.
 */
using UnityEngine;

/// <summary>
/// フレンドリストアイテムクラス.
/// </summary>
public class AcFriendInfoItemInfo : MonoBehaviour
{
    /// <summary>
    /// Sprite name assigned to the skill icon in Awake.
    /// </summary>
    private string INVALID_SKILL_ICON = string.Empty;

    /// <summary>スキル or 防具のアイコン.</summary>
    [SerializeField]
    private UISprite m_spriteIcon;

    /// <summary>スキル名.</summary>
    [SerializeField]
    private UILabel m_labelName;

    /// <summary>スキル説明.</summary>
    [SerializeField]
    private UILabel m_labelInfo;

    /// <summary>スキル枠.</summary>
    [SerializeField]
    private UISprite m_spriteFrame;

    /// <summary>武器アイコン.</summary>
    [SerializeField]
    private UISprite m_spriteItemIcon;

    /// <summary>武器名.</summary>
    [SerializeField]
    private UILabel m_labelItemName;

    /// <summary>
    /// アイテム情報から必要な情報を取り出して表示する.
    /// </summary>
    public void SetInfo(AcItemOwn aItem)
    {
        // A null item becomes no record, level 1, type 0 and skill id 0, so both rows fall through
        // to their empty branches.
        AcMasterDataItemRecord itemRecord = (aItem != null) ? aItem.ItemRecordLink : null;
        int level = (aItem != null) ? aItem.Level : 1;
        uint aItemType = (itemRecord != null) ? itemRecord.Type : 0;

        //--- スキル情報取得.
        // スキル or 防具情報.
        SetSkillInfo((itemRecord != null) ? itemRecord.SkillId : 0, aItemType);
        // 装備武器・防具情報.
        SetItemInfo(itemRecord, level);
    }

    /// <summary>
    /// アイテム情報をセットして表示する.
    /// </summary>
    public void SetItemInfo(AcMasterDataItemRecord itemRecord, int aLevel)
    {
        // With a record, the icon is shown and the name label gets the level-aware item name;
        // without one, the icon is hidden and the label gets the format with an empty name.
        if (itemRecord != null)
        {
            m_spriteItemIcon.gameObject.SetActive(true);

            // The icon sprite name is looked up from the record's icon file id.
            m_spriteItemIcon.spriteName = AcMasterDataFileId.GetFileName(itemRecord.IconNameId);

            if (m_labelItemName != null)
            {
                string itemName = AcGameUtility.GetItemName(itemRecord, aLevel);
                m_labelItemName.text = AcGameUtility.ConvertText("TX_FRIEND_WEAPON", "name", itemName);
            }
        }
        else
        {
            m_spriteItemIcon.gameObject.SetActive(false);

            if (m_labelItemName != null)
            {
                // アイテムなし.
                m_labelItemName.text = AcGameUtility.ConvertText("TX_FRIEND_WEAPON", "name", string.Empty);
            }
        }
    }

    /// <summary>
    /// スキル情報をセットする.
    /// </summary>
    protected void SetSkillInfo(uint aSkillId , uint aItemType)
    {
        // Skill id 0 is treated as no skill and skips the master lookup.
        AcMasterDataSkillRecord skillRecord = (aSkillId != 0) ? AcMasterDataSkill.GetRecord(aSkillId) : null;

        //--- スキル情報取得.
        if( skillRecord != null )
        {
            m_spriteIcon.enabled = true;
            m_spriteIcon.spriteName = skillRecord.IconName;
            m_spriteFrame.enabled = true;
            // The frame is tinted with the block colour picked by the skill's target colour
            // number.
            m_spriteFrame.color = Singleton<AcBlockColorDefineGui>.Instance.GetBlockColor((int)skillRecord.TargetColorNo);

            if (m_labelName != null)
            {
                string skillName = AcGameUtility.ConvertText(skillRecord.NameKey);
                m_labelName.text = AcGameUtility.ConvertText("TX_FRIEND_SKILL", "name", skillName);
            }

            if (m_labelInfo != null)
            {
                m_labelInfo.gameObject.SetActive(true);
                m_labelInfo.text = AcGameUtility.ConvertText(skillRecord.InfoKey);
            }
        }
        else
        {
            // スキルが設定されていない場合.
            m_spriteFrame.enabled = false;
            m_spriteIcon.enabled = true;
            // Without a skill, weapons and armour get fixed placeholder icons, and any other type
            // hides the icon entirely.
            if (aItemType == (uint)AcGameDefine.EItemType.Buki)
            {
                // 武器.
                m_spriteIcon.spriteName = "ui_dg_sk_weapon00";
            }
            else if(aItemType == (uint)AcGameDefine.EItemType.Ttuyo)
            {
                // 防具.
                m_spriteIcon.spriteName = "ui_dg_sk_shield00";
            }
            else
            {
                m_spriteIcon.enabled = false;
            }

            if (m_labelName != null)
            {
                m_labelName.text = AcGameUtility.ConvertText("TX_FRIEND_SKILL", "name", string.Empty);
            }

            if (m_labelInfo != null)
            {
                m_labelInfo.text = AcGameUtility.ConvertText(string.Empty);
            }
        }

        // アイテムアイコンは非表示にしておく.
        if (m_spriteItemIcon != null)
        {
            // Runs on both branches; SetInfo relies on SetItemInfo running afterwards to re-show
            // the item icon.
            m_spriteItemIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Resets the skill icon sprite before any SetInfo call.
    /// </summary>
    private void Awake()
    {
        if (m_spriteIcon != null)
        {
            m_spriteIcon.spriteName = INVALID_SKILL_ICON;
        }
    }
}
