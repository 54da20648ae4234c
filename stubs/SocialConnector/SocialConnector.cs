// Stand-in for the SocialConnector share plug-in (a social service), which can't be had: the text it
// would hand to the system's share sheet is logged.
using UnityEngine;

public class SocialConnector {
	public static void Share(string text) {
		Debug.Log("SocialConnector.Share: " + text);
	}
}
