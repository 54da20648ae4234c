using System;
using UnityEngine;
using Xunit;

// The dungeon played through the Player: a stage from its start to its result and back to the Map.
[Collection("Engine")]
public class DungeonPlayTests : IDisposable
{
	public void Dispose()
	{
		Play.ForgetAccount();
	}

	/// The hero's turn waits for a line, at the tutorial's step that marks a path.
	private static bool HeroWaitsForTheStep()
	{
		AcDgGameController controller = AcDgGameController.Instance;
		return controller != null && controller.IsActionTurnHero() && controller.IsProcessState(EDgProcessState.PROCESSING)
			&& AcDgDefinedDungeonOperation.IsSelectOperation();
	}

	[Fact]
	public void TutorialPlayedAsItsStepsAskClearsTheFloorSendsTheResultAndReturnsToTheMap()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountIntoTheTutorialDungeon("Alice");
			Play.Until(() => Singleton<AcHelpPanel>.IsValid && Singleton<AcHelpPanel>.Instance.IsOpenComplete, 1000, "the tutorial's help");
			Player.Command("click m_buttonClose");
			Play.Until(HeroWaitsForTheStep, 300, "attack step");
			Player.Command("drag 2,4 2,5 1,5 0,5 0,6 1,6 2,6 3,6");
			Play.Until(() => HeroWaitsForTheStep() && AcDgHero.FloorHero.GridY == 6, 600, "move step");
			Assert.Empty(AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.ENEMY));
			Player.Command("drag 2,6 2,5 3,4 4,4 5,4");
			Play.Until(Play.Shown("m_btnEscape"), 600, "floor cleared");
			Player.Command("click m_btnEscape");
			Play.Until(Play.Shown("m_buttonYes"), 100, "escape question");
			Player.Command("frames 60");
			Player.Command("click m_buttonYes");
			Play.Until(() => Application.loadedLevelName == "Map", 1000, "Map");
			Assert.False(AcDgSaveData.IsExistsProgressData());

			// The server has the result: the next start asks no resume and goes to the Map.
			bool asked = false;
			Play.NextStartTapped(server);
			Play.Until(() => (asked |= Play.Titled("TX_UI_RESUME_START_TITLE")()) || Application.loadedLevelName == "Map", 1000, "Map again");
			Assert.False(asked);
		}
	}
}
