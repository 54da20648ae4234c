/*
 * Loads the hero ability master table and serves its rows by id. The base class drives the load:
 * _onStart begins the asynchronous load, _parse turns a list of tokenized lines into
 * AcMasterDataHeroAbilityRecord objects, and IsReady reports when the inherited load state has
 * reached COMPLETE. GetRecord reads the parsed list only after both the static IsValid check and
 * IsReady pass, so callers get null until then. m_recordList is the only state held here, and each
 * parse that gets past its argument check rebuilds it from scratch.
 */
#region Header
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
#endregion Header

/*===========================================================================*/

/// <summary>
/// マスターデータ AcMasterDataHeroAbility のデータアクセス用クラス
/// </summary>
public class AcMasterDataHeroAbility : AcMasterDataBase<AcMasterDataHeroAbility>
	, LiMasterDataCommon
	, LiIsReady
{
	/// <summary>
	/// Rows that passed IsValidate, in file order. It is null until the first _parse call, and each
	/// later parse replaces it rather than appending to it.
	/// </summary>
	private List<AcMasterDataHeroAbilityRecord> m_recordList;

	/*-----------------------------------------------------------------------*/
	public AcMasterDataHeroAbility()
	{

	}

	/*-----------------------------------------------------------------------*/
	public bool IsReady()
	{
		// Ready only once the inherited load state is COMPLETE; any other state, including a load
		// still in progress, counts as not ready.
		return ( m_masterDataLoadState == EMasterDataLoadState.COMPLETE );
	}

	/// <summary>
	/// Looks up one row by Id with a linear scan, so cost grows with table size. Returns null when
	/// the singleton is not valid, when it is not ready, or when no row has that Id. If the table
	/// holds the same Id twice, the first row in file order wins.
	/// </summary>
	public static AcMasterDataHeroAbilityRecord GetRecord(uint aId)
	{
		if( false == AcMasterDataHeroAbility.IsValid )
		{
			return null;
		}
		if( false == Instance.IsReady() )
		{
			return null;
		}

		return Instance.m_recordList.FirstOrDefault(elm => elm.Id == aId);
	}



	/*-----------------------------------------------------------------------*/
	protected override string _getMasterDataName()
	{
		// The name is fetched from the text table using the enum member's name as the key, so
		// renaming PATH_F_MD_HERO_ABILITY changes which key is looked up.
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_HERO_ABILITY.ToString());
	}

	protected override void _clear()
	{
		base._clear();

	}

	protected override void _onStart()
	{
		StartLoadAsync();
	}

	protected override bool _parse(List<string[]> aLineTokenList)
	{
		// A null or empty token list fails the parse before m_recordList is touched, so whatever
		// an earlier parse built is kept.
		if( LcUtility.IsNullOrEmptyList( aLineTokenList ) )
		{
			Debug.Log( "invalid args." );
			return false;
		}

		// フィールドを空にするとデフォルト値になるようにするため.
		m_recordList = new List<AcMasterDataHeroAbilityRecord>();

		foreach( string[] column in aLineTokenList )
		{
			// Columns are read strictly by position. Each row must carry all 36 columns in the
			// order below, or indexing past the end of the array throws.
			int columnIndex = 0;

			var record = new AcMasterDataHeroAbilityRecord();

			// Id
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				// Required column: an empty Id aborts the whole parse with false, but records
				// already added for earlier rows stay in m_recordList. uint.Parse throws on text
				// such as "-1" or "abc".
				record.Id = uint.Parse( column[columnIndex] );
			}
			else
			{
				Debug.LogError( "null column : Id" );
				return false;
			}
			columnIndex++;

			// AbilityType
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.AbilityType = uint.Parse( column[columnIndex] );
			}
			else
			{
				Debug.LogError( "null column : AbilityType" );
				return false;
			}
			columnIndex++;

			// InfoKey
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.InfoKey = column[columnIndex];
			}
			else
			{
				Debug.LogError( "null column : InfoKey" );
				return false;
			}
			columnIndex++;

			// EmitInfoKey
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				// From here on every column is optional. An empty cell leaves the constructor
				// default in place: 0 for numbers and an empty string for text.
				record.EmitInfoKey = column[columnIndex];
			}
			columnIndex++;

			// EmitEffectId
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.EmitEffectId = uint.Parse( column[columnIndex] );
			}
			columnIndex++;

			// EmitEffectSeId
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.EmitEffectSeId = uint.Parse( column[columnIndex] );
			}
			columnIndex++;

			// Param00_Lv01
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				// Level parameters are stored as raw text, and GetParam00IntString and
				// GetParam01IntString parse them only when they are asked for.
				record.Param00_Lv01 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv02
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv02 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv03
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv03 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv04
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv04 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv05
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv05 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv06
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv06 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv07
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv07 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv08
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv08 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv09
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv09 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv10
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv10 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv11
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv11 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv12
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv12 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv13
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv13 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv14
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv14 = column[columnIndex];
			}
			columnIndex++;

			// Param00_Lv15
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param00_Lv15 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv01
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv01 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv02
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv02 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv03
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv03 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv04
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv04 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv05
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv05 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv06
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv06 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv07
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv07 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv08
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv08 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv09
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv09 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv10
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv10 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv11
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv11 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv12
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv12 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv13
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv13 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv14
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv14 = column[columnIndex];
			}
			columnIndex++;

			// Param01_Lv15
			if( ! (string.IsNullOrEmpty(column[columnIndex])) )
			{
				record.Param01_Lv15 = column[columnIndex];
			}
			columnIndex++;

			// Unlike an empty required cell, a record that fails IsValidate is only skipped and
			// logged, and parsing goes on. For example, Id "0" passes the empty check above but is
			// dropped here, because IsValidateId rejects 0.
			if( record.IsValidate() )
			{
				m_recordList.Add( record );
			}
			else
			{
				Debug.Log( record.Plot() );
			}
		}

		// True means the input was read to the end, even if some rows were dropped along the way.
		return true;
	}

	void LiMasterDataCommon.RestartReloadAsync()
	{
		// Explicit interface members can't be called by simple name, so this call resolves to the
		// inherited RestartReloadAsync rather than recursing into itself.
		RestartReloadAsync();
	}

}
