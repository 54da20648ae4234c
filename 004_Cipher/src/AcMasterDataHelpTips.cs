/*
 * Loads the help tips master table and hands out one random tip. _onStart starts the asynchronous
 * load, and _parse turns each three-column row (Id, NpcId, TextKey) into a record. It returns
 * false at the first empty column and drops rows that fail IsValidate. GetRecordRandom picks from
 * the accepted rows once the load state is COMPLETE.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

//##########################################################
// レコード
//##########################################################
public class AcMasterDataHelpTipsRecord : AiDataRecord {

	#region "public field"

	public uint			Id;
	/// <summary>
	/// NpcId must be nonzero for the record to pass IsValidate.
	/// </summary>
	public uint			NpcId;
	public string		TextKey;

	#endregion

	#region "constructor"

	public AcMasterDataHelpTipsRecord() {
		Id					= 0;
		NpcId				= 0;
		TextKey				= string.Empty;
	}
	#endregion

	#region "LiDataCommon"

	public void Clear() {
	}

	public string Plot() {
		return LcUtility.AppendStringList( new string[] {
			Id.ToString(),
			NpcId.ToString(),
			TextKey,
		}, " : ");
	}

	/// <summary>
	/// Checks Id, NpcId, then TextKey, and stops at the first failure after logging that field's
	/// name.
	/// </summary>
	public bool IsValidate() {
		if( !IsValidateId( Id ) ) {
			Debug.LogError( "Id" );
			return false;
		}
		if( !IsValidateNpcId( NpcId ) ) {
			Debug.LogError( "NpcId" );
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
	/// NpcIDのチェック
	/// true   : 正常な値
	/// false  : 異常な値
	/// </summary>
	/// <param name="aNpcId">対象の値.</param>
	public static bool IsValidateNpcId( uint aNpcId ) {
		if( 0 == aNpcId ) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// TextKeyのチェック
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

//----------------------------------------------
// データテーブル
//----------------------------------------------

//! ヘルプTipsマスターデータ
public class AcMasterDataHelpTips : AcMasterDataBase< AcMasterDataHelpTips > , LiMasterDataCommon, LiIsReady {

	#region "private Func"

	/// <summary>
	/// Holds only accepted rows; it stays null until _parse creates it.
	/// </summary>
	List< AcMasterDataHelpTipsRecord >	m_recordList;

	#endregion

	#region "cinstructor"

	public AcMasterDataHelpTips() {
	}

	#endregion

	#region "public static Func"

	public bool IsReady() {
		return ( m_masterDataLoadState == EMasterDataLoadState.COMPLETE );
	}

	public static AcMasterDataHelpTipsRecord GetRecordRandom() {

		// Three guards return null: the Singleton is not valid, the load is not COMPLETE, or the
		// record list is null or empty.
		if( !Singleton< AcMasterDataHelpTips >.IsValid ) {
			return null;
		}

		if( !Singleton< AcMasterDataHelpTips >.Instance.IsReady() ) {
			return null;
		}

		if( LcUtility.IsNullOrEmptyList< AcMasterDataHelpTipsRecord >( Singleton< AcMasterDataHelpTips >.Instance.m_recordList ) ) {
			return null;
		}

		// Random.Range with int arguments excludes the upper bound, so with 3 records the index is
		// 0, 1 or 2.
		return Singleton< AcMasterDataHelpTips >.Instance.m_recordList[ UnityEngine.Random.Range( 0, Singleton< AcMasterDataHelpTips >.Instance.m_recordList.Count ) ];
	}

	#endregion
	#region "method"

	protected override string _getMasterDataName() {
		return AcMasterDataText.GetText( EResourcePathKey.PATH_F_MD_HELP_TIPS.ToString() );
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

		// Replaced before rows are read, so a failed parse keeps only the earlier accepted rows; a
		// row with fewer than three tokens throws IndexOutOfRangeException.
		m_recordList = new List<AcMasterDataHelpTipsRecord>();
		int i0;
		foreach( string[] i_tokenList in aLineTokenList ) {
			i0 = 0;

			AcMasterDataHelpTipsRecord data = new AcMasterDataHelpTipsRecord();
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.Id = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : Id");
				return false;
			}
			i0++;
			if( !string.IsNullOrEmpty( i_tokenList[i0] ) ) {
				data.NpcId = uint.Parse( i_tokenList[i0] );
			}
			else {
				Debug.LogError( "null column : NpcId");
				return false;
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
			// A row that fails IsValidate, such as one with NpcId "0", is logged and skipped, and
			// parsing goes on.
			if( data.IsValidate() ) {
				m_recordList.Add( data );
			}
			else {
				Debug.Log( data.Plot() );
			}					
		}
		return true;
	}

	/// <summary>
	/// Forwards the interface call to the class's own RestartReloadAsync.
	/// </summary>
	void LiMasterDataCommon.RestartReloadAsync() {

		RestartReloadAsync();
	}
	#endregion
}
