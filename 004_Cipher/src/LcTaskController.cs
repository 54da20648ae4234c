/*
 * Runs registered tasks one at a time across Update calls, in the order given by a chain of ids.
 * m_chainIndex picks the current task, and m_isStarted records whether its start step is done.
 * SetChainTask restarts from index 0 and raises a break flag, so an Update that is running drops
 * the result of the step that changed the chain.
 */
using System.Collections.Generic;

/// <summary>
/// 登録したタスクを、チェインで指定した順に一つずつ実行する
/// 開始処理があれば先に (NEXT/FINISH を返すまで) 呼び、その後に毎フレーム処理を呼ぶ.
/// 毎フレーム処理の戻り値: CONTINUE は次フレームも同じタスク, NEXT/FINISH は次のタスクへ,
/// EXIT はチェイン終了, ERROR_RETRY_START は同じタスクを開始処理からやり直す.
/// </summary>
public class LcTaskController
{
	private Dictionary<int, LcTask> m_taskDict = new Dictionary<int, LcTask>();
	private int[] m_chain = null;
	private int m_chainIndex = 0;
	private bool m_isStarted = false;
	// 最後のタスクの後、チェインの先頭に戻る
	private bool m_isLoop = false;
	// 実行中にチェインが差し替えられた
	private bool m_isCurrentTaskBreak = false;

	public void RegistTask(LcTask aTask)
	{
		// A task with the same id replaces the earlier one.
		m_taskDict[aTask.TaskId] = aTask;
	}

	/// <summary>
	/// 実行するタスクの順番を決める (今のタスクは中断). aIsLoop なら最後の後に先頭から繰り返す
	/// </summary>
	public void SetChainTask(int[] aTaskIdList, bool aIsLoop = false)
	{
		if (_getCurrentTask() != null)
		{
			m_isCurrentTaskBreak = true;
		}
		m_chain = aTaskIdList;
		m_chainIndex = 0;
		m_isStarted = false;
		m_isLoop = aIsLoop;
	}

	/// <summary>
	/// チェインが差し替えられたかを返して、その印を消す
	/// </summary>
	public bool GetAndClearIsCurrentTaskBreak()
	{
		bool isBreak = m_isCurrentTaskBreak;
		m_isCurrentTaskBreak = false;
		return isBreak;
	}

	public void Update(float aDeltaTime)
	{
		LcTask task = _getCurrentTask();
		if (task == null)
		{
			return;
		}
		// Cleared here so that only a chain change made during this call's own steps counts; a
		// flag set between frames is cleared unless it was read first.
		m_isCurrentTaskBreak = false;

		ETaskResultCode result;
		if (!m_isStarted && task.OnStart != null)
		{
			// 開始処理: CONTINUE なら次フレームも開始処理, NEXT/FINISH で毎フレーム処理へ
			result = task.OnStart();
			if (m_isCurrentTaskBreak)
			{
				return;
			}
			// A start step returning NEXT or FINISH only marks the start as done, and OnUpdate
			// first runs next frame. CONTINUE falls through the switch with no change, so the
			// start step repeats.
			if (result == ETaskResultCode.NEXT || result == ETaskResultCode.FINISH)
			{
				m_isStarted = true;
				return;
			}
		}
		else
		{
			m_isStarted = true;
			if (task.OnUpdate == null)
			{
				result = ETaskResultCode.NEXT;
			}
			else
			{
				result = task.OnUpdate(aDeltaTime);
				if (m_isCurrentTaskBreak)
				{
					// 処理の中でチェインが差し替えられたら、その結果は使わない
					return;
				}
			}
		}

		switch (result)
		{
		case ETaskResultCode.NEXT:
		case ETaskResultCode.FINISH:
			m_chainIndex++;
			// With looping, the chain {10, 20, 30} wraps from 30 back to 10; without it, the index
			// passes the end and Update does nothing more.
			if (m_isLoop && m_chainIndex >= m_chain.Length)
			{
				m_chainIndex = 0;
			}
			m_isStarted = false;
			break;
		case ETaskResultCode.EXIT:
			m_chain = null;
			m_chainIndex = 0;
			m_isStarted = false;
			break;
		case ETaskResultCode.ERROR_RETRY_START:
			// The task's start step runs again next frame.
			m_isStarted = false;
			break;
		}
	}

	private LcTask _getCurrentTask()
	{
		// An id with no registered task also gives null, so the chain stops at that id.
		if (m_chain == null || m_chainIndex >= m_chain.Length)
		{
			return null;
		}
		LcTask task;
		m_taskDict.TryGetValue(m_chain[m_chainIndex], out task);
		return task;
	}
}
