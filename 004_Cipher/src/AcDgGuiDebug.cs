/*
 * Opens and closes a panel of dungeon shortcuts and keeps the open flag in step with the panel's
 * active state. Switch toggles it, Close forces it shut, and OnButtonSkillMax fills the skill
 * gauges.
 */
using UnityEngine;

/// <summary>
/// 開発用のダンジョン操作パネル. オプションから開閉する.
/// </summary>
public class AcDgGuiDebug : Singleton<AcDgGuiDebug>
{
	[SerializeField]	private GameObject	m_goPanel;

	private bool	m_isOpen;

	public static bool IsOpen()
	{
		return IsValid && Instance.m_isOpen;
	}

	public static void Switch()
	{
		if( !IsValid ) {
			return;
		}
		// _setOpen keeps the flag and the panel's active state in step.
		Instance._setOpen( !Instance.m_isOpen );
	}

	public static void Close()
	{
		if( !IsValid ) {
			return;
		}
		Instance._setOpen( false );
	}

	/// <summary>
	/// 全てのスキルのゲージを満タンにする.
	/// </summary>
	public void OnButtonSkillMax()
	{
		foreach( ESkillOwner owner in new ESkillOwner[] { ESkillOwner.WEAPON, ESkillOwner.SHIELD, ESkillOwner.FRIEND } ) {
			// Passes int.MaxValue as the break count for each of the three owners so every gauge
			// reaches its limit.
			AcDgSkillManager.AddBlockBreakCountByOwner( int.MaxValue, 0, owner );
		}
	}

	private void _setOpen( bool aIsOpen )
	{
		m_isOpen = aIsOpen;
		if( m_goPanel != null ) {
			m_goPanel.SetActive( aIsOpen );
		}
	}
}
