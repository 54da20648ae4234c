// Stand-in for NGUI's helpers NGUITools and NGUIText, and its Localization component.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	// The component of that type the object holds, or null: unlike GetComponent, it never adds one
	// to an instance of a blank prefab.
	internal static T Held<T>(GameObject aObject) where T : class
	{
		T[] all = aObject.GetComponents<T>();
		return all.Length > 0 ? all[0] : null;
	}

	// Tells the widgets under the object that their parent has changed.
	public static void MarkParentAsChanged(GameObject aObject)
	{
		foreach (UIWidget widget in aObject.GetComponentsInChildren<UIWidget>()) widget.ParentHasChanged();
	}
}

public static class NGUIText
{
	private static readonly string[] s_styleSymbols = { "[-]", "[b]", "[i]", "[u]", "[s]", "[c]", "[/b]", "[/i]", "[/u]", "[/s]", "[/c]", "[sub]", "[sup]", "[/sub]", "[/sup]", "[/url]" };

	// Length of the markup symbol at the index ("[ff0000]", "[-]", "[b]", "[url=...]"...), 0 when none.
	public static int ParseSymbol(string aText, int aIndex)
	{
		if (aText == null || aIndex < 0 || aIndex >= aText.Length || aText[aIndex] != '[') return 0;
		foreach (string symbol in s_styleSymbols) {
			if (string.CompareOrdinal(aText, aIndex, symbol, 0, symbol.Length) == 0) return symbol.Length;
		}
		int close = aText.IndexOf(']', aIndex);
		if (close < 0) return 0;
		int length = close - aIndex + 1;
		if (length == 8 || length == 10) {
			for (int i = aIndex + 1; i < close; ++i) {
				if (!System.Uri.IsHexDigit(aText[i])) return 0;
			}
			return length;
		}
		if (string.CompareOrdinal(aText, aIndex, "[url=", 0, 5) == 0) return length;
		return 0;
	}
}

// The language the interface is in, and its text table.
public class Localization : MonoBehaviour
{
	private static Localization s_instance;
	private string m_language = "Japanese";		// the game's own language until Set names another
	private Dictionary<string, string> m_dictionary = new Dictionary<string, string>();

	// The scene's Localization, or a kept one made on first use.
	public static Localization instance
	{
		get {
			if (s_instance == null) {
				GameObject obj = new GameObject("Localization");
				DontDestroyOnLoad(obj);
				s_instance = obj.AddComponent<Localization>();
			}
			return s_instance;
		}
	}

	public string currentLanguage
	{
		get { return m_language; }
	}

	void Awake()
	{
		if (s_instance == null) s_instance = this;
	}

	public void Set(string aLanguage, Dictionary<string, string> aDictionary)
	{
		m_language = aLanguage;
		m_dictionary = aDictionary;
	}

	// The text of a key in the current language; the key itself where it has none.
	public string Get(string key)
	{
		string value;
		return m_dictionary.TryGetValue(key, out value) ? value : key;
	}
}
