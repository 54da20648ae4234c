// Stand-in for the Lobi chat SDK (a social service), which can't be had: the chat app is never
// there, so the web page is opened through the engine.
using UnityEngine;

public class LobiBridge {
	public static void Launch(string webUrl, string appUrl) {
		Application.OpenURL(webUrl);
	}
}
