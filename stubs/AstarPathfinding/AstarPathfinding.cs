// Stand-in for the A* Pathfinding Project, which can't be had: the game keeps only its delegate and
// enum file (AstarEnums.cs) and its namespaces in a using, so only the types it names are here.
using UnityEngine;

public class AstarPath : MonoBehaviour { }

namespace Pathfinding {
	public class Path { }
	public class GraphNode { }
	public class NavGraph { }
	public class Progress { }
}

namespace Pathfinding.Serialization.JsonFx {
	internal class JsonFxNamespace { }
}

namespace Pathfinding.Ionic.Zip {
	internal class ZipNamespace { }
}
