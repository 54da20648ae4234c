// Small working replacement of the i18n text library: the texts are the ones the game gives to
// NGUI's Localization (its text master data); Format fills "#name" with the value given for name,
// longer names first.
using System.Collections;
using System.Linq;

public class i18n {
	private static readonly i18n s_inst = new i18n();

	public static i18n Inst { get { return s_inst; } }

	/// <summary>A table of the pairs (name, value, name, value, ...).</summary>
	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[args[i].ToString()] = args[i + 1];
		}
		return table;
	}

	public string Localize(string key) {
		return Localization.instance.Get(key);
	}

	public string Format(string key) {
		return Localize(key);
	}

	public string Format(string key, Hashtable args) {
		string text = Localize(key);
		foreach (string name in args.Keys.Cast<string>().OrderByDescending(n => n.Length)) {
			object value = args[name];
			text = text.Replace("#" + name, value == null ? string.Empty : value.ToString());
		}
		return text;
	}
}
