/*
 * Shows one job as an icon plus name, description and level labels, taking the level from the
 * player's job info and falling back to 1 when there is none. SetInfo comes first: the level-up
 * and skill-unlock effects reuse the record and gender it stores. A level-up can be animated,
 * where a coroutine waits m_expUpTime seconds before refreshing the level label, or applied at
 * once.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 職業の情報 (アイコン・名前・説明・レベル). 転職・ガチャ結果・ステージ情報で使う.
/// </summary>
public class AcTownJobInfo : MonoBehaviour
{
	[SerializeField] private AcTownJobIcon	m_jobIcon;
	[SerializeField] private UILabel		m_labelName;
	[SerializeField] private UILabel		m_labelInfo;
	[SerializeField] private UILabel		m_labelLevel;
	[SerializeField] private GameObject		m_goNew;
	[SerializeField] private GameObject		m_goSkillUnlock;
	[SerializeField] private float			m_expUpTime = 0.5f;

	private AcMasterDataHeroJobRecord	m_record;
	private Protocol.GenderType			m_sex;
	private bool						m_isPlayExpUp;
	private UIPanel						m_panel;

	// レベルアップの演出中
	public bool IsPlayExpUp { get { return m_isPlayExpUp; } }

	void Awake()
	{
		m_panel = GetComponent<UIPanel>();
	}

	public void SetPanelDepth(int aDepth)
	{
		if (m_panel != null)
		{
			m_panel.depth = aDepth;
		}
	}

	/// <summary>
	/// 職業を表示する (aRecord が null なら空にする). aNowRecord は今の職業 (比べる時).
	/// </summary>
	public void SetInfo(AcMasterDataHeroJobRecord aRecord, Protocol.GenderType aSex, bool aIsNew, AcMasterDataHeroJobRecord aNowRecord)
	{
		m_record = aRecord;
		m_sex = aSex;
		// A null record hides the whole object and leaves the earlier labels as they were.
		gameObject.SetActive(aRecord != null);
		if (aRecord == null)
		{
			return;
		}
		AcJobInfo jobInfo = AcMapDataProxy.GetJobInfo(aRecord.Id);
		m_jobIcon.SetInfo(aRecord, aSex, jobInfo, false, null);
		m_labelName.text = AcGameUtility.ConvertText(aRecord.NameKey);
		m_labelInfo.text = AcGameUtility.ConvertText(aRecord.InfoKey);
		m_labelLevel.text = ((jobInfo != null) ? jobInfo.Level : 1).ToString();
		if (m_goNew != null)
		{
			m_goNew.SetActive(aIsNew);
		}
		if (m_goSkillUnlock != null)
		{
			m_goSkillUnlock.SetActive(false);
		}
	}

	/// <summary>
	/// ステージ情報の今の職業
	/// </summary>
	public void SetInfoFromStageInfo(AcMasterDataHeroJobRecord aRecord, Protocol.GenderType aSex, AcMasterDataHeroJobRecord aNowRecord)
	{
		SetInfo(aRecord, aSex, false, aNowRecord);
	}

	/// <summary>
	/// レベルと色を変えて表示し直す
	/// </summary>
	public void ChangeExParamAndIcon(int aLevel, int aColorId)
	{
		m_labelLevel.text = aLevel.ToString();
		ChangeJobIcon(aColorId);
	}

	public void ChangeJobIcon(int aColorId)
	{
		m_jobIcon.ChangeJobIcon(m_sex, aColorId);
	}

	/// <summary>
	/// 経験値が増えた演出. aIsAnim が false ならすぐに今のレベルにする.
	/// </summary>
	public void PlayExpUp(bool aIsAnim)
	{
		if (m_record == null)
		{
			return;
		}
		// The coroutine is started and stopped by name so this call can cancel one still waiting;
		// a new animation then restarts the full wait.
		StopCoroutine("StateExpUp");
		if (!aIsAnim)
		{
			UpdateLevel();
			return;
		}
		m_isPlayExpUp = true;
		m_jobIcon.PlayExpUp();
		StartCoroutine("StateExpUp");
	}

	IEnumerator StateExpUp()
	{
		yield return new WaitForSeconds(m_expUpTime);
		// The level is read again from job info after the wait, so the label shows whatever level
		// is current then, not at the time of the call.
		UpdateLevel();
		m_isPlayExpUp = false;
	}

	/// <summary>
	/// 技を覚えた演出 (レベルと色が上がった後)
	/// </summary>
	public void PlaySkillUnlock(int aLevel, int aColorId)
	{
		// Level and colour change first, then the unlock marker is shown; SetInfo hides it again.
		ChangeExParamAndIcon(aLevel, aColorId);
		if (m_goSkillUnlock != null)
		{
			m_goSkillUnlock.SetActive(true);
		}
	}

	void UpdateLevel()
	{
		AcJobInfo jobInfo = AcMapDataProxy.GetJobInfo(m_record.Id);
		m_labelLevel.text = ((jobInfo != null) ? jobInfo.Level : 1).ToString();
	}
}
