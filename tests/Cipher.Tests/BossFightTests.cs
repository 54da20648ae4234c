using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The boss ("Satan") fight of the map's second stage, floor 5 (DungeonMidBoss: the dragon, Satan master 900), played
// through the Player: its turns and the hero's alternate until one of them is beaten.
[Collection("Engine")]
public class BossFightTests : IDisposable
{
	public void Dispose()
	{
		Play.ForgetAccount();
	}

	private static AcDgGameController Controller => AcDgGameController.Instance;

	private static bool HerosTurnWaits()
	{
		return Controller.IsActionTurnHero() && Controller.IsProcessState(EDgProcessState.PROCESSING);
	}

	/// A new account on the Map, then the Dungeon scene loaded for the boss floor, until the hero's first turn;
	/// the Satan's entrance waits for a tap at its name banner. The turns before the hero's, each once.
	private static List<EDgActionTurn> IntoTheBossFloor(StandIn.GameServer aServer)
	{
		Play.NewAccountOnTheMap(aServer, "Alice");
		DataHolderNew.Instance.MapData.StageId = 2;
		DataHolderNew.Instance.MapData.DungeonId = 2;
		AcMapDataProxy.SetDungeonOptionStartFloor(5);
		Application.LoadLevel("Dungeon");
		List<EDgActionTurn> turns = new List<EDgActionTurn>();
		Play.Until(() =>
		{
			if (Controller == null || !AcDgDungeonGenerator.IsValid || AcDgInfoManager.GetCurrentDungeonFloorInfo() == null || !Controller.IsReady()) return false;
			if (turns.Count == 0 || turns[turns.Count - 1] != Controller.GetActionTurn()) turns.Add(Controller.GetActionTurn());
			if (Controller.GetActionTurn() == EDgActionTurn.SATAN && Time.frameCount % 10 == 0) Player.Command("tap");
			return HerosTurnWaits();
		}, 1000, "the hero's first turn");
		return turns;
	}

	/// The hero's line, as a player draws it: to a weak point of the Satan, else to an enemy, through the open cells
	/// (the shortest way), else into a block next to the hero.
	private static string HerosLine()
	{
		AcDgFloorHero hero = AcDgHero.FloorHero;
		AcDgGrid start = AcDgGridManager.GetGrid(hero.GridX, hero.GridY);
		Func<AcDgGrid, bool> weakPoint = x => x.GetFloorObjectListByType(EFloorObjectType.ENEMY).Any(o => ((AcDgFloorEnemy)o).RecordLink.IsSatanWeakPoint());
		Func<AcDgGrid, bool> enemy = x => x.HasType(EFloorObjectType.ENEMY);
		foreach (Func<AcDgGrid, bool> target in new[] { weakPoint, enemy })
		{
			Dictionary<AcDgGrid, AcDgGrid> from = new Dictionary<AcDgGrid, AcDgGrid> { { start, null } };
			Queue<AcDgGrid> open = new Queue<AcDgGrid>(new[] { start });
			while (open.Count > 0)
			{
				AcDgGrid cell = open.Dequeue();
				foreach (AcDgGrid next in AcDgGridManager.GetGrid8Way(cell.GridX, cell.GridY, 1).Where(x => !from.ContainsKey(x)))
				{
					from[next] = cell;
					if (target(next))
					{
						List<string> line = new List<string>();
						for (AcDgGrid x = next; x != null; x = from[x]) line.Insert(0, x.GridX + "," + x.GridY);
						return string.Join(" ", line);
					}
					if (next.IsPlayerCanEnter()) open.Enqueue(next);
				}
			}
		}
		AcDgGrid block = AcDgGridManager.GetGrid8Way(hero.GridX, hero.GridY, 1).First(x => x.HasBreakableBlock());
		return start.GridX + "," + start.GridY + " " + block.GridX + "," + block.GridY;
	}

	[Fact]
	public void SatansTurnsAndTheHerosAlternateItsAttacksHurtTheHeroTheHerosHitsOnItsWeakPointsLowerItsLifeAndItsDefeatSendsTheResult()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Assert.Equal(new[] { EDgActionTurn.SATAN, EDgActionTurn.HERO }, IntoTheBossFloor(server));
			AcDgFloorHero hero = AcDgHero.FloorHero;
			// The hero comes with a sword from its bag (its attack power, item 103's Arg0, is added to the hero's).
			AcDgItem.UseOrEquipOwnItem((int)DataHolderNew.Instance.ItemInventory.AddItemOwn(103u, null).UniqueId);
			int satanLife = AcDgSatanManagerNew.GetMaxLife();
			Assert.Equal(satanLife, AcDgSatanManagerNew.GetCurrentLife());

			// Each turn as it ends: the Satan's warning (its first in its entrance turn) marks the hero's column (Warning.Param01
			// 210); its attack, turns later, takes its damage (Attack.Param02: 3) from the hero if the hero still stands in it;
			// the hero's hits on its weak points lower its life (so does its own attack on them).
			List<EDgActionTurn> turns = new List<EDgActionTurn>();
			HashSet<int> satanStates = new HashSet<int>();
			int satanAttacks = 0, heroHits = 0, markedX = hero.GridX, attackX = -1;
			int lifeBefore = hero.Life, satanBefore = satanLife;
			Play.Until(() =>
			{
				if (Controller.IsGameState(EDgGameState.SATAN_WIN) || hero.IsKilled) return true;
				EDgActionTurn turn = Controller.GetActionTurn();
				if (turns.Count == 0 || turns[turns.Count - 1] != turn)
				{
					EDgActionTurn ended = turns.Count == 0 ? EDgActionTurn.NONE : turns[turns.Count - 1];
					if (ended == EDgActionTurn.SATAN && satanStates.Contains(2))	// EBattleSequenceState.Attack
					{
						Assert.Equal(attackX == markedX ? lifeBefore - Math.Min(3, lifeBefore) : lifeBefore, hero.Life);
						satanAttacks++;
					}
					if (ended == EDgActionTurn.SATAN && satanStates.Contains(0)) markedX = hero.GridX;	// EBattleSequenceState.Warning
					if (ended == EDgActionTurn.HERO && AcDgSatanManagerNew.GetCurrentLife() < satanBefore) heroHits++;
					turns.Add(turn);
					satanStates.Clear();
					lifeBefore = hero.Life;
					satanBefore = AcDgSatanManagerNew.GetCurrentLife();
				}
				if (turn == EDgActionTurn.SATAN && satanStates.Add(AcDgTurnSatanNew.GetBattleSequenceState()) && AcDgTurnSatanNew.GetBattleSequenceState() == 2) attackX = hero.GridX;
				if (HerosTurnWaits())
				{
					hero.RecoverMaxLife();	// as a herb at each of its turns: the floor's monsters and the Satan don't end the fight first
					Player.Command("drag " + HerosLine());
				}
				else Player.Command("frames 1");
				return false;
			}, 20000, "the Satan or the hero beaten");
			// The hero's turn that beat it ended no turn: its hit counted here.
			if (turns.Last() == EDgActionTurn.HERO && AcDgSatanManagerNew.GetCurrentLife() < satanBefore) heroHits++;

			Assert.False(hero.IsKilled);
			Assert.Equal(0, AcDgSatanManagerNew.GetCurrentLife());
			Assert.True(satanAttacks > 0);
			Assert.True(heroHits > 0);
			// The turns: hero, enemies, gimmicks, the Satan, hero again (a hero's or the Satan's fall may come between).
			List<EDgActionTurn> order = turns.Where(x => x != EDgActionTurn.FALL_ONLY).ToList();
			for (int i = 1; i < order.Count; i++)
			{
				EDgActionTurn expected = order[i - 1] == EDgActionTurn.HERO ? EDgActionTurn.ENEMY : order[i - 1] == EDgActionTurn.ENEMY ? EDgActionTurn.GIMMICK
					: order[i - 1] == EDgActionTurn.GIMMICK ? EDgActionTurn.SATAN : EDgActionTurn.HERO;
				Assert.Equal(expected, order[i]);
			}

			// Its defeat clears the floor; the escape sends the stage's result and shows it, then the Map.
			Play.Until(Play.Shown("m_btnEscape"), 600, "floor cleared");
			Play.EscapedToTheResult();
			Player.Command("click m_btnClose");
			Play.Until(() => Application.loadedLevelName == "Map", 1000, "Map");
			Assert.False(AcDgSaveData.IsExistsProgressData());

			// The server has the result: the next start asks no resume.
			bool asked = false;
			Play.NextStartTapped(server);
			Play.Until(() => (asked |= Play.Titled("TX_UI_RESUME_START_TITLE")()) || Application.loadedLevelName == "Map", 1000, "Map again");
			Assert.False(asked);
		}
	}
	/// The hero, at its last point of life, keeps to the column that the Satan's warning marked (it breaks or enters the
	/// cell under it, or above): the Satan's attack kills it, no revival is at hand, and the run ends as dead by the
	/// Satan (DEAD_SATAN), its result shown and sent, then the Map.
	[Fact]
	public void HeroKilledByTheSatansAttackEndsTheRunWithItsResult()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			IntoTheBossFloor(server);
			AcDgFloorHero hero = AcDgHero.FloorHero;
			hero.Life = 1;
			// The floor's own monsters, which hit a hero beside them, taken off: the Satan's attack alone hits.
			foreach (AcDgFloorEnemy enemy in AcDgGridManager.GetFloorEnemyList().Where(x => !x.RecordLink.IsSatanWeakPoint()).ToList())
				AcDgUtility.RemoveGridAndDestroyGameObject(enemy);
			Play.Until(() =>
			{
				if (Controller.IsGameState(EDgGameState.DIED) || AcDgGuiResult.IsOpen()) return true;
				if (!HerosTurnWaits())
				{
					Player.Command("frames 1");
					return false;
				}
				Func<AcDgGrid, bool> takes = x => x != null && (x.HasBreakableBlock() || x.IsPlayerCanEnter());
				AcDgGrid block = new[] { AcDgGridManager.GetGrid(hero.GridX, hero.GridY + 1), AcDgGridManager.GetGrid(hero.GridX, hero.GridY - 1) }.FirstOrDefault(takes)
					?? AcDgGridManager.GetGrid8Way(hero.GridX, hero.GridY, 1).First(takes);
				Player.Command("drag " + hero.GridX + "," + hero.GridY + " " + block.GridX + "," + block.GridY);
				return false;
			}, 3000, "the hero killed");
			Assert.True(hero.IsKilled);
			Assert.Equal(EDamagedBy.Satan, hero.KilledBy);

			Play.Until(Play.Shown("m_btnClose"), 1000, "result screen");
			Assert.Equal(Protocol.ResultDungeon.DEAD_SATAN, AcDgRecorder.GetExitReason());
			Player.Command("click m_btnClose");
			Play.Until(() => Application.loadedLevelName == "Map", 1000, "Map");
			Assert.False(AcDgSaveData.IsExistsProgressData());
		}
	}
}
