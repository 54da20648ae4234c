// Stand-in for the PowerTools sprite-animation package: the game names only its namespace, in a
// using, so the namespace holds nothing the game can see.
namespace PowerTools {
	internal class PowerToolsNamespace { }
}
