using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

// The dungeon's option menu (retire) played through the Player, and the falling ceiling's turns.
[Collection("Engine")]
public class DungeonOptionTests : IDisposable
{
	public void Dispose()
	{
		Play.ForgetAccount();
	}

	private static bool HeroWaits()
	{
		AcDgGameController controller = AcDgGameController.Instance;
		return controller != null && controller.IsReady() && controller.IsActionTurnHero() && controller.IsProcessState(EDgProcessState.PROCESSING);
	}

	/// A new account on the Map, then the Dungeon scene loaded for the map's second stage (a random dungeon) from aFloor,
	/// until the hero's first turn.
	private static void IntoTheRandomStage(StandIn.GameServer aServer, uint aFloor)
	{
		Play.NewAccountOnTheMap(aServer, "Alice");
		DataHolderNew.Instance.MapData.StageId = 2;
		DataHolderNew.Instance.MapData.DungeonId = 2;
		AcMapDataProxy.SetDungeonOptionStartFloor(aFloor);
		Application.LoadLevel("Dungeon");
		Play.Until(() => AcDgDungeonGenerator.IsValid && AcDgInfoManager.GetCurrentDungeonFloorInfo() != null && HeroWaits(), 1000, "the hero's first turn");
	}

	/// At the hero's turn (the camera taking touches again), the option button, then the menu's entry aEntry.
	private static void OpenTheMenuAndClick(string aEntry)
	{
		Play.Until(AcDgUtility.IsGuiButtonClickable, 300, "the hero's turn");
		Player.Command("click m_btnOption");
		Play.Until(() => Singleton<AcDgGuiOptionNew>.Instance.NowSequence == AcDgGuiOptionNew.ESequence.Show, 300, "option menu");
		Player.Command("click " + aEntry);
	}

	[Fact]
	public void OptionMenuOpensFromItsButtonItsEntriesWorkAndItsRetireEndsTheRunWithTheServerAndReturnsToTheMap()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			IntoTheRandomStage(server, 1);
			Player.Command("click m_btnOption");
			Play.Until(() => Singleton<AcDgGuiOptionNew>.Instance.NowSequence == AcDgGuiOptionNew.ESequence.Show, 300, "option menu");
			Player.Command("click m_btnReturn");
			Play.Until(() => !Singleton<AcDgGuiOptionNew>.Instance.IsOpen(), 300, "option menu closed");
			Assert.Null(GameObject.Find("m_btnRetire"));

			// Its settings: the quick mode's toggle changes the option, the close button closes them.
			bool quick = DataHolderNew.Instance.OptionData.isQuickMode;
			OpenTheMenuAndClick("m_btnSetting");
			Play.Until(() => Object.FindObjectsOfType<AcDgGuiWindowGameConfig>().Any(x => x.IsOpenComplete()), 300, "settings");
			Player.Command("click m_tglQuiqMode");
			Assert.Equal(!quick, DataHolderNew.Instance.OptionData.isQuickMode);
			Player.Command("click m_btnConfigClose");
			Play.Until(() => !Object.FindObjectsOfType<AcDgGuiWindowGameConfig>().Any(x => x.IsOpen()), 300, "settings closed");
			// Its help: the help list, closed by its button.
			OpenTheMenuAndClick("m_btnHelp");
			Play.Until(() => Singleton<AcHelpPanel>.Instance.IsOpenComplete && Play.Shown("m_buttonClose")(), 300, "help list");
			Player.Command("click m_buttonClose");
			Play.Until(() => !Singleton<AcHelpPanel>.Instance.IsOpenComplete, 300, "help closed");
			// Its quest list: the quest window, closed by its OK button (the bottom bar comes back).
			OpenTheMenuAndClick("m_btnQuestList");
			Play.Until(() => Singleton<AcQuestWindow>.IsValid && Singleton<AcQuestWindow>.Instance.IsOpenComplete(), 300, "quest list");
			Player.Command("click m_buttonOk");
			Play.Until(() => !Singleton<AcQuestWindow>.IsValid, 300, "quest list closed");

			Protocol.S2C_SetStageResult answer = null;
			AcNetworkManager.DgNetworkCallbackSetStageResult callback = (aHeader, aData) => { answer = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.RegistNetworkCallbackSetStageResult(callback);
			try
			{
				OpenTheMenuAndClick("m_btnRetire");
				Play.Until(Play.Titled("TX_UI_DG_MENU00"), 300, "retire question");
				Player.Command("frames 60");
				Player.Command("click m_buttonYes");
				Play.Until(Play.Shown("m_btnClose"), 600, "result screen");
				Assert.NotNull(answer);
			}
			finally
			{
				AcNetworkManager.UnregistNetworkCallbackSetStageResult(callback);
			}
			Assert.Equal(Protocol.ResultDungeon.LOSE_HOME, AcDgRecorder.GetExitReason());
			Assert.Equal(Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_FORCE_END, AcDgRecorder.GetGameProgressStatusType());
			Assert.False(AcDgSaveData.IsExistsProgressData());
			Player.Command("click m_btnClose");
			Play.Until(() => Application.loadedLevelName == "Map", 1000, "Map");
		}
	}

	//------------------------------------------------------------------------------------------------
	// The falling ceiling: the second stage's floor 4 (DungeonOriginal floor type 600, a DungeonBase form of that type).

	/// The hero hits a block next to it (aDown: the lowest, so that it falls into it; else the highest); the turns
	/// run until it waits again or is dead. Each time the ceiling comes down in them, the row it reached and what stood
	/// there to be crushed, as it was the frame before (the turn's damage clears it away in the next).
	private static void HeroHitsABlock(bool aDown, List<int> aRows, List<AcDgFloorObject> aUnderTheCeiling)
	{
		AcDgFloorHero hero = AcDgHero.FloorHero;
		List<AcDgGrid> blocks = AcDgGridManager.GetGrid8Way(hero.GridX, hero.GridY, 1).Where(x => x.HasBreakableBlock()).ToList();
		AcDgGrid block = aDown ? blocks.OrderByDescending(x => x.GridY).First() : blocks.OrderBy(x => x.GridY).First();
		Player.Command("drag " + hero.GridX + "," + hero.GridY + " " + block.GridX + "," + block.GridY);
		int row = AcDgTurnFallCeiling.GetCurrentGridY();
		List<AcDgFloorObject> next = new List<AcDgFloorObject>();
		Play.Until(() =>
		{
			if (row != AcDgTurnFallCeiling.GetCurrentGridY())
			{
				row = AcDgTurnFallCeiling.GetCurrentGridY();
				aRows.Add(row);
				aUnderTheCeiling.AddRange(next);
			}
			next.Clear();
			for (int x = 0; x < AcDgGridManager.GetGridMaxX() && row + 1 < AcDgGridManager.GetGridMaxY(); x++)
				next.AddRange(AcDgGridManager.GetGrid(x, row + 1).ObjectList.Where(o => o.IsDamageableFallCeiling()));
			return HeroWaits() || hero.IsKilled;
		}, 600, "the hero's next turn");
	}

	[Fact]
	public void FallingCeilingFloorComesDownARowAfterTheStartStepsThenEverySpeedStepsAndCrushesWhatIsUnderItTheHeroToo()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			IntoTheRandomStage(server, 4);
			Assert.True(AcDgInfoManager.IsFloorCeiling());
			Assert.Equal(-1, AcDgTurnFallCeiling.GetCurrentGridY());
			// The floor's own monsters turned into blocks: none hits the hero before the ceiling, none stands beside it for a block.
			foreach (AcDgFloorEnemy enemy in AcDgGridManager.GetFloorEnemyList().ToList())
			{
				AcDgUtility.RemoveGridAndDestroyGameObject(enemy);
				AcDgDungeonGenerator.CreateFloorBlock(enemy.GridX, enemy.GridY, 1);
			}
			int start = Singleton<AcMasterDataAll>.Instance.GetValue(EMasterDataAllKey.FALL_CEILING_START_STEP.ToString());
			int speed = Math.Max(1, Singleton<AcMasterDataAll>.Instance.GetValue(EMasterDataAllKey.FALL_CEILING_SPEED.ToString()));

			// The hero goes down a row a turn: the ceiling starts after the start steps, then a row every speed steps.
			List<int> rows = new List<int>();
			List<AcDgFloorObject> crushed = new List<AcDgFloorObject>();
			for (int i = 1; i < start; i++)
			{
				HeroHitsABlock(true, rows, crushed);
			}
			Assert.Empty(rows);
			Assert.False(AcDgTurnFallCeiling.IsMoving());
			HeroHitsABlock(true, rows, crushed);
			Assert.Equal(new[] { 0 }, rows);
			Assert.True(AcDgTurnFallCeiling.IsMoving());
			for (int n = 1; rows.Count < 3; n++)
			{
				HeroHitsABlock(true, rows, crushed);
				Assert.Equal(Enumerable.Range(0, n / speed + 1), rows);
			}

			// What stood in the rows it reached is crushed (the first rows are open: the hero's start).
			Assert.NotEmpty(crushed);
			Assert.All(crushed, x => Assert.True(x == null || x.IsKilledBy(EDamagedBy.GimmickFallCeiling)));
			for (int x = 0; x < AcDgGridManager.GetGridMaxX(); x++)
				for (int y = 0; y <= 2; y++)
					Assert.DoesNotContain(AcDgGridManager.GetGrid(x, y).ObjectList, o => o.IsDamageableFallCeiling() && !o.IsKilledBy(EDamagedBy.GimmickFallCeiling));

			// The hero stays up (if it is not crushed yet): the ceiling reaches its row and crushes it.
			AcDgFloorHero hero = AcDgHero.FloorHero;
			while (!hero.IsKilled)
			{
				HeroHitsABlock(false, rows, crushed);
			}
			Assert.Equal(hero.GridY, rows.Last());
			Assert.True(hero.IsKilledBy(EDamagedBy.GimmickFallCeiling));
			Assert.Equal(Protocol.ResultDungeon.DEAD_FALL_CEILING, AcDgRecorder.GetExitReason());
		}
	}
}
