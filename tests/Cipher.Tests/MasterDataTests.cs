using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class MasterDataTests
{
	[Fact]
	public void LanguageTableLoadsFromTheShippedFileAndAnUnknownCountryGetsTheDefault()
	{
		// Created only when absent, since an earlier test in the same process may have left them.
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
		// At most 300 frames, ending as soon as the local text is ready; the loop itself asserts
		// nothing.
		for (int i = 0; i < 300 && !Singleton<AcMasterTextManager>.Instance.IsReadyLocal(); i++)
		{
			Engine.RunFrame();
		}

		Assert.True(AcMasterDataLanguage.Load());
		Assert.Equal(2, AcMasterDataLanguage.Count);
		Assert.Equal(1u, AcMasterDataLanguage.GetLanguageIdFromCountry("JP"));
		// "FR" is not in the table, so it gets the default id 0.
		Assert.Equal(0u, AcMasterDataLanguage.GetLanguageIdFromCountry("FR"));
	}

	// A device whose culture writes decimals with a comma (its point groups thousands) still reads the tables' dotted ratios.
	[Fact]
	public void TablesReadTheirDottedRatiosOnADeviceWithADecimalComma()
	{
		CultureInfo before = CultureInfo.CurrentCulture;
		// Only the separators differ from the invariant culture; a parse that follows the current
		// culture would no longer read "0.125" as 0.125.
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
			// The hero ability table's: shown as percentages and set as the ability's values.
			AcMasterDataHeroAbilityRecord record = new AcMasterDataHeroAbilityRecord { AbilityType = 40, Param00_Lv01 = "0.125", Param01_Lv01 = "0.5" };
			// 0.125 is 12.5 percent, shown rounded as "13"; 0.5 gives "50".
			Assert.Equal("13", record.GetParam00IntString(1));
			Assert.Equal("50", record.GetParam01IntString(1));
			AcJobAbilityArgs args = new AcJobAbilityArgs();
			// The same args object is reused: type 30 sets ParamFloat01 from its second parameter,
			// type 20 ParamFloat00 from its first.
			AcGameUtility.SetAbilityParam(args, new AcMasterDataHeroAbilityRecord { AbilityType = 30, Param00_Lv01 = "3", Param01_Lv01 = "0.5" }, 1);
			Assert.Equal(0.5f, args.ParamFloat01);
			AcGameUtility.SetAbilityParam(args, new AcMasterDataHeroAbilityRecord { AbilityType = 20, Param00_Lv01 = "0.125" }, 1);
			Assert.Equal(0.125f, args.ParamFloat00);
		}
		finally
		{
			// Restored even when an assertion fails, so later tests run under the earlier culture.
			CultureInfo.CurrentCulture = before;
		}
	}

	// The texts that a login loads (the local one and the map's) are ready.
	[Fact]
	public void TheTextsALoginLoadsAreReady()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.LoginAs("tester");
			Play.Until(() => SingletonDontDestroyGameObject<AcSequenceManager>.Instance.IsReady, 1000, "the story's sequences built");
			Assert.True(Singleton<AcMasterTextManager>.Instance.IsReady());
		}
	}

	// A login whose map text does not load (its asset bundle holds another file) still builds the story's sequences, without that text.
	[Fact]
	public void ALoginWhoseMapTextFailsToLoadStillBuildsTheStorysSequences()
	{
		string shipped = Path.Combine(Engine.ResourcesPath, "..", "AssetBundles");
		string assets = Path.Combine(Path.GetTempPath(), "assets-" + System.Guid.NewGuid().ToString("N"));
		foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
		{
			string copy = Path.Combine(assets, Path.GetRelativePath(shipped, file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			// Each file whose path contains text_map00 is copied as other.txt in its folder
			// instead of under its own name.
			File.Copy(file, copy.Contains("text_map00") ? Path.Combine(Path.GetDirectoryName(copy), "other.txt") : copy);
		}
		if (Singleton<AcMasterTextManager>.IsValid)
		{
			// Clears the map text an earlier login loaded, so this login must load it from the
			// altered assets.
			Singleton<AcMasterTextManager>.Instance.ClearMasterText("8bit_Param_Text_Map00");
		}
		try
		{
			using (StandIn.GameServer server = new StandIn.GameServer(Play.FreePort(), assets))
			{
				// This test makes its own server, so it closes the earlier start's connection as
				// StartServer would.
				Play.CloseEarlierStart();
				Play.NewInstall(server);
				Play.LoginAs("tester");
				Play.Until(Play.Shown("m_uiSkip"), 1000, "tap to start");
				Play.Until(() => SingletonDontDestroyGameObject<AcSequenceManager>.Instance.IsReady, 100, "the story's sequences built");
			}
		}
		finally
		{
			// The next start loads the shipped text again.
			Singleton<AcMasterTextManager>.Instance.ClearMasterText("8bit_Param_Text_Map00");
			Directory.Delete(assets, true);
		}
	}
}
