using UnityEngine;
using Xunit;

[Collection("Engine")]
public class MasterDataTests
{
	[Fact]
	public void LanguageTableLoadsFromTheShippedFileAndAnUnknownCountryGetsTheDefault()
	{
		if (Object.FindObjectOfType<AcMasterTextManager>() == null)
		{
			GameObject text = new GameObject("MasterText");
			text.AddComponent<AcMasterDataText>();
			text.AddComponent<AcMasterTextManager>();
		}
		if (Object.FindObjectOfType<AcMasterDataLanguage>() == null)
		{
			new GameObject("Language").AddComponent<AcMasterDataLanguage>();
		}
		for (int i = 0; i < 300 && !Singleton<AcMasterTextManager>.Instance.IsReadyLocal(); i++)
		{
			Engine.RunFrame();
		}

		Assert.True(AcMasterDataLanguage.Load());
		Assert.Equal(2, AcMasterDataLanguage.Count);
		Assert.Equal(1u, AcMasterDataLanguage.GetLanguageIdFromCountry("JP"));
		Assert.Equal(0u, AcMasterDataLanguage.GetLanguageIdFromCountry("FR"));
	}
}
