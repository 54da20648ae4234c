using System.Collections.Generic;

/// <summary>
/// NPC のランダムメッセージ: メッセージID (グループ) から一つ選ぶ. 読んだものの番号を既読リストに持つ.
/// </summary>
public class AcRandomMsgManager : Singleton<AcRandomMsgManager>
{
	private List<int> m_alreadyReadIdList = new List<int>();

	/// <summary>
	/// ログイン時にサーバーの既読リストを受け取る
	/// </summary>
	public void SetAlreadyReadId(List<int> aIdList)
	{
		m_alreadyReadIdList = aIdList != null ? new List<int>(aIdList) : new List<int>();
	}

	public void AddAlreadyReadId(int aId)
	{
		if (!m_alreadyReadIdList.Contains(aId))
		{
			m_alreadyReadIdList.Add(aId);
		}
	}

	/// <summary>
	/// メッセージIDのグループから一つ (無ければ null)
	/// </summary>
	public AcMasterDataRandomMsgRecord GetRandomMsgByMessageId(int aMessageId)
	{
		if (!Singleton<AcMasterDataRandomMsg>.IsValid)
		{
			return null;
		}
		return Singleton<AcMasterDataRandomMsg>.Instance.GetRandomRecord((uint)aMessageId);
	}
}
