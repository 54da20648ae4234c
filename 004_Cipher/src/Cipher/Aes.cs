/*
 * Encrypts and decrypts byte arrays with AES-128 in CBC mode with PKCS7 padding, each call
 * building a fresh RijndaelManaged keyed from KEY. Encrypt and Decrypt pair up using the IV
 * constant. EncryptWithIV instead puts a generated 16-byte IV in front of the ciphertext, and
 * DecryptWithIV reads it back off the front.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace Cipher
{
	class Aes
	{
		/// <summary>
		/// Both constants are used as UTF-8 bytes, and each must encode to 16 bytes to fit the
		/// 128-bit key and block sizes.
		/// </summary>
		const string KEY = "REPLACE_WITH_KEY";
		const string IV = "REPLACE_WITH_IV_";
		/// <summary>
		/// 暗号化
		/// </summary>
		public static byte[] Encrypt(byte[] src)
		{
			RijndaelManaged aes = new RijndaelManaged();
			aes.BlockSize = 128;
			aes.KeySize = 128;
			aes.IV = Encoding.UTF8.GetBytes(IV);
			aes.Key = Encoding.UTF8.GetBytes(KEY);
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			using(ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				byte[] dest = encryptor.TransformFinalBlock(src, 0, src.Length);
				return dest;
			}
		}
		
		/// <summary>
		/// 復号化
		/// </summary>
		public static byte[] Decrypt(byte[] src)
		{
			RijndaelManaged aes = new RijndaelManaged();
			aes.BlockSize = 128;
			aes.KeySize = 128;
			aes.IV = Encoding.UTF8.GetBytes(IV);
			aes.Key = Encoding.UTF8.GetBytes(KEY);
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			using(ICryptoTransform decryptor = aes.CreateDecryptor())
			{
				byte[] dest = decryptor.TransformFinalBlock(src, 0, src.Length);
				return dest;
			}
		}
		
		/// <summary>
		/// 暗号化（IV追加）
		/// </summary>
		public static byte[] EncryptWithIV(byte[] src)
		{
			RijndaelManaged aes = new RijndaelManaged();
			aes.GenerateIV();
			aes.BlockSize = 128;
			aes.KeySize = 128;
			aes.Key = Encoding.UTF8.GetBytes(KEY);
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			using(ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				byte[] cipherBytes = encryptor.TransformFinalBlock(src, 0, src.Length);

				byte[] ivBytes = new byte[16];
				Array.Copy(aes.IV, ivBytes, 16);

				// PKCS7 always pads, so 20 input bytes give 32 cipher bytes and 16 + 32 = 48 bytes
				// are returned.
				byte[] dest = ivBytes.Concat(cipherBytes).ToArray();
				return dest;
			}
		}
		
		/// <summary>
		/// 復号化（IV外部化）
		/// </summary>
		public static byte[] DecryptWithIV(byte[] src)
		{
			byte[] iv = new byte[16];
			// Fewer than 16 input bytes makes Array.Copy throw, while 48 bytes split into a
			// 16-byte IV and 32 cipher bytes.
			Array.Copy(src, 0, iv, 0, 16);
			byte[] cipherBytes = new byte[src.Length - 16];
			Array.Copy(src, 16, cipherBytes, 0, src.Length - 16);

			RijndaelManaged aes = new RijndaelManaged();
			aes.BlockSize = 128;
			aes.KeySize = 128;
			aes.IV = iv;
			aes.Key = Encoding.UTF8.GetBytes(KEY);
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			using(ICryptoTransform decryptor = aes.CreateDecryptor())
			{
				byte[] dest = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
				return dest;
			}
		}
	}
}
