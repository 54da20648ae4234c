/*
 * Loads the pot master table, one record per pot level with gold, gem and stamina min/max values
 * and a storage limit. All eight columns are required, and an empty one stops the parse with
 * false. Records with a nonzero Level are kept. Count and GetRecord are static members that go
 * through the singleton and return 0 or null until the load state is COMPLETE.
 */
using Master;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

#region TownPotRecord
/// <summary>
/// ツボのレコードデータクラス
/// </summary>
public class AcMasterDataTownPotRecord : AiDataRecord
{
	/// <summary>ツボレベル</summary>
	public UInt32 Level;
	
	/// <summary>ゴールド獲得数最小値</summary>
	public UInt32 GoldMin;
	
	/// <summary>ゴールド獲得数最大値</summary>
	public UInt32 GoldMax;
	
	/// <summary>ジェム獲得数最小値</summary>
	public UInt32 GemMin;
	
	/// <summary>ジェム獲得数最大値</summary>
	public UInt32 GemMax;
	
	/// <summary>スタミナ獲得数最小値</summary>
	public UInt32 StaminaMin;
	
	/// <summary>スタミナ獲得数最大値</summary>
	public UInt32 StaminaMax;

	/// <summary>貯蓄数上限</summary>
	public UInt32 Count;

	/// <summary>コンストラクタ</summary>
	public AcMasterDataTownPotRecord()
	{
		// Zero defaults; a Level of 0 fails validation.
		Level = 0;
		GoldMin = 0;
		GoldMax = 0;
		GemMin = 0;
		GemMax = 0;
		StaminaMin = 0;
		StaminaMax = 0;
		Count = 0;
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
		// Joins the eight fields in column order, for logging a rejected row.
		return LcUtility.AppendStringList(new string[]{
			Level.ToString(),
			GoldMin.ToString(),
			GoldMax.ToString(),
			GemMin.ToString(),
			GemMax.ToString(),
			StaminaMin.ToString(),
			StaminaMax.ToString(),
			Count.ToString()
		}, " : ");
	}
	
	/// <summary>
	/// 検査
	/// </summary>
	/// <return>正しければ true を返す</return>
	public bool IsValidate()
	{
		// Only Level is checked; GoldMin above GoldMax, or any other ordering of the ranges, is
		// accepted.
		if(!IsValidateLevel(Level)){
			Debug.LogError("Level");
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aLevel">ツボレベル</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateLevel(UInt32 aLevel)
	{
		return 0 != aLevel;
	}
}
#endregion			//	TownPotRecord

#region TownPot
/// <summary>
/// ツボのデータクラス
/// </summary>
public class AcMasterDataTownPot : AcMasterDataBase<AcMasterDataTownPot>, LiMasterDataCommon, LiIsReady
{
	/// <summary>レコードリスト</summary>
	private List<AcMasterDataTownPotRecord> m_recordList;
	
	/// <summary>コンストラクタ</summary>
	public AcMasterDataTownPot()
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
	public static int Count
	{
		// Static wrapper over the singleton; it reports 0 before the load completes instead of
		// touching the list.
		get{
			if( Singleton<AcMasterDataTownPot>.Instance.IsReady() ){
				return Singleton<AcMasterDataTownPot>.Instance.m_recordList.Count;
			}
			
			return 0;
		}
	}
		
	/// <summary>レコード取得</summary>
	/// <param name="aLevel">ツボレベル</param>
	/// <returns>レコード</returns>
	public static AcMasterDataTownPotRecord GetRecord(UInt32 aLevel)
	{
		if( !Singleton<AcMasterDataTownPot>.Instance.IsReady() ){
			return null;
		}
		
		// Matches by Level, not by position, and returns the first match, so with duplicate levels
		// the earliest row wins; null if none.
		return Singleton<AcMasterDataTownPot>.Instance.m_recordList.FirstOrDefault(x => x.Level == aLevel);
	}
	
	/// <summary>マスターデータ名取得</summary>
	/// <returns>マスターデータ名</returns>
	override protected string _getMasterDataName()
	{
		// The enum name, as a string, is the text key for the file name.
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_TOWN_POT.ToString());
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
		// Null or empty input returns false before the list is replaced.
		if(LcUtility.IsNullOrEmptyList<string[]>(aLineTokenList)){
			Debug.Log("invalid args.");
			return false;
		}
		
		// If a later row has an empty column, the rows read before it remain here when false is
		// returned.
		m_recordList = new List<AcMasterDataTownPotRecord>();
		
		foreach(var tokenRow in aLineTokenList){
			// Column order: Level, GoldMin, GoldMax, GemMin, GemMax, StaminaMin, StaminaMax,
			// Count; a row with fewer than eight tokens throws on indexing.
			int j = 0;
			
			AcMasterDataTownPotRecord record = new AcMasterDataTownPotRecord();
			
			// Level:ツボレベル
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				// Parse throws on non-numeric or negative text.
				record.Level = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : Level");
				return false;
			}
			
			++j;
			
			// GoldMin:ゴールド獲得数最小値
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.GoldMin = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : GoldMin");
				return false;
			}
			
			++j;
			
			// GoldMax:ゴールド獲得数最大値
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.GoldMax = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : GoldMax");
				return false;
			}
			
			++j;
			
			// GemMin:ジェム獲得数最小値
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.GemMin = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : GemMin");
				return false;
			}
			
			++j;
			
			// GemMax:ジェム獲得数最大値
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.GemMax = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : GemMax");
				return false;
			}
			
			++j;
			
			// StaminaMin:スタミナ獲得数最小値
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.StaminaMin = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : StaminaMin");
				return false;
			}
			
			++j;
			
			// StaminaMax:スタミナ獲得数最大値
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.StaminaMax = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : StaminaMax");
				return false;
			}

			++j;

			// The eighth column holds the storage limit.
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.Count = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : Count");
				return false;
			}
			
			++j;
			
			// A row with Level "0" is logged and skipped, and parsing continues.
			if( record.IsValidate() ) {
				m_recordList.Add( record );
			}
			else {
				Debug.Log( record.Plot() );
			}
		}
		
		// Returns true even if no row passed validation.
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
#endregion			//	TownPot
