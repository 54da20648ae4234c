/*
 * Drives one matched hero on the map. A click in stage-select mode starts a chain of coroutines
 * that shows the user's comment in the shared message window and, for non-friends, offers a friend
 * invite and sends the request. The static g_isProcessing flag is raised for the whole exchange
 * and lowered where each path ends. m_isClickWindow is set by MessageWindowClick, which the window
 * reaches through EventReceiver. A separate UI root holding the name label is moved under the
 * manager's container and repositioned every frame to follow the 3D model.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcMatchingHero : MonoBehaviour
{
	enum STATE
	{
		WAIT = 0,

		SHOW_MESSAGE,

		END_MESSAGE,
	}

	enum RESULT
	{
		NONE = 0,

		YES,
		NO,
	}

	/// <summary>
	/// Shared by every instance, so other code can tell that some hero's exchange is running.
	/// </summary>
	static bool g_isProcessing = false;

	static public bool IsProcessing { get { return g_isProcessing; } }



	[SerializeField]
	Transform m_uiRoot;

	[SerializeField]
	UILabel m_labelName;


	[SerializeField]
	Vector3 m_offsetUI = Vector3.zero;

	[SerializeField]
	Color m_colorNonFriend = Color.white;

	[SerializeField]
	Color m_colorFriend = Color.white;

	/// <summary>
	/// Set by SetInfo; StateShowMessage dereferences it, so SetInfo must run before StartMessage.
	/// </summary>
	Protocol.UserSimpleInfo m_info = null;

	STATE m_state = STATE.WAIT;

	bool m_isFriend = false;

	/// <summary>
	/// Cleared before each message is shown, so every wait loop waits for a fresh click.
	/// </summary>
	bool m_isClickWindow = false;

	RESULT m_result = RESULT.NONE;

	bool m_isTouchDown = false;



	public void StartMessage()
	{
		// Only WAIT starts a sequence, so clicks during an exchange are ignored; a completed
		// friend add ends in END_MESSAGE and destroys the object.
		if(m_state != STATE.WAIT) {
			return;
		}
		
		g_isProcessing = true;

		m_state = STATE.SHOW_MESSAGE;
		StartCoroutine(StateShowMessage());
	}

	public bool IsMessageShowing()
	{
		return m_state == STATE.SHOW_MESSAGE;
	}

	public void SetInfo(Protocol.UserSimpleInfo aInfo)
	{
		m_info = aInfo;
		m_isFriend = AcMapFriendManager.Instance.IsExistedFriend(aInfo.user_id);
		if(m_labelName != null) {
			m_labelName.text = aInfo.name;
			m_labelName.color = (m_isFriend ? m_colorFriend : m_colorNonFriend);
		}
	}

	IEnumerator StateShowMessage()
	{
		// Routes the shared window's click events to this object; at the end it is released only
		// if this object is still the receiver.
		AcMessageWindow.Instance.EventReceiver = gameObject;
		m_isClickWindow = false;
		string text = m_info.comment;
		// Female heroes use voice type 10, all others 20.
		uint voice_type = (m_info.job_info.gender_type == Protocol.GenderType.GENDER_TYPE_FEMALE) ? 10u : 20;
		// An empty or whitespace-only comment falls back to a localized greeting.
		if (Util.IsNullOrWhiteSpace(text))
		{
			text = AcGameUtility.ConvertText("TX_UI_PROFILE_GREETING");
		}
		AcMessageWindow.Instance.SetMessage(text, true, m_info.name, voice_type);

		// A click is accepted only after the window has finished opening.
		while(AcMessageWindow.Instance.IsOpenComplete() == false) {
			yield return null;
		}

		while(m_isClickWindow == false) {
			yield return null;
		}
		AcMessageWindow.Instance.WindowClose();

		while(AcMessageWindow.Instance.IsOpen()) {
			yield return null;
		}

		// Existing friends only see the message and are offered no invite.
		if (m_isFriend)
		{
			m_state = STATE.WAIT;

			g_isProcessing = false;

			yield break;
		}

		m_result = RESULT.NONE;
		// OnConfirmResult turns the invite window's answer into m_result, and this loop polls
		// until it is set.
		AcMapController.Instance.OpenFriendInviteWindow(m_info, OnConfirmResult);
		while(m_result == RESULT.NONE) {
			yield return null;
		}

		// Each choice runs as a new coroutine and this one ends, so that coroutine is what resets
		// the state and the flag.
		switch(m_result) {
		case RESULT.YES:
			StartCoroutine(StateChoiceYes());
			break;

		case RESULT.NO:
			StartCoroutine(StateChoiceNo());
			break;
		}
	}

	IEnumerator StateChoiceYes()
	{
		Protocol.ResultCode result = Protocol.ResultCode.SUCCESS;

		long user_id = m_info.user_id;
		bool wait = false;
		// The callback stores the code and releases the wait loop below; an already-friend reply
		// is handled the same way as success.
		AcMapFriendManager.Instance.StartRequestAddFriendByAcquaintanceUserId(user_id, (Protocol.ResultCode aResult) => {
			result = aResult;
			wait = true;
		});

		while(wait == false) {
			yield return null;
		}

		bool success = true;

		switch(result) {
		case Protocol.ResultCode.SUCCESS:
		case Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND:
		{
			string message = AcGameUtility.ConvertText("TX_TW_FRIEND_00", "name", m_labelName.text);
			AcMatchingHeroSoundController.PlayJoinSE();
			m_isClickWindow = false;
			AcMessageWindow.Instance.SetMessage(message, true, null, 0);
			while(m_isClickWindow == false) {
				yield return null;
			}

			AcAchievementController.FriendCount(AcMapFriendManager.Instance.FriendCount);
		}
			break;

		case Protocol.ResultCode.RESULT_CODE_ERROR_TOO_MANY_FRIEND:
		{
			// When the friend list is full, the configured maximum is compared with the limit
			// derived from the follower count to choose which dialog to show; both dialogs lead to
			// StateChoiceNo.
			int num_limit = AcTownDataProxy.FriendMaxCount;
			int follower_max = AcGameUtility.GetFriendLimitFollowerCount(num_limit, false);
			int friend_max = AcGameUtility.GetFriendLimitCount(follower_max, true);

			string title = string.Empty;
			string text = string.Empty;

			bool wait_yes = false;
			if (num_limit == friend_max)
			{
				title = AcGameUtility.ConvertText("TX_MP_SY_000010_TITLE");
				text = AcGameUtility.ConvertText("TX_MP_SY_000010_TEXT");
				AcYesNoWindow.Instance.OpenYesOnly(title, text, aResult => wait_yes = true);
			}
			else
			{
				title = AcGameUtility.ConvertText("TX_MP_SY_000013_TITLE");
				text = AcGameUtility.ConvertText("TX_MP_SY_000013_TEXT", "follower", follower_max.ToString(), "friend", friend_max);

				AcMapFriendMaxWindow.Instance.WindowOpen(title, text, () => wait_yes = true);
			}

			while(wait_yes == false) {
				yield return null;
			}

			StartCoroutine(StateChoiceNo());
		}
			yield break;

		// Any other code logs a warning, shows the same generic title and text in a yes-only
		// dialog, and hands off to StateChoiceNo.
		default:
		{
			LcLogger.Warning("AcMatchingHero : CreatePartnership is failed[ " + result + " ]");

			success = false;

			string title = string.Empty;
			string text = string.Empty;
			switch(result)
			{
			case Protocol.ResultCode.NOT_UPDATE_DATA:
				title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
				text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");
				success = true;
				break;

			case Protocol.ResultCode.DB_ERROR:
				title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
				text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");
				success = true;
				break;

			default:
				title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
				text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");
				break;
			}

			bool wait_yes = false;
			AcYesNoWindow.Instance.OpenYesOnly(title, text, aResult => wait_yes = true);

			while(wait_yes == false) {
				yield return null;
			}

			StartCoroutine(StateChoiceNo());
		}
			yield break;
		}

		AcMessageWindow.Instance.WindowClose();
		while(AcMessageWindow.Instance.IsOpen()) {
			yield return null;
		}
		// Only releases the window if no other hero has taken it over.
		if(AcMessageWindow.Instance.EventReceiver == gameObject) {
			AcMessageWindow.Instance.EventReceiver = null;
		}

		m_state = STATE.END_MESSAGE;
		AcMatchingHeroSoundController.PlayLeaveSE();

		g_isProcessing = false;

		// The entry is removed from the manager's lists before destruction, and m_uiRoot is nulled
		// so OnDestroy does not destroy it a second time.
		if (success)
		{
			// マッチングリスト削除処理
			AcMatchingHeroManager.Instance.RemoveMatchingHero(m_info);

			Destroy(m_uiRoot.gameObject);
			m_uiRoot = null;

			Destroy(gameObject);
		}
	}

	IEnumerator StateChoiceNo()
	{
		string message = AcGameUtility.ConvertText("TX_TW_FRIEND_10", "name", m_labelName.text);
		m_isClickWindow = false;
		AcMessageWindow.Instance.SetMessage(message, true);

		while(m_isClickWindow == false) {
			yield return null;
		}
		AcMessageWindow.Instance.WindowClose();

		while(AcMessageWindow.Instance.IsOpen()) {
			yield return null;
		}
		if(AcMessageWindow.Instance.EventReceiver == gameObject) {
			AcMessageWindow.Instance.EventReceiver = null;
		}

		m_state = STATE.WAIT;

		g_isProcessing = false;
	}

	public void MessageWindowClick()
	{
		m_isClickWindow = true;
	}

	void OnConfirmResult(bool aResult)
	{
		if(aResult) {
			m_result = RESULT.YES;
		} else {
			m_result = RESULT.NO;
		}
	}



	void Start()
	{
		// Moves the label root under the shared UI container, resets its rotation and scale, and
		// removes any UIPanel on it.
		m_uiRoot.parent = AcMatchingHeroManager.Instance.UIContainer;
		m_uiRoot.localRotation = Quaternion.identity;
		m_uiRoot.localScale = Vector3.one;

		UIPanel panel = m_uiRoot.gameObject.GetComponent<UIPanel>();
		if(panel != null) {
			Destroy(panel);
		}
	}

	void Update()
	{
		if(m_uiRoot != null) {
			Camera camera_3d = AcMatchingHeroManager.Instance.Camera3D;
			Camera camera_2d = AcMatchingHeroManager.Instance.Camera2D;

			// Projects the model position plus m_offsetUI from the 3D camera into the 2D camera
			// and sets z to 0, so the label tracks the hero on screen.
			Vector3 pos = LcUtility.ConvertOtherCameraPosition(transform.position + m_offsetUI, camera_3d, camera_2d);
			pos.z = 0.0f;
			m_uiRoot.position = pos;
		}
	}

	void OnDestroy()
	{
		if(m_uiRoot != null) {
			Destroy(m_uiRoot.gameObject);
		}
	}

	void OnEnable()
	{
		// The UI root sits outside this object's hierarchy, so its active state is mirrored by
		// hand here and in OnDisable.
		if(m_uiRoot != null) {
			m_uiRoot.gameObject.SetActive(true);
		}
	}

	void OnDisable()
	{
		if(m_uiRoot != null) {
			m_uiRoot.gameObject.SetActive(false);
		}
	}

	void OnMouseDown()
	{
		m_isTouchDown = true;
	}

	void OnMouseExit()
	{
		m_isTouchDown = false;
	}

	void OnMouseUp()
	{
		// A tap counts only if the press and the release both happen on this collider with no exit
		// in between, and only in stage-select mode.
		if(AcMapController.Instance.IsStageSelectMode() && m_isTouchDown) {
			StartMessage();
		}

		m_isTouchDown = false;
	}
}
