using System;
using System.Collections.Generic;
using System.Linq;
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

	/// The turns run from the hero's line until it waits again, as they went (each turn once).
	private static List<EDgActionTurn> TurnsUntilTheHeroWaits()
	{
		List<EDgActionTurn> turns = new List<EDgActionTurn>();
		Play.Until(() =>
		{
			Player.Command("frames 1");
			EDgActionTurn turn = AcDgGameController.Instance.GetActionTurn();
			if (turns.Count == 0 || turns[turns.Count - 1] != turn) turns.Add(turn);
			return 1 < turns.Count && AcDgGameController.Instance.IsActionTurnHero() && AcDgGameController.Instance.IsProcessState(EDgProcessState.PROCESSING);
		}, 600, "the hero's next turn");
		return turns;
	}

	[Fact]
	public void RandomStageGeneratesItsFloorAndTheHerosAttackIsFollowedByTheEnemysAndGimmicksTurns()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			DataHolderNew.Instance.MapData.StageId = 2;
			DataHolderNew.Instance.MapData.DungeonId = 2;
			Application.LoadLevel("Dungeon");
			Play.Until(() => AcDgGameController.Instance != null && AcDgGameController.Instance.IsActionTurnHero()
				&& AcDgGameController.Instance.IsProcessState(EDgProcessState.PROCESSING), 1000, "the hero's first turn");
			Assert.False(AcDgInfoManager.IsTutorialDungeon());
			AcDgFloorObject exit = Assert.Single(AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.EXIT_DOOR));
			Assert.Equal(AcDgInfoManager.GetFloorHeight() - 1, (uint)exit.GridY);

			// The hero hits a block next to it.
			AcDgFloorHero hero = AcDgHero.FloorHero;
			AcDgGrid block = AcDgGridManager.GetGrid8Way(hero.GridX, hero.GridY, 1).First(x => x.HasBreakableBlock());
			int blocks = AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.BLOCK).Length;
			Player.Command("drag " + hero.GridX + "," + hero.GridY + " " + block.GridX + "," + block.GridY);
			Assert.Equal(new[] { EDgActionTurn.HERO, EDgActionTurn.ENEMY, EDgActionTurn.GIMMICK, EDgActionTurn.HERO }, TurnsUntilTheHeroWaits());
			Assert.Equal(blocks - 1, AcDgGridManager.GetFloorObjectListByType(EFloorObjectType.BLOCK).Length);
		}
	}
}
