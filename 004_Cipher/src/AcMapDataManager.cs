/*
 * Loads per-map stage data and star records from the server and keeps them in dictionaries keyed
 * by stage id. Each load or store registers the reply handlers once, pushes what it must remember
 * onto a FIFO queue and sends the request. The handler for that reply type dequeues the head, so
 * replies must come back in send order. A send failure calls the same handler with null, which
 * still dequeues and marks the map ready, so waiting code sees the ready flag turn true with
 * whatever data was already held.
 */
using System;
using System.Collections.Generic;
using Protocol;

/// <summary>
/// マップのステージデータ (解放状態など) と星 (スコア) をサーバーから読み、持つ.
/// 読み込みは非同期: IsReadyStage / IsReadyScore が true になってから引く.
/// 返事は送った順に届くので、送った先 (マップID, コールバック) を順に覚えておく.
/// </summary>
public class AcMapDataManager
{
	// ステージID → ステージデータ
	private Dictionary<uint, StageData> m_stageDict = new Dictionary<uint, StageData>();
	// ステージID → 星
	public Dictionary<uint, StarData> StarDataList = new Dictionary<uint, StarData>();

	/// <summary>
	/// Map ids whose last load finished, whether it succeeded or not; a new load removes the id
	/// until its reply arrives.
	/// </summary>
	private List<uint> m_readyStageMapList = new List<uint>();
	private List<uint> m_readyScoreMapList = new List<uint>();

	private Queue<uint> m_stageRequestQueue = new Queue<uint>();
	private Queue<uint> m_scoreRequestQueue = new Queue<uint>();
	/// <summary>
	/// Callbacks for pending stores, matched to S2C_SetUserStageData replies in order; entries may
	/// be null.
	/// </summary>
	private Queue<Action<ResultCode, StageData>> m_storeRequestQueue = new Queue<Action<ResultCode, StageData>>();

	/// <summary>
	/// Handlers are registered at most once per instance and are not unregistered in this class.
	/// </summary>
	private bool m_isRegisted = false;

	//---------------------------------
	// ステージデータ
	//---------------------------------

	public void LoadStageData(uint aMapId)
	{
		_registCallback();
		// Removed first, so IsReadyStage stays false until this request is answered, even if the
		// map was loaded before.
		m_readyStageMapList.Remove(aMapId);
		m_stageRequestQueue.Enqueue(aMapId);
		// The error lambda passes null, so the queue still advances and the map is marked ready
		// without new data.
		AcNetworkManager.RequestNetwork(new C2S_GetUserStageData { user_id = DataHolderNew.Instance.UserData.UserId, map_id = (int)aMapId },
			(PrpgMessageID aMessageId, ProtoBuf.IExtensible aBody) => _onStageLoaded(null));
	}

	public bool IsReadyStage(uint aMapId)
	{
		return m_readyStageMapList.Contains(aMapId);
	}

	/// <summary>
	/// 読み込んだステージのデータ (無ければ null)
	/// </summary>
	public StageData GetStageData(uint aStageId)
	{
		StageData data;
		return m_stageDict.TryGetValue(aStageId, out data) ? data : null;
	}

	/// <summary>
	/// マップのステージデータを捨てる
	/// </summary>
	public void ReleaseStageData(uint aMapId)
	{
		m_readyStageMapList.Remove(aMapId);
		// Keys are collected first because a Dictionary cannot be modified while it is being
		// enumerated.
		List<uint> removeList = new List<uint>();
		foreach (KeyValuePair<uint, StageData> pair in m_stageDict)
		{
			if (pair.Value.map_id == (int)aMapId)
			{
				removeList.Add(pair.Key);
			}
		}
		foreach (uint stageId in removeList)
		{
			m_stageDict.Remove(stageId);
		}
	}

	/// <summary>
	/// 手元で変えたステージデータをサーバーに保存する (終わったら結果コードと保存後のデータを渡す)
	/// </summary>
	public void StoreStageData(uint aStageId, Action<ResultCode, StageData> aCallback)
	{
		// Sends the locally held record. Without a loaded record the callback fires at once with
		// an error, and nothing is sent or queued.
		StageData data = GetStageData(aStageId);
		if (data == null)
		{
			if (aCallback != null)
			{
				aCallback(ResultCode.RESULT_CODE_ERROR_UNKNOWN, null);
			}
			return;
		}
		_registCallback();
		m_storeRequestQueue.Enqueue(aCallback);
		// On a send failure the callback receives an unknown-error code and null data.
		AcNetworkManager.RequestNetwork(new C2S_SetUserStageData { user_id = DataHolderNew.Instance.UserData.UserId, stage_data = data },
			(PrpgMessageID aMessageId, ProtoBuf.IExtensible aBody) => _onStageStored(ResultCode.RESULT_CODE_ERROR_UNKNOWN, null));
	}

	//---------------------------------
	// 星 (スコア)
	//---------------------------------

	public void LoadScoreData(uint aMapId)
	{
		_registCallback();
		m_readyScoreMapList.Remove(aMapId);
		m_scoreRequestQueue.Enqueue(aMapId);
		AcNetworkManager.RequestNetwork(new C2S_GetUserStarList { user_id = DataHolderNew.Instance.UserData.UserId, map_id = (int)aMapId },
			(PrpgMessageID aMessageId, ProtoBuf.IExtensible aBody) => _onScoreLoaded(null));
	}

	public bool IsReadyScore(uint aMapId)
	{
		return m_readyScoreMapList.Contains(aMapId);
	}

	/// <summary>
	/// ステージで取った星の数 (記録が無ければ 0)
	/// </summary>
	public int GetStageObtainedStarCount(uint aStageId)
	{
		StarData star;
		// For example, a star with value 3 stored for stage 12 returns 3; a stage with no record
		// returns 0.
		return StarDataList.TryGetValue(aStageId, out star) ? star.value : 0;
	}

	//---------------------------------
	// 通信の返事
	//---------------------------------

	private void _registCallback()
	{
		if (m_isRegisted)
		{
			return;
		}
		// The flag is set before registering; the lambdas capture this instance.
		m_isRegisted = true;
		AcNetworkManager.RegistNetworkCallback(new Func<AcReceiveHeader, S2C_GetUserStageData, ENetworkReceiveCallbackResult>((aHeader, aData) =>
		{
			_onStageLoaded(aData);
			return ENetworkReceiveCallbackResult.SUCCESS;
		}));
		AcNetworkManager.RegistNetworkCallback(new Func<AcReceiveHeader, S2C_SetUserStageData, ENetworkReceiveCallbackResult>((aHeader, aData) =>
		{
			// The result code is forwarded so _onStageStored can leave the cache alone on failure.
			_onStageStored(aHeader.Header.result_code, aData != null ? aData.stage_data : null);
			return ENetworkReceiveCallbackResult.SUCCESS;
		}));
		AcNetworkManager.RegistNetworkCallback(new Func<AcReceiveHeader, S2C_GetUserStarList, ENetworkReceiveCallbackResult>((aHeader, aData) =>
		{
			_onScoreLoaded(aData);
			return ENetworkReceiveCallbackResult.SUCCESS;
		}));
	}

	// 失敗 (aData == null) でも待っている側が止まらないよう読み込み済みにする
	private void _onStageLoaded(S2C_GetUserStageData aData)
	{
		// A reply with no pending request is ignored.
		if (m_stageRequestQueue.Count == 0)
		{
			return;
		}
		uint mapId = m_stageRequestQueue.Dequeue();
		if (aData != null && aData.stage_data_list != null)
		{
			foreach (StageData data in aData.stage_data_list)
			{
				// Entries for the same stage id are overwritten. Stages absent from the reply keep
				// their old values, because ReleaseStageData is the only removal.
				m_stageDict[(uint)data.stage_id] = data;
			}
		}
		// The Contains check keeps one entry per map even when loads overlap.
		if (!m_readyStageMapList.Contains(mapId))
		{
			m_readyStageMapList.Add(mapId);
		}
	}

	private void _onStageStored(ResultCode aResultCode, StageData aData)
	{
		if (m_storeRequestQueue.Count == 0)
		{
			return;
		}
		Action<ResultCode, StageData> callback = m_storeRequestQueue.Dequeue();
		// The cache is updated only on success with data; the callback fires either way.
		if (aResultCode == ResultCode.SUCCESS && aData != null)
		{
			m_stageDict[(uint)aData.stage_id] = aData;
		}
		if (callback != null)
		{
			callback(aResultCode, aData);
		}
	}

	private void _onScoreLoaded(S2C_GetUserStarList aData)
	{
		if (m_scoreRequestQueue.Count == 0)
		{
			return;
		}
		uint mapId = m_scoreRequestQueue.Dequeue();
		if (aData != null && aData.star_data != null)
		{
			foreach (StarData star in aData.star_data)
			{
				// Same overwrite rule as the stage data; stars are never removed in this class.
				StarDataList[(uint)star.stage_id] = star;
			}
		}
		if (!m_readyScoreMapList.Contains(mapId))
		{
			m_readyScoreMapList.Add(mapId);
		}
	}
}
