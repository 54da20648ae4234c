/*
 * Marks a town facility entrance on the map with the menu it opens; the value is Invalid until it
 * is set.
 */
using UnityEngine;

/// <summary>
/// 街の施設の入り口. どのメニューの施設かをシーンで持つ.
/// </summary>
public class AcMapTownNode : AcMapNodeBase
{
	#region exported variables
	[SerializeField] private EMapMenu	m_MenuId = EMapMenu.Invalid;
	#endregion

	#region properties
	public EMapMenu	MenuId { get { return m_MenuId; } }
	#endregion
}
