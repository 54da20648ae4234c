/*
 * Opens a result window in one of two states. The overload that takes the server reply shows the
 * success root with a count, and the parameterless override shows the failure root. Both switch
 * the roots before calling the base open.
 */
using UnityEngine;

/// <summary>
/// メッセージ (アイテムボックス) を受け取った結果. 受け取れなかった時は失敗の表示にする.
/// </summary>
public class AcMapInfoMessageResultWindow : AcWindowBase<AcMapInfoMessageResultWindow>
{
	[SerializeField] private GameObject	m_goSuccessRoot;
	[SerializeField] private GameObject	m_goFailureRoot;
	[SerializeField] private UILabel	m_labelCount;

	/// <summary>
	/// 受け取った数を出して開く
	/// </summary>
	public void WindowOpen(Protocol.S2C_OpenUserItemBox aData)
	{
		m_goSuccessRoot.SetActive(true);
		m_goFailureRoot.SetActive(false);
		// The count is the length of the opened id list, so three opened boxes show 3.
		m_labelCount.text = aData.opend_item_box_id_list.Count.ToString();
		base.WindowOpen();
	}

	/// <summary>
	/// 受け取れなかった時
	/// </summary>
	public override void WindowOpen()
	{
		m_goSuccessRoot.SetActive(false);
		m_goFailureRoot.SetActive(true);
		base.WindowOpen();
	}
}
