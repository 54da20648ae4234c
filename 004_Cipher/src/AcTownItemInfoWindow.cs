/*
 * Fills a detail window for one item from its master record and an optional skill, then opens it
 * through the base window. Name, description and parameters come from the game utility formatters
 * at the given level. The count row appears only for a non-negative count. The skill area shows
 * the skill's icon, tinted background, name and text when the id resolves to a record, and
 * otherwise falls back to a fixed icon chosen by item type.
 */
using UnityEngine;

public class AcTownItemInfoWindow : AcWindowBase<AcTownItemInfoWindow>
{
    [SerializeField]
    private UILabel m_labelName;
    [SerializeField]
    private UILabel m_labelParam;
    [SerializeField]
    private UILabel m_labelInfo;
    [SerializeField]
    private UILabel m_labelSkillName;
    [SerializeField]
    private UILabel m_labelSkillInfo;
    [SerializeField]
    private UILabel m_labelCount;
    [SerializeField]
    private UILabel m_labelCountParam;
    [SerializeField]
    private UISprite m_spriteIcon;
    [SerializeField]
    private UISprite m_spriteSkill;
    [SerializeField]
    private UISprite m_spriteSkillBg;
    [SerializeField]
    private UISprite m_spriteFavorite;
    private AcMasterDataItemRecord m_itemRecord;

    public AcMasterDataItemRecord ItemRecord
    {
        get
        {
            return m_itemRecord;
        }
    }

    /// <summary>
    /// The favorite mark is stored as the active state of its sprite, so reading returns whatever
    /// was last set here or by WindowOpen.
    /// </summary>
    public bool IsFavorite
    {
        get
        {
            return m_spriteFavorite.gameObject.activeSelf;
        }
        set
        {
            m_spriteFavorite.gameObject.SetActive(value);
        }
    }

    public void WindowOpen(AcMasterDataItemRecord aRecord, uint aSkillId,
        int aCount, int aLevel, bool aIsFavorite)
    {

        m_labelName.text = AcGameUtility.GetItemName(aRecord, aLevel);
        m_labelInfo.text = AcGameUtility.ConvertItemInfoToString(aRecord);
        m_labelParam.text = AcGameUtility.ConvertItemParamToString(aRecord, aLevel);

        // A negative count, such as the -1 the combine result dialog passes, hides both count
        // labels.
        if (aCount >= 0)
        {
            m_labelCount.gameObject.SetActive(true);
            m_labelCountParam.gameObject.SetActive(true);
            m_labelCountParam.text = aCount.ToString();
        }
        else
        {
            m_labelCount.gameObject.SetActive(false);
            m_labelCountParam.gameObject.SetActive(false);
        }

        m_spriteIcon.spriteName = AcMasterDataFileId.GetFileName(aRecord.IconNameId);
        m_itemRecord = aRecord;

        // Id 0 skips the lookup. An id with no record also takes the no-skill branch.
        AcMasterDataSkillRecord skillRecord = aSkillId != 0 ? AcMasterDataSkill.GetRecord(aSkillId) : null;
        if (skillRecord != null)
        {
            m_spriteSkill.spriteName = skillRecord.IconName;
            m_spriteSkill.enabled = true;

            m_spriteSkillBg.enabled = true;
            // The skill background is tinted by the block color for the skill's target color
            // number.
            m_spriteSkillBg.color = Singleton<AcBlockColorDefineGui>.Instance.GetBlockColor((int)skillRecord.TargetColorNo);

            // Both skill labels are optional in the prefab and are checked for null before use.
            if (m_labelSkillName != null)
            {
                m_labelSkillName.gameObject.SetActive(true);
                string skillName = AcGameUtility.ConvertText(skillRecord.NameKey);
                // The skill name is converted first and then substituted for the skill placeholder
                // in the wrapper text.
                m_labelSkillName.text = AcGameUtility.ConvertText("TX_MP_MN_211800", "skill", skillName);
            }

            if (m_labelSkillInfo != null)
            {
                m_labelSkillInfo.gameObject.SetActive(true);
                m_labelSkillInfo.text = AcGameUtility.ConvertText(skillRecord.InfoKey);
            }
        }
        else
        {
            // With no skill, only these two item types get a fixed icon. Other types hide the
            // skill sprite, and the background is disabled.
            if (aRecord.Type == 1000u)
            {
                m_spriteSkill.spriteName = "ui_dg_sk_weapon00";
            }
            else if (aRecord.Type == 2000u)
            {
                m_spriteSkill.spriteName = "ui_dg_sk_shield00";
            }
            m_spriteSkill.enabled = aRecord.Type == 1000u || aRecord.Type == 2000u;

            m_spriteSkillBg.enabled = false;

            if (m_labelSkillName != null)
            {
                m_labelSkillName.gameObject.SetActive(false);
            }

            if (m_labelSkillInfo != null)
            {
                m_labelSkillInfo.gameObject.SetActive(false);
            }
        }

        // Set on every open, so the favorite mark never carries over from a previous item.
        m_spriteFavorite.gameObject.SetActive(aIsFavorite);

        base.WindowOpen();
    }
    public void SetPanelDepth(int aDepth)
    {
        m_windowTweener.Panel.depth = aDepth;
    }
}
