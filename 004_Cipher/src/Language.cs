/// <summary>
/// Language and Locale match by number: English with en_US, Japanese with ja_JP.
/// </summary>
public enum Language
{
	English = 0,
	Japanese = 1,
}

public enum Locale
{
	en_US = 0,
	ja_JP = 1,
}
