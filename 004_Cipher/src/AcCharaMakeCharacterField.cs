using UnityEngine;

/// <summary>
/// キャラメイクのキャラクター表示フィールド.
/// 主人公の名前入力を持ち、入力中の名前を返す.
/// </summary>
public class AcCharaMakeCharacterField : MonoBehaviour
{
	// 名前入力
	[SerializeField]
	private UIInput		m_inputName;

	// 名前取得
	public string	HeroName { get{ return m_inputName.value.Trim(); } }
}
