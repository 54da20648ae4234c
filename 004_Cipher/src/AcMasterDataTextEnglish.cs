/*
 * Holds the English text table as a key-to-text dictionary and registers it with Localization
 * under "English". Startup runs startProc, which waits each frame until DataHolderNew's OptionData
 * exists and is loaded. If the current language is not English, it marks the master COMPLETE
 * without loading; otherwise it starts the base class's async load. _parse builds m_dict, and
 * _onCompleteParse hands it to Localization when English is current. ReloadAsync restarts only
 * from the NONE, ERROR or COMPLETE states.
 */
using Master;
using Protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#region TextEnglishRecord
/// <summary>
/// 英語テキストのレコードデータクラス
/// </summary>
public class AcMasterDataTextEnglishRecord : AiDataRecord
{
	/// <summary>キー</summary>
	public string Key;
	
	/// <summary>テキスト</summary>
	public string Text;
		
	/// <summary>コンストラクタ</summary>
	public AcMasterDataTextEnglishRecord()
	{
		// Empty defaults fail IsValidate on both fields.
		Key = string.Empty;
		Text = string.Empty;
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
		return LcUtility.AppendStringList(new string[]{
			Key,
			Text
		}, " : ");
	}
	
	/// <summary>
	/// 検査
	/// </summary>
	/// <return>正しければ true を返す</return>
	public bool IsValidate()
	{
		// The key is checked before the text, and only the first failure is logged.
		if(!IsValidateKey(Key)){
			Debug.LogError("Key");
			return false;
		}

		if(!IsValidateText(Text)){
			Debug.LogError("Text");
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aKey">キー</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateKey(string aKey)
	{
		return !string.IsNullOrEmpty(aKey);
	}

	/// <summary>
	/// 検査
	/// </summary>
	/// <param name="aText">テキスト</param>
	/// <return>正しければ true を返す</return>
	public static bool IsValidateText(string aText)
	{
		return !string.IsNullOrEmpty(aText);
	}
}
#endregion			//	TextEnglishRecord

#region TextEnglish
/// <summary>
/// 英語テキストのデータクラス
/// </summary>
public class AcMasterDataTextEnglish : AcMasterDataBase<AcMasterDataTextEnglish>, LiMasterDataCommon, LiIsReady
{
	/// <summary>レコードディクショナリ</summary>
	/// <remarks>キーはレコードのキー</remarks>
	/// <remarks>ヴァリューはレコードの文字列</remarks>
	private Dictionary<string,string> m_dict;

	/// <summary>コンストラクタ</summary>
	public AcMasterDataTextEnglish()
	{
	}

	/// <summary>
	/// 準備フラグ
	/// </summary>
	public bool IsReady()
	{
		// COMPLETE is also set when the language is not English and nothing was loaded, so ready
		// does not guarantee that m_dict was filled.
		return (EMasterDataLoadState.COMPLETE == m_masterDataLoadState);
	}

	/// <summary>
	/// 英語をロードしたらかならず呼び出しておくこと。
	/// </summary>
	public static void SetCurrentLanguageEngrish()
	{
		// Silently does nothing until ready; m_dict is assigned only in _parse, so it can still be
		// null here if no parse has run.
		if( !Singleton<AcMasterDataTextEnglish>.Instance.IsReady() ){
			return;
		}

		// LocalizationManagerに置き換える
		Localization.instance.Set( "English", Singleton<AcMasterDataTextEnglish>.Instance.m_dict );
	}

	/// <summary>
	/// マスターデータの再ロードを開始する
	/// </summary>
	override public void ReloadAsync()
	{
		// Any other state, such as LOADING, returns early, so a second load coroutine is not
		// started over a running one.
		if( (EMasterDataLoadState.NONE     != m_masterDataLoadState) &&
			(EMasterDataLoadState.ERROR    != m_masterDataLoadState) &&
			(EMasterDataLoadState.COMPLETE != m_masterDataLoadState) ){
			return;
		}

		_clear();

		// When the language is not English, the master is marked complete without loading.
		if( LanguageType.LANGUAGE_TYPE_ENGLISH != Singleton<LocalizationManager>.Instance.currentLanguage ){
			m_masterDataLoadState = EMasterDataLoadState.COMPLETE;
			return;
		}

		m_masterDataLoadState = EMasterDataLoadState.LOADING;
		
		// Starts the base class's load coroutine by its string name.
		StartCoroutine ("_loadMasterData");
	}

	/// <summary>
	///パース完了時の処理。
	///継承先でOverrideして利用する。
	/// </summary>
	/// <param name="aIsSuccess">マスターがパースできたらtrue。できなかったらfalse</param>
	override protected void _onCompleteParse(bool aIsSuccess)
	{
		// After a failed parse nothing is registered, and Localization keeps whatever it had.
		if( false == aIsSuccess ){
			return;
		}
		// Registers only if English is still the current language when parsing ends.
		if(Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH == Singleton<LocalizationManager>.Instance.currentLanguage){
			Localization.instance.Set("English", m_dict);
		}
	}

	/// <summary>マスターデータ名取得</summary>
	/// <returns>マスターデータ名</returns>
	override protected string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_TEXT_EN.ToString());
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
		//DataNewHolderのオプションを含むすべてのマスターデータを削除してロードしなおしたときに
		//このスクリプト内で保持されているm_dictが古いまま残ってしまう。
		StartCoroutine( startProc() );
	}

	IEnumerator startProc()
	{
		//オプションマスターがロードされるまで待つ処理
		while( null == SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData || false == SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.isLoaded ){
			// Yields one frame per check until the option data reports isLoaded.
			yield return null;
		}

		if( LanguageType.LANGUAGE_TYPE_ENGLISH != Singleton<LocalizationManager>.Instance.currentLanguage ){
			m_masterDataLoadState = EMasterDataLoadState.COMPLETE;
			yield break;
		}

		StartLoadAsync();
	}
	
	/// <summary>
	/// マスターデータを解析する
	/// </summary>
	/// <param name="aLineTokenList">先頭行の項目行が削られた各行ごとのトークン配列リスト</param>
	/// <returns>成功すれば true を返す</returns>
	override protected bool _parse(List<string[]> aLineTokenList)
	{
		if(LcUtility.IsNullOrEmptyList<string[]>(aLineTokenList)){
			Debug.Log("invalid args.");
			return false;
		}
		
		m_dict = new Dictionary<string, string>();

		// A 1-based counter of data rows, used only in the error message below.
		int lineCount = 1;

		foreach(var tokenRow in aLineTokenList){
			int j = 0;
			
			string key;

			// Key:キー
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				key = tokenRow[j];
			}
			else{
				Debug.LogError("null column : Key");
				return false;
			}
			
			++j;
			
			// Text:テキスト
			string text;
			if( !string.IsNullOrEmpty(tokenRow[j]) ){
				text = tokenRow[j];
			}
			else{
				// Reports the key and row number, e.g. "null column : Text[ TITLE:3 ]" for the
				// third data row.
				Debug.LogError("null column : Text[ " + tokenRow[0] + ":" + lineCount + " ]");
				return false;
			}
			
			++j;

			// 格納
			if( !string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(text) ) {
				// Dictionary.Add throws on a duplicate key, ending the parse with an exception
				// instead of false.
				m_dict.Add( key, text );
			}
			else {
				Debug.Log( LcUtility.AppendStringList( new string[]{key, text}, " : " ) );
			}

			++lineCount;
		}
		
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
#endregion			//	TextEnglish
