/// <summary>
/// 整数と、その文字列の写しを組で持つ (メモリ上で片方だけ書き換えられたら分かる).
/// TrueValue は両方が一致している時の値, 一致しなければ 0.
/// </summary>
public class AcIntStringPair
{
	/// <summary>
	/// Set is the only writer of both fields and always writes them together, so they differ only
	/// if one is altered outside this class.
	/// </summary>
	private int m_value;
	private string m_text;

	public AcIntStringPair(int aValue)
	{
		Set(aValue);
	}

	public static AcIntStringPair[] InstantiateArray(int aCount)
	{
		AcIntStringPair[] array = new AcIntStringPair[aCount];
		for (int i = 0; i < aCount; ++i)
		{
			array[i] = new AcIntStringPair(0);
		}
		return array;
	}

	public void Set(int aValue)
	{
		m_value = aValue;
		m_text = aValue.ToString();
	}

	public void Add(int aValue)
	{
		// Adds to the checked value, so a mismatched pair restarts from 0: with a broken pair,
		// Add(5) stores 5.
		Set(TrueValue() + aValue);
	}

	public int TrueValue()
	{
		if (m_text != m_value.ToString())
		{
			LcLogger.Error("AcIntStringPair: value does not match its copy.");
			return 0;
		}
		return m_value;
	}
}
