/*
 * Searches the sequence manager's running sequences for a message tied to a stage and plays it
 * through the sequence message player. The search returns the first match whose NPC message has
 * the entering condition type.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using MasterDataSequence;

/// <summary>
/// ステージに着いた時のシーケンスのメッセージを探して流す
/// </summary>
public class AcMapMessagePlayer : Singleton<AcMapMessagePlayer>
{
	/// <summary>
	/// 実行中のシーケンスにあるステージに入った時のメッセージ. 無ければ null.
	/// </summary>
	public LcDataMapMessage GetMapMessage(uint aStageId)
	{
		// Returns null when the sequence manager is not valid, before Instance is touched.
		if (!SingletonDontDestroyGameObject<AcSequenceManager>.IsValid)
		{
			return null;
		}
		foreach (AcSequenceTask task in SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetRunningSequence())
		{
			foreach (LcDataMapMessage message in task.GetMapMessageFromStageId(aStageId))
			{
				// Messages with no NPC message or another condition type are skipped; the search
				// continues through later tasks.
				if (message.NpcMessage != null && message.NpcMessage.ConditionsType == EConditionsType.MSG_TYPE_IN)
				{
					return message;
				}
			}
		}
		return null;
	}

	public void PlayMessage(LcDataMapMessage aMessage, Action aCallback)
	{
		// Wraps the single message in a one-element list for the map message player.
		SingletonDontDestroyGameObject<AcSequenceMessagePlayer>.Instance.StartMapMessage(new List<LcDataMapMessage>() { aMessage }, aCallback);
	}
}
