/*
 * Runs A* over nodes joined through their Links, using straight-line world distance as both edge
 * cost and estimate. As in the grid search, cost, score and parent live on the nodes, with an open
 * list scanned in full and a closed set. The result runs from the node after the start up to the
 * goal.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ノードの繋がりを辿る A* 経路探索. ノードは子オブジェクトに置かれる.
/// </summary>
public class AStarLinkList : MonoBehaviour
{
	//-------------------------------------------------------------------------
	/// <summary>
	/// aStart から aGoal までの経路 (aStart を含まず aGoal を含む). 辿れなければ null.
	/// </summary>
	public List<AStarLinkListNode> FindPath(AStarLinkListNode aStart, AStarLinkListNode aGoal)
	{
		if (aStart == null || aGoal == null)
		{
			return null;
		}
		List<AStarLinkListNode> open = new List<AStarLinkListNode>();
		HashSet<AStarLinkListNode> closed = new HashSet<AStarLinkListNode>();
		aStart.parent = null;
		aStart.cost = 0;
		aStart.score = Vector3.Distance(aStart.transform.position, aGoal.transform.position);
		open.Add(aStart);

		while (open.Count > 0)
		{
			// 一番見込みのあるノード
			AStarLinkListNode node = open[0];
			foreach (AStarLinkListNode n in open)
			{
				if (n.score < node.score) { node = n; }
			}
			if (node == aGoal)
			{
				List<AStarLinkListNode> path = new List<AStarLinkListNode>();
				// The walk stops at aStart, so aStart is left out; when aStart is aGoal the list
				// is empty.
				for (AStarLinkListNode p = aGoal; p != aStart; p = p.parent)
				{
					path.Insert(0, p);
				}
				return path;
			}
			open.Remove(node);
			closed.Add(node);

			foreach (AStarLinkListNode next in node.Links)
			{
				// 壁はゴールでなければ通れない
				if (next == null || closed.Contains(next) || (next.wall && next != aGoal))
				{
					continue;
				}
				// Two nodes 3 units apart add 3.0 to the running cost.
				float cost = node.cost + Vector3.Distance(node.transform.position, next.transform.position);
				if (open.Contains(next))
				{
					if (cost >= next.cost) { continue; }
				}
				else
				{
					open.Add(next);
				}
				next.parent = node;
				next.cost = cost;
				next.score = cost + Vector3.Distance(next.transform.position, aGoal.transform.position);
			}
		}
		// Reached when open empties without reaching the goal.
		return null;
	}
}
