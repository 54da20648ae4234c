/*
 * Sends sequence, quest, facility, message-flag and delivery requests to the server, all funnelled
 * through one shared coroutine. Each public method builds the request body at once but returns an
 * enumerator, so nothing is sent until the caller runs it as a coroutine. The coroutine registers
 * a receive handler, sends, polls each frame until its own response or a send error arrives, then
 * unregisters and passes the result code to the callback. Some requests also copy response data
 * into this object's lists or into the town data on success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using Protocol;

/// <summary>
/// シーケンス・クエスト関連の通信
/// 各リクエストはコルーチンで, 応答 (または通信エラー) が来るまで待ってから結果コードをコールバックへ渡す.
/// </summary>
public class AcSequenceNetworkManager : SingletonDontDestroyGameObject<AcSequenceNetworkManager>
{
	private bool m_isConnectServer = false;
	private List<SequenceData> m_sequenceDataList = new List<SequenceData>();
	private List<SequenceData> m_endSequenceList = new List<SequenceData>();

	/// 通信中か
	public bool IsConnectServer
	{
		get { return m_isConnectServer; }
	}

	/// GetUserSequenceList で受け取ったシーケンス
	public List<SequenceData> SequenceDataList
	{
		get { return m_sequenceDataList; }
	}

	/// GetUserEndSequenceList で受け取った終了シーケンス
	public List<SequenceData> EndSequenceList
	{
		get { return m_endSequenceList; }
	}

	public IEnumerator RequestNetworkGetUserSequenceList(Action<ResultCode> aCallback)
	{
		// On success the received list replaces SequenceDataList; on any other result the previous
		// list is kept.
		return _request<S2C_GetUserSequenceList>(new C2S_GetUserSequenceList { user_id = _getUserId() }, aCallback, aData => { m_sequenceDataList = aData.sequence_data; });
	}

	public IEnumerator RequestNetworkGetUserEndSequenceList(Action<ResultCode> aCallback)
	{
		return _request<S2C_GetUserEndSequenceList>(new C2S_GetUserEndSequenceList { user_id = _getUserId() }, aCallback, aData => { m_endSequenceList = aData.sequence_data; });
	}

	public IEnumerator RequestNetworkGetUserQuestList(Action<ResultCode> aCallback)
	{
		return _request<S2C_GetUserQuestList>(new C2S_GetUserQuestList { user_id = _getUserId() }, aCallback, null);
	}

	public IEnumerator RequestNetworkChangeUserSequenceStatus(SequenceData aSequenceData, bool aIsClear, Action<ResultCode> aCallback)
	{
		return _request<S2C_ChangeUserSequenceStatus>(new C2S_ChangeUserSequenceStatus { user_id = _getUserId(), sequence_data = aSequenceData, is_clear = aIsClear }, aCallback, null);
	}

	public IEnumerator RequestNetworkResetUserSequenceList(bool aResetAll, List<int> aSequenceIdList, Action<ResultCode> aCallback)
	{
		C2S_ResetUserSequenceList body = new C2S_ResetUserSequenceList { user_id = _getUserId(), reset_all = aResetAll };
		body.sequence_id.AddRange(aSequenceIdList);
		return _request<S2C_ResetUserSequenceList>(body, aCallback, null);
	}

	public IEnumerator RequestNetworkChangeUserQuestStatus(QuestData aQuestData, Action<ResultCode> aCallback)
	{
		// This request carries only the quest data, with no user ID in the body.
		return _request<S2C_ChangeUserQuestStatus>(new C2S_ChangeUserQuestStatus { quest_data = aQuestData }, aCallback, null);
	}

	public IEnumerator RequestNetworkChangeUserFacilitiesLevel(FacilitiesType aType, int aLevel, Action<ResultCode> aCallback)
	{
		return _request<S2C_ChangeUserFacilitiesLevel>(new C2S_ChangeUserFacilitiesLevel { user_id = _getUserId(), facilities_type = aType, level = aLevel }, aCallback, aData => { SingletonDontDestroyGameObject<DataHolderNew>.Instance.TownData.ApplyServerData(aData.user_facilities); });
	}

	public IEnumerator RequestNetworkChangeUserMessageFlg(List<int> aMessageFlgIdList, List<int> aRemoveMessageFlgIdList, Action<ResultCode> aCallback)
	{
		C2S_ChangeUserMessageFlg body = new C2S_ChangeUserMessageFlg { user_id = _getUserId() };
		body.message_flg_ids.AddRange(aMessageFlgIdList);
		body.remove_message_flg_ids.AddRange(aRemoveMessageFlgIdList);
		return _request<S2C_ChangeUserMessageFlg>(body, aCallback, null);
	}

	/// 納品: 袋と倉庫から渡すアイテム
	public IEnumerator RequestNetworkDeliverItems(List<AcItemOwn> aItemBag, List<AcItemOwn> aItemWarehouse, Action<ResultCode> aCallback)
	{
		C2S_DeliverItems body = new C2S_DeliverItems { user_id = _getUserId() };
		// Both lists must be non-null, since ConvertAll is called on each of them.
		body.bag_item_info.AddRange(aItemBag.ConvertAll(AcGameUtility.ConvertItemOwnToItemInfo));
		body.warehouse_item_info.AddRange(aItemWarehouse.ConvertAll(AcGameUtility.ConvertItemOwnToItemInfo));
		return _request<S2C_DeliverItems>(body, aCallback, null);
	}

	private static long _getUserId()
	{
		return SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
	}

	/// 送って自分のリクエストIDの応答を待つ. 通信エラーで捨てられたら RESULT_CODE_ERROR_TIME_OVER
	private IEnumerator _request<T>(IExtensible aBody, Action<ResultCode> aCallback, Action<T> aOnSuccess)
	{
		// Set for the whole wait and cleared after unregistering, before the callback is called.
		m_isConnectServer = true;
		bool isDone = false;
		ResultCode resultCode = ResultCode.SUCCESS;
		// Captured by the handler below; it stays 0 until RequestNetwork returns, and any response
		// arriving with a different ID is handed back as ignored.
		uint requestId = 0;
		Func<AcReceiveHeader, T, ENetworkReceiveCallbackResult> callback = (AcReceiveHeader aHeader, T aData) =>
		{
			if (aHeader.RequestId != requestId)
			{
				return ENetworkReceiveCallbackResult.ERROR_IGNORE;
			}
			// aOnSuccess runs inside the receive handler, so response data is stored before
			// aCallback is called.
			resultCode = aHeader.Header.result_code;
			if (resultCode == ResultCode.SUCCESS && aOnSuccess != null)
			{
				aOnSuccess(aData);
			}
			isDone = true;
			return ENetworkReceiveCallbackResult.SUCCESS;
		};
		AcNetworkManager.RegistNetworkCallback(callback);
		// The second delegate runs when the request is dropped by a communication error; it ends
		// the wait with RESULT_CODE_ERROR_TIME_OVER.
		requestId = AcNetworkManager.RequestNetwork(aBody, (PrpgMessageID aMessageId, IExtensible aRequestBody) =>
		{
			resultCode = ResultCode.RESULT_CODE_ERROR_TIME_OVER;
			isDone = true;
		});
		// サーバーを使わない時は送られない
		while (requestId != 0 && !isDone)
		{
			yield return null;
		}
		// When RequestNetwork returns 0 the loop is skipped entirely and the callback receives
		// SUCCESS without any response data applied.
		AcNetworkManager.UnregistNetworkCallback(callback);
		m_isConnectServer = false;
		if (aCallback != null)
		{
			aCallback(resultCode);
		}
	}
}
