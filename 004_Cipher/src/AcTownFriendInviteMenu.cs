/*
 * Runs the town window for inviting friends: opening it shows a shop-master message, Start fills
 * the action menu with share and review entries, and the user's friend code is requested from the
 * server. Server replies come back through three callbacks that Awake registers and OnDestroy
 * removes. Each callback only stores the reply header and data in fields. Coroutines clear a
 * header field, send the request and then poll each frame until the field is non-null.
 * StateRecommendFriendIdSelect uses the same pattern, then waits for the Facebook invite list and
 * stores its pick with the server time in save data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Protocol;

public class AcTownFriendInviteMenu : AcWindowBase<AcTownFriendInviteMenu>
{
	#region Define field

	[SerializeField]
	AcTownShopActionSelectMenu		m_actionSelectMenu;
	[SerializeField]
	GameObject						m_prefabRecommendDialog;
	[SerializeField]
	UILabel							m_labelFriendCode;

	/// <summary>
	/// Last action received by OnSelectedAction; it is stored even when the value matches no case
	/// in the switch.
	/// </summary>
	protected TownDefine.EFriendInviteAction		m_nowAction;
	protected AcTownFriendRecommendInviteDialog		m_recommendDialog	= null;

	string	m_shopMasterName = string.Empty;
	uint	m_shopMasterVoiceType = 20;

	/// <summary>
	/// While this is true, OnSelectedAction and OnClickBackButton return at once and ignore input.
	/// </summary>
	bool m_isWorking;

	/// <summary>
	/// Filled by StateRecommendFriendIdSelect; null when Facebook is offline or the invite list is
	/// empty.
	/// </summary>
	protected AcFacebookManager.InviteFriendInfo			m_recommendFacebookFriend = null;
	protected InvitationStatusType							m_invitationStatus = InvitationStatusType.INVITATION_STATUS_TYPE_NONE;
	#endregion

	/// <summary>
	/// Each header stays null until its callback stores a reply. The coroutines reset it to null
	/// before they send a request, so a non-null value means a reply arrived after that request.
	/// </summary>
	AcReceiveHeader					m_getUserFriendCodeHeader	= null;
	S2C_GetUserFriendCode			m_getUserFriendCodeData		= null;
	AcReceiveHeader					m_getInvitationStatusHeader	= null;
	S2C_GetInvitationStatus			m_getInvitationStatusData	= null;
	AcReceiveHeader					m_sendInvitationRewardHeader	= null;
	S2C_SendInvitationReward		m_sendInvitationRewardData		= null;

	#region WindowBase implementation
	public override void WindowOpen()
	{
		string message = AcGameUtility.ConvertText("TX_MP_TX_430000");
		// The message window's EventReceiver is set to this window's GameObject before the message
		// is shown, and the base window is opened after that.
		AcTownMessageWindow.Instance.EventReceiver				= gameObject;
		AcTownMessageWindow.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);

		base.WindowOpen();
	}

	public override void WindowClose()
	{
		base.WindowClose();
		StopCoroutine("StateWindowOpen");
	}
	#endregion

	#region Click callback

	/// <summary>
	/// Called by the action menu through the delegate passed to Open in Start, and by
	/// OnClickBackButton with Exit. The int is cast to the enum without a range check, so a value
	/// matching no case does nothing.
	/// </summary>
	public void OnSelectedAction(int aValue)
	{
		if (m_isWorking)
		{
			return;
		}

		m_nowAction = (TownDefine.EFriendInviteAction)aValue;
		switch (m_nowAction)
		{
			case TownDefine.EFriendInviteAction.Share:
				{
					// The code comes from whatever the label shows. Until StateFriendCodeRecieve
					// writes the server's code, that is the placeholder text set in Start.
					string shareMessage = AcGameUtility.ConvertText("TX_MP_MN_432100", "code", m_labelFriendCode.text);
					SocialConnector.Share(shareMessage);
				}
				break;
			case TownDefine.EFriendInviteAction.Review:
				{
					string reviewURL = AcGameUtility.ConvertText("TX_URL_REVIEW_ANDROID");
					Application.OpenURL(reviewURL);
				}
				break;

			case TownDefine.EFriendInviteAction.Exit:
				{
					WindowClose();
				}
				break;
		}
	}

	/// <summary>
	/// Goes through the same Exit path as the menu, so the back button closes the window and is
	/// blocked by m_isWorking in the same way.
	/// </summary>
	public void OnClickBackButton()
	{
		if (!m_isWorking)
		{
			OnSelectedAction((int)TownDefine.EFriendInviteAction.Exit);
		}
	}

	/// <summary>
	/// The action menu is kept two levels above the window panel; for example, depth 10 puts the
	/// menu at 12.
	/// </summary>
	public void SetPanelDepth(int aDepth)
	{
		m_windowTweener.Panel.depth					= aDepth;
		m_actionSelectMenu.SetPanelDepth(aDepth + 2);
	}

	#endregion

	#region Unity lifecycle

	protected override void Awake()
	{
		base.Awake();

		m_shopMasterName							= AcGameUtility.ConvertText("TX_NPC_NAME00080");

		// Registration happens in Awake, before the request in Start, so the first friend-code
		// reply already has a handler. OnDestroy removes the same three delegates.
		AcNetworkManager.RegistNetworkCallbackGetUserFriendCode(OnGetUserFriendCodeCallback);
		AcNetworkManager.RegistNetworkCallbackGetInvitationStatus(OnGetInvitationStatus);
		AcNetworkManager.RegistNetworkCallbackSendInvitationReward(OnSendInvitationReward);
	}

	void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackGetUserFriendCode(OnGetUserFriendCodeCallback);
		AcNetworkManager.UnregistNetworkCallbackGetInvitationStatus(OnGetInvitationStatus);
		AcNetworkManager.UnregistNetworkCallbackSendInvitationReward(OnSendInvitationReward);
	}

	/// <summary>
	/// If no action menu is assigned, Start returns before anything else, so the label is not set
	/// and no friend code is requested. Exit is not added as an item; the back button reaches it
	/// instead.
	/// </summary>
	IEnumerator Start()
	{
		if( m_actionSelectMenu == null )
		{
			yield break;
		}

		m_actionSelectMenu.AddItem((int)TownDefine.EFriendInviteAction.Share , AcGameUtility.ConvertText("TX_MP_MN_437000"));
		m_actionSelectMenu.AddItem((int)TownDefine.EFriendInviteAction.Review, AcGameUtility.ConvertText("TX_MP_MN_438000"));

		m_actionSelectMenu.Open(OnSelectedAction);

		m_labelFriendCode.text = AcGameUtility.ConvertText("TX_MP_MN_431100");
		
		StartCoroutine(StateFriendCodeRecieve());
	}



	#endregion

	#region Operate method



	/// <summary>
	/// Waits one frame at a time until OnGetUserFriendCodeCallback stores a header. The label
	/// changes only when the result is SUCCESS and the code is non-empty; otherwise the placeholder
	/// stays.
	/// </summary>
	IEnumerator StateFriendCodeRecieve()
	{
		m_getUserFriendCodeHeader					= null;

		AcNetworkManager.RequestNetworkGetUserFriendCode(AcMapDataProxy.UserId, null);

		while( m_getUserFriendCodeHeader == null )
		{
			yield return null;
		}
		
		if( m_getUserFriendCodeHeader.Header.result_code == ResultCode.SUCCESS )
		{
			string friendCode							= m_getUserFriendCodeData.friend_code;
			if( !string.IsNullOrEmpty(friendCode) )
			{
				m_labelFriendCode.text					= friendCode;
			}
		}
	}

	/// <summary>
	/// The invitation-status reply is only waited for here; its data stays in
	/// m_getInvitationStatusData. If Facebook is offline at that point, the recommendation is
	/// cleared and the coroutine ends.
	/// </summary>
	IEnumerator StateRecommendFriendIdSelect()
	{
		m_getInvitationStatusHeader					= null;
		m_getInvitationStatusData					= null;
		AcNetworkManager.RequestNetworkGetInvitationStatus(null);
		while( m_getInvitationStatusHeader == null )
		{
			yield return null;
		}

		if (!SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsOnline())
		{
			m_recommendFacebookFriend					= null;
			yield break;
		}
		else
		{
			SingletonDontDestroyGameObject<AcFacebookManager>.Instance.RequestInviteFriendList();
			while (!SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsRequestFinished())
			{
				yield return null;
			}
			List<AcFacebookManager.InviteFriendInfo> invitelist	= SingletonDontDestroyGameObject<AcFacebookManager>.Instance.GetInviteFriendList();

			string id;
			DateTime date;
			// Reads the friend id and date saved by an earlier run. The saved friend is looked up
			// by id in the current invite list.
			AcSaveData.LoadTownRecommendFriend(out id, out date);
			m_recommendFacebookFriend                   = invitelist.FirstOrDefault(x => x.id == id);
			// A new pick is made if the saved friend is no longer in the list or was saved on an
			// earlier server date. For example, a friend saved yesterday is replaced, and one
			// saved today and still listed is kept.
			if (m_recommendFacebookFriend == null || date.Date < AcMapDataProxy.ServerTime.Date)
			{
				switch (invitelist.Count)
				{
					case 0:
						// none
						m_recommendFacebookFriend		= null;
						break;
					case 1:
						m_recommendFacebookFriend		= invitelist[0];
						break;
					default:
						// random select
						{
							// pre_id is only non-empty when the saved friend is still listed but
							// its date has passed. Random.Range with ints excludes the upper
							// bound, so each draw is an index from 0 to Count-1. Up to 100 draws
							// try to avoid repeating pre_id; with two friends, each draw has a
							// one-in-two chance of a change.
							string pre_id = m_recommendFacebookFriend != null ? m_recommendFacebookFriend.id : string.Empty;
							int count	= 0;
							do
							{
								m_recommendFacebookFriend	= invitelist[UnityEngine.Random.Range(0, invitelist.Count)];
								count++;
							}
							while (m_recommendFacebookFriend.id == pre_id && count < 100);
						}
						break;
				}

				// When no friend was chosen, an empty id is saved with the current server time.
				id = m_recommendFacebookFriend != null ? m_recommendFacebookFriend.id : string.Empty;
				AcSaveData.SaveTownRecommendFriend(id, AcMapDataProxy.ServerTime);
			}
		}
	}

	#region ネットワークコールバック
	/// <summary>
	/// Stores the reply for StateFriendCodeRecieve to read and returns SUCCESS. The other two
	/// callbacks work the same way for their own fields.
	/// </summary>
	protected ENetworkReceiveCallbackResult OnGetUserFriendCodeCallback(AcReceiveHeader aHeader, S2C_GetUserFriendCode aData)
	{
		m_getUserFriendCodeHeader					= aHeader;
		m_getUserFriendCodeData						= aData;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	protected ENetworkReceiveCallbackResult OnGetInvitationStatus(AcReceiveHeader aHeader, S2C_GetInvitationStatus aData)
	{
		m_getInvitationStatusHeader					= aHeader;
		m_getInvitationStatusData					= aData;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	protected ENetworkReceiveCallbackResult OnSendInvitationReward(AcReceiveHeader aHeader, S2C_SendInvitationReward aData)
	{
		m_sendInvitationRewardHeader				= aHeader;
		m_sendInvitationRewardData					= aData;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	#endregion


	#endregion
}
