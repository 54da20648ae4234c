/*
 * A single row in a friend list. Each setup method (stamina send, remove friend, add friend)
 * stores the user and a click callback, chooses which action label and stamina sprite are visible,
 * fills the shared user fields through SetUserInfo, and sets the button state through a one-frame
 * coroutine. Awake wires the button once, and clicks call the stored callback with the row itself
 * so the owner can read Info and SearchType.
 */
using System.Collections;
using UnityEngine;
using Protocol;
using System;

public class AcTownFriendListMenuItem : AcListItemBase 
{
	#region Define field

	[SerializeField]
	UILabel						m_labelAction;
	[SerializeField]
	UISprite					m_spriteStamina;
	[SerializeField]
	UILabel						m_labelActionOnly;
	[SerializeField]
	UIButton					m_button;
	[SerializeField]
	UILabel						m_labelName;
	[SerializeField]
	UILabel						m_labelLastLogin;
	[SerializeField]
	AcUserAvatarIcon			m_userIcon;
	[SerializeField]
	UISprite					m_userIconFrame;
	[SerializeField]
	AcFriendInfoItemInfo		m_weaponInfo;


	Protocol.UserSimpleInfo		m_userInfo;

	/// <summary>
	/// Replaced by every setup call; when it is null, a click does nothing.
	/// </summary>
	Action<AcTownFriendListMenuItem>	m_onClick;

	/// <summary>
	/// Only SetInfoAddFriend writes this, so after other setup calls it keeps the previous value.
	/// </summary>
	UserSearchType				m_userSearchType;
	#endregion

	#region Property
	/// <summary>
	/// ユーザー情報を取得する
	/// </summary>
	/// <value>The info.</value>
	public Protocol.UserSimpleInfo	Info	{ get { return m_userInfo; } }
	/// <summary>
	/// サーチタイプを取得する
	/// </summary>
	/// <value>The type of the search.</value>
	public UserSearchType			SearchType	{ get { return m_userSearchType; } }
	/// <summary>
	/// ボタンへのアクセサ
	/// </summary>
	/// <value>The button.</value>
	public UIButton					Button		{ get { return m_button; } }
	#endregion

	#region Operate method

	// 情報の設定（スタミナ贈る用）
	public void SetInfoStaminaSend(Protocol.UserSimpleInfo aInfo, int staminaWaitSec, Action<AcTownFriendListMenuItem> aCallback)
	{
		m_userInfo = aInfo;
		m_onClick = aCallback;

		// 待ち時間があれば、スタミナ贈る画像は表示しない.
		m_spriteStamina.gameObject.SetActive(staminaWaitSec <= 0);

		m_labelAction.gameObject.SetActive(true);
		m_labelAction.text = AcGameUtility.ConvertText("TX_MP_MN_411000");
		m_labelActionOnly.gameObject.SetActive(false);

		SetUserInfo(m_userInfo);

		// With any wait left, for example staminaWaitSec = 30, the stamina sprite is hidden and
		// the button is disabled; at 0 or below, both are active.
		StartCoroutine(StateDelaySetButtonState((staminaWaitSec <= 0)));
	}

	/// <summary>
	/// enabled is set immediately, and UpdateColor runs one frame later with the same flag.
	/// </summary>
	IEnumerator StateDelaySetButtonState(bool aEnable)
	{
		m_button.enabled = aEnable;
		yield return null;
		m_button.UpdateColor(aEnable, true);
	}

	// ボタンの有効無効設定.
	public void SetButtonState(bool aEnable)
	{
		m_button.enabled = aEnable;
	}

	/// <summary>
	/// Enables and plays forward every UITweener on the stamina sprite's GameObject.
	/// </summary>
	public void PlayStaminaSendAnim()
	{
		var animLoop = m_spriteStamina.GetComponents<UITweener>();
		foreach (var anim in animLoop)
		{
			anim.enabled = true;
			anim.PlayForward();
		}
	}

	/// <summary>
	/// 情報の設定（フレンド解除用）
	/// </summary>
	/// <param name="aInfo">A info.</param>
	/// <param name="aCallback">A callback.</param>
	public void SetInfoRemoveFriend(Protocol.UserSimpleInfo aInfo, Action<AcTownFriendListMenuItem> aCallback)
	{
		m_userInfo = aInfo;
		m_onClick = aCallback;

		// スタミナ贈る画像は表示しない
		m_spriteStamina.gameObject.SetActive(false);

		m_labelAction.gameObject.SetActive(false);
		m_labelActionOnly.gameObject.SetActive(true);
		m_labelActionOnly.text = AcGameUtility.ConvertText("TX_MP_MN_421000");

		SetUserInfo(m_userInfo);

		StartCoroutine(StateDelaySetButtonState(true));
	}

	/// <summary>
	/// 情報の設定（フレンド登録用）
	/// </summary>
	/// <param name="aInfo">A info.</param>
	/// <param name="aCallback">A callback.</param>
	/// <param name="userSearchType">User search type.</param>
	public void SetInfoAddFriend(Protocol.UserSimpleInfo aInfo, Action<AcTownFriendListMenuItem> aCallback, UserSearchType userSearchType)
	{
		m_userInfo = aInfo;
		m_onClick = aCallback;
		m_userSearchType = userSearchType;

		// スタミナ贈る画像は表示しない
		m_spriteStamina.gameObject.SetActive(false);

		m_labelAction.gameObject.SetActive(false);
		m_labelActionOnly.gameObject.SetActive(true);
		m_labelActionOnly.text = AcGameUtility.ConvertText("TX_MP_MN_448000");

		SetUserInfo(m_userInfo);

		StartCoroutine(StateDelaySetButtonState(true));
	}

	void OnClickButton()
	{
		if (m_onClick != null)
		{
			m_onClick(this);
		}
	}

	void Awake()
	{
		// The delegate is added once per row, so reusing a row through the setup methods only
		// swaps m_onClick and does not stack handlers.
		m_button.onClick.Add(new EventDelegate(OnClickButton));
	}

	void SetUserInfo(Protocol.UserSimpleInfo userSimpleInfo)
	{
		m_labelName.text			= userSimpleInfo.name;

		m_userIcon.SetInfo((uint)userSimpleInfo.job_info.job_id, userSimpleInfo.job_info.gender_type, userSimpleInfo.job_info.color_no, userSimpleInfo.facebook_id);

		m_userIconFrame.color		= AcGameUtility.GetJobRankFrameColor(userSimpleInfo.job_info.level);

		// 最終ログイン.
		DateTime lastLoginDateTime	= AcGameUtility.ConvertServerTime(userSimpleInfo.last_login_date);
		// Elapsed time is measured against DateTime.UtcNow. If the login time is in the future,
		// Days and Hours are not positive, so the "now" text is shown.
		TimeSpan timeSpan			= DateTime.UtcNow - lastLoginDateTime;

		string	timeString			= string.Empty;
		// Buckets: 90+ days shows 3 months; 31–89 days shows 1 month; 7–30 days shows 1 week; 1–6
		// days shows that count; under a day, 13–23 hours is capped at 12; 1–12 hours shows the
		// hours; less than an hour shows now. For example, 45 days shows 1 month and 20 hours
		// shows 12.
		if (timeSpan.Days >= 90)
		{
			timeString				= AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_MON", "time", 3.ToString());
		}
		else if (timeSpan.Days > 30)
		{
			timeString				= AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_MON", "time", 1.ToString());
		}
		else if (timeSpan.Days > 6)
		{
			timeString				= AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_WEEK", "time", 1.ToString());
		}
		else if (timeSpan.Days > 0)
		{
			timeString				= AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_DAY", "time", timeSpan.Days.ToString());
		}
		else if (timeSpan.Hours > 12)
		{
			timeString				= AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_HOUR", "time", 12.ToString());
		}
		else if (timeSpan.Hours > 0)
		{
			timeString				= AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_HOUR", "time", timeSpan.Hours.ToString());
		}
		else
		{
			timeString				= AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_NOW");
		}
		// The bucket text is placed into an outer localized string under the "time" key.
		m_labelLastLogin.text		= AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN", "time", timeString);

		// 武器の情報.
		AcItemOwn weaponInfo		= AcGameUtility.ConvertItemInfoToItemOwn(userSimpleInfo.weapon_info);

		m_weaponInfo.SetInfo(weaponInfo);
	}
	#endregion
}
