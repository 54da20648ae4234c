/*
 * Caches the player's friend-related server data: the friend list, SNS contacts who are not yet
 * friends, followers, acquaintances and a follower-count check. Each public Start method launches
 * a coroutine that clears m_ReceiveHeader, sends one request through AcNetworkManager, then polls
 * every frame until the matching callback registered in Awake stores the response and the header.
 * All requests share that single header field. So m_isRequestedUserPartnership lets only one
 * friend request run at a time, and the follower check waits for that flag to clear. Failed
 * fetches show a one-button error window; add and remove pass the result code to the caller's
 * callback.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class AcMapFriendManager : Singleton<AcMapFriendManager>
{
	public AcMapFriendManager()
	{
	}

	/// <summary>
	/// Counts the distinct ids in m_friendUserIdList. A successful friend-list fetch rebuilds that
	/// set, and add and remove adjust it, so after an add it can be larger than LinkUserList.Count.
	/// </summary>
	public int FriendCount
	{
		get
		{
			return m_friendUserIdList.Count;
		}
	}

	/// <summary>
	/// Returns 0 until a follower check has stored a response.
	/// </summary>
	public int FollowerCount
	{
		get
		{
			return (this.m_CheckFollowerData != null) ? this.m_CheckFollowerData.follower_num : 0;
		}
	}

	public int MaxFriendCount
	{
		get
		{
			return (this.m_CheckFollowerData != null) ? this.m_CheckFollowerData.friend_num_max : 0;
		}
	}

	/// <summary>
	/// The flag stays set on the cached response until ResetUpdateMaxFriendCountFlag clears it or a
	/// new check replaces the response.
	/// </summary>
	public bool IsUpdateMaxFriendCount
	{
		get
		{
			return (this.m_CheckFollowerData != null) ? this.m_CheckFollowerData.is_updated : false;
		}
	}

	/// <summary>
	/// Returns the list held by the cached response rather than a copy, so callers see entries
	/// removed by StateRequestRemoveFriend. It is null before a fetch and while one is in progress,
	/// because StateRequestFriendInfo clears the cache first.
	/// </summary>
	public List<Protocol.LinkUserInfo> LinkUserList
	{
		get
		{
			if (this.m_GetUserFriendListData != null)
			{
				return this.m_GetUserFriendListData.user_info;
			}
			return null;
		}
	}

	/// <summary>
	/// Stays null when the SNS manager is offline, because StateRequestSnsFriendInfo clears the
	/// cache and skips the request in that case.
	/// </summary>
	public List<Protocol.UserSimpleInfo> SnsFriendList
	{
		get
		{
			if (this.m_GetUserFacebookNotFriendData != null)
			{
				return this.m_GetUserFacebookNotFriendData.user_simple_info;
			}
			return null;
		}
	}

	public List<Protocol.UserSimpleInfo> FollowerFriendList
	{
		get
		{
			if (this.m_GetUserFollowerListData != null)
			{
				return this.m_GetUserFollowerListData.info_list;
			}
			return null;
		}
	}

	public List<Protocol.UserSimpleInfo> AcquaintanceList
	{
		get
		{
			if (this.m_GetAcquaintanceListData != null)
			{
				return this.m_GetAcquaintanceListData.info_list;
			}
			return null;
		}
	}

	/// <summary>
	/// Merges the SNS, follower and acquaintance lists in that order into a new list, dropping
	/// later entries whose user_id is already present. For example, SNS [1,2], followers [2,3] and
	/// no acquaintance data give [1,2,3]. Null lists are skipped, so the result is empty when
	/// nothing has been fetched. Each check is a linear scan, so cost grows with the product of the
	/// list sizes.
	/// </summary>
	public List<Protocol.UserSimpleInfo> GetMatchingUserList()
	{
		List<Protocol.UserSimpleInfo> list = new List<Protocol.UserSimpleInfo>();
		global::System.Collections.Generic.List<Protocol.UserSimpleInfo>[] array = new global::System.Collections.Generic.List<Protocol.UserSimpleInfo>[]
		{
			this.SnsFriendList,
			this.FollowerFriendList,
			this.AcquaintanceList
		};
		int num = array.Length;
		for (int i = 0; i < num; i++)
		{
			List<Protocol.UserSimpleInfo> list2 = array[i];
			if (list2 != null)
			{
				// The first list added is copied whole without de-duplication. If that list is
				// empty, the next non-null list is also copied whole.
				if (list.Count == 0)
				{
					list.AddRange(list2);
				}
				else
				{
					int count = list2.Count;
					for (int j = 0; j < count; j++)
					{
						int count2 = list.Count;
						bool flag = false;
						for (int k = 0; k < count2; k++)
						{
							if (list2[j].user_id == list[k].user_id)
							{
								flag = true;
								break;
							}
						}
						if (!flag)
						{
							list.Add(list2[j]);
						}
					}
				}
			}
		}
		return list;
	}

	/// <summary>
	/// True when no friend request is running. The same flag guards every friend fetch, add and
	/// remove.
	/// </summary>
	public bool IsEndFriendInfoRequest()
	{
		return !this.m_isRequestedUserPartnership;
	}

	/// <summary>
	/// True when no follower check is running.
	/// </summary>
	public bool IsEndFollowerCountCheck()
	{
		return !this.m_isCheckedFollowerCount;
	}

	public void ResetUpdateMaxFriendCountFlag()
	{
		if (this.m_CheckFollowerData != null)
		{
			this.m_CheckFollowerData.is_updated = false;
		}
	}

	public bool IsExistedFriend(long aUserId)
	{
		return m_friendUserIdList.Contains(aUserId);
	}

	/// <summary>
	/// A call made while another friend request is running is dropped, not queued.
	/// </summary>
	public void StartRequestAllFriendInfo()
	{
		if (!this.m_isRequestedUserPartnership)
		{
			base.StartCoroutine(this.StateRequestAllFriendInfo());
		}
	}

	/// <summary>
	/// The four fetches run one after another, and each waits for its response before the next
	/// clears the shared header. The flag stays set across all of them, so other Start calls are
	/// ignored until the last one ends.
	/// </summary>
	private IEnumerator StateRequestAllFriendInfo()
	{
		this.m_isRequestedUserPartnership = true;
		yield return base.StartCoroutine(this.StateRequestFriendInfo());
		yield return base.StartCoroutine(this.StateRequestSnsFriendInfo());
		yield return base.StartCoroutine(this.StateRequestFollowerFriendInfo());
		yield return base.StartCoroutine(this.StateRequestAcquaintanceList());
		this.m_isRequestedUserPartnership = false;
		yield break;
	}

	public void StartRequestFriendInfo(bool aForce)
	{
		if (!this.m_isRequestedUserPartnership)
		{
			// Skips the fetch when not forced and the cached entry count matches the id set. For
			// example, with 5 cached entries and 6 ids after an add, the counts differ and the
			// list is fetched again.
			if (!aForce && this.m_GetUserFriendListData != null && this.m_GetUserFriendListData.user_info.Count == this.m_friendUserIdList.Count)
			{
				return;
			}
			base.StartCoroutine(this._StateRequestFriendInfo());
		}
	}

	private IEnumerator _StateRequestFriendInfo()
	{
		this.m_isRequestedUserPartnership = true;
		yield return base.StartCoroutine(this.StateRequestFriendInfo());
		this.m_isRequestedUserPartnership = false;
		yield break;
	}

	public void StartCheckFollowerCount()
	{
		if (this.m_isCheckedFollowerCount)
		{
			return;
		}
		// The 30-minute window starts at m_CheckFollowerDate, which only a successful check sets.
		// Before any success that field holds the DateTime default, so the elapsed time is large
		// and the check runs.
		if (this.m_CheckFollowerData != null && (AcMapDataProxy.ServerTime - this.m_CheckFollowerDate).TotalMinutes < 30.0)
		{
			return;
		}
		base.StartCoroutine(this._StateCheckFollowerCount());
	}

	private IEnumerator _StateCheckFollowerCount()
	{
		// The flag is set before waiting, so a second StartCheckFollowerCount during the wait
		// returns early.
		this.m_isCheckedFollowerCount = true;
		// Waits out a partnership request, which shares m_ReceiveHeader.
		while (this.m_isRequestedUserPartnership)
		{
			yield return null;
		}
		yield return base.StartCoroutine(this.StateCheckFollowerCount());
		this.m_isCheckedFollowerCount = false;
		yield break;
	}

	public void StartRequestAcquaintanceList()
	{
		if (!this.m_isRequestedUserPartnership)
		{
			base.StartCoroutine(this._StateRequestAcquaintanceList());
		}
	}

	private IEnumerator _StateRequestAcquaintanceList()
	{
		this.m_isRequestedUserPartnership = true;
		yield return base.StartCoroutine(this.StateRequestAcquaintanceList());
		this.m_isRequestedUserPartnership = false;
		yield break;
	}

	public void StartRequestSnsFriendInfo()
	{
		if (!this.m_isRequestedUserPartnership)
		{
			base.StartCoroutine(this._StateRequestSnsFriendInfo());
		}
	}

	/// <summary>
	/// The SNS refresh also refreshes the follower list, and both run under one flag.
	/// </summary>
	private IEnumerator _StateRequestSnsFriendInfo()
	{
		this.m_isRequestedUserPartnership = true;
		yield return base.StartCoroutine(this.StateRequestSnsFriendInfo());
		yield return base.StartCoroutine(this.StateRequestFollowerFriendInfo());
		this.m_isRequestedUserPartnership = false;
		yield break;
	}

	public void StartRequestAddFriendByFollowerUserId(long aUserId, Action<Protocol.ResultCode> aCallback)
	{
		if (!this.m_isRequestedUserPartnership)
		{
			base.StartCoroutine(this._StateRequestAddFriend(Protocol.UserSearchType.USER_SEARCH_TYPE_FOLLOWER, string.Empty, aUserId, 0L, aCallback));
		}
	}

	/// <summary>
	/// Picks the search type by which cached list holds the id. Acquaintances are checked first,
	/// then SNS contacts, which also supply the facebook_id. Otherwise the request goes out as a
	/// follower add.
	/// </summary>
	public void StartRequestAddFriendByAcquaintanceUserId(long aUserId, Action<Protocol.ResultCode> aCallback)
	{
		if (!this.m_isRequestedUserPartnership)
		{
			global::System.Collections.Generic.List<Protocol.UserSimpleInfo> acquaintanceList = this.AcquaintanceList;
			if (acquaintanceList != null)
			{
				int i = 0;
				while (i < acquaintanceList.Count)
				{
					if (acquaintanceList[i].user_id == aUserId)
					{
						base.StartCoroutine(this._StateRequestAddFriend(Protocol.UserSearchType.USER_SEARCH_TYPE_ACQUAINTANCE, string.Empty, aUserId, 0L, aCallback));
						return;
					}
					i++;
				}
			}
			acquaintanceList = this.SnsFriendList;
			if (acquaintanceList != null)
			{
				int j = 0;
				while (j < acquaintanceList.Count)
				{
					if (acquaintanceList[j].user_id == aUserId)
					{
						base.StartCoroutine(this._StateRequestAddFriend(Protocol.UserSearchType.USER_SEARCH_TYPE_FACEBOOK, string.Empty, aUserId, acquaintanceList[j].facebook_id, aCallback));
						return;
					}
					j++;
				}
			}
			// Reached when neither cached list contains the id, including when both are null.
			base.StartCoroutine(this._StateRequestAddFriend(Protocol.UserSearchType.USER_SEARCH_TYPE_FOLLOWER, string.Empty, aUserId, 0L, aCallback));
		}
	}

	public void StartRequestAddFriendByFacebookId(long aUserId, long aFacebookId, Action<Protocol.ResultCode> aCallback)
	{
		if (!this.m_isRequestedUserPartnership)
		{
			base.StartCoroutine(this._StateRequestAddFriend(Protocol.UserSearchType.USER_SEARCH_TYPE_FACEBOOK, string.Empty, aUserId, aFacebookId, aCallback));
		}
	}

	public void StartRequestAddFriendByFriendCode(string aFriendCode, Action<Protocol.ResultCode> aCallback)
	{
		if (!this.m_isRequestedUserPartnership)
		{
			// No user id is sent here; StateRequestAddFriend later takes the added friend's id
			// from the server response.
			base.StartCoroutine(this._StateRequestAddFriend(Protocol.UserSearchType.USER_SEARCH_TYPE_FRIEND_CODE, aFriendCode, 0L, 0L, aCallback));
		}
	}

	private IEnumerator _StateRequestAddFriend(Protocol.UserSearchType aSearchType, string aFriendCode, long aUserId, long aFacebookId, Action<Protocol.ResultCode> aCallback)
	{
		// Every wrapper sets the flag before yielding and clears it after the inner coroutine
		// ends. The inner coroutine always finishes once a response arrives, so the flag is
		// released on both success and failure.
		this.m_isRequestedUserPartnership = true;
		yield return base.StartCoroutine(this.StateRequestAddFriend(aSearchType, aFriendCode, aUserId, aFacebookId, aCallback));
		this.m_isRequestedUserPartnership = false;
		yield break;
	}

	public void StartRequestRemoveFriend(long aUserId, Action<Protocol.ResultCode> aCallback)
	{
		if (!this.m_isRequestedUserPartnership)
		{
			base.StartCoroutine(this._StateRequestRemoveFriend(aUserId, aCallback));
		}
	}

	private IEnumerator _StateRequestRemoveFriend(long aUserId, Action<Protocol.ResultCode> aCallback)
	{
		this.m_isRequestedUserPartnership = true;
		yield return base.StartCoroutine(this.StateRequestRemoveFriend(aUserId, aCallback));
		this.m_isRequestedUserPartnership = false;
		yield break;
	}

	/// <summary>
	/// Fetches the friend list for AcMapDataProxy.UserId; OnGetUserFriendListCallback stores the
	/// response in m_GetUserFriendListData.
	/// </summary>
	private IEnumerator StateRequestFriendInfo()
	{
		List<Protocol.LinkUserInfo> linkedUserList = null;
		// Clearing the cache first makes LinkUserList return null until the response arrives.
		this.m_GetUserFriendListData = null;
		long currentUserId = AcMapDataProxy.UserId;
		this.m_ReceiveHeader = null;
		AcNetworkManager.RequestNetworkGetUserFriendList(currentUserId, null);
		while (this.m_ReceiveHeader == null)
		{
			yield return null;
		}
		// On failure the activity indicator is paused while the error window is open. The
		// coroutine does not end until the player closes it, so any sequence waiting on it also
		// waits.
		if (this.m_ReceiveHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
		{
			AcIndicatorBase<AcActivityIndicator>.Pause();
			bool isEnd = false;
			string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
			string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, delegate(bool obj)
			{
				isEnd = true;
			}, null, true);
			while (!isEnd)
			{
				yield return null;
			}
			AcIndicatorBase<AcActivityIndicator>.Resume();
		}
		else
		{
			linkedUserList = this.m_GetUserFriendListData.user_info;
			// The id set is rebuilt only on success; after a failure it keeps the ids from the
			// previous fetch.
			this.m_friendUserIdList.Clear();
			int userIdCnt = 0;
			while (userIdCnt < linkedUserList.Count)
			{
				this.m_friendUserIdList.Add(linkedUserList[userIdCnt].user_simple_info.user_id);
				userIdCnt++;
			}
		}
		yield break;
	}

	private IEnumerator StateRequestSnsFriendInfo()
	{
		this.m_GetUserFacebookNotFriendData = null;
		if (SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsOnline())
		{
			// The header is cleared before the SNS friend update, and the server request is sent
			// only after IsRequestFinished reports done. Its id list is then sent to find contacts
			// who are not yet friends.
			this.m_ReceiveHeader = null;
			SingletonDontDestroyGameObject<AcFacebookManager>.Instance.UpdateFriendList();
			while (!SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsRequestFinished())
			{
				yield return null;
			}
			List<long> facebookidlist = SingletonDontDestroyGameObject<AcFacebookManager>.Instance.GetFriendIdList();
			AcNetworkManager.RequestNetworkGetUserFacebookNotFriend(facebookidlist, false, null);
			while (this.m_ReceiveHeader == null)
			{
				yield return null;
			}
			if (this.m_ReceiveHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
			{
				AcIndicatorBase<AcActivityIndicator>.Pause();
				bool isEnd = false;
				string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
				string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, delegate(bool obj)
				{
					isEnd = true;
				}, null, true);
				while (!isEnd)
				{
					yield return null;
				}
				AcIndicatorBase<AcActivityIndicator>.Resume();
			}
		}
		yield break;
	}

	private IEnumerator StateRequestFollowerFriendInfo()
	{
		// Clears the cached follower list so FollowerFriendList returns null until the response is
		// stored.
		this.m_GetUserFollowerListData = null;
		this.m_ReceiveHeader = null;
		AcNetworkManager.RequestNetworkGetUserFollowerList(0, 100, false, null);
		while (this.m_ReceiveHeader == null)
		{
			yield return null;
		}
		if (this.m_ReceiveHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
		{
			AcIndicatorBase<AcActivityIndicator>.Pause();
			bool isEnd = false;
			string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
			string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, delegate(bool obj)
			{
				isEnd = true;
			}, null, true);
			while (!isEnd)
			{
				yield return null;
			}
			AcIndicatorBase<AcActivityIndicator>.Resume();
		}
		yield break;
	}

	private IEnumerator StateRequestAcquaintanceList()
	{
		// Clears the cached acquaintance list so AcquaintanceList returns null until the response
		// is stored.
		this.m_GetAcquaintanceListData = null;
		this.m_ReceiveHeader = null;
		AcNetworkManager.RequestNetworkGetAcquaintanceList(null);
		while (this.m_ReceiveHeader == null)
		{
			yield return null;
		}
		if (this.m_ReceiveHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
		{
			AcIndicatorBase<AcActivityIndicator>.Pause();
			bool isEnd = false;
			string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
			string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, delegate(bool obj)
			{
				isEnd = true;
			}, null, true);
			while (!isEnd)
			{
				yield return null;
			}
			AcIndicatorBase<AcActivityIndicator>.Resume();
		}
		yield break;
	}

	/// <summary>
	/// Sends one add-friend request. On success it moves the new friend out of the candidate lists
	/// and into the id set, then reports the result code.
	/// </summary>
	private IEnumerator StateRequestAddFriend(Protocol.UserSearchType aSearchType, string aFriendCode, long aUserId, long aFacebookId, Action<Protocol.ResultCode> aCallback)
	{
		// Answers from the local id set without a network call. For a friend-code add aUserId is
		// 0, so this check only applies to id-based adds.
		if (this.m_friendUserIdList.Contains(aUserId))
		{
			if (aCallback != null)
			{
				aCallback(Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND);
			}
			yield break;
		}
		this.m_ReceiveHeader = null;
		AcNetworkManager.RequestNetworkAddFriend(aSearchType, aFriendCode, aUserId, aFacebookId, null);
		while (this.m_ReceiveHeader == null)
		{
			yield return null;
		}
		// ALREADY_FRIEND from the server is handled like success, so the caches still drop the
		// user from the candidate lists and record them as a friend.
		if (this.m_ReceiveHeader.Header.result_code == Protocol.ResultCode.SUCCESS || this.m_ReceiveHeader.Header.result_code == Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND)
		{
			if (this.m_GetUserFacebookNotFriendData != null)
			{
				// Uses the id from the add-friend response, not aUserId, because friend-code adds
				// pass 0.
				this.RemoveUserSimpleInfoFromList(this.m_GetUserFacebookNotFriendData.user_simple_info, this.m_AddFriendData.info.user_id);
			}
			if (this.m_GetUserFollowerListData != null)
			{
				this.RemoveUserSimpleInfoFromList(this.m_GetUserFollowerListData.info_list, this.m_AddFriendData.info.user_id);
			}
			if (this.m_GetAcquaintanceListData != null)
			{
				this.RemoveUserSimpleInfoFromList(this.m_GetAcquaintanceListData.info_list, this.m_AddFriendData.info.user_id);
			}
			this.m_friendUserIdList.Add(this.m_AddFriendData.info.user_id);
		}
		// The callback runs after the caches are updated, so it sees the new FriendCount and the
		// trimmed candidate lists.
		if (aCallback != null)
		{
			aCallback(this.m_ReceiveHeader.Header.result_code);
		}
		yield break;
	}

	private IEnumerator StateRequestRemoveFriend(long aUserId, Action<Protocol.ResultCode> aCallback)
	{
		this.m_ReceiveHeader = null;
		AcNetworkManager.RequestNetworkRemoveUserFriendList(AcMapDataProxy.UserId, aUserId, null);
		while (this.m_ReceiveHeader == null)
		{
			yield return null;
		}
		// Here the callback runs before the cache update, so it still sees the removed friend in
		// LinkUserList and FriendCount.
		if (aCallback != null)
		{
			aCallback(this.m_ReceiveHeader.Header.result_code);
		}
		if (this.m_ReceiveHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			// Removes only the first entry whose id matches, then stops scanning.
			if (this.m_GetUserFriendListData != null)
			{
				global::System.Collections.Generic.List<Protocol.LinkUserInfo> user_info = this.m_GetUserFriendListData.user_info;
				int i = 0;
				while (i < user_info.Count)
				{
					if (user_info[i].user_simple_info.user_id == aUserId)
					{
						user_info.Remove(user_info[i]);
						break;
					}
					i++;
				}
			}
			this.m_friendUserIdList.Remove(aUserId);
		}
		yield break;
	}

	/// <summary>
	/// Removes the first entry with a matching user_id, if any. The list is changed in place, and
	/// aList must not be null.
	/// </summary>
	private void RemoveUserSimpleInfoFromList(List<Protocol.UserSimpleInfo> aList, long aUserId)
	{
		for (int i = 0; i < aList.Count; i++)
		{
			if (aList[i].user_id == aUserId)
			{
				aList.Remove(aList[i]);
				break;
			}
		}
	}

	private IEnumerator StateCheckFollowerCount()
	{
		// Clearing m_CheckFollowerData makes the count properties return 0 and false while the
		// check is pending.
		this.m_CheckFollowerData = null;
		this.m_ReceiveHeader = null;
		AcNetworkManager.RequestNetworkCheckFollower(null);
		while (this.m_ReceiveHeader == null)
		{
			yield return null;
		}
		if (this.m_ReceiveHeader.Header.result_code != Protocol.ResultCode.SUCCESS)
		{
			AcIndicatorBase<AcActivityIndicator>.Pause();
			bool isEnd = false;
			string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
			string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, delegate(bool obj)
			{
				isEnd = true;
			}, null, true);
			while (!isEnd)
			{
				yield return null;
			}
			AcIndicatorBase<AcActivityIndicator>.Resume();
		}
		else
		{
			// Only a successful check restarts the 30-minute throttle used by
			// StartCheckFollowerCount.
			this.m_CheckFollowerDate = AcMapDataProxy.ServerTime;
		}
		yield break;
	}

	protected override void Awake()
	{
		base.Awake();
		// Each handler stores its response and sets m_ReceiveHeader, which ends the polling loop
		// of the coroutine that sent the request.
		AcNetworkManager.RegistNetworkCallbackGetUserFriendList(new AcNetworkManager.DgNetworkCallbackGetUserFriendList(this.OnGetUserFriendListCallback));
		AcNetworkManager.RegistNetworkCallbackRemoveUserFriendList(new AcNetworkManager.DgNetworkCallbackRemoveUserFriendList(this.OnRemoveUserFriendListCallback));
		AcNetworkManager.RegistNetworkCallbackAddFriend(new AcNetworkManager.DgNetworkCallbackAddFriend(this.OnAddFriendCallback));
		AcNetworkManager.RegistNetworkCallbackGetUserFacebookNotFriend(new AcNetworkManager.DgNetworkCallbackGetUserFacebookNotFriend(this.OnGetUserFacebookNotFriendCallback));
		AcNetworkManager.RegistNetworkCallbackGetUserFollowerList(new AcNetworkManager.DgNetworkCallbackGetUserFollowerList(this.OnGetUserFollowerListCallback));
		AcNetworkManager.RegistNetworkCallbackGetAcquaintanceList(new AcNetworkManager.DgNetworkCallbackGetAcquaintanceList(this.OnGetAcquaintanceList));
		AcNetworkManager.RegistNetworkCallbackCheckFollower(new AcNetworkManager.DgNetworkCallbackCheckFollower(this.OnCheckFollowerCallback));
	}

	private void OnDestroy()
	{
		// New delegate instances still match the registered ones, because delegates compare equal
		// by target and method.
		AcNetworkManager.UnregistNetworkCallbackGetUserFriendList(new AcNetworkManager.DgNetworkCallbackGetUserFriendList(this.OnGetUserFriendListCallback));
		AcNetworkManager.UnregistNetworkCallbackRemoveUserFriendList(new AcNetworkManager.DgNetworkCallbackRemoveUserFriendList(this.OnRemoveUserFriendListCallback));
		AcNetworkManager.UnregistNetworkCallbackAddFriend(new AcNetworkManager.DgNetworkCallbackAddFriend(this.OnAddFriendCallback));
		AcNetworkManager.UnregistNetworkCallbackGetUserFacebookNotFriend(new AcNetworkManager.DgNetworkCallbackGetUserFacebookNotFriend(this.OnGetUserFacebookNotFriendCallback));
		AcNetworkManager.UnregistNetworkCallbackGetUserFollowerList(new AcNetworkManager.DgNetworkCallbackGetUserFollowerList(this.OnGetUserFollowerListCallback));
		AcNetworkManager.UnregistNetworkCallbackGetAcquaintanceList(new AcNetworkManager.DgNetworkCallbackGetAcquaintanceList(this.OnGetAcquaintanceList));
		AcNetworkManager.UnregistNetworkCallbackCheckFollower(new AcNetworkManager.DgNetworkCallbackCheckFollower(this.OnCheckFollowerCallback));
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Prohibited names are replaced only on success, but the response and header are stored in
	/// every case. The header is set last, so the waiting coroutine finds the data in place when it
	/// resumes.
	/// </summary>
	private ENetworkReceiveCallbackResult OnGetUserFriendListCallback(AcReceiveHeader aHeader, Protocol.S2C_GetUserFriendList aData)
	{
		if (aHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			string text = string.Empty;
			int count = aData.user_info.Count;
			for (int i = 0; i < count; i++)
			{
				if (AcGameUtility.ReplaceProhibitName(aData.user_info[i].user_simple_info.name, out text))
				{
					aData.user_info[i].user_simple_info.name = text;
				}
			}
		}
		this.m_GetUserFriendListData = aData;
		this.m_ReceiveHeader = aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private ENetworkReceiveCallbackResult OnRemoveUserFriendListCallback(AcReceiveHeader aHeader, Protocol.S2C_RemoveUserFriendList aData)
	{
		this.m_ReceiveHeader = aHeader;
		this.m_RemoveUserFriendListData = aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private ENetworkReceiveCallbackResult OnAddFriendCallback(AcReceiveHeader aHeader, Protocol.S2C_AddFriend aData)
	{
		if (aHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			string text = string.Empty;
			if (AcGameUtility.ReplaceProhibitName(aData.info.name, out text))
			{
				aData.info.name = text;
			}
		}
		this.m_AddFriendData = aData;
		this.m_ReceiveHeader = aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private ENetworkReceiveCallbackResult OnGetUserFacebookNotFriendCallback(AcReceiveHeader aHeader, Protocol.S2C_GetUserFacebookNotFriend aData)
	{
		if (aHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			string text = string.Empty;
			int count = aData.user_simple_info.Count;
			for (int i = 0; i < count; i++)
			{
				if (AcGameUtility.ReplaceProhibitName(aData.user_simple_info[i].name, out text))
				{
					aData.user_simple_info[i].name = text;
				}
			}
		}
		this.m_GetUserFacebookNotFriendData = aData;
		this.m_ReceiveHeader = aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private ENetworkReceiveCallbackResult OnGetUserFollowerListCallback(AcReceiveHeader aHeader, Protocol.S2C_GetUserFollowerList aData)
	{
		if (aHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			string text = string.Empty;
			int count = aData.info_list.Count;
			for (int i = 0; i < count; i++)
			{
				if (AcGameUtility.ReplaceProhibitName(aData.info_list[i].name, out text))
				{
					aData.info_list[i].name = text;
				}
			}
		}
		this.m_GetUserFollowerListData = aData;
		this.m_ReceiveHeader = aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// Also filters each acquaintance's comment. The header is set before the data here, but the
	/// waiting coroutine resumes no sooner than its next frame poll, by which time this callback
	/// has set both.
	/// </summary>
	private ENetworkReceiveCallbackResult OnGetAcquaintanceList(AcReceiveHeader aHeader, Protocol.S2C_GetAcquaintanceList aData)
	{
		if (aHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			string text = string.Empty;
			string text2 = string.Empty;
			int count = aData.info_list.Count;
			for (int i = 0; i < count; i++)
			{
				if (AcGameUtility.ReplaceProhibitName(aData.info_list[i].name, out text))
				{
					aData.info_list[i].name = text;
				}
				if (AcGameUtility.ReplaceProhibitComment(aData.info_list[i].comment, out text2))
				{
					aData.info_list[i].comment = text2;
				}
			}
		}
		this.m_ReceiveHeader = aHeader;
		this.m_GetAcquaintanceListData = aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private ENetworkReceiveCallbackResult OnCheckFollowerCallback(AcReceiveHeader aHeader, Protocol.S2C_CheckFollower aData)
	{
		this.m_ReceiveHeader = aHeader;
		this.m_CheckFollowerData = aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// True while a friend fetch, add or remove coroutine runs; every Start method except the
	/// follower check checks it.
	/// </summary>
	private bool m_isRequestedUserPartnership;

	/// <summary>
	/// True while a follower check runs, including its wait for a friend request to finish.
	/// </summary>
	private bool m_isCheckedFollowerCount;

	/// <summary>
	/// Server time of the last successful follower check.
	/// </summary>
	private DateTime m_CheckFollowerDate;

	/// <summary>
	/// Set to null before each request and set by whichever callback answers. Only one request may
	/// be waiting on it at a time.
	/// </summary>
	private AcReceiveHeader m_ReceiveHeader;

	private Protocol.S2C_GetUserFriendList m_GetUserFriendListData;

	private Protocol.S2C_RemoveUserFriendList m_RemoveUserFriendListData;

	private Protocol.S2C_AddFriend m_AddFriendData;

	private Protocol.S2C_GetUserFacebookNotFriend m_GetUserFacebookNotFriendData;

	private Protocol.S2C_GetUserFollowerList m_GetUserFollowerListData;

	private Protocol.S2C_GetAcquaintanceList m_GetAcquaintanceListData;

	private Protocol.S2C_CheckFollower m_CheckFollowerData;

	/// <summary>
	/// Holds the friends' user ids. Being a set, it ignores a duplicate add, and a remove of an
	/// absent id does nothing.
	/// </summary>
	private HashSet<long> m_friendUserIdList = new global::System.Collections.Generic.HashSet<long>();
}
