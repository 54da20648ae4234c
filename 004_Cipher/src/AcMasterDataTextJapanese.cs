/*
 * Holds the Japanese text table as a key-to-text dictionary, serves lookups through GetText, and
 * registers the table with Localization under "Japanese". Startup runs startProc, which waits each
 * frame for DataHolderNew's OptionData to finish loading. If Japanese is not the current language,
 * it marks the master COMPLETE without loading; otherwise it starts the async load. _parse fills
 * m_dict, and _onCompleteParse passes it to Localization only when Japanese is current.
 * ReloadAsync restarts only from the NONE, ERROR or COMPLETE states, and otherwise follows the
 * same steps.
 */
using Master;
using Protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#region TextJapaneseRecord
/// <summary>
/// 日本語テキストのレコードデータクラス
/// </summary>
public class AcMasterDataTextJapaneseRecord : AiDataRecord
{
	/// <summary>キー</summary>
	public string Key;
	
	/// <summary>テキスト</summary>
	public string Text;
		
	/// <summary>コンストラクタ</summary>
	public AcMasterDataTextJapaneseRecord()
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
		// Stops at the first failing field, key before text.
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
#endregion			//	TextJapaneseRecord

#region TextJapanese
/// <summary>
/// 日本語テキストのデータクラス
/// </summary>
public class AcMasterDataTextJapanese : AcMasterDataBase<AcMasterDataTextJapanese>, LiMasterDataCommon, LiIsReady
{
	/// <summary>レコードディクショナリ</summary>
	/// <remarks>キーはレコードのキー</remarks>
	/// <remarks>ヴァリューはレコードの文字列</remarks>
	private Dictionary<string,string> m_dict;
	
	/// <summary>コンストラクタ</summary>
	public AcMasterDataTextJapanese()
	{
	}
	
	/// <summary>
	/// 準備フラグ
	/// </summary>
	public bool IsReady()
	{
		// Also true after a language skip that loaded nothing.
		return (EMasterDataLoadState.COMPLETE == m_masterDataLoadState);
	}
	
	/// <summary>
	/// 指定したキーのレコードから、適切な言語に合わせた文字列を返します。
	/// </summary>
	/// <param name="aKey">戻されたレコードを取得するためのキー。</param>
	/// <returns>
	/// キーに見合ったレコードが見つかった場合はそのレコードを返す。
	/// キーを含むレコードが見つからなかった場合は空文字列を返す。
	/// </returns>
	public static string GetText( string aKey )
	{
		// Returns empty while not ready, so callers cannot tell "not loaded" apart from "no such
		// key".
		if( false == Singleton<AcMasterDataTextJapanese>.Instance.IsReady() ){
			return string.Empty;
		}

		// m_dict stays null when COMPLETE came from the language skip, which again gives empty;
		// ContainsKey throws on a null key.
		if( null == Singleton<AcMasterDataTextJapanese>.Instance.m_dict || !Singleton<AcMasterDataTextJapanese>.Instance.m_dict.ContainsKey( aKey ) ) {
			return string.Empty;
		}
		
		return Singleton<AcMasterDataTextJapanese>.Instance.m_dict[ aKey ];
	}

	/// <summary>
	/// 日本語をロードしたらかならず呼び出しておくこと。
	/// </summary>
	public static void SetCurrentLanguageJapanese()
	{
		// Does nothing until ready, and may hand Localization a null m_dict if no parse has run.
		if( !Singleton<AcMasterDataTextJapanese>.Instance.IsReady() ){
			return;
		}

		// LocalizationManagerに置き換える
		Localization.instance.Set( "Japanese", Singleton<AcMasterDataTextJapanese>.Instance.m_dict );
	}

	/// <summary>
	/// マスターデータの再ロードを開始する
	/// </summary>
	override public void ReloadAsync()
	{
		// Any in-progress state, such as LOADING, returns early, so two loads do not overlap.
		if( (EMasterDataLoadState.NONE     != m_masterDataLoadState) &&
			(EMasterDataLoadState.ERROR    != m_masterDataLoadState) &&
			(EMasterDataLoadState.COMPLETE != m_masterDataLoadState) ){
			return;
		}

		_clear();

		// When the language is not Japanese, the master is marked complete without loading.
		if( LanguageType.LANGUAGE_TYPE_JAPANESE != Singleton<LocalizationManager>.Instance.currentLanguage ){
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
		// After a failed parse, Localization keeps its previous table.
		if( false == aIsSuccess ){
			return;
		}
		
		//マスターロード後、LocalizationManagerに登録する	
		//日本語用オムツでの使用を想定し、LanguageTypeが日本語に設定されているときのみ上書きを行う
		//起動が日本語でない場合は上書きを行わず、一番最初に選択したテキストを保持しておく
		if(Protocol.LanguageType.LANGUAGE_TYPE_JAPANESE == Singleton<LocalizationManager>.Instance.currentLanguage){
			Localization.instance.Set("Japanese", m_dict);
		}
	}

	/// <summary>マスターデータ名取得</summary>
	/// <returns>マスターデータ名</returns>
	override protected string _getMasterDataName()
	{
		return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_TEXT.ToString());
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
			// Yields one frame per check until the option data is present and isLoaded.
			yield return null;
		}

		if( LanguageType.LANGUAGE_TYPE_JAPANESE != Singleton<LocalizationManager>.Instance.currentLanguage ){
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
		
		// A 1-based data row counter, used only in the Text error message.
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
				// Prints the row's key and number, e.g. "null column : Text[ TITLE:5 ]".
				Debug.LogError("null column : Text[ " + tokenRow[0] + ":" + lineCount + " ]");
				return false;
			}
			
			++j;
			
			// 格納
			if( !string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(text) ) {
				// A duplicate key makes Dictionary.Add throw rather than return false.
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
#endregion			// TextJapanese
