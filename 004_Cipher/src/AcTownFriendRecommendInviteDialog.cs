/*
 * Dialog that shows a recommended Facebook friend to invite. The WindowOpen overload with
 * parameters opens the base window and shows one of three roots: a connect prompt when Facebook is
 * offline, an empty view when no friend is given, or the invite view. In the invite view, the
 * invitation status sets the bonus label, the invite button, the countdown and the info text.
 * Update refreshes the countdown to the next server midnight about once a second while the timer
 * is visible.
 */
using System;
using UnityEngine;
using Protocol;

public class AcTownFriendRecommendInviteDialog : AcWindowBase<AcTownFriendRecommendInviteDialog>
{
	#region Define field

	[SerializeField]
	GameObject					m_goInviteRoot;
	[SerializeField]
	GameObject					m_goConnectRoot;
	[SerializeField]
	GameObject					m_goEmptyRoot;
	[SerializeField]
	GameObject					m_goAll;
	[SerializeField]
	AcUserAvatarIcon			m_avaterIcon;
	[SerializeField]
	UILabel						m_labelSnsName;
	[SerializeField]
	UILabel						m_labelBonusParam;
	[SerializeField]
	UILabel						m_labelTimer;
	[SerializeField]
	UILabel						m_labelInfo;
	[SerializeField]
	UIButton					m_buttonInvite;

	/// <summary>
	/// Called by OnClickInvite; cleared by the parameterless WindowOpen.
	/// </summary>
	Action						m_onClick;
	/// <summary>
	/// Server time of the last countdown refresh; Update compares against it to limit refreshes to
	/// about once a second.
	/// </summary>
	DateTime					m_updateDateTime;
	#endregion

	#region Operate method

	public void WindowOpen(AcFacebookManager.InviteFriendInfo aFriendInfo, InvitationStatusType aInviationStatus, Action aCallback)
	{
		base.WindowOpen();

		m_onClick					= aCallback;

		// 全体Activeに.
		m_goAll.SetActive(true);

		if(!SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsOnline())
		{
			// 未接続.
			m_goInviteRoot.SetActive(false);
			m_goConnectRoot.SetActive(true);
			m_goEmptyRoot.SetActive(false);

			// The invite button stays enabled in the connect state, so OnClickInvite still runs
			// the callback there.
			m_buttonInvite.enabled = true;
		}
		else if (aFriendInfo == null)
		{
			// 友達表示無し.
			m_goInviteRoot.SetActive(false);
			m_goConnectRoot.SetActive(false);
			m_goEmptyRoot.SetActive(true);

			m_buttonInvite.enabled = false;
		}
		else
		{
			// 紹介する状態.
			m_goInviteRoot.SetActive(true);
			m_goConnectRoot.SetActive(false);
			m_goEmptyRoot.SetActive(false);

			// A status with no case here leaves the bonus label, button, timer and info settings
			// as they were from the last opening.
			switch (aInviationStatus)
			{
				case InvitationStatusType.INVITATION_STATUS_TYPE_NONE:
					m_labelBonusParam.gameObject.SetActive(false);
					m_buttonInvite.enabled			= false;
					m_labelTimer.gameObject.SetActive(false);
					m_labelInfo.gameObject.SetActive(false);
					break;

				case InvitationStatusType.INVITATION_STATUS_TYPE_GEM:
					m_labelBonusParam.gameObject.SetActive(true);
					m_labelBonusParam.color			= Color.white;
					// The bonus text joins a fixed prefix with the reward amount read from master
					// data.
					m_labelBonusParam.text			= "丏+" + Singleton<AcMasterDataAll>.Instance.GetValue("NET_INVITE_REWARD_GEM");
					m_buttonInvite.enabled			= true;
					m_labelTimer.gameObject.SetActive(false);
					m_labelInfo.gameObject.SetActive(true);
					m_labelInfo.text				= AcGameUtility.ConvertText("TX_MP_MN_433200");
					break;

				case InvitationStatusType.INVITATION_STATUS_TYPE_STAMINA:
					m_labelBonusParam.gameObject.SetActive(true);
					m_labelBonusParam.color			= Color.white;
					m_labelBonusParam.text			= "乀+" + Singleton<AcMasterDataAll>.Instance.GetValue("NET_INVITE_REWARD_STAMINA");
					m_buttonInvite.enabled			= true;
					m_labelTimer.gameObject.SetActive(false);
					m_labelInfo.gameObject.SetActive(true);
					m_labelInfo.text				= AcGameUtility.ConvertText("TX_MP_MN_433300");
					break;

				case InvitationStatusType.INVITATION_STATUS_TYPE_WAIT:
					m_labelBonusParam.gameObject.SetActive(false);
					m_buttonInvite.enabled			= false;
					m_labelTimer.gameObject.SetActive(true);
					m_labelInfo.gameObject.SetActive(false);
					break;

				case InvitationStatusType.INVITATION_STATUS_TYPE_STOP:
					m_labelBonusParam.gameObject.SetActive(false);
					m_buttonInvite.enabled			= true;
					m_labelTimer.gameObject.SetActive(false);
					m_labelInfo.gameObject.SetActive(true);
					m_labelInfo.text				= AcGameUtility.ConvertText("TX_MP_MN_433000");
					break;
			}

			m_avaterIcon.SetInfo(aFriendInfo.face_url);
			m_labelSnsName.text						= aFriendInfo.name;


			// カウントダウン状態があるため、ここで時間だけ合わせる.
			if (m_labelTimer.gameObject.activeSelf)
			{
				UpdateTimer(AcMapDataProxy.ServerTime);
			}
		}
	}

	/// <summary>
	/// Used when the window is opened without friend data: it clears the callback and shows the
	/// empty root first. The overload with parameters calls the base WindowOpen and does not run
	/// this reset.
	/// </summary>
	public override void WindowOpen()
	{
		m_onClick						= null;

		// ウィンドウ表示の時点であとから設定が変更されることを考慮し、
		// いったんどちらも非表示にしておく.
		m_goInviteRoot.SetActive(false);
		m_goConnectRoot.SetActive(false);
		m_goEmptyRoot.SetActive(true);

		base.WindowOpen();
	}

	public void SetPanelDepth(int aDepth)
	{
		m_windowTweener.Panel.depth				= aDepth;
	}

	#endregion

	#region Click callback

	public void OnClickInvite()
	{
		if (m_onClick != null)
		{
			m_onClick();
		}
	}
	#endregion

	#region Unity lifecycle

	void Update()
	{
		if (m_labelTimer.gameObject.activeSelf)
		{
			DateTime dt = AcMapDataProxy.ServerTime;
			// m_updateDateTime starts at the default DateTime, so the first visible frame
			// refreshes at once.
			if ((dt - m_updateDateTime).TotalSeconds > 1)
			{
				UpdateTimer(dt);
			}
		}
	}

	void UpdateTimer(DateTime dt)
	{
		//	カウントダウン表示
		//	終了は翌日、0 時 0 分.
		DateTime end					= new DateTime(dt.Year, dt.Month, dt.Day).AddDays(1);
		TimeSpan tss					= end - dt;
		m_labelTimer.text				= AcGameUtility.ConvertText("TX_MP_MN_436000", "time", string.Format("{0:00}:{1:00}:{2:00}", tss.Hours, tss.Minutes, tss.Seconds));
		m_updateDateTime				= dt;
	}

	#endregion
}
