using UnityEngine;

/// <summary>
/// ヘルプリストの項目.
/// </summary>
public class AcHelpListItem : MonoBehaviour
{
	//==============================
	// 変数.
	//==============================
	[SerializeField]
	private UILabel m_labelTitle;		// タイトルラベル.

	// 設定情報.
	private uint m_id;
	/// <summary>
	/// Null leaves the item unclickable; OnClick then does nothing.
	/// </summary>
	private System.Action<uint> m_clickCallback;

	/// <summary>
	/// 生成開始時処理.
	/// </summary>
	private void Awake()
	{
	}

	/// <summary>
	/// 開始時処理.
	/// </summary>
	void Start()
	{
	}

	/// <summary>
	/// 情報設定.
	/// </summary>
	public void SetInfo(uint aId, string aLabel, System.Action<uint> aCallback)
	{
		m_id = aId;
		m_labelTitle.text = aLabel;
		m_clickCallback = aCallback;
	}

	/// <summary>
	/// クリック時.
	/// </summary>
	private void OnClick()
	{
		if(m_clickCallback != null)
		{
			m_clickCallback(m_id);
		}
	}
}
