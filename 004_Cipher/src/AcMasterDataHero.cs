/*
 * Loads the per-level hero table and answers lookups by level. _onStart starts the asynchronous
 * load, and _parse turns each eight-column row into an AcMasterDataHeroRecord. It returns false at
 * the first empty column and drops rows that fail IsValidate's range checks. GetRecord returns
 * null until the load state is COMPLETE or when no row has the level. GetMaxItemInventorySize and
 * GetCriticalRatio turn that null into 0, and GetMaxLevel reports 1 before loading.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.Globalization;

//----------------------------------------------
// レコード
//----------------------------------------------

public class AcMasterDataHeroRecord : AiDataRecord {

	#region "public field"

	/// <summary>
	/// Level is the key GetRecord matches on and must be nonzero; if two rows share a Level, only
	/// the first is returned.
	/// </summary>
	public uint			Level;
	public uint			MaxLife;
	public uint			AttackPow;
	/// <summary>
	/// IsValidate limits CriticalRatio to the range 0.0 to 1.0, inclusive; a value of 0.05 passes,
	/// while 1.2 rejects the row.
	/// </summary>
	public float		CriticalRatio;
	public uint			MaxBread;
	public uint			MaxItemInventorySize;
	public uint			LevelUpExp;
	public uint			RevivalCost;

	#endregion

	#region "constructor"

	public AcMasterDataHeroRecord() {
		Level				= 0;
		MaxLife				= 0;
		AttackPow			= 0;
		CriticalRatio		= 0.0f;
		MaxBread			= 0;
		MaxItemInventorySize			= 0;
		LevelUpExp			= 0;
		RevivalCost			= 0;
	}

	#endregion

	#region "LiDataCommon"

	public void Clear() {
	}

	public string Plot() {
		return LcUtility.AppendStringList( new string[] {
			Level.ToString(),
			MaxLife.ToString(),
			AttackPow.ToString(),
			CriticalRatio.ToString(),
			MaxBread.ToString(),
			MaxItemInventorySize.ToString(),
			LevelUpExp.ToString(),
			RevivalCost.ToString(),
		}, " : ");
	}

	/// <summary>
	/// Checks run in declaration order and stop at the first failure, which is logged by field
	/// name.
	/// </summary>
	public bool IsValidate() {
		if( !IsValidateLevel( Level ) ) {
			Debug.LogError( "Level" );
			return false;
		}
		if( !IsValidateMaxLife( MaxLife ) ) {
			Debug.LogError( "MaxLife" );
			return false;
		}
		if( !IsValidateAttackPow( AttackPow ) ) {
			Debug.LogError( "AttackPow" );
			return false;
		}
		if( !IsValidateCriticalRatio( CriticalRatio ) ) {
			Debug.LogError( "CriticalRatio" );
			return false;
		}
		if( !IsValidateMaxBread( MaxBread ) ) {
			Debug.LogError( "MaxBread" );
			return false;
		}
		if( !IsValidateMaxItemInventorySize( MaxItemInventorySize ) ) {
			Debug.LogError( "MaxItemInventorySize" );
			return false;
		}
		if( !IsValidateLevelUpExp( LevelUpExp ) ) {
			Debug.LogError( "LevelUpExp" );
			return false;
		}
		if( !IsValidateRevivalCost( RevivalCost ) ) {
			Debug.LogError( "RevivalCost" );
			return false;
		}
		return true;
	}
	#endregion

	#region "public static func"

	/// <summary>
	/// レベルのチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aLevel">対象の値.</param>
	public static bool IsValidateLevel( uint aLevel ) {
		if( 0 == aLevel ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// 最大HPのチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aMaxLife">対象の値.</param>
	public static bool IsValidateMaxLife( uint aMaxLife ) {
		// The value is unsigned, so in effect only values above 999999999 fail (1000000000 is
		// rejected); the same holds for the other uint range checks below.
		if( 0 > aMaxLife || 999999999 < aMaxLife ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// 攻撃力のチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aAttackPow">対象の値.</param>
	public static bool IsValidateAttackPow( uint aAttackPow ) {
		if( 0 > aAttackPow || 999999999 < aAttackPow ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// クリティカル率のチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aCriticalRatio">対象の値.</param>
	public static bool IsValidateCriticalRatio( float aCriticalRatio ) {
		// Both bounds are inclusive: 0.0 and 1.0 pass, while -0.1 and 1.01 fail.
		if( 0.0f > aCriticalRatio || 1.0f < aCriticalRatio ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// パン所持上限のチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aMaxBread">対象の値.</param>
	public static bool IsValidateMaxBread( uint aMaxBread ) {
		if( 0 > aMaxBread || 999999999 < aMaxBread ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// アイテム数上限
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aMaxItemInventorySize">対象の値.</param>
	public static bool IsValidateMaxItemInventorySize( uint aMaxItemInventorySize ) {
		if( 0 > aMaxItemInventorySize || 999999999 < aMaxItemInventorySize ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// レベルアップ必要経験値のチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aLevelUpExp">対象の値.</param>
	public static bool IsValidateLevelUpExp( uint aLevelUpExp ) {
		if( 0 > aLevelUpExp || 999999999 < aLevelUpExp ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// 蘇生回数
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aRevivalCost">対象の値.</param>
	public static bool IsValidateRevivalCost( uint aRevivalCost ) {
		if( 0 > aRevivalCost || 999999999 < aRevivalCost ) {
			return false;
		}
		return true;
	}

	#endregion
}

//##########################################################
// ユーザーマスターデータ
//##########################################################



//----------------------------------------------
// データテーブル
//----------------------------------------------

//! ユーザーマスターデータ
public class AcMasterDataHero : AcMasterDataBase< AcMasterDataHero > , LiMasterDataCommon, LiIsReady {

	#region "private Func"

	/// <summary>
	/// Holds only rows that passed IsValidate, in file order; it stays null until _parse creates
	/// it.
	/// </summary>
	List< AcMasterDataHeroRecord >	m_recordList;

	#endregion

	#region "cinstructor"

	public AcMasterDataHero() {
	}

	#endregion

	#region "public static Func"

	public bool IsReady() {
		return ( m_masterDataLoadState == EMasterDataLoadState.COMPLETE );
	}

	/// <summary>
	/// 指定レベルのデータを取得
	/// </summary>
	/// <param name="aLevel">レベル</param>
	public static AcMasterDataHeroRecord GetRecord( uint aLevel ) {

		if( !Singleton< AcMasterDataHero >.Instance.IsReady() ) {
			return null;
		}

		// Returns the first record in file order with that level, or null when the table is not
		// ready or no row matches; the two getters below build on this.
		return Singleton< AcMasterDataHero >.Instance.m_recordList.FirstOrDefault( x => x.Level == aLevel );
	}

	public static uint GetMaxLevel() {

		if( !Singleton< AcMasterDataHero >.Instance.IsReady() ) {
			// Before loading completes, the maximum level is reported as 1 rather than read from
			// the table.
			return 1;
		}

		// Takes the highest Level among the accepted rows, so gaps do not matter: levels 1, 2 and
		// 5 give 5.
		return Singleton< AcMasterDataHero >.Instance.m_recordList.Select( x => x.Level ).Max();

	}

	public static uint GetMaxItemInventorySize( uint aLevel ) {
		var record = GetRecord( aLevel );
		// An unknown level, or a table that is not loaded, yields 0 rather than null.
		if( record == null ) {
			return 0;
		}
		return record.MaxItemInventorySize;
	}

	public static float GetCriticalRatio( uint aLevel ) {
		var record = GetRecord( aLevel );
		// An unknown level, or a table that is not loaded, yields a ratio of 0.
		if( record == null ) {
			return 0;
		}
		return record.CriticalRatio;
	}

	#endregion

	#region "method"

	protected override string _getMasterDataName() {
		return AcMasterDataText.GetText( EResourcePathKey.PATH_F_MD_HERO.ToString() );
	}

	protected override void _clear() {

		base._clear();
	}

	protected override void _onStart() {

		StartLoadAsync();
	}

	protected override bool _parse( List< string[] > aLineTokenList ) {

		if( LcUtility.IsNullOrEmptyList< string[] >( aLineTokenList ) ) {
			Debug.Log( "invalid args." );
			return false;
		}

		// Replaced before rows are read, so a failed parse keeps only the earlier accepted rows.
		// The column order is Level, MaxLife, AttackPow, CriticalRatio, MaxBread,
		// MaxItemInventorySize, LevelUpExp, RevivalCost.
		m_recordList = new List<AcMasterDataHeroRecord>();
		int i0;
		foreach( string[] i_tokenList in aLineTokenList ) {
			i0 = 0;

			AcMasterDataHeroRecord data = new AcMasterDataHeroRecord();
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.Level = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : Level");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.MaxLife = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : MaxLife");
				return false;
			}

			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.AttackPow = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : AttackPow");
				return false;
			}

			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				// float.Parse uses the invariant culture, so the decimal separator is always a dot.
				// For example, "0.05" parses the same where a comma is the decimal separator.
				data.CriticalRatio = float.Parse( i_tokenList[i0], CultureInfo.InvariantCulture );
			}
			else {
				Debug.LogError( "null column : CriticalRatio");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.MaxBread = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : MaxBread");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.MaxItemInventorySize = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : MaxItemInventorySize");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.LevelUpExp = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : LevelUpExp");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.RevivalCost = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : RevivalCost");
				return false;
			}
			i0++;
			// A row that fails IsValidate, such as one with CriticalRatio "1.5", is logged through
			// Plot and skipped, and parsing goes on.
			if( data.IsValidate() ) {
				m_recordList.Add( data );
			}
			else {
				Debug.Log( data.Plot() );
			}					
		}
		return true;
	}

	void LiMasterDataCommon.RestartReloadAsync() {

		// Forwards the interface call to the class's own RestartReloadAsync.
		RestartReloadAsync();
	}
	#endregion
}
