using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The map's walk: the hero follows the node links of the map, and a locked stage's node is a wall
// until the sequence unlocks it (AcMapManager.SequenceStageUnlock clears StarNode.wall).
[Collection("Engine")]
public class MapTests
{
	private static AStarLinkListNode Node(Transform aParent, string aName, float aX, float aZ, bool aWall = false)
	{
		GameObject go = new GameObject(aName);
		go.transform.parent = aParent;
		go.transform.position = new Vector3(aX, 0, aZ);
		AStarLinkListNode node = go.AddComponent<AStarLinkListNode>();
		node.wall = aWall;
		return node;
	}

	private static void Link(AStarLinkListNode aA, AStarLinkListNode aB)
	{
		aA.Links.Add(aB);
		aB.Links.Add(aA);
	}

	[Fact]
	public void LockedStageBlocksTheWalkUntilUnlocked()
	{
		// home - locked - stage2 is the only way on; the hero may walk to the locked stage itself.
		AStarLinkList astar = new GameObject("Map").AddComponent<AStarLinkList>();
		AStarLinkListNode home = Node(astar.transform, "Home", 0, 0);
		AStarLinkListNode locked = Node(astar.transform, "Stage1", 10, 0, true);
		AStarLinkListNode stage2 = Node(astar.transform, "Stage2", 20, 0);
		Link(home, locked);
		Link(locked, stage2);

		Assert.Null(astar.FindPath(home, stage2));
		Assert.Equal(new[] { locked }, astar.FindPath(home, locked));

		locked.wall = false;
		Assert.Equal(new[] { locked, stage2 }, astar.FindPath(home, stage2));
		Object.Destroy(astar.gameObject);
	}

	[Fact]
	public void WalkTakesTheShorterWayAroundAWall()
	{
		// Two ways from A to D: over B (short, but B is a wall) or over C (long).
		AStarLinkList astar = new GameObject("Map").AddComponent<AStarLinkList>();
		AStarLinkListNode a = Node(astar.transform, "A", 0, 0);
		AStarLinkListNode b = Node(astar.transform, "B", 5, 0, true);
		AStarLinkListNode c = Node(astar.transform, "C", 5, 20);
		AStarLinkListNode d = Node(astar.transform, "D", 10, 0);
		Link(a, b); Link(b, d); Link(a, c); Link(c, d);

		Assert.Equal(new[] { c, d }, astar.FindPath(a, d));
		b.wall = false;
		Assert.Equal(new[] { b, d }, astar.FindPath(a, d));
		Object.Destroy(astar.gameObject);
	}
}
