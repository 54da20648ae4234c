/// <summary>
/// Callback delegate types for path results, graph nodes, graphs, scans and scan progress,
/// alongside enums for debug display modes, update threading, heuristics, path completion and queue
/// states, log levels and thread counts.
/// </summary>
public delegate UnityEngine.Vector3[] GetNextTargetDelegate(Pathfinding.Path p, UnityEngine.Vector3 currentPosition);

public delegate void NodeDelegate(Pathfinding.GraphNode node);

public delegate void OnGraphDelegate(Pathfinding.NavGraph graph);

public delegate void OnPathDelegate(Pathfinding.Path p);

public delegate void OnScanDelegate(AstarPath script);

public delegate void OnScanStatus(Pathfinding.Progress progress);

public delegate void OnVoidDelegate();

public enum GraphDebugMode
{
	Areas = 0,
	G = 1,
	H = 2,
	F = 3,
	Penalty = 4,
	Connections = 5,
	Tags = 6,
}

public enum GraphUpdateThreading
{
	UnityThread = 0,
	SeparateThread = 1,
	SeparateAndUnityInit = 2,
}

public enum Heuristic
{
	Manhattan = 0,
	DiagonalManhattan = 1,
	Euclidean = 2,
	/// <summary>
	/// None is three, not zero, so a default Heuristic is Manhattan.
	/// </summary>
	None = 3,
}

public enum PathCompleteState
{
	NotCalculated = 0,
	Error = 1,
	Complete = 2,
	Partial = 3,
}

public enum PathLog
{
	None = 0,
	Normal = 1,
	Heavy = 2,
	InGame = 3,
	OnlyErrors = 4,
}

public enum PathState
{
	Created = 0,
	PathQueue = 1,
	Processing = 2,
	ReturnQueue = 3,
	Returned = 4,
}

public enum ThreadCount
{
	/// <summary>
	/// Negative values mark the automatic choices, which keeps them apart from the explicit counts
	/// zero to eight.
	/// </summary>
	AutomaticLowLoad = -1,
	AutomaticHighLoad = -2,
	None = 0,
	One = 1,
	Two = 2,
	Three = 3,
	Four = 4,
	Five = 5,
	Six = 6,
	Seven = 7,
	Eight = 8,
}
