/*
 * Draws a GUILayout button sized to DebugMenu.SIZE, returning true on its click frame.
 */
using UnityEngine;

public class DebugGUI {
	public static bool Button( string aName ) {
		return GUILayout.Button( aName, GUILayout.Width( DebugMenu.SIZE.x ), GUILayout.Height( DebugMenu.SIZE.y ) );
	}
}
