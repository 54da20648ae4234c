/*
 * Holds the selected language on a scene singleton, starting as Japanese.
 */
using Protocol;
using UnityEngine;

/// <summary>
/// 現在の言語。テキストマスター(日本語/英語)はこの言語のものだけをロードする
/// </summary>
public class LocalizationManager : Singleton<LocalizationManager>
{
	public LanguageType currentLanguage = LanguageType.LANGUAGE_TYPE_JAPANESE;
}
