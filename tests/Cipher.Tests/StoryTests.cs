using MasterDataTown;
using UnityEngine;
using Xunit;

// The story's sequence (md_sequence00, sequence 2, started on a first play) that raises the town's
// facilities to level 2, through the sequence interpreter's level-up commands and phase-end checks.
[Collection("Engine")]
public class StoryTests
{
	[Fact]
	public void ANewAccountFindsTheTownOpenOnTheMap()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			Play.Until(() => Singleton<AcMapManager>.Instance.IsStageSelectMode(), 1000, "stage select");
			Player.Command("frames 30");
			// The levels as the next start's login brought them from the server
			foreach (EFacilityType facility in new[] { EFacilityType.GeneralShop, EFacilityType.Blacksmith, EFacilityType.Gacha,
				EFacilityType.Pub, EFacilityType.Church, EFacilityType.EventD })
			{
				Assert.Equal(2, AcTownDataProxy.GetFacilityLevel(facility));
			}
			// The story waits in its last phase, restored at the next start without raising them again
			AcSequenceTask story = SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetSequenceTask(2);
			Assert.True(story.IsRunning);
			Assert.Equal(3, story.NowPhase);
			Player.Command("click m_buttonItem");
			Play.Until(Play.Shown("ShopActionSelectItem000"), 300, "shop action select");
		}
	}
}
