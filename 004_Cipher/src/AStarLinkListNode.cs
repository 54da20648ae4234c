/*
 * Pathfinding node whose neighbour links are set in the scene; wall marks it impassable, and cost,
 * score and parent hold non-serialized values for one search.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 経路探索のノード. 隣のノードへの繋がりはシーンで設定する.
/// </summary>
public class AStarLinkListNode : MonoBehaviour
{
	[SerializeField] private List<AStarLinkListNode>	m_links = new List<AStarLinkListNode>();

	// 通れないノード
	public bool	wall = false;

	// 探索中の値
	[System.NonSerialized] public float	cost;
	[System.NonSerialized] public float	score;
	[System.NonSerialized] public AStarLinkListNode	parent;

	public List<AStarLinkListNode>	Links { get { return m_links; } }
}
