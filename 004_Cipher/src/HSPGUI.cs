/*
 * Holds the shared font sizes and layout helpers the example screens draw with. ApplyResolution
 * picks a size set. PresetGUI saves the current GUI.skin sizes and swaps those sizes in at the
 * start of an OnGUI pass, and RestoreGUI puts the saved ones back at the end, so the two must be
 * called as a pair. Buttons and fields size themselves from the current screen width and height.
 */
using UnityEngine;

public class HSPGUI {
	// default font sizes
	public static int LabelFontSize = 15;
	public static int BoxFontSize = 20;
	public static int SelectionGridBoxFontSize = 13;
	public static int ButtonFontSize = 20;
	public static int TextAreaFontSize = 20;
	/// <summary>
	/// Divisor of Screen.height for button height: 10 gives 192 pixel buttons on a 1920 pixel tall
	/// screen.
	/// </summary>
	public static int ButtonHeightRatio = 10; 

	/// <summary>
	/// Written by PresetGUI and read back by RestoreGUI; a second PresetGUI before RestoreGUI
	/// overwrites them.
	/// </summary>
	public static int OldLabelFontSize;
	public static int OldBoxFontSize;
	public static int OldButtonFontSize;
	public static int OldTextAreaFontSize;

	public static void ApplyResolution() {
		// Uses the display resolution, while the layout helpers use Screen.width and
		// Screen.height.
		Resolution r = Screen.currentResolution;
		int w = r.width;
		int h = r.height;

		// Only these exact sizes or ranges change the fields; anything else, such as 1280 by 720,
		// keeps the current values. The first branch needs both sides below 320 by 480.
		if((w < 320) && (h < 480)) {
			LabelFontSize = 9;
			BoxFontSize = 12;
			SelectionGridBoxFontSize = 10;
			ButtonFontSize = 10;
			TextAreaFontSize = 12;
			ButtonHeightRatio = 12;
		} else if((w == 320) && (h == 480)) {
			LabelFontSize = 11;
			BoxFontSize = 14;
			SelectionGridBoxFontSize = 12;
			ButtonFontSize = 14;
			TextAreaFontSize = 14;
			ButtonHeightRatio = 12;
		} else if((w == 360) && (h == 640)) {
			LabelFontSize = 11;
			BoxFontSize = 15;
			SelectionGridBoxFontSize = 13;
			ButtonFontSize = 15;
			TextAreaFontSize = 15;
			ButtonHeightRatio = 11;
		} else if( ((w == 480) && (h == 800)) || ((w == 480) && (h == 854)) ) {
			LabelFontSize = 11;
			BoxFontSize = 17;
			SelectionGridBoxFontSize = 15;
			ButtonFontSize = 17;
			TextAreaFontSize = 17;
			ButtonHeightRatio = 10;
		} else if((w == 540) && (h == 960)) {
			LabelFontSize = 12;
			BoxFontSize = 20;
			SelectionGridBoxFontSize = 17;
			ButtonFontSize = 25;
			TextAreaFontSize = 19;
			ButtonHeightRatio = 8;
		} else if((w >= 640) && (h >= 960)) {
			LabelFontSize = 20;
			BoxFontSize = 20;
			SelectionGridBoxFontSize = 30;
			ButtonFontSize = 40;
			TextAreaFontSize = 20;
			ButtonHeightRatio = 6;
		}
	}
	
	public static void SetTextStyle(GUIStyle textStyle, Color color) {
		// Font size is fixed at 20 here and ignores the resolution-based sets.
		textStyle.fontSize = 20;
		textStyle.alignment = TextAnchor.UpperLeft;
		textStyle.wordWrap = true;
		textStyle.padding = new RectOffset(10, 10, 10, 10);
		textStyle.stretchHeight = true;
		textStyle.stretchWidth = false;
		textStyle.normal.textColor = color;
	}
		
	// width of left menu
	public static float MenuWidth {
		get
		{
			// Half the screen plus 20, so 560 on a 1080 wide screen, leaving room beside the
			// half-width buttons.
			return (Screen.width/2) + 20;
		}
	}
	
	// gui functions
	public static bool Button(string buttonName) 
	{
		return GUILayout.Button(buttonName, GUILayout.Width((Screen.width/2)), GUILayout.Height(Screen.height/ButtonHeightRatio));
	}
	
	public static void Label(string label) 
	{
		GUILayout.Label(label, GUILayout.MinHeight(30), GUILayout.Width((Screen.width/4)));
	}
	
	public static void LabelAndTextField(string label, ref string text)
	{
		GUILayout.BeginHorizontal();
		GUILayout.Label(label, GUILayout.MinHeight(30), GUILayout.Width((Screen.width/4)));
		text = GUILayout.TextField(text, GUILayout.MinHeight(30), GUILayout.MaxWidth((Screen.width/4)));
		GUILayout.EndHorizontal();
	}
	
	public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options)
	{	
		// The button style switches to the grid size just for this call and is then set to
		// ButtonFontSize, not to the value it had before.
		GUI.skin.button.fontSize = SelectionGridBoxFontSize;
		selected = GUILayout.SelectionGrid(selected, texts, xCount, options);
		GUI.skin.button.fontSize = ButtonFontSize;
		return selected;
	}
	
	public static int LabelAndSelectionGrid(string label, int selected, string[] texts, int xCount, params GUILayoutOption[] options)
	{
		GUILayout.BeginHorizontal();
		Label(label);
		selected = SelectionGrid(selected, texts, xCount, options);
		GUILayout.EndHorizontal();
		return selected;
	}
	
	public static void PresetGUI() {
		OldLabelFontSize = GUI.skin.label.fontSize;
		OldBoxFontSize = GUI.skin.box.fontSize;
		OldButtonFontSize = GUI.skin.button.fontSize;
		OldTextAreaFontSize = GUI.skin.textArea.fontSize;

		GUI.skin.label.fontSize = LabelFontSize;
		GUI.skin.box.fontSize = BoxFontSize;
		GUI.skin.button.fontSize = ButtonFontSize;
		GUI.skin.textArea.fontSize = TextAreaFontSize;
	}

	public static void RestoreGUI() {
		GUI.skin.label.fontSize = OldLabelFontSize;
		GUI.skin.box.fontSize = OldBoxFontSize;
		GUI.skin.button.fontSize = OldButtonFontSize;
		GUI.skin.textArea.fontSize = OldTextAreaFontSize;
	}
}
