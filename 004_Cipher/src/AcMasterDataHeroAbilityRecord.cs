/*
 * Holds one row of the hero ability table: an Id, an ability type, text keys, effect ids, and two
 * parameter tracks with one text value per level from 1 to 15. The constructor gives every field a
 * default, and the loader leaves that default in place for any empty optional column. GetParam00
 * and GetParam01 pick a track value by level, and their IntString variants turn fractional values
 * into whole percentages. IsValidate is the gate the loader uses to keep or drop a parsed row, and
 * Plot renders the row for its log.
 */
#region Header
using System.Globalization;
using UnityEngine;
#endregion Header

/*===========================================================================*/

/// <summary>
/// AcMasterDataHeroAbilityレコードに対して、静的アクセス用にkeyごとにstringでまとめたヘルパーが必要な場合に使用するデータクラス
/// </summary>
public class AcMasterDataHeroAbilityRecord : AiDataRecord
{
	public uint Id;
	public uint AbilityType;
	public string InfoKey;
	public string EmitInfoKey;
	public uint EmitEffectId;
	public uint EmitEffectSeId;
	/// <summary>
	/// Parameter values stay as the text read from the table. The first number in the name is the
	/// track (00 or 01), and the second is the level that GetParam00 or GetParam01 maps to it.
	/// </summary>
	public string Param00_Lv01;
	public string Param00_Lv02;
	public string Param00_Lv03;
	public string Param00_Lv04;
	public string Param00_Lv05;
	public string Param00_Lv06;
	public string Param00_Lv07;
	public string Param00_Lv08;
	public string Param00_Lv09;
	public string Param00_Lv10;
	public string Param00_Lv11;
	public string Param00_Lv12;
	public string Param00_Lv13;
	public string Param00_Lv14;
	public string Param00_Lv15;
	public string Param01_Lv01;
	public string Param01_Lv02;
	public string Param01_Lv03;
	public string Param01_Lv04;
	public string Param01_Lv05;
	public string Param01_Lv06;
	public string Param01_Lv07;
	public string Param01_Lv08;
	public string Param01_Lv09;
	public string Param01_Lv10;
	public string Param01_Lv11;
	public string Param01_Lv12;
	public string Param01_Lv13;
	public string Param01_Lv14;
	public string Param01_Lv15;

	/*-----------------------------------------------------------------------*/
	public AcMasterDataHeroAbilityRecord()
	{
		// 値の初期化
		Id = 0;
		// Strings start empty rather than null, and numbers start at 0. IsValidate treats an Id or
		// AbilityType of 0, and an empty InfoKey, as missing.
		AbilityType = 0;
		InfoKey = string.Empty;
		EmitInfoKey = string.Empty;
		EmitEffectId = 0;
		EmitEffectSeId = 0;
		Param00_Lv01 = string.Empty;
		Param00_Lv02 = string.Empty;
		Param00_Lv03 = string.Empty;
		Param00_Lv04 = string.Empty;
		Param00_Lv05 = string.Empty;
		Param00_Lv06 = string.Empty;
		Param00_Lv07 = string.Empty;
		Param00_Lv08 = string.Empty;
		Param00_Lv09 = string.Empty;
		Param00_Lv10 = string.Empty;
		Param00_Lv11 = string.Empty;
		Param00_Lv12 = string.Empty;
		Param00_Lv13 = string.Empty;
		Param00_Lv14 = string.Empty;
		Param00_Lv15 = string.Empty;
		Param01_Lv01 = string.Empty;
		Param01_Lv02 = string.Empty;
		Param01_Lv03 = string.Empty;
		Param01_Lv04 = string.Empty;
		Param01_Lv05 = string.Empty;
		Param01_Lv06 = string.Empty;
		Param01_Lv07 = string.Empty;
		Param01_Lv08 = string.Empty;
		Param01_Lv09 = string.Empty;
		Param01_Lv10 = string.Empty;
		Param01_Lv11 = string.Empty;
		Param01_Lv12 = string.Empty;
		Param01_Lv13 = string.Empty;
		Param01_Lv14 = string.Empty;
		Param01_Lv15 = string.Empty;
	}

	/// <summary>
	/// 説明(翻訳済み)
	/// </summary>
	public string Info{ get{ return AcMasterDataText.GetText( InfoKey ).Replace( "\\n", "\n" );}}

	/*-----------------------------------------------------------------------*/
	public void Clear()
	{

	}

	/// <summary>
	/// Levels outside 1 to 15, such as 0, -1 or 16, fall back to the level 1 value rather than
	/// failing.
	/// </summary>
	public string GetParam00(int aLevel)
	{
		switch ( aLevel )
		{
		case 1:	return Param00_Lv01;
		case 2:	return Param00_Lv02;
		case 3:	return Param00_Lv03;
		case 4:	return Param00_Lv04;
		case 5:	return Param00_Lv05;
		case 6:	return Param00_Lv06;
		case 7:	return Param00_Lv07;
		case 8:	return Param00_Lv08;
		case 9:	return Param00_Lv09;
		case 10:	return Param00_Lv10;
		case 11:	return Param00_Lv11;
		case 12:	return Param00_Lv12;
		case 13:	return Param00_Lv13;
		case 14:	return Param00_Lv14;
		case 15:	return Param00_Lv15;
		default:	return Param00_Lv01;
		}
	}
	
	/// <summary>
	/// Values below 1 are read as fractions and returned as rounded percentages: "0.256" gives 25.6
	/// + 0.5 = 26.1, cast to 26, so the result is "26". Values of 1 or more come back as the
	/// original text, so "2.0" stays "2.0". An empty value returns an empty string without any
	/// parsing.
	/// </summary>
	public string GetParam00IntString(int aLevel)
	{
		string ability = GetParam00(aLevel);
		if(string.IsNullOrEmpty(ability))
		{
			return string.Empty;
		}

		// float.Parse throws on text that is not a number; the table's dotted ratios are read
		// culture-invariant, so "0.5" is a half on a device whose decimal separator is a comma too.
		float ability_f = float.Parse(ability, CultureInfo.InvariantCulture);
		return (ability_f < 1.0f) ? ( (int)((ability_f * 100.0f) + 0.5f) ).ToString() : ability;
	}
	
	public string GetParam01(int aLevel)
	{
		switch ( aLevel )
		{
		case 1:	return Param01_Lv01;
		case 2:	return Param01_Lv02;
		case 3:	return Param01_Lv03;
		case 4:	return Param01_Lv04;
		case 5:	return Param01_Lv05;
		case 6:	return Param01_Lv06;
		case 7:	return Param01_Lv07;
		case 8:	return Param01_Lv08;
		case 9:	return Param01_Lv09;
		case 10:	return Param01_Lv10;
		case 11:	return Param01_Lv11;
		case 12:	return Param01_Lv12;
		case 13:	return Param01_Lv13;
		case 14:	return Param01_Lv14;
		case 15:	return Param01_Lv15;
		default:	return Param01_Lv01;
		}
	}
	
	/// <summary>
	/// Same conversion as GetParam00IntString, applied to the second parameter track.
	/// </summary>
	public string GetParam01IntString(int aLevel)
	{
		string ability = GetParam01(aLevel);
		if(string.IsNullOrEmpty(ability))
		{
			return string.Empty;
		}

		float ability_f = float.Parse(ability, CultureInfo.InvariantCulture);
		return (ability_f < 1.0f) ? ( (int)((ability_f * 100.0f) + 0.5f) ).ToString() : ability;
	}

	/// <summary>
	/// Joins all 36 fields with " : " in column order. The loader logs this text for rows that fail
	/// IsValidate.
	/// </summary>
	public string Plot()
	{
		return LcUtility.AppendStringList( new string[]{Id.ToString(), AbilityType.ToString(), InfoKey, EmitInfoKey, EmitEffectId.ToString(), EmitEffectSeId.ToString(), Param00_Lv01, Param00_Lv02, Param00_Lv03, Param00_Lv04, Param00_Lv05, Param00_Lv06, Param00_Lv07, Param00_Lv08, Param00_Lv09, Param00_Lv10, Param00_Lv11, Param00_Lv12, Param00_Lv13, Param00_Lv14, Param00_Lv15, Param01_Lv01, Param01_Lv02, Param01_Lv03, Param01_Lv04, Param01_Lv05, Param01_Lv06, Param01_Lv07, Param01_Lv08, Param01_Lv09, Param01_Lv10, Param01_Lv11, Param01_Lv12, Param01_Lv13, Param01_Lv14, Param01_Lv15}, " : " );
	}

	/*-----------------------------------------------------------------------*/
	public bool IsValidate()
	{
		// Checks run in the order Id, AbilityType, InfoKey and stop at the first failure, so the
		// log names only one field even when several are bad. No other field is checked.
		if( ! AcMasterDataHeroAbilityRecord.IsValidateId( Id ) )
		{
			Debug.LogError( "Id" );
			return false;
		}
		if( ! AcMasterDataHeroAbilityRecord.IsValidateAbilityType( AbilityType ) )
		{
			Debug.LogError( "AbilityType" );
			return false;
		}
		if( ! AcMasterDataHeroAbilityRecord.IsValidateInfoKey( InfoKey ) )
		{
			Debug.LogError( "InfoKey" );
			return false;
		}
		return true;
	}

	public static bool IsValidateId(uint aId)
	{
		// Zero is the constructor default, so 0 covers both an empty column and an explicit 0.
		return (0 != aId);
	}

	public static bool IsValidateAbilityType(uint aAbilityType)
	{
		return (0 != aAbilityType);
	}

	public static bool IsValidateInfoKey(string aInfoKey)
	{
		return (false == string.IsNullOrEmpty( aInfoKey ));
	}

}
