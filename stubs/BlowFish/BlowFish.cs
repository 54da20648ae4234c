// Stand-in for the BlowFish cipher class the dungeon save uses: Blowfish in ECB mode from
// BouncyCastle. Text is taken as UTF-16 ("Unicode"), padded with zero bytes to whole blocks, and the
// cipher text is written as hex digits.
using System;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

public class BlowFish {
	private const int BLOCK_SIZE = 8;

	private readonly byte[] m_key;

	/// <summary>The key text's UTF-8 bytes are the key.</summary>
	public BlowFish(string aKey) {
		m_key = Encoding.UTF8.GetBytes(aKey);
	}

	public string Encrypt_ECB_Unicode(string aText) {
		byte[] plain = Encoding.Unicode.GetBytes(aText);
		byte[] data = new byte[(plain.Length + BLOCK_SIZE - 1) / BLOCK_SIZE * BLOCK_SIZE];
		Array.Copy(plain, data, plain.Length);
		return Convert.ToHexString(Run(true, data));
	}

	/// <summary>Text that is not hex digits of whole blocks gives an empty string.</summary>
	public string Decrypt_ECB_Unicode(string aText) {
		if (aText.Length % (BLOCK_SIZE * 2) != 0) {
			return string.Empty;
		}
		byte[] data;
		try {
			data = Convert.FromHexString(aText);
		}
		catch (FormatException) {
			return string.Empty;
		}
		return Encoding.Unicode.GetString(Run(false, data)).TrimEnd('\0');
	}

	private byte[] Run(bool aIsEncrypt, byte[] aData) {
		BlowfishEngine engine = new BlowfishEngine();
		engine.Init(aIsEncrypt, new KeyParameter(m_key));
		byte[] output = new byte[aData.Length];
		for (int i = 0; i < aData.Length; i += BLOCK_SIZE) {
			engine.ProcessBlock(aData, i, output, i);
		}
		return output;
	}
}
