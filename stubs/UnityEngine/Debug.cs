// Stand-in for the Unity engine (the host program, not rebuilt): Debug prints to standard output.
using System;

namespace UnityEngine {
	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
		public static void Log(object message, Object context) => Log(message);
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
		public static void LogWarning(object message, Object context) => LogWarning(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
		public static void LogError(object message, Object context) => LogError(message);
		public static void LogException(Exception exception) => Console.WriteLine("Exception: " + exception);
		public static void LogException(Exception exception, Object context) => LogException(exception);
		/// <summary>
		/// Fixed at true here; Unity gives false in a player not built for development.
		/// </summary>
		public static bool isDebugBuild => true;
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void Break() { }
	}
}
