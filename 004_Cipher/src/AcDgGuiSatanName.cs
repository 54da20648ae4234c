/*
 * Fills in and toggles the name display for the boss entrance. SetName should come before Play so
 * the labels already hold the text when the root turns on; End hides it again.
 */
using UnityEngine;

/// <summary>
/// 魔王登場の時の名前の表示. 登場演出 (LWF) はこのオブジェクトの子に置かれる.
/// </summary>
public class AcDgGuiSatanName : Singleton<AcDgGuiSatanName>
{
	[SerializeField]	private UILabel		m_lbName;
	[SerializeField]	private UILabel		m_lbNickname;
	[SerializeField]	private GameObject	m_goRoot;

	public static void SetName( string aName, string aNickname )
	{
		if( !IsValid ) {
			return;
		}
		// Each label is set only if assigned.
		if( Instance.m_lbName != null )		{ Instance.m_lbName.text = aName; }
		if( Instance.m_lbNickname != null )	{ Instance.m_lbNickname.text = aNickname; }
	}

	public static void Play()
	{
		// Showing the root also shows its children.
		if( IsValid && Instance.m_goRoot != null ) {
			Instance.m_goRoot.SetActive( true );
		}
	}

	public static void End()
	{
		if( IsValid && Instance.m_goRoot != null ) {
			Instance.m_goRoot.SetActive( false );
		}
	}
}
