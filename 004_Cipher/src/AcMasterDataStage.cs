/*
 * Loads the stage master table into a list of records and answers lookups by stage id. The base
 * class drives loading: _onStart begins the asynchronous load, and _parse receives the table as
 * token rows with the header row removed. Each row is copied column by column into a record,
 * validated, and appended to m_recordList. The table's file name is resolved through
 * AcMasterDataText.GetText from a resource path key. Lookups by id return null until the load
 * state reaches COMPLETE, while Count and the indexer read the list directly.
 */
using Master;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

#region StageRecord
/// <summary>
/// ステージのレコードデータクラス
/// </summary>
public class AcMasterDataStageRecord : AiDataRecord
{
	/// <summary>ステージID</summary>
	public UInt32 Id;
	
	/// <summary>マップID</summary>
	public UInt32 MapId;
	
	/// <summary>、ステージタイプ</summary>
	public UInt32 Type;

	/// <summary>ステップ表記に使う階層</summary>
	public UInt32 StepFloor;
	
	/// <summary>クエストカテゴリ</summary>
	public UInt32 QuestCategory;
	
	/// <summary>、ステージ名キー</summary>
	public string NameKey;
	
	/// <summary>、ステージ情報キー</summary>
	public string InfoKey;
		
	/// <summary>コンストラクタ</summary>
	public AcMasterDataStageRecord()
	{
		// These defaults fail IsValidate on Id, MapId, Type, NameKey and InfoKey, so a record that
		// keeps them is rejected rather than stored.
		Id = 0;
		MapId = 0;
		Type = 0;
		StepFloor = 0;
		QuestCategory = 0;
		NameKey = string.Empty;
		InfoKey = string.Empty;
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
		// Joins all seven fields in column order with " : "; _parse logs this string for a row
		// that fails validation.
		return LcUtility.AppendStringList(new string[]{
			Id.ToString(),
			MapId.ToString(),
			Type.ToString(),
			StepFloor.ToString(),
			QuestCategory.ToString(),
			NameKey,
			InfoKey
		}, " : ");
	}
	
	/// <summary>
	/// 検査
	/// </summary>
	/// <return>正しければ true を返す</return>
	public bool IsValidate()
	{
		// Checks run in field order and stop at the first failure, so only the first bad field's
		// name is logged and later fields go unchecked.
		if(!IsValidateId(Id)){
			Debug.LogError("Id");
			return false;
		}

		if(!IsValidateMapId(MapId)){
			Debug.LogError("MapId");
			return false;
		}

		if(!IsValidateType(Type)){
			Debug.LogError("Type");
			return false;
		}

		if(!IsValidateStepFloor(StepFloor)){
			Debug.LogError("StepFloor");
			return false;
		}

		if(!IsValidateQuestCategory(QuestCategory)){
			Debug.LogError("QuestCategory");
			return false;
		}

		if(!IsValidateNameKey(NameKey)){
			Debug.LogError("NameKey");
			return false;
		}

		if(!IsValidateInfoKey(InfoKey)){
			Debug.LogError("InfoKey");
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aId">ステージID</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateId(UInt32 aId)
	{
		return 0 != aId;
	}

	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aMapId">マップID</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateMapId(UInt32 aMapId)
	{
		return 0 != aMapId;
	}

	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aType">、ステージタイプ</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateType(UInt32 aType)
	{
		return 0 != aType;
	}

	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aStepFloor">ステップ表記に使う階層</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateStepFloor(UInt32 aStepFloor)
	{
		// The value is unsigned, so this comparison holds for every input, including 0, and
		// StepFloor never causes a record to be rejected.
		return 0 <= aStepFloor;
	}

	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aQuestCategory">クエストカテゴリ</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateQuestCategory(UInt32 aQuestCategory)
	{
		// Unsigned as well, so every QuestCategory value passes.
		return 0 <= aQuestCategory;
	}

	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aNameKey">、ステージ名キー</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateNameKey(string aNameKey)
	{
		// Both null and "" are rejected.
		return !string.IsNullOrEmpty(aNameKey);
	}

	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aInfoKey">、ステージ情報キー</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateInfoKey(string aInfoKey)
	{
		return !string.IsNullOrEmpty(aInfoKey);
	}
}
#endregion			//	StageRecord

#region Stage
/// <summary>
/// ステージのデータクラス
/// </summary>
public class AcMasterDataStage : AcMasterDataBase<AcMasterDataStage>, LiMasterDataCommon, LiIsReady
{
	/// <summary>レコードリスト</summary>
	private List<AcMasterDataStageRecord> m_recordList;
	
	/// <summary>コンストラクタ</summary>
	public AcMasterDataStage()
	{
	}
	
	/// <summary>
	/// 準備フラグ
	/// </summary>
	public bool IsReady()
	{
		// The base class sets m_masterDataLoadState; only COMPLETE counts as ready.
		return (EMasterDataLoadState.COMPLETE == m_masterDataLoadState);
	}

	/// <summary>件数取得</summary>
	public int Count
	{
		// m_recordList is assigned only in _parse, so Count and the indexer assume parsing has
		// already run; unlike the lookups, they do not check IsReady.
		get{ return m_recordList.Count; }
	}
	
	/// <summary>インデックス配列アクセス</summary>
	/// <param name="index">番号</param>
	/// <returns>レコード</returns>
	public AcMasterDataStageRecord this[int index]
	{
		get{ return m_recordList[index]; }
	}



	/// <summary>レコード取得</summary>
	/// <param name="_id">ステージID</param>
	/// <returns>レコード</returns>
	public AcMasterDataStageRecord GetRecord(int _id)
	{
		if(!IsReady()){
			return null;
		}

		// The int is reinterpreted as unsigned, so -1 becomes 4294967295 and matches only a record
		// with that id.
		UInt32 id = (UInt32)_id;
		
		// Linear scan returning the first match, so with duplicate ids the earliest row wins; null
		// when nothing matches.
		foreach(AcMasterDataStageRecord record in m_recordList){
			if(record.Id == id){
				return record;
			}
		}
		
		return null;
	}

	/// <summary>
	/// Same match on Id as GetRecord but takes the unsigned id directly, also returns null for an
	/// empty list, and otherwise returns the first match or null.
	/// </summary>
	public AcMasterDataStageRecord GetRecordByDungeonId(UInt32 aDungeonId)
	{
		if(!IsReady()){
			return null;
		}

		if(LcUtility.IsNullOrEmptyList<AcMasterDataStageRecord>(m_recordList)){
			return null;
		}

		return m_recordList.FirstOrDefault(elm =>{
			return elm.Id == aDungeonId;
		});
	}

	/// <summary>マスターデータ名取得</summary>
	/// <returns>マスターデータ名</returns>
	override protected string _getMasterDataName()
	{
		// The enum member's name, turned into a string, serves as the text key whose value is the
		// file name to load.
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_STAGE.ToString());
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
		// Starts loading at once, with no wait on other masters.
		StartLoadAsync();
	}
	
	/// <summary>
	/// マスターデータを解析する
	/// </summary>
	/// <param name="aLineTokenList">先頭行の項目行が削られた各行ごとのトークン配列リスト</param>
	/// <returns>成功すれば true を返す</returns>
	override protected bool _parse(List<string[]> aLineTokenList)
	{
		// On null or empty input this returns false before reassigning, so any earlier
		// m_recordList is kept.
		if(LcUtility.IsNullOrEmptyList<string[]>(aLineTokenList)){
			Debug.Log("invalid args.");
			return false;
		}
		
		// The list is replaced before rows are read, so if a later row returns false, the rows
		// before it remain in the new list.
		m_recordList = new List<AcMasterDataStageRecord>();
		
		foreach(var tokenRow in aLineTokenList){
			// j walks the fixed column order: Id, MapId, Type, StepFloor, QuestCategory, NameKey,
			// InfoKey.
			int j = 0;
			
			AcMasterDataStageRecord record = new AcMasterDataStageRecord();
			
			// Id:ステージID
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				// UInt32.Parse throws on non-numeric or negative text such as "-1", and nothing
				// here catches it.
				record.Id = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : Id");
				return false;
			}
			
			++j;
			
			// MapId:マップID
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.MapId = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : MapId");
				return false;
			}
			
			++j;
			
			// Type:、ステージタイプ
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.Type = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : Type");
				return false;
			}
			
			++j;
			
			// StepFloor:ステップ表記に使う階層
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.StepFloor = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : StepFloor");
				return false;
			}
			
			++j;
			
			// QuestCategory:クエストカテゴリ
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.QuestCategory = UInt32.Parse(tokenRow[j]);
			}
			else{
				Debug.LogError("null column : QuestCategory");
				return false;
			}
			
			++j;
			
			// NameKey:、ステージ名キー
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.NameKey = tokenRow[j];
			}
			else{
				Debug.LogError("null column : NameKey");
				return false;
			}
			
			++j;
			
			// InfoKey:、ステージ情報キー
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				record.InfoKey = tokenRow[j];
			}
			else{
				Debug.LogError("null column : InfoKey");
				return false;
			}
			
			++j;
			
			// A row that parses but fails validation, for example Id "0", is logged and skipped
			// without failing the whole parse.
			if( record.IsValidate() ) {
				m_recordList.Add( record );
			}
			else {
				Debug.Log( record.Plot() );
			}
		}
		
		// Returns true even when every row was rejected and the list is empty.
		return true;
	}



	/// <summary>
	/// マスターデータの再リロードを開始命令
	/// </summary>
	void LiMasterDataCommon.RestartReloadAsync()
	{
		// Explicit interface member that forwards to the base class's RestartReloadAsync.
		RestartReloadAsync();
	}
}
#endregion			//	Stage
