/*
 * Friend-list submenu that exposes its send-all button and writes the friend count, maximum and
 * follower count into one localized label.
 */
using UnityEngine;
using Protocol;

// 友達リストの子メニュー.
public class AcTownFriendListMenu : MonoBehaviour
{
    #region Define field

	[SerializeField]
	UIButton			m_buttonAllSend;
	[SerializeField]
	UILabel				m_labelFriendCount;

	public UIButton	ButtonAllSend			{ get { return m_buttonAllSend; } }
    #endregion

	#region Operate method
	// 情報の設定.
	public void SetInfo(int aFriendCount, int aFriendMax, int aFollowerCount)
	{
		m_labelFriendCount.text = AcGameUtility.ConvertText("TX_MP_MN_415100", "friend", aFriendCount.ToString(), "max", aFriendMax.ToString(), "follower", aFollowerCount.ToString());
	}

	#endregion
}
