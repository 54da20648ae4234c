/*
 * Pairs a file key with a numeric Id. IsValidate requires only a non-empty Key, so an Id of 0 is
 * accepted.
 */
using UnityEngine;

public class AcMasterDataFileIdRecord : AiDataRecord
{
	public string Key;
	public uint Id;

	public AcMasterDataFileIdRecord()
	{
		Key = string.Empty;
		Id = 0;
	}

	public void Clear()
	{
	}

	public string Plot()
	{
		string[] aStringList = {
			Key,
			Id.ToString(),
		};

		return LcUtility.AppendStringList(aStringList, " : ");
	}

	public bool IsValidate()
	{
		if (!IsValidateKey(Key))
		{
			Debug.LogError("Key");
			return false;
		}

		return true;
	}

	public static bool IsValidateKey(string aKey)
	{
		if (string.IsNullOrEmpty(aKey))
		{
			return false;
		}

		return true;
	}
}
