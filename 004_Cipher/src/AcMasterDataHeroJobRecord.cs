/*
 * Holds one row of the hero job table and derives asset names and equipment bonuses from it.
 * Prefab and icon names are resolved on first use from their numeric keys through
 * AcMasterDataFileId and cached in private fields. GetPrefabName and GetIconName choose the name
 * for the given gender and then rewrite its color digits. GetEquipBonus maps an item's category to
 * one of the per-category level fields. IsValidate runs the static per-field checks in a fixed
 * order and stops at the first failure.
 */
#region Header
using UnityEngine;
#endregion Header

/*===========================================================================*/

/// <summary>
/// AcMasterDataHeroJobレコードに対して、静的アクセス用にkeyごとにstringでまとめたヘルパーが必要な場合に使用するデータクラス
/// </summary>
public class AcMasterDataHeroJobRecord : AiDataRecord
{
	public uint Id;
	public uint RareLevel;
	public uint MalePrefabKey;
	public uint FemalePrefabKey;
	public uint MaleIconKey;
	public uint FemaleIconKey;
	public string NameKey;
	public string InfoKey;
	public int Life;
	public int Bread;
	public float ExpRatio;
	public uint JobLevelBonusType;
	public uint AbilityParam;
	public uint AbilityType;
	public uint KnifeLevel;
	public uint SwordLevel;
	public uint HammerLevel;
	public uint AxeLevel;
	public uint PikeLevel;
	public uint ClawLevel;
	public uint WandLevel;
	public uint EtcLevel;
	public uint ShieldLevel;
	public uint AccessaryLevel;
	/// <summary>
	/// Cached file names; null or empty means the name has not been resolved yet. The constructor
	/// does not set them, and Plot leaves them out.
	/// </summary>
	private string m_malePrefabName;
	private string m_maleIconName;
	private string m_femalePrefabName;
	private string m_femaleIconName;

	/*-----------------------------------------------------------------------*/
	public AcMasterDataHeroJobRecord()
	{
		// 値の初期化
		Id = 0;
		RareLevel = 0;
		MalePrefabKey = 0;
		FemalePrefabKey = 0;
		MaleIconKey = 0;
		FemaleIconKey = 0;
		NameKey = string.Empty;
		InfoKey = string.Empty;
		Life = 0;
		Bread = 0;
		// ExpRatio is the only field whose default is not zero or empty.
		ExpRatio = 1.0f;
		JobLevelBonusType = 0;
		AbilityParam = 0;
		AbilityType = 0;
		KnifeLevel = 0;
		SwordLevel = 0;
		HammerLevel = 0;
		AxeLevel = 0;
		PikeLevel = 0;
		ClawLevel = 0;
		WandLevel = 0;
		EtcLevel = 0;
		ShieldLevel = 0;
		AccessaryLevel = 0;
	}

	/// <summary>
	/// Resolves the name on first read and reuses it afterwards. If GetFileName returns null or an
	/// empty string, nothing is cached and the lookup repeats on every read.
	/// </summary>
	public string MalePrefabName{ get{ 
			if(string.IsNullOrEmpty(m_malePrefabName)){
				m_malePrefabName = AcMasterDataFileId.GetFileName(MalePrefabKey);
			}
			return m_malePrefabName;
		}}
	public string MaleIconName{ get{ 
			if(string.IsNullOrEmpty(m_maleIconName)){
				m_maleIconName = AcMasterDataFileId.GetFileName(MaleIconKey);
			}
			return m_maleIconName;
		}}
	public string FemalePrefabName{ get{ 
			if(string.IsNullOrEmpty(m_femalePrefabName)){
				m_femalePrefabName = AcMasterDataFileId.GetFileName(FemalePrefabKey);
			}
			return m_femalePrefabName;
		}}
	public string FemaleIconName{ get{ 
			if(string.IsNullOrEmpty(m_femaleIconName)){
				m_femaleIconName = AcMasterDataFileId.GetFileName(FemaleIconKey);
			}
			return m_femaleIconName;
		}}



	/// <summary>
	/// 名前(翻訳済み)
	/// </summary>
	public string JobName{ get{ return AcMasterDataText.GetText( NameKey );}}


	/*-----------------------------------------------------------------------*/
	public void Clear()
	{

	}

	/// <summary>
	/// Any gender other than male or female keeps the male name set on the first line.
	/// </summary>
	public string GetPrefabName(Protocol.GenderType aSex, int aColorId)
	{
		string result = MalePrefabName;
		switch( aSex )
		{
		case Protocol.GenderType.GENDER_TYPE_MALE :
			result = MalePrefabName;
			break;
		case Protocol.GenderType.GENDER_TYPE_FEMALE :
			result = FemalePrefabName;
			break;
		default :
			break;
		}
		// The chosen name must have at least 9 characters, or Substring throws. The two characters
		// at indexes 7 and 8 are taken, and every run of those two followed by "0" is replaced
		// with those two followed by the color id. With "12" there and aColorId 3, "120" becomes
		// "123". A name holding no such run is returned unchanged.
		string prev_no = result.Substring( 7, 2 );
		result = result.Replace( (prev_no + "0"), (prev_no + aColorId) );

		return result;
	}

	public string GetIconName(Protocol.GenderType aSex, int aColorId) 
	{
		string result = MaleIconName;
		switch( aSex )
		{
		case Protocol.GenderType.GENDER_TYPE_MALE :
			result = MaleIconName;
			break;
		case Protocol.GenderType.GENDER_TYPE_FEMALE :
			result = FemaleIconName;
			break;
		}

		// Same scheme as GetPrefabName, but it reads indexes 10 and 11, so the icon name needs at
		// least 12 characters. There is no default case; the initial male name covers other
		// genders.
		string prev_no = result.Substring( 10, 2 );
		result = result.Replace( (prev_no + "0"), (prev_no + aColorId) );

		return result;
	}

	public int GetEquipBonus(AcMasterDataItemRecord aItemRecord)
	{
		if( null == aItemRecord )
		{
			return 0;
		}
		// Any item Type other than 1000 or 2000 gives no bonus, and so does a null item.
		if( 1000 != aItemRecord.Type && 2000 != aItemRecord.Type )
		{
			return 0;
		}

		// Categories 1 to 10 each return their level field, and any other category falls through
		// to 0. For rows that passed IsValidate, every level is at most 999, so the casts from
		// uint cannot overflow.
		switch( aItemRecord.Category )
		{
		case 1:	//	ナイフ
			return (int)KnifeLevel;
		case 2:	//	剣
			return (int)SwordLevel;
		case 3:	//	ハンマー
			return (int)HammerLevel;
		case 4:	//	斧
			return (int)AxeLevel;
		case 5:	//	パイク
			return (int)PikeLevel;
		case 6:	//	爪
			return (int)ClawLevel;
		case 7:	//	杖
			return (int)WandLevel;
		case 8:	//	その他
			return (int)EtcLevel;
		case 9:	//	盾
			return (int)ShieldLevel;
		case 10:	//	アクセサリー
			return (int)AccessaryLevel;
		}
	
		return 0;
	}

	public string Plot()
	{
		// Joins the 24 table fields with " : " in column order; the cached names are not included.
		return LcUtility.AppendStringList( new string[]{Id.ToString(), RareLevel.ToString(), MalePrefabKey.ToString(), FemalePrefabKey.ToString(), MaleIconKey.ToString(), FemaleIconKey.ToString(), NameKey, InfoKey, Life.ToString(), Bread.ToString(), ExpRatio.ToString(), JobLevelBonusType.ToString(), AbilityParam.ToString(), AbilityType.ToString(), KnifeLevel.ToString(), SwordLevel.ToString(), HammerLevel.ToString(), AxeLevel.ToString(), PikeLevel.ToString(), ClawLevel.ToString(), WandLevel.ToString(), EtcLevel.ToString(), ShieldLevel.ToString(), AccessaryLevel.ToString()}, " : " );
	}

	/*-----------------------------------------------------------------------*/
	public bool IsValidate()
	{
		// Checks stop at the first failure and log only that field's name. JobLevelBonusType is
		// the one public field with no check.
		if( ! AcMasterDataHeroJobRecord.IsValidateId( Id ) )
		{
			Debug.LogError( "Id" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateRareLevel( RareLevel ) )
		{
			Debug.LogError( "RareLevel" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateMalePrefabKey( MalePrefabKey ) )
		{
			Debug.LogError( "MalePrefabKey" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateFemalePrefabKey( FemalePrefabKey ) )
		{
			Debug.LogError( "FemalePrefabKey" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateMaleIconKey( MaleIconKey ) )
		{
			Debug.LogError( "MaleIconKey" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateFemaleIconKey( FemaleIconKey ) )
		{
			Debug.LogError( "FemaleIconKey" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateNameKey( NameKey ) )
		{
			Debug.LogError( "NameKey" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateInfoKey( InfoKey ) )
		{
			Debug.LogError( "InfoKey" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateLife( Life ) )
		{
			Debug.LogError( "Life" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateBread( Bread ) )
		{
			Debug.LogError( "Bread" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateExpRatio( ExpRatio ) )
		{
			Debug.LogError( "ExpRatio" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateAbilityParam( AbilityParam ) )
		{
			Debug.LogError( "AbilityParam" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateAbilityType( AbilityType ) )
		{
			Debug.LogError( "AbilityType" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateKnifeLevel( KnifeLevel ) )
		{
			Debug.LogError( "KnifeLevel" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateSwordLevel( SwordLevel ) )
		{
			Debug.LogError( "SwordLevel" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateHammerLevel( HammerLevel ) )
		{
			Debug.LogError( "HammerLevel" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateAxeLevel( AxeLevel ) )
		{
			Debug.LogError( "AxeLevel" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidatePikeLevel( PikeLevel ) )
		{
			Debug.LogError( "PikeLevel" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateClawLevel( ClawLevel ) )
		{
			Debug.LogError( "ClawLevel" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateWandLevel( WandLevel ) )
		{
			Debug.LogError( "WandLevel" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateEtcLevel( EtcLevel ) )
		{
			Debug.LogError( "EtcLevel" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateShieldLevel( ShieldLevel ) )
		{
			Debug.LogError( "ShieldLevel" );
			return false;
		}
		if( ! AcMasterDataHeroJobRecord.IsValidateAccessaryLevel( AccessaryLevel ) )
		{
			Debug.LogError( "AccessaryLevel" );
			return false;
		}
		return true;
	}

	public static bool IsValidateId(uint aId)
	{
		// Zero is the constructor default, so an Id, a RareLevel or any of the four asset keys
		// left at 0 fails validation.
		return (0 != aId);
	}

	public static bool IsValidateRareLevel(uint aRareLevel)
	{
		return (0 != aRareLevel);
	}

	public static bool IsValidateMalePrefabKey(uint aMalePrefabKey)
	{
		return (0 != aMalePrefabKey);
	}

	public static bool IsValidateFemalePrefabKey(uint aFemalePrefabKey)
	{
		return (0 != aFemalePrefabKey);
	}

	public static bool IsValidateMaleIconKey(uint aMaleIconKey)
	{
		return (0 != aMaleIconKey);
	}

	public static bool IsValidateFemaleIconKey(uint aFemaleIconKey)
	{
		return (0 != aFemaleIconKey);
	}

	public static bool IsValidateNameKey(string aNameKey)
	{
		return (false == string.IsNullOrEmpty( aNameKey ));
	}

	public static bool IsValidateInfoKey(string aInfoKey)
	{
		return (false == string.IsNullOrEmpty( aInfoKey ));
	}

	public static bool IsValidateLife(int aLife)
	{
		// Life and Bread both allow -99 to 99 inclusive, so negative values pass.
		return ( -99 <= aLife ) && ( aLife <= 99 );
	}

	public static bool IsValidateBread(int aBread)
	{
		return ( -99 <= aBread ) && ( aBread <= 99 );
	}

	public static bool IsValidateExpRatio(float aExpRatio)
	{
		// Accepts 0 to 1,000,000,000 inclusive. NaN fails both comparisons and is rejected.
		return ( 0f <= aExpRatio ) && ( aExpRatio <= 1000000000f );
	}

	public static bool IsValidateAbilityParam(uint aAbilityParam)
	{
		// For a uint the lower bound always holds, so only values above 999,999,999 fail;
		// AbilityType below is checked the same way.
		return ( 0 <= aAbilityParam ) && ( aAbilityParam <= 999999999 );
	}

	public static bool IsValidateAbilityType(uint aAbilityType)
	{
		return ( 0 <= aAbilityType ) && ( aAbilityType <= 999999999 );
	}

	public static bool IsValidateKnifeLevel(uint aKnifeLevel)
	{
		// Each per-category level accepts 0 to 999. A level of 0 passes, and GetEquipBonus then
		// returns 0 for that category.
		return ( 0 <= aKnifeLevel ) && ( aKnifeLevel <= 999 );
	}

	public static bool IsValidateSwordLevel(uint aSwordLevel)
	{
		return ( 0 <= aSwordLevel ) && ( aSwordLevel <= 999 );
	}

	public static bool IsValidateHammerLevel(uint aHammerLevel)
	{
		return ( 0 <= aHammerLevel ) && ( aHammerLevel <= 999 );
	}

	public static bool IsValidateAxeLevel(uint aAxeLevel)
	{
		return ( 0 <= aAxeLevel ) && ( aAxeLevel <= 999 );
	}

	public static bool IsValidatePikeLevel(uint aPikeLevel)
	{
		return ( 0 <= aPikeLevel ) && ( aPikeLevel <= 999 );
	}

	public static bool IsValidateClawLevel(uint aClawLevel)
	{
		return ( 0 <= aClawLevel ) && ( aClawLevel <= 999 );
	}

	public static bool IsValidateWandLevel(uint aWandLevel)
	{
		return ( 0 <= aWandLevel ) && ( aWandLevel <= 999 );
	}

	public static bool IsValidateEtcLevel(uint aEtcLevel)
	{
		return ( 0 <= aEtcLevel ) && ( aEtcLevel <= 999 );
	}

	public static bool IsValidateShieldLevel(uint aShieldLevel)
	{
		return ( 0 <= aShieldLevel ) && ( aShieldLevel <= 999 );
	}

	public static bool IsValidateAccessaryLevel(uint aAccessaryLevel)
	{
		return ( 0 <= aAccessaryLevel ) && ( aAccessaryLevel <= 999 );
	}

}
