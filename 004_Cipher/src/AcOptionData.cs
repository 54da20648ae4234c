/*
 * Holds option settings read from and written to save data, and pushes them to the language,
 * frame-rate and sound systems.
 */
using Protocol;

/// <summary>
/// オプション設定 (セーブデータに持つ)
/// </summary>
public class AcOptionData
{
	public bool isQuickMode = false;
	public bool isColorCorrect = false;
	public bool isPowerSave = false;
	public bool isRecDefault = false;
	public float BGMVolume = 1.0f;
	public float SEVolume = 1.0f;
	public LanguageType LanguageId;

	// Load が一度済んだら true (テキストの読み込みがこれを待つ)
	public bool isLoaded = false;

	public void Load()
	{
		AcSaveData.LoadOption(this);
		// 保存した言語で表示する (テキストの読み込みはこの Load を待ってから言語を見る)
		if (AcSaveData.IsExists(ESaveData.OPTION_LANGUAGE))
		{
			// Without a saved language, the localization manager keeps its current language.
			Singleton<LocalizationManager>.Instance.currentLanguage = LanguageId;
		}
		isLoaded = true;
	}

	public void Save()
	{
		AcSaveData.SaveOption(this);
	}

	public void ApplyPowerSave()
	{
		AcFpsSetter.SetLowPowerMode(isPowerSave);
	}

	// 音量をサウンドに適用する (ジングルは SE の音量に従う)
	public void ApplySoundVolume()
	{
		// Does nothing when there is no sound manager.
		if (!Singleton<SoundManager>.IsValid)
		{
			return;
		}
		Singleton<SoundManager>.Instance.ChangeBgmVolume(BGMVolume);
		Singleton<SoundManager>.Instance.ChangeSeVolume(SEVolume);
		Singleton<SoundManager>.Instance.ChangeJingleVolume(SEVolume);
	}
}
