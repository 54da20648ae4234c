/*
 * Drives one icon in a result list, for a job or an item. For a job, SetInfo stores the level and
 * experience, sets the gauge and can attach a skill-up effect. Open then runs a single coroutine
 * that plays the icon tweens, then the gauge tweens, then either the New marker or a gauge fill of
 * one experience point with an optional level-up tween. After that it plays the effect and
 * switches the icon colour. IsPlaying is true for the whole sequence.
 */
using UnityEngine;
using System.Collections;
using System;

public class AcTownGachaResultIcon : MonoBehaviour
{
	[SerializeField] private UISprite m_spriteIcon;
	[SerializeField] private UISprite m_spriteGauge;
	[SerializeField] private UILabel m_labelLevel;
	[SerializeField] private GameObject m_goIcon;
	[SerializeField] private GameObject m_goGauge;
	[SerializeField] private GameObject m_goLevelUp;
	[SerializeField] private GameObject m_goNew;

	/// <summary>
	/// Set at the start of StateOpen and cleared at its end; Open starts nothing while it is true.
	/// </summary>
	private bool m_isPlaying = false;
	private bool m_isNew = false;
	private uint m_jobId;
	private Protocol.GenderType m_sex;
	private int m_level = 0;
	private uint m_curExp;
	private uint m_nextExp;

	private AcLwfPlayer m_skilUpFx = null;


    public bool IsPlaying { get { return m_isPlaying; } }


	public void SetInfo(Protocol.JobInfo aJobInfo, Protocol.GenderType aSex, int aColorId, int aLevel, int aExp, bool aIsNew, AcLwfPlayer aSkilUpFx)
	{
		m_jobId = (uint)aJobInfo.job_id;
		m_sex = aSex;

		AcMasterDataHeroJobRecord record = AcMasterDataHeroJob.GetRecord((uint)aJobInfo.job_id);

		m_spriteIcon.spriteName = record.GetIconName(aSex, aColorId);

		m_level = aLevel;
		m_labelLevel.text = aLevel.ToString();
		m_isNew = aIsNew;

		// New jobs hide the gauge, and StateOpen later takes the New branch instead of the fill.
		if(aIsNew)
		{
			m_goGauge.SetActive(false);
		}
		else
		{
			m_goGauge.SetActive(true);

			// The gauge shows current over next experience; for example, 3 of 10 gives 0.3.
			AcGameUtility.GetNextJobLevelExp((uint)aLevel, (uint)aExp, out m_curExp, out m_nextExp);
			m_spriteGauge.fillAmount = (float)m_curExp / (float)m_nextExp;
		}


		// The effect is moved under this icon with a reset local transform, so it plays at the
		// icon's position.
		m_skilUpFx = aSkilUpFx;

		if(aSkilUpFx != null)
		{
			Transform trans = aSkilUpFx.transform;
			trans.parent = transform;
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
			trans.localScale = Vector3.one;


			// If the next level is in the unlock list, its index plus one becomes the stored job's
			// ColorId. For example, with levels 5 and 10 and current level 4, IndexOf(5) is 0,
			// giving ColorId 1.
			int color_idx = Singleton<AcMasterDataAll>.Instance.GetUnlockJobColorLevels().IndexOf(m_level + 1);
			if(color_idx >= 0)
			{
				AcJobInfo jobInfo = AcMapDataProxy.GetJobInfo(m_jobId);
				if(jobInfo != null)
				{
					jobInfo.ColorId = color_idx + 1;
				}
			}
		}
	}


	/// <summary>
	/// Sets only the icon sprite; level, experience, New and effect fields keep their current
	/// values.
	/// </summary>
	public void SetInfo(Protocol.ItemInfo aItemInfo)
	{
		AcMasterDataItemRecord record = AcMasterDataItem.GetRecord((uint)aItemInfo.item_id);

		m_spriteIcon.spriteName = AcMasterDataFileId.GetFileName(record.IconNameId);
	}


	public void Open()
	{
		if(!m_isPlaying)
		{
			StartCoroutine(StateOpen());
		}
	}


	private IEnumerator StateOpen()
	{
		m_isPlaying = true;

		if(m_goIcon != null)
		{
			var tweens = m_goIcon.GetComponents<UITweener>();
			int num = tweens.Length;
			for(int i = 0; i < num; ++i)
			{
				tweens[i].PlayForward();
			}
			for(int i = 0; i < num; ++i)
			{
				// Waits only on tweens of style Once that are still enabled; looping tweens are
				// not waited for.
				while(tweens[i].enabled && tweens[i].style == UITweener.Style.Once)
				{
					yield return null;
				}
			}
		}

		if(m_goGauge != null)
		{
			var tweens = m_goGauge.GetComponentsInChildren<UITweener>();
			int num = tweens.Length;
			for(int i = 0; i < num; ++i)
			{
				tweens[i].PlayForward();
			}
			for(int i = 0; i < num; ++i)
			{
				while(tweens[i].enabled && tweens[i].style == UITweener.Style.Once)
				{
					yield return null;
				}
			}
		}

		if(m_isNew && m_goNew != null)
		{
			var tweens = m_goNew.GetComponents<UITweener>();
			int num = tweens.Length;
			for(int i = 0; i < num; ++i)
			{
				tweens[i].PlayForward();
			}
			for(int i = 0; i < num; ++i)
			{
				while(tweens[i].enabled && tweens[i].style == UITweener.Style.Once)
				{
					yield return null;
				}
			}
		}
		else if(m_goGauge != null)
		{
			// Fills by exactly one point, at a speed of 100/60 fill units per second. For example,
			// 3 of 10 rises from 0.3 to 0.4 in about 0.06 seconds.
			float target_rate = (float)(m_curExp + 1) / (float)m_nextExp;
			float speed = 100.0f / 60.0f;
			while(m_spriteGauge.fillAmount < target_rate - float.Epsilon)
			{
				m_spriteGauge.fillAmount += speed * Time.deltaTime;
				// Clamps the last step so the fill never passes the target.
				if(m_spriteGauge.fillAmount >= target_rate - float.Epsilon)
				{
					m_spriteGauge.fillAmount = target_rate;
				}
				yield return null;
			}
			m_spriteGauge.fillAmount = target_rate;

			// A level-up happens only when that one point reaches the next threshold; the label
			// then shows level plus one.
			if(m_goLevelUp != null && m_curExp + 1 == m_nextExp)
			{
				var tweens = m_goLevelUp.GetComponents<UITweener>();
				int num = tweens.Length;
				for(int i = 0; i < num; ++i)
				{
					tweens[i].PlayForward();
				}
				for(int i = 0; i < num; ++i)
				{
					while(tweens[i].enabled && tweens[i].style == UITweener.Style.Once)
					{
						yield return null;
					}
				}
				m_labelLevel.text = (m_level+1).ToString();
			}
		}


		// Waits for the effect to finish, then repeats SetInfo's unlock lookup to pick the new
		// coloured icon.
		if(m_skilUpFx != null)
		{
			m_skilUpFx.Play(false);
			while(m_skilUpFx.IsPlaying)
			{
				yield return null;
			}

			int color_idx = Singleton<AcMasterDataAll>.Instance.GetUnlockJobColorLevels().IndexOf(m_level + 1);
			if(color_idx >= 0)
			{
				AcMasterDataHeroJobRecord record = AcMasterDataHeroJob.GetRecord(m_jobId);
				m_spriteIcon.spriteName = record.GetIconName(m_sex, color_idx + 1);
			}
		}

		m_isPlaying = false;
	}
}
