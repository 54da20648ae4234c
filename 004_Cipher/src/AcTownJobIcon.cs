/*
 * Shows one job slot. SetInfo draws it either unlocked (white, rarity, New badge or level gauge)
 * or locked (disabled tint, lock sprite). A click passes the icon itself to the stored callback.
 * SetStateUsed clears the New badge, both on screen and in the town data's new-job list, and
 * reveals the level. PlayExpUp replays the gauge gaining the most recent experience point. If that
 * point crossed a threshold, it first steps back one level and then counts the level up again at
 * the end.
 */
using UnityEngine;
using System.Collections;
using System;

public class AcTownJobIcon : MonoBehaviour
{
	[SerializeField] private UISprite m_spriteJob;
	[SerializeField] private UISprite m_spriteRare;
	[SerializeField] private UISprite m_spriteShadow;
	[SerializeField] private UISprite m_spriteLock;
	[SerializeField] private UISprite m_spriteNew;
	[SerializeField] private UIButton m_button;

	[SerializeField] private GameObject m_goLevelRoot;
	[SerializeField] private UISprite m_spriteLvGauge;
	[SerializeField] private UILabel m_labelLevel;
    [SerializeField] private UISprite m_spriteLevelBadge;


    private AcMasterDataHeroJobRecord m_record;
	private Action<AcTownJobIcon> m_onClick = null;


    public AcMasterDataHeroJobRecord Record { get { return m_record; } }
	/// <summary>
	/// The New state lives only in the badge's active flag.
	/// </summary>
	public bool IsNew { get { return m_spriteNew.gameObject.activeSelf; } }


	public void SetInfo(AcMasterDataHeroJobRecord aRecord, Protocol.GenderType aSex, AcJobInfo aJobInfo, bool aHideLevel, Action<AcTownJobIcon> aCallback)
	{
		StopCoroutine("StateExpUp");

		m_record = aRecord;
		m_onClick = aCallback;


		// Locked jobs use colour id 0.
		int color_id = (aJobInfo != null) ? aJobInfo.ColorId : 0;
		m_spriteJob.spriteName = aRecord.GetIconName(aSex, color_id);

		if(aJobInfo != null)
		{
			// Normal, hover and pressed all get one colour, so the tint does not change on
			// interaction: white when unlocked, the disabled colour when locked.
			var color = m_spriteJob.color = m_button.hover = m_button.pressed = m_button.defaultColor = Color.white;
			m_button.UpdateColor(true, true);

			m_spriteLock.gameObject.SetActive(false);
			// The button stays enabled in both branches, so locked icons also fire the callback.
			m_button.enabled = true;

			m_spriteRare.gameObject.SetActive(true);
			AcGameUtility.SetupJobRareSprite(m_spriteRare, aRecord.RareLevel);

			m_spriteNew.gameObject.SetActive(AcTownDataProxy.IsNewJobId((int)m_record.Id));




			// The level group is hidden for New jobs or on request. The label and gauge are still
			// updated below, so ShowLevel later shows current values.
			if(m_spriteNew.gameObject.activeSelf || aHideLevel)
			{
				m_goLevelRoot.SetActive(false);
			}
			else
			{
				m_labelLevel.gameObject.SetActive(true);
				m_goLevelRoot.SetActive(true);
			}

			m_labelLevel.text = aJobInfo.Level.ToString();
			m_spriteLvGauge.fillAmount = AcGameUtility.GetNextJobLevelRate((uint)aJobInfo.Level, (uint)aJobInfo.Exp);
		}
		else
		{
			var color = m_spriteJob.color = m_button.hover = m_button.pressed = m_button.defaultColor = m_button.disabledColor;
			m_button.UpdateColor(true, true);

			m_spriteLock.gameObject.SetActive(true);
			m_button.enabled = true;


			m_spriteRare.gameObject.SetActive(false);
			m_spriteNew.gameObject.SetActive(false);


			m_goLevelRoot.SetActive(false);
		}

	}


	/// <summary>
	/// Does nothing unless the New badge is showing. Removing the id means the next SetInfo will
	/// not show the badge again.
	/// </summary>
	public void SetStateUsed()
	{
		if(m_spriteNew.gameObject.activeSelf)
		{
			m_spriteNew.gameObject.SetActive(false);
			AcTownDataProxy.RemoveNewJobId((int)m_record.Id);

			m_goLevelRoot.SetActive(true);
			ShowLevel();
		}
	}


	public void ShowLevel()
	{
		m_goLevelRoot.SetActive(true);
	}


	public void HideLevel()
	{
		m_goLevelRoot.SetActive(false);
	}


	/// <summary>
	/// No-op before SetInfo has stored a record.
	/// </summary>
	public void ChangeJobIcon(Protocol.GenderType aSex, int aColorId)
	{
		if(m_record == null)
		{
			return;
		}

		m_spriteJob.spriteName = m_record.GetIconName(aSex, aColorId);
	}


	/// <summary>
	/// Without stored job info the level stays 1, so jobs with no info, jobs at level 1 and levels
	/// with no master record all return without animating.
	/// </summary>
	public void PlayExpUp()
	{

		AcJobInfo jobInfo = AcMapDataProxy.GetJobInfo(m_record.Id);
		int job_level = 1;
		int job_exp = 0;
		AcMasterDataHeroJobLevelRecord jobLevelRecord = null;

		if(jobInfo != null)
		{
			job_level = jobInfo.Level;
			job_exp = jobInfo.Exp;
			jobLevelRecord = AcMasterDataHeroJobLevel.GetRecord((uint)job_level);
		}

		if(job_level <= 1 || jobLevelRecord == null)
		{
			return;
		}
        StartCoroutine(StateExpUp(job_level, job_exp, jobLevelRecord));
	}


    /// <summary>
    /// Takes one point off the experience and finds the band between the previous level's
    /// LevelUpExp and this level's. If the reduced value falls below the band, that point caused
    /// the level-up, so it animates the previous band instead. For example, level 3, thresholds 5,
    /// 20 and 50, and experience 20 become level 2 with 19 in the 5–20 band.
    /// </summary>
    private IEnumerator StateExpUp(int job_level, int job_exp, AcMasterDataHeroJobLevelRecord jobLevelRecord)
    {
        // 今回稼いだはぜんぶ除く
        job_exp--;

        // 昇格してたら減らす
        bool is_level_up = false;

        float endExp = (float)jobLevelRecord.LevelUpExp;
        float startExp = 0f;

        if (job_level > 1)
        {
            AcMasterDataHeroJobLevelRecord preJobLevelRecord = AcMasterDataHeroJobLevel.GetRecord((uint)(job_level - 1));
            if (preJobLevelRecord != null)
            {
                startExp = (float)preJobLevelRecord.LevelUpExp;
            }

            if (job_exp < startExp)
            {
                // The previous band's upper bound is the old lower bound; its lower bound comes
                // from the level below, or 0 at level 1.
                job_level--;
                jobLevelRecord = preJobLevelRecord;
                endExp = startExp;

                preJobLevelRecord = null;

                if (job_level > 1)
                {
                    preJobLevelRecord = AcMasterDataHeroJobLevel.GetRecord((uint)(job_level - 1));
                }

                if (preJobLevelRecord != null)
                {
                    startExp = (float)preJobLevelRecord.LevelUpExp;
                }
                else
                {
                    startExp = 0f;
                }

                is_level_up = true;
            }
        }

        float exp = (float)job_exp;

        // Continuing the example, the label shows 2 and the gauge starts at (19-5)/15. The loop
        // then waits until the gauge's final alpha reaches 1.
        m_labelLevel.text = job_level.ToString();
        m_spriteLvGauge.fillAmount = (exp - startExp) / (endExp - startExp);

        // 開き終わるのまつ
        while (m_spriteLvGauge.finalAlpha < 1f)
        {
            yield return null;
        }

        // 演出
        float speed = 100.0f / 60.0f;
        // Advances 100/60 points per second, so the one point takes about 0.6 seconds.
        float end_exp = exp + 1.0f;
        while (exp < end_exp - float.Epsilon)
        {
            exp += speed * Time.deltaTime;
            // The last step is clamped so the value stops exactly at the end point.
            if (exp >= end_exp - float.Epsilon)
            {
                exp = end_exp;
            }

            m_spriteLvGauge.fillAmount = (exp - startExp) / (endExp - startExp);
            yield return null;
        }
        // The final value is set outright after the loop; in the example the gauge reaches
        // (20-5)/15 = 1.
        exp = end_exp;
        m_spriteLvGauge.fillAmount = (exp - startExp) / (endExp - startExp);

        // レベルアップしてればカウントアップ
        if (is_level_up)
        {
            // The restored level is shown with an empty gauge, matching the experience sitting
            // exactly on the new level's lower bound.
            job_level++;
            m_labelLevel.text = job_level.ToString();
            m_spriteLvGauge.fillAmount = 0f;
       }
    }


	private void OnClickIcon()
	{
		if(m_onClick != null)
		{
			m_onClick(this);
		}
	}

	/// <summary>
	/// The click is registered only when a button is assigned.
	/// </summary>
	private void Awake()
	{
		if(m_button != null)
		{
			m_button.onClick.Add(new EventDelegate(OnClickIcon));
		}
	}
}
