/*
 * Serves localized text by key and substitutes named placeholders. GetText reads from the
 * AcMasterTextManager component on this singleton's GameObject, turns literal backslash-n pairs
 * into newlines, and falls back to AcGameUtility.ConvertText when nothing is found. The overload
 * then replaces "#name" markers using name/value pairs. IsReady and ReloadAcync delegate to the
 * Japanese and English text masters according to the current language.
 */
using Master;
using Protocol;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// テキスト
/// </summary>
public class AcMasterDataText : Singleton<AcMasterDataText>
{
	public static AcMasterTextManager MasterTextManager
	{
		get{
			// Looks up the component on each access and yields null if the GameObject has none.
			return Singleton<AcMasterDataText>.Instance.gameObject.GetComponent<AcMasterTextManager>();
		}
	}

	/// <summary>
	/// 準備フラグ
	/// </summary>
	public bool IsReady()
	{
		// 日本語
		if(LanguageType.LANGUAGE_TYPE_JAPANESE == Singleton<LocalizationManager>.Instance.currentLanguage){
			return Singleton<AcMasterDataTextJapanese>.Instance.IsReady();
		}
		else
		// 英語
		if(LanguageType.LANGUAGE_TYPE_ENGLISH == Singleton<LocalizationManager>.Instance.currentLanguage){
			return Singleton<AcMasterDataTextEnglish>.Instance.IsReady();
		}
		// Any language other than Japanese or English is never reported ready.
		return false;
	}

	/// <summary>
	/// マスターデータの再リロードを開始命令
	/// </summary>
	public void ReloadAcync()
	{
		// Both are reloaded; each one marks itself complete without loading when the current
		// language is not its own.
		Singleton<AcMasterDataTextJapanese>.Instance.ReloadAsync();
		Singleton<AcMasterDataTextEnglish>.Instance.ReloadAsync();
	}

	/// <summary>
	/// テキストの取得
	/// レコードが無い場合はMasterDataTextと同名のTextAssetからTextを取得する。
	/// </summary>
	/// <param name="aKey">テキストキー</param>
	/// <returns>テキストを返す</returns>
	public static string GetText(string aKey)
	{
		// Returns empty with no ConvertText fallback when the singleton is not valid.
		if( !Singleton<AcMasterDataText>.IsValid ){
			return string.Empty;
		}

		string retVal = string.Empty;
		var masterText = Singleton<AcMasterDataText>.Instance.gameObject.GetComponent<AcMasterTextManager>();
		if( masterText != null ){
			retVal = masterText.GetText( aKey );
			// Turns the two characters backslash and n into a real newline.
			retVal = retVal.Replace( "\\n", "\n" );
		}
		if( string.IsNullOrEmpty( retVal ) ){
			retVal = AcGameUtility.ConvertText( aKey );
		}
		return retVal;
	}

	/// <summary>
	/// テキストの取得。
	/// 内部のキーを可変長引数リストの第一引数、第三引数・・・に指定した言語リソースの文字列と置き換え、そのテキストを返す。
	/// 第二引数、第四引数・・・に置き換え先の文字列をセットする。
	/// レコードが無い場合はMasterDataTextと同名のTextAssetからTextを取得する。
	/// </summary>
	/// <param name="aKey">テキストキー</param>
	/// <param name="aReplaceKeyValue">可変長引数</param>
	/// <returns>テキストを返す</returns>
	public static string GetText(string aKey, params object[] aReplaceKeyValue)
	{
		string retVal = GetText(aKey);

		if( LcUtility.IsNullOrEmptyArray<object>(aReplaceKeyValue) ){
			return retVal;
		}

		// An odd count is only logged; the loop below drops the last item, so with three items
		// only the first pair is used.
		if( 1 == (aReplaceKeyValue.Length % 2) ){
			Debug.Log(aKey);
		}

		Dictionary<string, string> dict = new Dictionary<string, string>();

		for( int i = 0; i + 1 < aReplaceKeyValue.Length; i += 2 ){
			// Dictionary.Add throws on a repeated name.
			dict.Add(aReplaceKeyValue[i+0].ToString(), aReplaceKeyValue[i+1].ToString());
		}
		
		// Longest names go first: with "a"→X and "ab"→Y, "#ab" becomes Y instead of "#a" turning
		// it into "Xb".
		var keyList = from key in dict.Keys
					  orderby key.Length descending
					  select key;
		
		foreach(string key in keyList){
			retVal = retVal.Replace("#" + key, dict[key]);
		}

		return retVal;
	}

	/// <summary>
	/// Awake
	/// </summary>
	override protected void Awake()
	{
		base.Awake();
	}
}
