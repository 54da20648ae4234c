/*
 * Drives one skill slot: its icon, gauge sliders, target-color marker, full-gauge effects and use
 * button. SetSkillInfo binds a skill info object; a nonzero skill id means a skill is bound. Each
 * frame _onUpdate polls that object's current gauge and refreshes the sliders only when the value
 * changed. A full gauge sets the MAX state, registers this object with AcDgGuiSkill's shared pulse
 * and plays two local effects. Using the skill opens a confirm window, and a confirmed use
 * executes the skill and resets the slot.
 */
using UnityEngine;


public class AcDgGuiSkillButton : LcMonoBehaviour
{
    private enum ESkillGaugeState
    {
        NONE,
        MAX,
    }

    [SerializeField]
    public ESkillOwner SkillOwner;
    [SerializeField]
    private UISprite[]                      m_spIconList                    = null;
    [SerializeField]
    private UISprite                        m_spForward                     = null;
    [SerializeField]
    private UISlider                        m_slider                        = null;
    [SerializeField]
    private UISlider						m_sliderFrame					= null;
    [SerializeField]
    private UIButton                        m_btnUse                        = null;
    [SerializeField]
    private UISprite                        m_spTargetBlockColor            = null;
    [SerializeField]
    private AcNguiMultiTween                 m_multiTweenGaugeMaxEffect_00    = null;
    [SerializeField]
    private AcNguiMultiTween                 m_multiTweenGaugeMaxEffect_01    = null;

    /// <summary>
    /// Zero means no skill is bound; HasSkill and the gauge reset colors depend on it.
    /// </summary>
    private uint                            m_skillId;
    /// <summary>
    /// Last gauge value seen from the skill info, kept as a float so _onUpdate can detect changes.
    /// </summary>
    private float                           m_gaugeCurrent;

    /// <summary>
    /// Set by OnPressButton and cleared by OnReleaseButton; AcDgGuiSkill polls it through
    /// IsPressButton.
    /// </summary>
    private bool                            m_isPressButton;

    private ESkillGaugeState       m_skillGaugeState;

    private AcDgSkillInfo m_skillInfoLink;


    public void SetSkillInfo(AcDgSkillInfo aSkillInfo)
    {
        m_skillInfoLink = aSkillInfo;
        // With no info or no record, the slot falls back to the owner's empty icon, a gray zero
        // gauge and a hidden color marker.
        if (aSkillInfo == null || aSkillInfo.SkillRecordLink == null)
        {
            m_skillId = 0;
            _setSpriteName(_getSpriteNameEmpty(SkillOwner), m_spIconList);
            _resetGauge();
            m_spTargetBlockColor.gameObject.SetActive(false);
        }
        else
        {
            _setSpriteName(aSkillInfo.SkillRecordLink.IconName, m_spIconList);
            // The id must be set before _resetGauge, which reads it to choose a full slider and a
            // white icon.
            m_skillId = aSkillInfo.SkillRecordLink.Id;
            m_spTargetBlockColor.gameObject.SetActive(true);
            RefreshSkillTargetBlockColor();
            _resetGauge();
            // Drops any leftover full-gauge pulse from a skill that was bound before.
            AcDgGuiSkill.EndGaugeMaxTween(gameObject);
        }
    }

    public void Clear()
    {
        _resetGauge();
    }

    public bool IsPressButton()
    {
        return m_isPressButton;
    }

    public bool IsGaugeMax()
    {
        return m_skillGaugeState == ESkillGaugeState.MAX;
    }

    public bool HasSkill()
    {
        return m_skillId != 0;
    }

    public bool IsSkillEnable()
    {
        if (!HasSkill())
        {
            return false;
        }

        // A bound skill is usable only if it hasn't been used on this floor.
        return !m_skillInfoLink.IsUsedThisFloor;
    }

    public void SetIsColliderEnable(bool aIsCollderEnable)
    {
        if (m_btnUse == null || m_btnUse.collider == null)
        {
            return;
        }

        m_btnUse.collider.enabled   = aIsCollderEnable;
    }

    public int GetCurrentGauge()
    {
        // The float gauge is truncated, for example 37.8 becomes 37.
        return (int)m_gaugeCurrent;
    }

    public void SetCurrentGauge(int aGauge)
    {
        // Values for a slot with no usable skill are ignored. Otherwise the next _onUpdate
        // overwrites this value with the skill info's value whenever they differ.
        if (!IsSkillEnable())
        {
            return;
        }

        m_gaugeCurrent      = aGauge;
        _updateGauge();
    }

    public int GetTargetBlockColor()
    {
        if (!HasSkill())
        {
            // Returns 0 for a slot with no skill.
            return 0;
        }

        return (int)m_skillInfoLink.SkillRecordLink.TargetColorNo;
    }

    public void RefreshSkillTargetBlockColor()
    {
        if (!HasSkill())
        {
            return;
        }

        if (m_skillInfoLink == null)
        {
            return;
        }

        m_spTargetBlockColor.color = Singleton<AcBlockColorDefineGui>.Instance.GetBlockColor((int)m_skillInfoLink.SkillRecordLink.TargetColorNo);
    }


    protected override void _onAwake()
    {
        base._onAwake();

        _resetGauge();
        _setSpriteName(_getSpriteNameEmpty(SkillOwner), m_spIconList);

        m_isPressButton                 = false;

        m_spTargetBlockColor.gameObject.SetActive(false);

        m_multiTweenGaugeMaxEffect_00.SetIsEnabled(false, false);
        m_multiTweenGaugeMaxEffect_01.SetIsEnabled(false, false);
    }

    private void _resetGauge()
    {
        // A bound skill resets to a full slider and a white icon, and an empty slot resets to zero
        // and gray. The pulse registration isn't touched here, so callers end it where needed.
        m_slider.value                  = m_skillId == 0 ? 0.0f : 1.0f;
        m_sliderFrame.value             = m_skillId == 0 ? 0.0f : 1.0f;
        _setSpriteColor(m_skillId == 0 ? Color.gray : Color.white, m_spIconList);
        m_spForward.color               = Color.gray;
        m_gaugeCurrent                  = 0;
        m_skillGaugeState               = ESkillGaugeState.NONE;
    }

    private static string _getSpriteNameEmpty(ESkillOwner aSkillOwner)
    {
        switch (aSkillOwner)
        {
            case ESkillOwner.WEAPON:
                return "ui_dg_sk_weapon00";
            case ESkillOwner.SHIELD:
                return "ui_dg_sk_shield00";
            case ESkillOwner.FRIEND:
                return "ui_dg_sk_friend00";
            default:
                // Owners other than the three listed get an empty sprite name.
                return string.Empty;
        }
    }

    private static void _setSpriteName(string aSpriteName, UISprite[] aSpriteList)
    {
        foreach (UISprite tSprite in aSpriteList)
        {
            tSprite.spriteName              = aSpriteName;
        }
    }

    private static void _setSpriteColor(Color aColor, UISprite[] aSpriteList)
    {
        foreach (UISprite tSprite in aSpriteList)
        {
            tSprite.color                   = aColor;
        }
    }

    private void _playGaugeMaxEffect()
    {
        m_multiTweenGaugeMaxEffect_00.Play(true, true, true);
        m_multiTweenGaugeMaxEffect_01.Play(true, true, true);
    }

    private void _updateGauge()
    {
        // The slider shows the remaining fraction, so it falls as the gauge fills. Example: 30 of
        // 120 gives 0.75, and a full gauge gives 0.
        m_slider.value                  = 1.0f - (m_gaugeCurrent / m_skillInfoLink.GaugeValueMax);
		m_sliderFrame.value				= m_slider.value;
	

		// Every update while full replays both effects; re-registering with the pulse is ignored
		// by AcDgGuiSkill.
		if (m_skillInfoLink.IsGaugeMax())
        {
            m_skillGaugeState           = ESkillGaugeState.MAX;
            AcDgGuiSkill.PlayGaugeMaxTween(gameObject);
            _playGaugeMaxEffect();
        }
    }

    protected override void _onUpdate()
    {
        if (!HasSkill())
        {
            return;
        }

        // Sliders are refreshed only when the gauge value changed, not every frame.
        if (m_gaugeCurrent == m_skillInfoLink.GaugeValueCurrent)
        {
            return;
        }
        m_gaugeCurrent                  = m_skillInfoLink.GaugeValueCurrent;

        _updateGauge();
    }


    public void OnButtonUse()
    {
        // Each guard silently rejects the click, in this order: GUI clicks blocked, skill action
        // disabled for this owner, no skill bound, or another skill already running.
        if (!AcDgUtility.IsGuiButtonClickable() )
        {
            return;
        }
        if (!AcDgDefinedDungeonOperation.IsEnableActionSkill(SkillOwner))
        {
            return;
        }
        if (!HasSkill())
        {
            return;
        }
        if (AcDgSkill.IsSkillRunning())
        {
            return;
        }
        // Passes whether the gauge is full, and OnButtonConfirm as the callback for the player's
        // answer.
        Singleton<AcDgGuiSkillConfirmWindow>.Instance.Open(m_skillInfoLink.SkillRecordLink,
                                                           m_skillInfoLink.IsGaugeMax(),
                                                           OnButtonConfirm);
    }

    private void OnButtonConfirm(bool aIsYes, System.Collections.Generic.List<AcDgGrid> aGridList)
    {
        if (aIsYes)
        {
            // Executes the skill with the grids chosen in the confirm window, then marks the info
            // as executed, and only then resets the gauge display and ends the pulse.
            AcDgSkill.ExecSkill(m_skillInfoLink.SkillRecordLink.Id,SkillOwner, aGridList);
            m_skillInfoLink.ExecSkill();
            _resetGauge();
            AcDgDefinedDungeonOperation.CheckUseSkill();
            AcDgGuiSkill.EndGaugeMaxTween(gameObject);
        }
        else
        {
            return;
        }
    }

    private void OnPressButton()
    {
        m_isPressButton                 = true;
    }

    private void OnReleaseButton()
    {
        m_isPressButton                 = false;
    }

    /// <summary>
    /// Turns off both full-gauge effects once their tween ends.
    /// </summary>
    public void OnTweenEndGaugeMaxEffect()
    {

        m_multiTweenGaugeMaxEffect_00.SetIsEnabled(false, false);
        m_multiTweenGaugeMaxEffect_01.SetIsEnabled(false, false);
    }
}
