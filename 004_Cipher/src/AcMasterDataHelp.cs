/*
 * Loads the help master table and answers lookups by Id, Idx or IdxKey. _onStart starts the
 * asynchronous load, and _parse turns each six-column row into an AcMasterDataHelpRecord. It
 * returns false at the first empty required column and drops rows that fail IsValidate. The static
 * getters read the Singleton instance, and most of them return null or 0 until the load state is
 * COMPLETE.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

//----------------------------------------------
// レコード
//----------------------------------------------

public class AcMasterDataHelpRecord : AiDataRecord {

	#region "public field"

	public uint			Id;
	/// <summary>
	/// Idx groups records for GetRecordFromIndex; it must be present in the row, but IsValidate
	/// accepts any value, including 0.
	/// </summary>
	public uint			Idx;
	public uint			TypeId;
	public string		IdxKey;
	/// <summary>
	/// FileName is the only optional column; it stays string.Empty when its token is blank, and
	/// IsValidate does not check it.
	/// </summary>
	public string		FileName;
	public string		TextKey;

	#endregion

	#region "constructor"

	public AcMasterDataHelpRecord() {
		Id					= 0;
		Idx					= 0;
		TypeId				= 0;
		IdxKey				= string.Empty;
		FileName			= string.Empty;
		TextKey				= string.Empty;
	}
	#endregion

	#region "LiDataCommon"

	public void Clear() {
	}

	public string Plot() {
		return LcUtility.AppendStringList( new string[] {
			Id.ToString(),
			Idx.ToString(),
			TypeId.ToString(),
			IdxKey,
			FileName,
			TextKey,
		}, " : ");
	}

	/// <summary>
	/// Stops at the first failing check, in the order Id, TypeId, IdxKey, TextKey, and logs that
	/// field's name.
	/// </summary>
	public bool IsValidate() {
		if( !IsValidateId( Id ) ) {
			Debug.LogError( "Id" );
			return false;
		}
		if( !IsValidateTypeId( TypeId ) ) {
			Debug.LogError( "TypeId" );
			return false;
		}
		if( !IsValidateIdxKey( IdxKey ) ) {
			Debug.LogError( "IdxKey" );
			return false;
		}
		if( !IsValidateTextKey( TextKey ) ) {
			Debug.LogError( "TextKey" );
			return false;
		}
		return true;
	}
	#endregion

	#region "public static func"

	/// <summary>
	/// IDのチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aId">対象の値.</param>
	public static bool IsValidateId( uint aId ) {
		if( 0 == aId ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// タイプIDのチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aTypeId">対象の値.</param>
	public static bool IsValidateTypeId( uint aTypeId ) {
		if( 0 == aTypeId ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// IdxKEYのチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aIdxKey">対象の値.</param>
	public static bool IsValidateIdxKey( string aIdxKey ) {
		if( string.IsNullOrEmpty( aIdxKey ) ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// 本文キーのチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aTextKey">対象の値.</param>
	public static bool IsValidateTextKey( string aTextKey ) {
		if( string.IsNullOrEmpty( aTextKey ) ) {
			return false;
		}
		return true;
	}

	#endregion
}

//##########################################################
// ヘルプテーブル
//##########################################################

//----------------------------------------------
// データテーブル
//----------------------------------------------

//! ヘルプマスターデータ
public class AcMasterDataHelp : AcMasterDataBase< AcMasterDataHelp > , LiMasterDataCommon, LiIsReady {

	#region "private Func"

	/// <summary>
	/// Holds only accepted rows, in file order; it stays null until _parse creates it.
	/// </summary>
	List< AcMasterDataHelpRecord >	m_recordList;

	#endregion

	#region "cinstructor"

	public AcMasterDataHelp() {
	}

	#endregion

	#region "public static Func"

	public bool IsReady() {
		return ( m_masterDataLoadState == EMasterDataLoadState.COMPLETE );
	}

	public static List< AcMasterDataHelpRecord > GetAllRecord() {

		if( !Singleton< AcMasterDataHelp >.Instance.IsReady() ) {
			return null;
		}

		// Builds a new list of the same record objects, so callers can add or remove entries
		// without changing the table, but edits to a record are shared.
		return new List< AcMasterDataHelpRecord >( Singleton< AcMasterDataHelp >.Instance.m_recordList );

	}

	/// <summary>
	/// ヘルプを取得
	/// </summary>
	/// <returns>ヘルプレコード</returns>
	public static AcMasterDataHelpRecord GetRecord( uint aId ) {

		if( !Singleton< AcMasterDataHelp >.Instance.IsReady() ) {
			return null;
		}

		// Returns the first record in file order whose Id matches, or null when the table is not
		// ready or nothing matches.
		return Singleton< AcMasterDataHelp >.Instance.m_recordList.FirstOrDefault( x => x.Id == aId );
	}

	public static AcMasterDataHelpRecord[] GetRecordFromIndex( uint aIdx) {

		// Returns every record whose Idx matches, in list order, as an array that is empty when
		// none match.
		var tempRecord = Singleton< AcMasterDataHelp >.Instance.m_recordList.Where( p => p.Idx == aIdx );
		return tempRecord.ToArray ();

	}

	public static uint GetRecordByIdxKey( string aIdxKey ) {

		if( !Singleton< AcMasterDataHelp >.Instance.IsReady() ) {
			return 0;
		}

		var record = Singleton< AcMasterDataHelp >.Instance.m_recordList.FirstOrDefault( x => x.IdxKey == aIdxKey );
		// 0 means both "not ready" and "not found"; it cannot be taken for a real record, because
		// IsValidate rejects Id 0.
		return (uint)( record == null ? 0 : record.Id );
	}

	#endregion

	#region "method"

	protected override string _getMasterDataName() {
		return AcMasterDataText.GetText( EResourcePathKey.PATH_F_MD_HELP.ToString() );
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

		// Replaced before rows are read, so a failed parse keeps only earlier accepted rows; each
		// row needs six tokens: Id, Idx, TypeId, IdxKey, FileName, TextKey.
		m_recordList = new List<AcMasterDataHelpRecord>();
		int i0;
		foreach( string[] i_tokenList in aLineTokenList ) {
			i0 = 0;

			AcMasterDataHelpRecord data = new AcMasterDataHelpRecord();
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.Id = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : Id");
				return false;
			}

			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.Idx = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : Idx");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.TypeId = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : TypeId");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.IdxKey = i_tokenList[i0];
			}
			else {
				Debug.LogError( "null column : IdxKey");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.FileName = i_tokenList[i0];
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.TextKey = i_tokenList[i0];
			}
			else {
				Debug.LogError( "null column : TextKey");
				return false;
			}
			i0++;
			// Rows that fail IsValidate, such as TypeId "0", are logged and skipped without
			// failing the parse.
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
