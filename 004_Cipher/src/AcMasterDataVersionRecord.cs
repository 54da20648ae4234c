using Master;
using System;
using UnityEngine;

#region VersionRecord
/// <summary>
/// バージョン情報のレコードデータクラス
/// </summary>
public class AcMasterDataVersionRecord : AiDataRecord
{
	/// <summary>種別</summary>
	public int Type;
	
	/// <summary>バージョン</summary>
	public int Version;
		
	/// <summary>コンストラクタ</summary>
	public AcMasterDataVersionRecord()
	{
		// Both fields are signed, unlike the other tables, so negative values are allowed.
		Type = 0;
		Version = 0;
	}
	
	/// <summary>
	/// クリアー
	/// </summary>
	public void Clear()
	{
	}
	
	/// <summary>
	/// プロット
	/// </summary>
	/// <return>文字列を返す</return>
	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			Type.ToString(),
			Version.ToString()
		}, " : ");
	}
	
	/// <summary>
	/// 検査
	/// </summary>
	/// <return>正しければ true を返す</return>
	public bool IsValidate()
	{
		if(!IsValidateType(Type)){
			Debug.LogError("Type");
			return false;
		}

		if(!IsValidateVersion(Version)){
			Debug.LogError("Version");
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aType">種別</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateType(int aType)
	{
		// Only zero is rejected; a negative type passes.
		return 0 != aType;
	}

	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aVersion">バージョン</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateVersion(int aVersion)
	{
		// Only zero is rejected; a negative version passes.
		return 0 != aVersion;
	}
}
#endregion			//	VersionRecord
