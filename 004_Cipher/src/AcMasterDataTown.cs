/*
 * Loads the town master table into a list of records, each holding an Id and ten per-level values.
 * The base class starts the load from _onStart and passes header-free token rows to _parse. Only
 * the Id column is required there; an empty level column leaves that value at 0. Records with a
 * nonzero Id are kept, and others are logged and skipped. GetRecord and GetRecordByIndex read the
 * list without checking IsReady.
 */
using Master;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

#region TownRecord
/// <summary>
/// 街のレコードデータクラス
/// </summary>
public class AcMasterDataTownRecord : AiDataRecord
{
	/// <summary>ID</summary>
	public UInt32 Id;
	
	/// <summary>レベル01のPrefabの名前</summary>
	public UInt32 PrefabLevel01;
	
	/// <summary>レベル02のPrefabの名前</summary>
	public UInt32 PrefabLevel02;
	
	/// <summary>レベル03のPrefabの名前</summary>
	public UInt32 PrefabLevel03;
	
	/// <summary>レベル04のPrefabの名前</summary>
	public UInt32 PrefabLevel04;
	
	/// <summary>レベル05のPrefabの名前</summary>
	public UInt32 PrefabLevel05;
	
	/// <summary>レベル06のPrefabの名前</summary>
	public UInt32 PrefabLevel06;
	
	/// <summary>レベル07のPrefabの名前</summary>
	public UInt32 PrefabLevel07;
	
	/// <summary>レベル08のPrefabの名前</summary>
	public UInt32 PrefabLevel08;
	
	/// <summary>レベル09のPrefabの名前</summary>
	public UInt32 PrefabLevel09;

	/// <summary>レベル10のPrefabの名前</summary>
	public UInt32 PrefabLevel10;

	/// <summary>コンストラクタ</summary>
	public AcMasterDataTownRecord()
	{
		// All ten level values default to 0, which is what an empty level column leaves behind.
		Id = 0;
		PrefabLevel01 = 0;
		PrefabLevel02 = 0;
		PrefabLevel03 = 0;
		PrefabLevel04 = 0;
		PrefabLevel05 = 0;
		PrefabLevel06 = 0;
		PrefabLevel07 = 0;
		PrefabLevel08 = 0;
		PrefabLevel09 = 0;
		PrefabLevel10 = 0;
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
		// Joins the eleven fields in column order, for logging rejected rows.
		return LcUtility.AppendStringList(new string[]{
			Id.ToString(),
			PrefabLevel01.ToString(),
			PrefabLevel02.ToString(),
			PrefabLevel03.ToString(),
			PrefabLevel04.ToString(),
			PrefabLevel05.ToString(),
			PrefabLevel06.ToString(),
			PrefabLevel07.ToString(),
			PrefabLevel08.ToString(),
			PrefabLevel09.ToString(),
			PrefabLevel10.ToString()
		}, " : ");
	}
	
	/// <summary>
	/// 検査
	/// </summary>
	/// <return>正しければ true を返す</return>
	public bool IsValidate()
	{
		// Only Id is checked, so any level values, including 0, are accepted.
		if(!IsValidateId(Id)){
			Debug.LogError("Id");
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aId">ID</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateId(UInt32 aId)
	{
		return 0 != aId;
	}
}
#endregion			//	TownRecord

#region Town
/// <summary>
/// 街のデータクラス
/// </summary>
public class AcMasterDataTown : AcMasterDataBase<AcMasterDataTown>, LiMasterDataCommon, LiIsReady
{
	/// <summary>レコードリスト</summary>
	private List<AcMasterDataTownRecord> m_recordList;
	
	/// <summary>コンストラクタ</summary>
	public AcMasterDataTown()
	{
	}
	
	/// <summary>
	/// 準備フラグ
	/// </summary>
	public bool IsReady()
	{
		return (EMasterDataLoadState.COMPLETE == m_masterDataLoadState);
	}
	
	/// <summary>件数取得</summary>
	public int Count
	{
		// m_recordList exists only after _parse assigns it.
		get{ return m_recordList.Count; }
	}
		
	/// <summary>レコード取得</summary>
	/// <param name="id">ID</param>
	/// <returns>レコード</returns>
	public AcMasterDataTownRecord GetRecord(UInt32 id)
	{
		// Returns the first record with this Id, or null if none; there is no IsReady guard, and
		// LINQ throws if the list has not been created yet.
		return m_recordList.FirstOrDefault(x => x.Id == id);
	}
	
	/// <summary>レコード取得</summary>
	/// <param name="index">0始まりのインデックス</param>
	/// <returns>レコード</returns>
	public AcMasterDataTownRecord GetRecordByIndex(int index)
	{
		// An index outside 0..Count-1 throws ArgumentOutOfRangeException.
		return m_recordList[index];
	}
	
	/// <summary>マスターデータ名取得</summary>
	/// <returns>マスターデータ名</returns>
	override protected string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_TOWN.ToString());
	}
	
	/// <summary>
	/// クリア
	/// </summary>
	override protected void _clear()
	{
		base._clear();
	}
	
	/// <summary>マスターデータを解析する開始処理</summary>
	override protected void _onStart()
	{
		StartLoadAsync();
	}
	
	/// <summary>
	/// マスターデータを解析する
	/// </summary>
	/// <param name="aLineTokenList">先頭行の項目行が削られた各行ごとのトークン配列リスト</param>
	/// <returns>成功すれば true を返す</returns>
	override protected bool _parse(List<string[]> aLineTokenList)
	{
		// Empty or null input returns false and leaves any earlier list untouched.
		if(LcUtility.IsNullOrEmptyList<string[]>(aLineTokenList)){
			Debug.Log("invalid args.");
			return false;
		}
		
		// Rows read before a failing Id column remain in this new list when false is returned.
		m_recordList = new List<AcMasterDataTownRecord>();
		
		foreach(var tokenRow in aLineTokenList){
			// Each row must have at least eleven tokens, or indexing by j throws
			// IndexOutOfRangeException.
			int j = 0;
			
			AcMasterDataTownRecord record = new AcMasterDataTownRecord();
			
			// Id:ID
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				// Parse throws on non-numeric or negative text.
				record.Id = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : Id");
				return false;
			}
			
			++j;
			
			// PrefabLevel01:レベル01のPrefabの名前
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				// Optional column: when empty, it is skipped with no error and the field stays 0.
				record.PrefabLevel01 = UInt32.Parse(tokenRow[j]);
			}
			
			++j;
			
			// PrefabLevel02:レベル02のPrefabの名前
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.PrefabLevel02 = UInt32.Parse(tokenRow[j]);
			}
			
			++j;
			
			// PrefabLevel03:レベル03のPrefabの名前
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.PrefabLevel03 = UInt32.Parse(tokenRow[j]);
			}
			
			++j;
			
			// PrefabLevel04:レベル04のPrefabの名前
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.PrefabLevel04 = UInt32.Parse(tokenRow[j]);
			}
			
			++j;
			
			// PrefabLevel05:レベル05のPrefabの名前
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.PrefabLevel05 = UInt32.Parse(tokenRow[j]);
			}
			
			++j;
			
			// PrefabLevel06:レベル06のPrefabの名前
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.PrefabLevel06 = UInt32.Parse(tokenRow[j]);
			}
			
			++j;
			
			// PrefabLevel07:レベル07のPrefabの名前
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.PrefabLevel07 = UInt32.Parse(tokenRow[j]);
			}
			
			++j;
			
			// PrefabLevel08:レベル08のPrefabの名前
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.PrefabLevel08 = UInt32.Parse(tokenRow[j]);
			}
			
			++j;
			
			// PrefabLevel09:レベル09のPrefabの名前
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.PrefabLevel09 = UInt32.Parse(tokenRow[j]);
			}
			
			++j;

			// PrefabLevel10:レベル10のPrefabの名前
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.PrefabLevel10 = UInt32.Parse(tokenRow[j]);
			}
			
			++j;
			
			// Id "0" parses but is rejected here, logged, and skipped.
			if( record.IsValidate() ) {
				m_recordList.Add( record );
			}
			else {
				Debug.Log( record.Plot() );
			}
		}
		
		// Returns true even if every row was skipped.
		return true;
	}
	
	
	
	/// <summary>
	/// マスターデータの再リロードを開始命令
	/// </summary>
	void LiMasterDataCommon.RestartReloadAsync()
	{
		// Forwards to the base class's restart.
		RestartReloadAsync();
	}
}
#endregion			//	Town
