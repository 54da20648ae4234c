/*
 * Exposes, read-only, the path graph and the entry and goal nodes assigned in the inspector for a
 * facility building; any of them may be unassigned.
 */
using UnityEngine;

/// <summary>
/// 施設の建物. 中を歩く経路と入口・行き先のノードを持つ (無い施設もある).
/// </summary>
public class AcTownFacility : MonoBehaviour
{
	#region exported variables
	[SerializeField] private AStarLinkList		m_AStar;
	[SerializeField] private AStarLinkListNode	m_StartNode;
	[SerializeField] private AStarLinkListNode	m_GoalNode;
	#endregion

	#region properties
	public AStarLinkList		AStar { get { return m_AStar; } }
	public AStarLinkListNode	StartNode { get { return m_StartNode; } }
	public AStarLinkListNode	GoalNode { get { return m_GoalNode; } }
	#endregion
}
