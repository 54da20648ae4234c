/*
 * Shows one toggle per language, checks the one for the language now displayed, and when the
 * player picks another it saves that choice, tells the server and reloads the text.
 */
using UnityEngine;

/// <summary>
/// オプションの表示言語の選択. 選んだ言語はオプションに保存してサーバーに送り, テキストを読み直す.
/// </summary>
public class AcTownLanguageMenu : AcWindowBase<AcTownLanguageMenu>
{
	// Protocol.LanguageType の値の順
	[SerializeField] private UIToggle[]	m_toggleLanguage;

	private bool	m_isSetting = false;

	public override void WindowOpen()
	{
		// 表示している言語 (初回起動でまだ保存していないときはオプションの国コードからの言語と違うことがある)
		Protocol.LanguageType shown = Singleton<LocalizationManager>.Instance.currentLanguage;
		// Setting toggle values here can trigger OnChangeLanguage; the flag makes it return early
		// meanwhile.
		m_isSetting = true;
		for (int i = 0; i < m_toggleLanguage.Length; i++)
		{
			m_toggleLanguage[i].value = ((int)shown == i);
		}
		m_isSetting = false;

		base.WindowOpen();
	}

	public void SetPanelDepth(int aDepth)
	{
		m_windowTweener.Panel.depth = aDepth;
	}

	/// <summary>
	/// 言語のトグルが変わった
	/// </summary>
	public void OnChangeLanguage()
	{
		if (m_isSetting)
		{
			return;
		}
		Protocol.LanguageType shown = Singleton<LocalizationManager>.Instance.currentLanguage;
		for (int i = 0; i < m_toggleLanguage.Length; i++)
		{
			// Example: with language 1 shown and toggle 0 checked, the choice switches to language
			// 0; a checked toggle matching the shown language is skipped.
			if (m_toggleLanguage[i].value && (int)shown != i)
			{
				// 表示言語 (ローカライズ) とオプションを合わせて保存し, サーバーにも伝える (次のログインで返ってくる)
				AcLoginDataProxy.LanguageId = (Protocol.LanguageType)i;
				AcNetworkManager.RequestNetworkChangeUserOption((Protocol.LanguageType)i);
				Singleton<AcMasterDataText>.Instance.ReloadAcync();
				break;
			}
		}
	}
}
