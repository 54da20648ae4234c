/*
 * A map bottom-menu button that passes its menu id as an int to the callback stored by SetInfo,
 * and that can be shown as usable or locked. Awake hooks the click and reads the label's starting
 * color, from which it derives a darker disabled color. EnableItem and DisableItem then switch the
 * button, swap between those two label colors and hide or show the lock sprite.
 */
using UnityEngine;

public class AcMapBottomMenuItem : MonoBehaviour {

	#region exported variables
	[SerializeField] private EMapMenu		m_menuId		= EMapMenu.None;
	[SerializeField] private UIButton		m_button		= null;
	[SerializeField] private UISprite		m_spriteIcon	= null;
	[SerializeField] private UILabel		m_labelName		= null;
	[SerializeField] private UISprite		m_spriteLock	= null;
	[SerializeField] private Transform		m_transLwfUnlockRoot	= null;
	#endregion

	#region private members
	private Color m_normalLabelColor = Color.white;
	private Color m_disableLabelColor = Color.gray;
	#endregion

	System.Action<int> m_onClick = null;

	public EMapMenu MenuId { get { return m_menuId; } }
	public Transform	UnlockRoot	{get{return m_transLwfUnlockRoot;}}
	public bool IsEnableItem { get { return m_button.enabled; } }

	public void	SetInfo( System.Action<int> aFunc )
	{
		m_onClick	= aFunc;
	}

	public void EnableItem()
	{
		if( m_button != null ) m_button.enabled = true;
		if( m_labelName != null ) m_labelName.color = m_normalLabelColor;
		if( m_spriteLock != null ) m_spriteLock.enabled = false;
	}

	public void DisableItem()
	{
		if( m_button != null ) m_button.enabled = false;
		if( m_labelName != null ) m_labelName.color = m_disableLabelColor;
		if( m_spriteLock != null ) m_spriteLock.enabled = true;
	}
	
	#region mono methods
	void Awake()
	{
		if( m_button != null ) m_button.onClick.Add( new EventDelegate( new EventDelegate.Callback(OnClickIcon) ) );
		if( m_labelName != null )
		{
			m_normalLabelColor = m_labelName.color;
			// Multiplying by gray halves the RGB channels and keeps alpha, so a white label
			// (1,1,1,1) becomes (0.5,0.5,0.5,1) when disabled.
			m_disableLabelColor = m_normalLabelColor * Color.gray;
		}
	}
	#endregion

	#region event handler
	void OnClickIcon()
	{
		// Clicks that arrive before SetInfo has stored a callback do nothing.
		if ( m_onClick != null ) m_onClick((int)m_menuId);
	}
	#endregion

}
