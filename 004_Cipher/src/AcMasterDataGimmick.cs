/*
 * Loads the gimmick master table from token rows and answers lookups by Id or DefineId. _onStart
 * starts the asynchronous load, and _parse turns each eight-column row into an
 * AcMasterDataGimmickRecord. It returns false at the first empty required column and keeps only
 * the rows that pass IsValidate. The static getters read the Singleton instance and return null
 * until IsReady sees the COMPLETE load state. Each record reads its display text through
 * AcMasterDataText and its prefab and icon names through AcMasterDataFileId, caching the names on
 * first read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


//----------------------------------------------
// レコード
//----------------------------------------------

public class AcMasterDataGimmickRecord : AiDataRecord {

	#region "field"

	/// <summary>
	/// Caches behind PrefabName and IconName; they start null and are filled on first read.
	/// </summary>
	private string		m_prefabName;
	private string		m_iconName;

	#endregion

	#region "public field"

	/// <summary>
	/// Id and DefineId must be nonzero to pass IsValidate; ModelNameId and IconNameId only need to
	/// be present in the row.
	/// </summary>
	public uint			Id;
	public uint			DefineId;
	public uint			ModelNameId;
	public uint			IconNameId;
	public string		NameKey;
	public string		InfoKey;
	public int			ActiveGimmick;
	/// <summary>
	/// Param00 is the only optional column; when the eighth token is empty it keeps string.Empty.
	/// </summary>
	public string		Param00;

	#endregion

	#region "properaty"

	/// <summary>
	/// ギミック名
	/// </summary>
	public string GimmickName {
		get{ return AcMasterDataText.GetText( NameKey ); }
	}

	/// <summary>
	/// 説明文
	/// </summary>
	public string Info {
		// Line breaks are stored in the text as a literal backslash followed by n, and they become
		// real newlines here, so a stored backslash-n between two words yields two lines.
		get{ return AcMasterDataText.GetText( InfoKey ).Replace("\\n", "\n"); }
	}

	/// <summary>
	/// プレファブ名
	/// </summary>
	public string PrefabName {
		get {
			// The lookup runs whenever the cache is null or empty, so a lookup that yields an
			// empty name is repeated on each read, and a later change to ModelNameId is not seen
			// once a name is cached.
			if( string.IsNullOrEmpty( m_prefabName ) ) {
				m_prefabName = AcMasterDataFileId.GetFileName( ModelNameId );
			}
			return m_prefabName;
		}
	}

	/// <summary>
	/// アイコン名
	/// </summary>
	public string IconName {
		get {
			if( string.IsNullOrEmpty( m_iconName ) ) {
				m_iconName = AcMasterDataFileId.GetFileName( IconNameId );
			}
			return m_iconName;
		}
	}

	#endregion

	#region "constructor"

	/// <summary>
	/// These defaults fail IsValidate (zero ids, empty keys), so a record is accepted only after
	/// _parse fills its fields from a row.
	/// </summary>
	public AcMasterDataGimmickRecord() {
		Id					= 0;
		DefineId			= 0;
		ModelNameId			= 0;
		IconNameId			= 0;
		NameKey				= string.Empty;
		InfoKey				= string.Empty;
		ActiveGimmick		= 0;
		Param00				= string.Empty;
	}

	#endregion

	#region "LiDataCommon"

	public void Clear() {
	}

	/// <summary>
	/// True only for the twelve DefineId values listed; any other value, including 0, returns
	/// false.
	/// </summary>
	public bool IsLiftGimmick() {
		return 	DefineId == 430 ||
				DefineId == 420 ||
				DefineId == 460 ||
				DefineId == 450 ||
				DefineId == 410 ||
				DefineId == 440 ||
				DefineId == 5430 ||
				DefineId == 5420 ||
				DefineId == 5460 ||
				DefineId == 5450 ||
				DefineId == 5410 ||
				DefineId == 5440;
	}

	public string Plot() {
		// Joins the fields in column order with " : "; _parse logs this for rows that IsValidate
		// rejects.
		return LcUtility.AppendStringList( new string[] {
			Id.ToString(),
			DefineId.ToString(),
			ModelNameId.ToString(),
			IconNameId.ToString(),
			NameKey,
			InfoKey,
			ActiveGimmick.ToString(),
			Param00,
		}, " : ");
	}

	/// <summary>
	/// Checks run in a fixed order and stop at the first failure, logging only that field's name;
	/// ModelNameId, IconNameId, ActiveGimmick and Param00 are not checked.
	/// </summary>
	public bool IsValidate() {
		if( !IsValidateId( Id ) ) {
			Debug.LogError( "Id" );
			return false;
		}
		if( !IsValidateDefineId( DefineId ) ) {
			Debug.LogError( "DefineId" );
			return false;
		}
		if( !IsValidateNameKey( NameKey ) ) {
			Debug.LogError( "NameKey" );
			return false;
		}
		if( !IsValidateInfoKey( InfoKey ) ) {
			Debug.LogError( "InfoKey" );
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
	/// 定義IDのチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aDefineId">対象の値.</param>
	public static bool IsValidateDefineId( uint aDefineId ) {
		if( 0 == aDefineId ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// 名前のキーのチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aNameKey">対象の値.</param>
	public static bool IsValidateNameKey( string aNameKey ) {
		if( string.IsNullOrEmpty( aNameKey ) ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// 説明文のキーのチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aInfoKey">対象の値.</param>
	public static bool IsValidateInfoKey( string aInfoKey ) {
		if( string.IsNullOrEmpty( aInfoKey ) ) {
			return false;
		}
		return true;
	}

	#endregion
}

//##########################################################
// ギミックテーブル
//##########################################################

//----------------------------------------------
// データテーブル
//----------------------------------------------

//! ギミックマスターデータ
public class AcMasterDataGimmick : AcMasterDataBase< AcMasterDataGimmick > , LiMasterDataCommon, LiIsReady {

	#region "private Func"

	/// <summary>
	/// Holds only accepted rows, in file order; it stays null until _parse creates it.
	/// </summary>
	List< AcMasterDataGimmickRecord >	m_recordList;

	#endregion

	#region "cinstructor"

	public AcMasterDataGimmick() {
	}

	#endregion

	#region "public static Func"

	public bool IsReady() {
		return ( m_masterDataLoadState == EMasterDataLoadState.COMPLETE );
	}

	/// <summary>
	/// ギミックを定義IDで取得
	/// </summary>
	/// <returns>ギミックレコード</returns>
	public static AcMasterDataGimmickRecord GetRecordByDefinedId( uint aId ) {

		// Linear scan in list order that returns the first record with a matching DefineId, so if
		// two rows share a DefineId the later one is never returned; null when not ready, when the
		// list is null or empty, or when nothing matches.
		if( !Singleton< AcMasterDataGimmick >.Instance.IsReady() ) {
			return null;
		}

		if( Singleton< AcMasterDataGimmick >.Instance.m_recordList == null ||
			Singleton< AcMasterDataGimmick >.Instance.m_recordList.Count <= 0 ) {
			return null;
		}

		for( int i0 = 0; i0 < Singleton< AcMasterDataGimmick >.Instance.m_recordList.Count; i0++ ) {

			if( Singleton< AcMasterDataGimmick >.Instance.m_recordList[ i0 ].DefineId == aId ) {
				return Singleton< AcMasterDataGimmick >.Instance.m_recordList[ i0 ];
			}
		}
		return null;
	}

	/// <summary>
	/// ギミックをIDで取得
	/// </summary>
	/// <returns>ギミックレコード</returns>
	public static AcMasterDataGimmickRecord GetRecordById( uint aId ) {

		// Same scan, but it compares Id; once loaded, asking for 0 finds nothing, because
		// IsValidate drops records with Id 0.
		if( !Singleton< AcMasterDataGimmick >.Instance.IsReady() ) {
			return null;
		}

		if( Singleton< AcMasterDataGimmick >.Instance.m_recordList == null ||
			Singleton< AcMasterDataGimmick >.Instance.m_recordList.Count <= 0 ) {
			return null;
		}

		for( int i0 = 0; i0 < Singleton< AcMasterDataGimmick >.Instance.m_recordList.Count; i0++ ) {

			if( Singleton< AcMasterDataGimmick >.Instance.m_recordList[ i0 ].Id == aId ) {
				return Singleton< AcMasterDataGimmick >.Instance.m_recordList[ i0 ];
			}
		}
		return null;
	}


	#endregion

	#region "method"

	protected override string _getMasterDataName() {
		// The table name is itself read as text, with the enum member name as the key.
		return AcMasterDataText.GetText( EResourcePathKey.PATH_F_MD_GIMIC.ToString() );
	}

	protected override void _clear() {

		base._clear();
	}

	protected override void _onStart() {

		StartLoadAsync();
	}

	protected override bool _parse( List< string[] > aLineTokenList ) {

		// A null or empty token list fails without touching m_recordList, so the previous list
		// stays in place.
		if( LcUtility.IsNullOrEmptyList< string[] >( aLineTokenList ) ) {
			Debug.Log( "invalid args." );
			return false;
		}

		// The list is replaced before any row is read, so a parse that fails partway leaves only
		// the rows accepted before the failing row.
		m_recordList = new List<AcMasterDataGimmickRecord>();
		int i0;
		foreach( string[] i_tokenList in aLineTokenList ) {
			i0 = 0;

			AcMasterDataGimmickRecord data = new AcMasterDataGimmickRecord();
			// Columns are read by position: Id, DefineId, ModelNameId, IconNameId, NameKey,
			// InfoKey, ActiveGimmick, Param00. uint.Parse throws on non-numeric or negative text,
			// and a row with fewer than eight tokens throws IndexOutOfRangeException.
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.Id = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : Id");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.DefineId = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : DefineId");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.ModelNameId = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : ModelNameId");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.IconNameId = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : IconNameId");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.NameKey = i_tokenList[i0];
			}
			else {
				Debug.LogError( "null column : NameKey");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.InfoKey = i_tokenList[i0];
			}
			else {
				Debug.LogError( "null column : InfoKey");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.ActiveGimmick = int.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : ActiveGimmick");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.Param00 = i_tokenList[i0];
			}
			i0++;
			// A row that parses but fails IsValidate, such as one with DefineId "0", is logged
			// through Plot and skipped, and parsing goes on.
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

		// Explicit interface member that forwards to the class's own RestartReloadAsync, so
		// callers holding only LiMasterDataCommon can reload the table.
		RestartReloadAsync();
	}
	#endregion
}
