using System.Globalization;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class MasterDataTests
{
	[Fact]
	public void LanguageTableLoadsFromTheShippedFileAndAnUnknownCountryGetsTheDefault()
	{
		// Scene state is shared across the collection, so these objects are created only when no
		// earlier test has made them.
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
		// The limit of 300 frames keeps the test from hanging if the text never becomes ready.
		for (int i = 0; i < 300 && !Singleton<AcMasterTextManager>.Instance.IsReadyLocal(); i++)
		{
			Engine.RunFrame();
		}

		Assert.True(AcMasterDataLanguage.Load());
		Assert.Equal(2, AcMasterDataLanguage.Count);
		Assert.Equal(1u, AcMasterDataLanguage.GetLanguageIdFromCountry("JP"));
		Assert.Equal(0u, AcMasterDataLanguage.GetLanguageIdFromCountry("FR"));
	}

	// A device whose culture writes decimals with a comma (its point groups thousands) still reads the tables' dotted ratios.
	[Fact]
	public void MonsterTableReadsItsDottedRatiosOnADeviceWithADecimalComma()
	{
		CultureInfo before = CultureInfo.CurrentCulture;
		CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		CultureInfo.CurrentCulture = comma;
		try
		{
			using (StandIn.GameServer server = Play.StartServer())
			{
				Play.LoginAs("tester");
				Play.Until(Play.Shown("m_uiSkip"), 1000, "tap to start");
				Assert.Equal(0.05f, AcMasterDataMonster.GetMonsterData(1).AttackCriticalRatio);
			}
		}
		finally
		{
			// The culture is restored even on failure, so other tests don't run with the comma
			// culture.
			CultureInfo.CurrentCulture = before;
		}
	}
}
