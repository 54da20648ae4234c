/*
 * Finds a shortest path between two cells of a grid of AStarGrid cells, moving only right, left,
 * up or down, using A* with Manhattan distance as the estimate. FindPath keeps an open list,
 * scanned in full for the lowest score each round, and a closed set. The cost, score and parent
 * values are written onto the cells themselves, so ClearPathfindingInfo should run before a new
 * search to reset them and the route flags. On reaching the goal, FindPath follows parent links
 * back to the start, marking route and filling pathes.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// マス目 (grids[y, x]) の上下左右を辿る A* 経路探索. 壁のマスは通れない.
/// </summary>
public class AStar : MonoBehaviour
{
	public int numOfGridX;
	public int numOfGridY;
	/// <summary>探索するマス. [行, 列]</summary>
	public AStarGrid[,] grids;
	/// <summary>見つけた経路のマスの位置 (スタートとゴールを含む). 見つからなければ null.</summary>
	public Vector3[] pathes;

	/// <summary>
	/// Entries with the same index form one neighbour offset: (+1,0), (-1,0), (0,+1), (0,-1).
	/// </summary>
	private static readonly int[] s_dx = { 1, -1, 0, 0 };
	private static readonly int[] s_dy = { 0, 0, 1, -1 };

	/// <summary>
	/// 前回の探索の経路と途中経過を消す.
	/// </summary>
	public void ClearPathfindingInfo()
	{
		pathes = null;
		if (grids == null)
		{
			return;
		}
		foreach (AStarGrid grid in grids)
		{
			grid.Clear();
		}
	}

	/// <summary>
	/// aStart から aGoal までの最短経路を探し, 経路上のマス (ゴールを除く) の route を立て, pathes に位置を入れる.
	/// </summary>
	public void FindPath(Point aStart, Point aGoal)
	{
		AStarGrid start = _getGrid(aStart.x, aStart.y);
		AStarGrid goal = _getGrid(aGoal.x, aGoal.y);
		// Leaves pathes untouched when either point is off the grid or the goal is a wall; only
		// the goal is checked for a wall.
		if (start == null || goal == null || goal.wall)
		{
			return;
		}
		List<AStarGrid> open = new List<AStarGrid>();
		HashSet<AStarGrid> closed = new HashSet<AStarGrid>();
		start.parent = null;
		start.cost = 0;
		start.score = _estimate(start, goal);
		open.Add(start);

		while (open.Count > 0)
		{
			// 一番見込みのあるマス
			AStarGrid node = open[0];
			// Only a strictly lower score replaces node, so ties keep the cell added to open
			// earliest.
			foreach (AStarGrid g in open)
			{
				if (g.score < node.score) { node = g; }
			}
			if (node == goal)
			{
				List<Vector3> path = new List<Vector3>();
				// Start's parent was set to null above, which ends this walk; Insert(0) orders
				// pathes from start to goal, and every cell but the goal gets route true.
				for (AStarGrid p = goal; p != null; p = p.parent)
				{
					p.route = p != goal;
					path.Insert(0, p.transform.position);
				}
				pathes = path.ToArray();
				return;
			}
			open.Remove(node);
			closed.Add(node);

			for (int i = 0; i < s_dx.Length; i++)
			{
				AStarGrid next = _getGrid(node.x + s_dx[i], node.y + s_dy[i]);
				if (next == null || next.wall || closed.Contains(next))
				{
					continue;
				}
				// Each step costs 1, so a cell two steps out has cost 2 and score 2 plus its
				// Manhattan distance.
				int cost = node.cost + 1;
				if (open.Contains(next))
				{
					// A cell already in open is re-parented only when this route is strictly
					// cheaper.
					if (cost >= next.cost) { continue; }
				}
				else
				{
					open.Add(next);
				}
				next.parent = node;
				next.cost = cost;
				next.score = cost + _estimate(next, goal);
			}
		}
	}

	private AStarGrid _getGrid(int aX, int aY)
	{
		// Out-of-range coordinates give null, which skips neighbours past the edge; grids is
		// indexed [y, x].
		if (grids == null || aX < 0 || aY < 0 || aX >= numOfGridX || aY >= numOfGridY)
		{
			return null;
		}
		return grids[aY, aX];
	}

	// 上下左右にしか進めないので, マンハッタン距離
	private static int _estimate(AStarGrid aFrom, AStarGrid aTo)
	{
		// From (1,2) to (4,0): 3 + 2 = 5.
		return Mathf.Abs(aFrom.x - aTo.x) + Mathf.Abs(aFrom.y - aTo.y);
	}
}
