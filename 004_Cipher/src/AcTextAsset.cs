/*
 * Holds text set by decrypting a given encrypted string with AcCipherKey.DecryptText.
 */
using UnityEngine;

public class AcTextAsset : ScriptableObject 
{
	public string text { get; set; }

	public void SetDecryptText(string aEncryptText)
	{
		text = AcCipherKey.DecryptText(aEncryptText);
	}
}
