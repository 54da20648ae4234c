using UnityEngine;
using System.Collections.Generic;
using Protocol;
using MasterDataSequence;

/// <summary>
/// ユーザーのクエストの状態 (サーバーのクエスト一覧) とマスターのクエストを合わせて引く.
/// カテゴリはダンジョン ID. 0 は全て. 場面をまたいで残り (ログインの間に届く一覧を持つ), ログインごとに空になる.
/// </summary>
public class AcQuestManager : Singleton<AcQuestManager>
{
	/// <summary>
	/// Holds the user's quest states by quest ID, cleared when a quest list or login arrives
	/// through callbacks registered in Awake and removed in OnDestroy. Lookups combine these states
	/// with master quests: a master quest the server hasn't listed is not started (NONE), and an ID
	/// known to neither gives null. Category lists come from master records, with 0 meaning all.
	/// Open lists and the achievement ratio are built from them through GetQuestStatus, and
	/// SetQuestStatus changes a state locally until the next list arrives.
	/// </summary>
	private Dictionary<int, QuestData>	m_dictQuestData = new Dictionary<int, QuestData>();

	protected override void Awake()
	{
		base.Awake();
		AcNetworkManager.RegistNetworkCallback(new System.Func<AcReceiveHeader, S2C_GetUserQuestList, ENetworkReceiveCallbackResult>(OnGetUserQuestList));
		AcNetworkManager.RegistNetworkCallback(new System.Func<AcReceiveHeader, S2C_Login, ENetworkReceiveCallbackResult>(OnLogin));
	}

	protected override void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallback(new System.Func<AcReceiveHeader, S2C_GetUserQuestList, ENetworkReceiveCallbackResult>(OnGetUserQuestList));
		AcNetworkManager.UnregistNetworkCallback(new System.Func<AcReceiveHeader, S2C_Login, ENetworkReceiveCallbackResult>(OnLogin));
		base.OnDestroy();
	}

	ENetworkReceiveCallbackResult OnGetUserQuestList(AcReceiveHeader aHeader, S2C_GetUserQuestList aData)
	{
		// Cleared even when the response is null, which leaves no quests.
		m_dictQuestData.Clear();
		if (aData != null)
		{
			foreach (QuestData data in aData.quest_data)
			{
				// If an ID appears twice, the later entry wins.
				m_dictQuestData[data.quest_id] = data;
			}
		}
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	// 別のユーザーのログイン: 前のユーザーのクエストは持たない
	ENetworkReceiveCallbackResult OnLogin(AcReceiveHeader aHeader, S2C_Login aData)
	{
		m_dictQuestData.Clear();
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// ユーザーのクエストの状態. サーバーの一覧に無いマスターのクエストはまだ受けていない (NONE) もの. マスターに無ければ null.
	/// </summary>
	public QuestData GetQuestData(int aQuestId)
	{
		QuestData data;
		// The master check runs only when the server list lacks the ID; without master data an
		// unlisted ID gives null.
		if (!m_dictQuestData.TryGetValue(aQuestId, out data) && Singleton<AcMasterDataQuest>.IsValid
			&& Singleton<AcMasterDataQuest>.Instance.GetRecordByQuestNumber((uint)aQuestId) != null)
		{
			// The NONE entry is made fresh on each call and not stored, so editing it changes
			// nothing here.
			data = new QuestData() { quest_id = aQuestId, quest_status_type = QuestStatusType.QUEST_STATUS_TYPE_NONE };
		}
		return data;
	}

	public QuestStatusType GetQuestStatus(int aQuestId)
	{
		QuestData data = GetQuestData(aQuestId);
		// Null becomes NONE, so callers can't tell an unknown ID from an unstarted quest.
		return (data != null) ? data.quest_status_type : QuestStatusType.QUEST_STATUS_TYPE_NONE;
	}

	public void SetQuestStatus(int aQuestId, QuestStatusType aStatus)
	{
		QuestData data;
		if (!m_dictQuestData.TryGetValue(aQuestId, out data))
		{
			// Adds an entry even for IDs that master data doesn't know.
			data = new QuestData() { quest_id = aQuestId };
			m_dictQuestData[aQuestId] = data;
		}
		data.quest_status_type = aStatus;
	}

	/// <summary>
	/// カテゴリのマスターのクエスト全て
	/// </summary>
	public List<AcMasterDataQuestRecord> GetAllQuestData(uint aCategoryId)
	{
		List<AcMasterDataQuestRecord> list = new List<AcMasterDataQuestRecord>();
		if (!Singleton<AcMasterDataQuest>.IsValid)
		{
			return list;
		}
		foreach (AcMasterDataQuestRecord record in Singleton<AcMasterDataQuest>.Instance.RecordList)
		{
			if (aCategoryId == 0 || record.CategoryId == aCategoryId)
			{
				list.Add(record);
			}
		}
		return list;
	}

	/// <summary>
	/// カテゴリの受けている (または終えた) クエスト
	/// </summary>
	public List<LcDataQuestRecord> GetOpenQuestData(uint aCategoryId)
	{
		List<LcDataQuestRecord> list = new List<LcDataQuestRecord>();
		foreach (AcMasterDataQuestRecord record in GetAllQuestData(aCategoryId))
		{
			QuestStatusType status = GetQuestStatus((int)record.QuestNnmber);
			if (status == QuestStatusType.QUEST_STATUS_TYPE_NONE)
			{
				continue;
			}
			// Only END counts as clear; any other status except NONE is listed as open but not
			// clear.
			list.Add(new LcDataQuestRecord() { Record = record, IsClear = (status == QuestStatusType.QUEST_STATUS_TYPE_END) });
		}
		return list;
	}

	/// <summary>
	/// ダンジョンのクエストを終えた割合 (0～1). クエストが無ければ 0.
	/// </summary>
	public float GetAchievementRatio(uint aDungeonId)
	{
		List<AcMasterDataQuestRecord> all = GetAllQuestData(aDungeonId);
		if (all.Count == 0)
		{
			return 0.0f;
		}
		int clear = 0;
		foreach (AcMasterDataQuestRecord record in all)
		{
			if (GetQuestStatus((int)record.QuestNnmber) == QuestStatusType.QUEST_STATUS_TYPE_END)
			{
				clear++;
			}
		}
		// With 3 of 4 quests at END this gives 0.75; quests in progress count as not cleared.
		return (float)clear / all.Count;
	}
}
