/*
 * Shows or hides a badge by toggling m_goRoot; SetLabel also shows it while writing the given text
 * into the count label.
 */
using UnityEngine;

/// <summary>
/// アクションメニュー項目バッジ.
/// </summary>
public class AcTownShopActionSelectItemBadge : MonoBehaviour
{
	[SerializeField]
	GameObject m_goRoot;
	[SerializeField]
	UILabel m_labelCount;
	int m_messageCount;

//==============================================================================
// メソッド(Public)
//==============================================================================

	/// <summary>
	/// ラベルを指定.
	/// </summary>
	public void SetLabel( string aLabel )
	{
		m_goRoot.SetActive( true );
		m_labelCount.text = aLabel;
	}

	/// <summary>
	/// バッジを隠す
	/// </summary>
	public void HideBadge()
	{
		m_goRoot.SetActive( false );
	}

	/// <summary>
	/// バッジを表示する
	/// </summary>
	public void ShowBadge()
	{
		m_goRoot.SetActive( true );
	}
}
