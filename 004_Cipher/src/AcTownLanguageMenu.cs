using UnityEngine;

/// <summary>
/// オプションの表示言語の選択. 選んだ言語はオプションに保存し, テキストを読み直す.
/// </summary>
public class AcTownLanguageMenu : AcWindowBase<AcTownLanguageMenu>
{
	// Protocol.LanguageType の値の順
	[SerializeField] private UIToggle[]	m_toggleLanguage;

	private bool	m_isSetting = false;

	public override void WindowOpen()
	{
		AcOptionData data = SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData;
		m_isSetting = true;
		for (int i = 0; i < m_toggleLanguage.Length; i++)
		{
			m_toggleLanguage[i].value = ((int)data.LanguageId == i);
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
		AcOptionData data = SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData;
		for (int i = 0; i < m_toggleLanguage.Length; i++)
		{
			if (m_toggleLanguage[i].value && (int)data.LanguageId != i)
			{
				// 表示言語 (ローカライズ) とオプションを合わせて保存
				AcLoginDataProxy.LanguageId = (Protocol.LanguageType)i;
				Singleton<AcMasterDataText>.Instance.ReloadAcync();
				break;
			}
		}
	}
}
