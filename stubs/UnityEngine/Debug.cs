// Stand-in for the Unity engine (the host program, not rebuilt): Debug prints to standard output.
namespace UnityEngine {
	public static class Debug {
		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}
}
