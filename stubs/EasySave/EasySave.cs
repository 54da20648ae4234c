// Small working replacement of the EasySave save-file library: each value is written to a file of
// its own in the engine's Application.persistentDataPath. With encryptionOn the file is
// AES-encrypted with a key made from encryptionPassword (SHA-256 of its text) and a fresh IV at the
// start of the file. Loading a file that does not exist gives the type's default value.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EasySave {
	public static bool encryptionOn;
	public static string encryptionPassword = string.Empty;

	public static void saveInt(int value, string fileName) { Write(fileName, w => w.Write(value)); }
	public static void saveLong(long value, string fileName) { Write(fileName, w => w.Write(value)); }
	public static void saveULong(ulong value, string fileName) { Write(fileName, w => w.Write(value)); }
	public static void saveString(string value, string fileName) { Write(fileName, w => w.Write(value ?? string.Empty)); }
	public static void saveBool(bool value, string fileName) { Write(fileName, w => w.Write(value)); }
	public static void saveFloat(float value, string fileName) { Write(fileName, w => w.Write(value)); }

	public static void save(byte[] value, string fileName) {
		Write(fileName, w => { w.Write(value.Length); w.Write(value); });
	}

	public static void save(int[] value, string fileName) {
		Write(fileName, w => { w.Write(value.Length); foreach (int v in value) w.Write(v); });
	}

	public static void save(string[] value, string fileName) {
		Write(fileName, w => { w.Write(value.Length); foreach (string v in value) w.Write(v ?? string.Empty); });
	}

	public static int loadInt(string fileName) { return Read(fileName, r => r.ReadInt32()); }
	public static long loadLong(string fileName) { return Read(fileName, r => r.ReadInt64()); }
	public static ulong loadULong(string fileName) { return Read(fileName, r => r.ReadUInt64()); }
	public static string loadString(string fileName) { return Read(fileName, r => r.ReadString()); }
	public static bool loadBool(string fileName) { return Read(fileName, r => r.ReadBoolean()); }
	public static float loadFloat(string fileName) { return Read(fileName, r => r.ReadSingle()); }
	public static byte[] loadByteArray(string fileName) { return Read(fileName, r => r.ReadBytes(r.ReadInt32())); }

	public static int[] loadIntArray(string fileName) {
		return Read(fileName, r => {
			int[] values = new int[r.ReadInt32()];
			for (int i = 0; i < values.Length; i++) values[i] = r.ReadInt32();
			return values;
		});
	}

	public static string[] loadStringArray(string fileName) {
		return Read(fileName, r => {
			string[] values = new string[r.ReadInt32()];
			for (int i = 0; i < values.Length; i++) values[i] = r.ReadString();
			return values;
		});
	}

	public static bool fileExists(string fileName) { return File.Exists(FilePath(fileName)); }

	public static void deleteFile(string fileName) { File.Delete(FilePath(fileName)); }

	private static string FilePath(string fileName) { return Path.Combine(Application.persistentDataPath, fileName); }

	private static void Write(string fileName, Action<BinaryWriter> write) {
		MemoryStream ms = new MemoryStream();
		using (BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8, true)) {
			write(w);
		}
		byte[] data = ms.ToArray();
		if (encryptionOn) {
			using (Aes aes = CreateAes()) {
				aes.GenerateIV();
				byte[] cipher = aes.EncryptCbc(data, aes.IV);
				data = new byte[aes.IV.Length + cipher.Length];
				aes.IV.CopyTo(data, 0);
				cipher.CopyTo(data, aes.IV.Length);
			}
		}
		File.WriteAllBytes(FilePath(fileName), data);
	}

	private static T Read<T>(string fileName, Func<BinaryReader, T> read) {
		string path = FilePath(fileName);
		if (!File.Exists(path)) {
			return default(T);
		}
		byte[] data = File.ReadAllBytes(path);
		if (encryptionOn) {
			using (Aes aes = CreateAes()) {
				int ivLength = aes.BlockSize / 8;
				data = aes.DecryptCbc(new ReadOnlySpan<byte>(data, ivLength, data.Length - ivLength), new ReadOnlySpan<byte>(data, 0, ivLength));
			}
		}
		using (BinaryReader r = new BinaryReader(new MemoryStream(data), Encoding.UTF8)) {
			return read(r);
		}
	}

	private static Aes CreateAes() {
		Aes aes = Aes.Create();
		aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(encryptionPassword ?? string.Empty));
		return aes;
	}
}
