/*
 * Coordinates a set of skill buttons and a shared pulse effect for buttons whose gauge is full.
 * _setupSkill loads skill info for the weapon, shield and friend owners into the matching buttons
 * and collects the target block colors of the buttons that have a skill, which IsTargetBlockColor
 * queries. Buttons whose gauge fills register their game object through PlayGaugeMaxTween. Each
 * frame, Update copies the one scale tween's current scale onto every registered object, so they
 * pulse in step. EndGaugeMaxTween unregisters an object and resets its scale. Gauge values can be
 * read out and written back per button index.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;


public class AcDgGuiSkill : Singleton<AcDgGuiSkill>
{
    [SerializeField]
    private AcDgGuiSkillButton[]  m_guiSkillButtonList    = null;

    [SerializeField]
    private GameObject m_goGaugeMaxTweenRoot    = null;
    [SerializeField]
    private TweenScale m_twScaleGaugeMax        = null;
    /// <summary>
    /// Objects that currently copy the shared scale tween. The tween root is active only while this
    /// list is non-empty.
    /// </summary>
    private List<GameObject> m_gaugeMaxTweenTargetList;
    private Vector3 m_updateGaugeMaxTween;

    /// <summary>
    /// Target block colors of the buttons that have a skill; refilled by _setupSkill and may hold
    /// duplicates.
    /// </summary>
    private List<int>   m_targetBlockColorList;

    
    public static void Clear()
    {
        Singleton<AcDgGuiSkill>.Instance._clear();
    }

    public static void SetupSkill()
    {
        Singleton<AcDgGuiSkill>.Instance._setupSkill();
    }

    public static bool IsPressSkillButton()
    {
        return Singleton<AcDgGuiSkill>.Instance._isPressSkillButton();
    }

    public static void PlayGaugeMaxTween(GameObject aGo)
    {
        if (!Singleton<AcDgGuiSkill>.IsValid)
        {
            return;
        }
        Singleton<AcDgGuiSkill>.Instance._playGaugeMaxTween(aGo);
    }

    public static void EndGaugeMaxTween(GameObject aGo)
    {
        if (!Singleton<AcDgGuiSkill>.IsValid)
        {
            return;
        }
        Singleton<AcDgGuiSkill>.Instance._endGaugeMaxTween(aGo);
    }

    public static void SetIsEnable(bool aIsEnable)
    {
        if (!Singleton<AcDgGuiSkill>.IsValid)
        {
            return;
        }
        Singleton<AcDgGuiSkill>.Instance._setIsColliderEnable(aIsEnable);
    }

    public static int[] GetSkillGaugeList()
    {
        if (!Singleton<AcDgGuiSkill>.IsValid)
        {
            return null;
        }
        return Singleton<AcDgGuiSkill>.Instance._getSkillGaugeList();
    }

    public static void SetSkillGaugeList(int[] aGaugeList)
    {
        if (!Singleton<AcDgGuiSkill>.IsValid)
        {
            return;
        }
        Singleton<AcDgGuiSkill>.Instance._setSkillGaugeList(aGaugeList);
    }

    public static bool IsTargetBlockColor(int aBlockColorId)
    {
        if (!Singleton<AcDgGuiSkill>.IsValid)
        {
            return false;
        }
        // Answers from the color list built by the last _setupSkill; it is empty before setup or
        // when there was no floor hero.
        return Singleton<AcDgGuiSkill>.Instance.m_targetBlockColorList.Contains(aBlockColorId);
    }

    public static bool HasAnySkill()
    {
        if (!Singleton<AcDgGuiSkill>.IsValid)
        {
            return false;
        }
        return Singleton<AcDgGuiSkill>.Instance._hasAnySkill();
    }

    public static void RefreshSkillTargetBlockColor()
    {
        if (!Singleton<AcDgGuiSkill>.IsValid)
        {
            return;
        }
        // Re-reads each button's target color into its marker sprite.
        for (int i = 0; i < Singleton<AcDgGuiSkill>.Instance.m_guiSkillButtonList.Length; ++i)
        {
            Singleton<AcDgGuiSkill>.Instance.m_guiSkillButtonList[i].RefreshSkillTargetBlockColor();
        }
    }

    public static void StopSkillGaugeMaxTween(ESkillOwner aSkillOwner)
    {
        if (!Singleton<AcDgGuiSkill>.IsValid)
        {
            return;
        }
        Singleton<AcDgGuiSkill>.Instance._stopSkillGaugeMaxTween(aSkillOwner);
    }



    private void OnDestroy()
    {
        m_gaugeMaxTweenTargetList.Clear();
    }

    protected override void Awake()
    {
        base.Awake();

        // Lists are created in Awake so that static calls made after Awake find them ready.
        m_gaugeMaxTweenTargetList   = new List<GameObject>();
        m_targetBlockColorList      = new List<int>();
    }

	private void Start()
	{
        // The pulse tween root stays off until the first object registers.
        m_goGaugeMaxTweenRoot.SetActive(false);
	}

	private void Update()
    {
        if (m_gaugeMaxTweenTargetList.Count <= 0)
        {
            return;
        }

        foreach (GameObject tGo in m_gaugeMaxTweenTargetList)
        {
            // Copies the shared tween's current scale each frame, so every registered object
            // pulses at the same phase.
            tGo.transform.localScale = m_twScaleGaugeMax.scale;
        }
    }

    private void _clear()
    {
        foreach (AcDgGuiSkillButton tButton in m_guiSkillButtonList)
        {
            tButton.Clear();
        }
    }

    private void _setupSkill()
    {
        // Cleared first, so that on an early return for a missing hero the color list ends up
        // empty while the buttons keep their previous info.
        m_targetBlockColorList.Clear();

        AcDgFloorHero tfloorHero = AcDgHero.FloorHero;
        if (tfloorHero == null)
        {
            return;
        }

        ESkillOwner[] tOwnerList = new ESkillOwner[] { ESkillOwner.WEAPON, ESkillOwner.SHIELD, ESkillOwner.FRIEND };
        foreach (ESkillOwner tOwner in tOwnerList)
        {
            // Only the first button for each owner is filled. An owner with no button is skipped.
            AcDgGuiSkillButton tButton = m_guiSkillButtonList.FirstOrDefault(elm => elm.SkillOwner == tOwner);
            if (tButton == null)
            {
                continue;
            }
            tButton.SetSkillInfo(AcDgSkillManager.GetSkillInfo(tOwner));
            if (tButton.HasSkill())
            {
                // A color is added only for a button whose skill info gave it a nonzero skill id.
                m_targetBlockColorList.Add(tButton.GetTargetBlockColor());
            }
        }
    }

    private bool _isPressSkillButton()
    {
        if (m_guiSkillButtonList == null || m_guiSkillButtonList.Length <= 0)
        {
            return false;
        }
        for (int i = 0; i < m_guiSkillButtonList.Length; ++i)
        {
            if (m_guiSkillButtonList[i].IsPressButton())
            {
                return true;
            }
        }
        return false;
    }

    private void _playGaugeMaxTween(GameObject aGo)
    {
        // Registering the same object twice is ignored, so buttons can call this on every gauge
        // update while full.
        if (m_gaugeMaxTweenTargetList.Contains(aGo))
        {
            return;
        }

        // The first registration turns on the root and restarts the tween; later ones just join
        // the running pulse.
        if (m_gaugeMaxTweenTargetList.Count == 0)
        {
            m_goGaugeMaxTweenRoot.SetActive(true);
            AcGameUtility.PlayTweenBeginning(m_twScaleGaugeMax, true);
        }
        m_gaugeMaxTweenTargetList.Add(aGo);
    }

    private void _endGaugeMaxTween(GameObject aGo)
    {
        if (!m_gaugeMaxTweenTargetList.Contains(aGo))
        {
            return;
        }

        // Removing the last registered object turns the tween root off.
        if (m_gaugeMaxTweenTargetList.Count == 1)
        {
            m_goGaugeMaxTweenRoot.SetActive(false);
        }

        // Restores normal scale, because Update no longer drives this object.
        aGo.transform.localScale = Vector3.one;
        m_gaugeMaxTweenTargetList.Remove(aGo);
    }

    private void _setIsColliderEnable(bool aIsEnable)
    {
        foreach (AcDgGuiSkillButton tGuiSkillButton in m_guiSkillButtonList)
        {
            tGuiSkillButton.SetIsColliderEnable(aIsEnable);
        }
    }

    /// <summary>
    /// Returns one truncated gauge value per button, in button array order, so SetSkillGaugeList
    /// can apply them back by the same index.
    /// </summary>
    private int[] _getSkillGaugeList()
    {
        List<int> tGaugeList = new List<int>();
        foreach(AcDgGuiSkillButton tButton in m_guiSkillButtonList)
        {
            tGaugeList.Add(tButton.GetCurrentGauge());
        }

        return tGaugeList.ToArray();
    }

    private void _setSkillGaugeList(int[] aGaugeList)
    {
        // A null or empty array leaves every gauge unchanged.
        if (LcUtility.IsNullOrEmptyArray(aGaugeList))
        {
            return;
        }

        for (int i = 0; i < m_guiSkillButtonList.Length; ++i )
        {
            // Applies values up to the shorter of the two lengths; extra values or extra buttons
            // are ignored.
            if (aGaugeList.Length <= i)
            {
                break;
            }
            m_guiSkillButtonList[i].SetCurrentGauge(aGaugeList[i]);
        }
    }

    private bool _hasAnySkill()
    {
        return m_guiSkillButtonList.Any(elm => elm.HasSkill());
    }

    private void _stopSkillGaugeMaxTween(ESkillOwner aSkillOwner)
    {
        for (int i = 0; i < m_guiSkillButtonList.Length; ++i)
        {
            if (m_guiSkillButtonList[i].SkillOwner != aSkillOwner)
            {
                continue;
            }
            // Every button with the given owner has its pulse ended and its scale reset.
            EndGaugeMaxTween(m_guiSkillButtonList[i].gameObject);
        }
    }

}
