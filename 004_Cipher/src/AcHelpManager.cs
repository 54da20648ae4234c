/*
 * Keeps the set of read help ids, replaced wholesale by InitReadHelpList; ChangeUserHelp adds one
 * id.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 読んだヘルプ. ログインで受け取り, 読んだらサーバーに知らせる.
/// </summary>
public class AcHelpManager : SingletonDontDestroyGameObject<AcHelpManager>
{
	private HashSet<int>	m_readIds = new HashSet<int>();

	public HashSet<int>	ReadIds { get { return m_readIds; } }

	public void InitReadHelpList(int[] aIds)
	{
		m_readIds = new HashSet<int>(aIds);
	}

	/// <summary>
	/// ヘルプを既読にする (初めての時だけサーバーに送る)
	/// </summary>
	public void ChangeUserHelp(int aHelpId)
	{
		// HashSet.Add returns false for an id already read, so repeats send no request.
		if (!m_readIds.Add(aHelpId))
		{
			return;
		}
		Protocol.C2S_ChangeUserHelp body = new Protocol.C2S_ChangeUserHelp() { user_id = AcMapDataProxy.UserId };
		body.help_ids.Add(aHelpId);
		AcNetworkManager.RequestNetwork(body, null);
	}
}
