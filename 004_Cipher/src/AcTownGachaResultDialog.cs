/*
 * Shows a result window that can build one detail panel from a prefab under a shared root before
 * opening the base window: a job info view or an item information window. Each WindowOpen overload
 * stores a callback. The click handlers call it with true for continue or false for back, but only
 * while the window is in its Show sequence. ShowButtons later reveals the button group and fills
 * in the cost display.
 */
using UnityEngine;
using System;

public class AcTownGachaResultDialog : AcWindowBase<AcTownGachaResultDialog>
{
	[SerializeField] private UIButton m_buttonContinue;
	[SerializeField] private UIButton m_buttonBack;
	[SerializeField] private GameObject m_prefabJobInfo;
	[SerializeField] private GameObject m_prefabItemInfo;
	[SerializeField] private Transform m_transJobInfoRoot;
	[SerializeField] private UIPanel m_panelButtons;
	[SerializeField] private UITweener m_tweenButtons;
	[SerializeField] private UILabel m_labelCost;
	[SerializeField] private UISprite m_spriteCostIcon;

	/// <summary>
	/// Callback set by every WindowOpen overload, so each open replaces the previous one.
	/// </summary>
	private Action<bool> m_onResult;
	private AcTownJobInfo m_jobInfo;
	private AcMapItemInfomationWindow m_itemInfo;


    public AcTownJobInfo JobInfo { get { return m_jobInfo; } }


	public void WindowOpen(AcMasterDataHeroJobRecord aRecord, bool aIsNew, Action<bool> aCallback)
	{
		m_onResult = aCallback;

		// The copy is parented under the root with its local transform reset, so it sits at the
		// root's origin. If the prefab has no AcTownJobInfo, the copy is destroyed again.
		GameObject goJob = Instantiate(m_prefabJobInfo) as GameObject;
		if(goJob != null)
		{
			Transform transJob = goJob.transform;
			transJob.parent = m_transJobInfoRoot;
			transJob.localPosition = Vector3.zero;
			transJob.localRotation = Quaternion.identity;
			transJob.localScale = Vector3.one;

			m_jobInfo = goJob.GetComponent<AcTownJobInfo>();
			if(m_jobInfo == null)
			{
				Destroy(goJob);
			}
		}

		if(m_jobInfo != null)
		{
			// Two above the window panel, so it draws over the button panel, which SetPanelDepth
			// puts one above. For example, window 10 gives buttons 11 and this view 12.
			m_jobInfo.SetPanelDepth(m_windowTweener.Panel.depth + 2);
			m_jobInfo.SetInfo(aRecord, AcMapDataProxy.Sex, aIsNew, null);
			m_jobInfo.PlayExpUp(false);
		}

		// The content is built before the base open runs.
		base.WindowOpen();
	}


	public void WindowOpen(AcMasterDataItemRecord aRecord, Action<bool> aCallback)
	{
		m_onResult = aCallback;

		GameObject goItem = Instantiate(m_prefabItemInfo) as GameObject;
		if(goItem != null)
		{
			Transform transItem = goItem.transform;
			transItem.parent = m_transJobInfoRoot;
			transItem.localPosition = Vector3.zero;
			transItem.localRotation = Quaternion.identity;
			transItem.localScale = Vector3.one;

			m_itemInfo = goItem.GetComponent<AcMapItemInfomationWindow>();
			if(m_itemInfo == null)
			{
				Destroy(goItem);
			}
		}

		if(m_itemInfo != null)
		{
			m_itemInfo.Panel.depth = m_windowTweener.Panel.depth + 2;
			m_itemInfo.WindowOpen(aRecord);
		}

		base.WindowOpen();
	}


	/// <summary>
	/// Opens with no detail panel; only the callback is stored.
	/// </summary>
	public void WindowOpen(Action<bool> aCallback)
	{
		m_onResult = aCallback;

		base.WindowOpen();
	}


	/// <summary>
	/// Keeps the button panel exactly one layer above the window panel.
	/// </summary>
	public void SetPanelDepth(int aDepth)
	{
		m_windowTweener.Panel.depth = aDepth;
		m_panelButtons.depth = aDepth + 1;
	}


	public void ShowButtons(AcMasterDataHeroJobGachaRecord aRecord)
	{
		m_tweenButtons.PlayForward();

		m_labelCost.text = aRecord.Price.ToString();

		// ITEM prices hide the continue button and leave the icon sprite as it was. GEM and GOLD
		// show the button and swap the icon. Any other value changes neither, though the price
		// label above is always set.
		switch((AcCostInfo.ECostType)aRecord.PriceType)
		{
			case AcCostInfo.ECostType.ITEM:
			{
				m_buttonContinue.gameObject.SetActive(false);
				break;
			}
			case AcCostInfo.ECostType.GEM:
			{
				m_buttonContinue.gameObject.SetActive(true);
				m_spriteCostIcon.spriteName = "ui_gem00";
				break;
			}
			case AcCostInfo.ECostType.GOLD:
			{
				m_buttonContinue.gameObject.SetActive(true);
				m_spriteCostIcon.spriteName = "ui_gold00";
				break;
			}
		}
	}


	private void OnClickContinue()
	{
		// Clicks are ignored outside the Show sequence.
		if(m_sequence != ESequence.Show)
		{
			return;
		}

		if(m_onResult != null)
		{
			m_onResult(true);
		}
	}


	public void OnClickBack()
	{
		if(m_sequence != ESequence.Show)
		{
			return;
		}

		if(m_onResult != null)
		{
			m_onResult(false);
		}
	}


	protected override void Awake()
	{
		base.Awake();

		m_buttonContinue.onClick.Add(new EventDelegate(OnClickContinue));
	}


	private void Start()
	{
	}
}
