using System;
using UnityEngine;

namespace NE.Hsp {
	public class HSPUnityPlugin {
		/// <summary>
		/// Has no setter; always returns the same literal.
		/// </summary>
		public static string Version {
			get {
				return "2.38.0";
			}
		}

		/// <summary>
		/// These static settings are shared process-wide and start at language defaults (null,
		/// zero, false) until something assigns them.
		/// </summary>
		public static string ObjectName { get; set; }
		public static int GameNo { get; set; }
		public static string GameId { get; set; }
		public static string GameVersion { get; set; }
		public static HSPLaunchingZoneType LaunchingZone { get; set; }
		public static LogLevelType LogLevel { get; set; }
		public static bool UseUiForVersionCheck { get; set; }
		public static bool UseUiForWelcomeMessage { get; set; }
		public static bool UseUiForMaintenance { get; set; }
	}

}
