/*
 * Turns map messages or NPC event messages into pairs of a message ID and a completion action,
 * then plays them in order on a coroutine. Each message waits for the scene's message player to go
 * idle, plays, waits again, and only then reports completion to the sequence manager. IsPlay is
 * true from the start call until the list ends or the message player disappears, after which the
 * caller's callback runs once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MasterDataSequence;
using NpcDefine;
using UnityEngine;

/// <summary>
/// シーケンスのメッセージ (マップの滞在メッセージ, NPC のイベントメッセージ) を
/// シーンの AcMessagePlayer で一つずつ順に再生し (話し終えたメッセージはシーケンスに伝える)、全部終わったらコールバックを呼ぶ.
/// 空の一覧でもコールバックは一度呼ぶ.
/// </summary>
public class AcSequenceMessagePlayer : SingletonDontDestroyGameObject<AcSequenceMessagePlayer>
{
	private bool m_isPlay = false;

	public bool IsPlay
	{
		get { return m_isPlay; }
	}

	public void StartMapMessage(List<LcDataMapMessage> aMessageList, Action aCallback)
	{
		List<KeyValuePair<int, Action>> idList = new List<KeyValuePair<int, Action>>();
		if (aMessageList != null)
		{
			foreach (LcDataMapMessage message in aMessageList)
			{
				if (message != null && message.NpcMessage != null)
				{
					// Entries with a null message or NpcMessage are dropped here, so their
					// completion action is never run.
					idList.Add(new KeyValuePair<int, Action>(message.NpcMessage.MessageId, () => SingletonDontDestroyGameObject<AcSequenceManager>.Instance.FinishedMapMessage(message)));
				}
			}
		}
		_start(idList, aCallback);
	}

	public void StartNpcEventMessage(List<LcNpcInfo> aNpcList, Action aCallback)
	{
		List<KeyValuePair<int, Action>> idList = new List<KeyValuePair<int, Action>>();
		if (aNpcList != null)
		{
			foreach (LcNpcInfo npc in aNpcList)
			{
				if (npc != null && npc.MessageInfo != null)
				{
					idList.Add(new KeyValuePair<int, Action>(npc.MessageInfo.MessageId, () => SingletonDontDestroyGameObject<AcSequenceManager>.Instance.FinishedNpcMessage(npc)));
				}
			}
		}
		_start(idList, aCallback);
	}

	private void _start(List<KeyValuePair<int, Action>> aIdList, Action aCallback)
	{
		m_isPlay = true;
		// IsPlay is set before the coroutine starts, so a caller that checks it straight after
		// this call sees true.
		StartCoroutine(_playMessageList(aIdList, aCallback));
	}

	private IEnumerator _playMessageList(List<KeyValuePair<int, Action>> aIdList, Action aCallback)
	{
		foreach (KeyValuePair<int, Action> message in aIdList)
		{
			int messageId = message.Key;
			MasterDataMessage.LcDataMessage data = SingletonDontDestroyGameObject<AcMessageManager>.Instance.GetMessageData(messageId);
			// A message with no data, or with no message player in the scene, is skipped and its
			// completion action is not called.
			if (data == null || !Singleton<AcMessagePlayer>.IsValid)
			{
				Debug.LogWarning("AcSequenceMessagePlayer: message " + messageId + " not played.");
				continue;
			}
			// 前のメッセージが閉じるまで待つ
			while (Singleton<AcMessagePlayer>.IsValid && Singleton<AcMessagePlayer>.Instance.IsRunning)
			{
				yield return null;
			}
			if (!Singleton<AcMessagePlayer>.IsValid)
			{
				// The message player went away while waiting, so the rest of the list is
				// abandoned; the callback below still runs.
				break;
			}
			Singleton<AcMessagePlayer>.Instance.Play(data);
			while (Singleton<AcMessagePlayer>.IsValid && Singleton<AcMessagePlayer>.Instance.IsRunning)
			{
				yield return null;
			}
			// 話し終えたことをシーケンスに伝える (メッセージで終わるフェイズが次へ進む). 場面が変わって途切れたものは伝えない
			if (Singleton<AcMessagePlayer>.IsValid)
			{
				message.Value();
			}
		}

		m_isPlay = false;
		if (aCallback != null)
		{
			aCallback();
		}
	}
}
