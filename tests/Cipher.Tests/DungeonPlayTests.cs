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

	/// A new account in the tutorial dungeon, its help read and closed: the hero waits at the step that asks for an
	/// attack. The board: the hero at 2,4, the exit at 5,4, rows 5 to 7 blocks of one colour, the slime at 3,6.
	private static void IntoTheTutorialsAttackStep()
	{
		Play.NewAccountIntoTheTutorialDungeon("Alice");
		Play.Until(() => Singleton<AcHelpPanel>.IsValid && Singleton<AcHelpPanel>.Instance.IsOpenComplete, 1000, "the tutorial's help");
		Player.Command("click m_buttonClose");
		Play.Until(HeroWaitsForTheStep, 300, "attack step");
	}

	[Fact]
	public void TutorialPlayedAsItsStepsAskClearsTheFloorSendsTheResultAndReturnsToTheMap()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			IntoTheTutorialsAttackStep();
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

	/// A new account on the Map, then the Dungeon scene loaded for the map's second stage (a random dungeon) from aFloor,
	/// until the hero's first turn (the turns before it, each once).
	private static List<EDgActionTurn> IntoTheRandomStage(StandIn.GameServer aServer, uint aFloor = 1)
	{
		Play.NewAccountOnTheMap(aServer, "Alice");
		DataHolderNew.Instance.MapData.StageId = 2;
		DataHolderNew.Instance.MapData.DungeonId = 2;
		AcMapDataProxy.SetDungeonOptionStartFloor(aFloor);
		Application.LoadLevel("Dungeon");
		List<EDgActionTurn> turns = new List<EDgActionTurn>();
		Play.Until(() =>
		{
			AcDgGameController controller = AcDgGameController.Instance;
			if (controller == null || !AcDgDungeonGenerator.IsValid || AcDgInfoManager.GetCurrentDungeonFloorInfo() == null) return false;
			if (controller.IsReady() && (turns.Count == 0 || turns[turns.Count - 1] != controller.GetActionTurn())) turns.Add(controller.GetActionTurn());
			if (controller.GetActionTurn() == EDgActionTurn.SATAN && Time.frameCount % 10 == 0) Player.Command("tap");
			return controller.IsActionTurnHero() && controller.IsProcessState(EDgProcessState.PROCESSING);
		}, 1000, "the hero's first turn");
		return turns;
	}

	[Fact]
	public void RandomStageGeneratesItsFloorTheHerosAttackIsFollowedByTheEnemysAndGimmicksTurnsAndItsEscapeShowsTheResult()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			IntoTheRandomStage(server);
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

			// The floor left as the hero's step onto the exit leaves it: its clear offers going on or escaping.
			AcDgTouchManager.CallExitFloor(true, true, 1);
			Play.Until(Play.Shown("m_btnEscape"), 300, "floor cleared");
			Assert.NotNull(GameObject.Find("m_btnForward"));
			Play.EscapedToTheResult();
			Assert.Equal(AcGameUtility.GetExitReasonText(Protocol.ResultDungeon.ESCAPE, 0), GameObject.Find("m_lbExitReason").GetComponent<UILabel>().text);
			Player.Command("click m_btnClose");
			Play.Until(() => Application.loadedLevelName == "Map", 1000, "Map");
		}
	}

	//------------------------------------------------------------------------------------------------
	// The rules of the hero's line (AcDgTouchManager, AcDgTurnHero, AcDgAttackLine) on the tutorial's board.

	[Fact]
	public void LineMovesThroughOpenCellsThenChainsBlocksToAnEnemyItsDamageIsThePowerPlusTheChainAndTheScriptRefusesAnotherPath()
	{
		using (Play.StartServer())
		{
			IntoTheTutorialsAttackStep();
			AcDgAttackLine line = Singleton<AcDgAttackLine>.Instance;
			Assert.False(AcDgTouchManager.Press(3, 4));		// only from the hero's cell
			Assert.True(AcDgTouchManager.Press(2, 4));
			Assert.False(AcDgTouchManager.DragOver(4, 4));	// not a neighbour
			Assert.True(AcDgTouchManager.DragOver(3, 4));		// open: a move
			Assert.True(AcDgTouchManager.DragOver(4, 5));		// a block: the attack begins
			Assert.False(AcDgTouchManager.DragOver(5, 4));	// no open cell (the exit) once attacking
			Assert.True(AcDgTouchManager.DragOver(3, 5));		// the chain's colour
			Assert.True(AcDgTouchManager.DragOver(3, 6));		// the slime ends the line
			Assert.False(AcDgTouchManager.DragOver(2, 7));
			Assert.Equal(2, line.GetChainBlockCount());
			Assert.True(AcDgTouchManager.DragOver(3, 5));		// back one cell: the slime is taken off
			Assert.Equal(4, line.Count);

			int power = AcDgHero.FloorHero.GetNowTotalAttackPower();
			Assert.Equal(power + 2, AcDgDamage.CalcCurrentDamage());

			// The tutorial's step asks for another path: the line is dropped and the hero still waits where it was.
			Assert.False(AcDgTouchManager.Release());
			Assert.Equal(0, line.Count);
			Player.Command("frames 30");
			Assert.True(HeroWaitsForTheStep());
			Assert.Equal(2, AcDgHero.FloorHero.GridX);
		}
	}

	//------------------------------------------------------------------------------------------------
	// Items used in the dungeon.

	/// At the hero's turn, the bag button opens the item window; the herb's row uses it.
	private static void UseTheHerbFromTheBag()
	{
		Play.Until(() => AcDgGameController.Instance.IsActionTurnHero() && AcDgGameController.Instance.IsProcessState(EDgProcessState.PROCESSING), 600, "the hero's turn");
		Player.Command("click m_btnOpen");
		Play.Until(() => Singleton<AcDgGuiWindowItemNew>.Instance.GetItemRecord(102u) != null, 300, "the herb's row");
		Player.Command("click m_btnSelect");
		Play.Until(() => !Singleton<AcDgGuiWindowItemNew>.Instance.IsOpen(), 300, "item window closed");
	}

	[Fact]
	public void HerbUsedFromTheBagHealsByItsValueUpToTheMaximumAndIsUsedUp()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			IntoTheRandomStage(server);
			AcDgFloorHero hero = AcDgHero.FloorHero;
			AcItemInventory bag = DataHolderNew.Instance.ItemInventory;
			AcItemOwn herb = bag.AddItemOwn(102u, null);
			int heal = int.Parse(herb.ItemRecordLink.Arg0);
			hero.Life = 3;
			UseTheHerbFromTheBag();
			Assert.Equal(3 + heal, hero.Life);
			Assert.Null(bag.FindItemOwn(herb.UniqueId));

			bag.AddItemOwn(102u, null);
			hero.Life = hero.LifeMax - 1;
			UseTheHerbFromTheBag();
			Assert.Equal(hero.LifeMax, hero.Life);
		}
	}

	/// A sword equipped brings its skill, whose gauge fills from the broken blocks of the skill's colour only, up to
	/// the gauge's maximum (All: SKILL_PRICE_RANK of the sword's rarity); used from its button, it recolours the blocks around.
	[Fact]
	public void SwordEquippedBringsItsSkillWhoseGaugeFillsFromBlocksOfItsColourAndWhichRecoloursTheBlocksAround()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			IntoTheRandomStage(server);
			AcItemOwn sword = DataHolderNew.Instance.ItemInventory.AddItemOwn(101u, null);
			AcDgItem.UseOrEquipOwnItem((int)sword.UniqueId);
			Assert.Same(sword, AcDgHero.FloorHero.EquipWeaponItemOwnLink);
			AcDgSkillInfo skill = AcDgSkillManager.GetSkillInfo(ESkillOwner.WEAPON);
			Assert.Equal(sword.ItemRecordLink.SkillId, skill.SkillRecordLink.Id);
			Assert.Equal(Singleton<AcMasterDataAll>.Instance.GetValue("SKILL_PRICE_RANK" + sword.ItemRecordLink.Rarity), skill.GaugeValueMax);

			int colour = (int)skill.SkillRecordLink.TargetColorNo;
			float before = skill.GaugeValueCurrent;
			AcDgSkillManager.AddBlockBreakCount(3, colour % 5 + 1);
			Assert.Equal(before, skill.GaugeValueCurrent);
			AcDgSkillManager.AddBlockBreakCount(1, colour);
			Assert.Equal(Math.Min(before + 1, skill.GaugeValueMax), skill.GaugeValueCurrent);
			AcDgSkillManager.AddBlockBreakCount(100, colour);
			Assert.Equal(skill.GaugeValueMax, skill.GaugeValueCurrent);
			Assert.True(skill.IsGaugeMax());

			// Used from its button and the confirm window: it gives the blocks in its range around the hero its colour.
			List<AcDgGrid> blocks = AcDgGridManager.GetGridArea(AcDgHero.FloorHero.GridX, AcDgHero.FloorHero.GridY, 1).Where(x => x.HasBreakableBlock()).ToList();
			Player.Command("frames 1");
			Player.Command("click m_btnSkillWEAPON");
			Play.Until(() => Singleton<AcDgGuiSkillConfirmWindow>.Instance.IsOpen() && GameObject.Find("m_btnUse").GetComponent<Collider>().enabled, 300, "skill confirm");
			Player.Command("click m_btnUse");
			Play.Until(() => skill.GaugeValueCurrent == 0 && !AcDgSkill.IsSkillRunning(), 300, "the skill's end");
			Assert.NotEmpty(blocks);
			Assert.All(blocks, x => Assert.Equal(int.Parse(skill.SkillRecordLink.Param00), x.GetBreakableBlockColor()));
		}
	}

	//------------------------------------------------------------------------------------------------
	// The boss ("Satan") floor: the map's second stage, floor 5 (DungeonMidBoss: a satan-type boss, the dragon).

	[Fact]
	public void BossFloorSetsUpTheSatanWithItsMonstersLifeAndItsTurnComesBeforeTheHeros()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			List<EDgActionTurn> turns = IntoTheRandomStage(server, 5);
			Assert.True(AcDgInfoManager.IsSatanBattle());
			Assert.True(AcDgSatanManagerNew.IsLoadComplete());
			int life = (int)AcMasterDataMonster.GetMonsterData(AcDgInfoManager.GetCurrentDungeonFloorInfo().MidBossRecord.MonsterId).Hp;
			Assert.Equal(life, AcDgSatanManagerNew.GetMaxLife());
			Assert.Equal(life, AcDgSatanManagerNew.GetCurrentLife());
			Assert.Equal(new[] { EDgActionTurn.SATAN, EDgActionTurn.HERO }, turns.Skip(turns.IndexOf(EDgActionTurn.SATAN)));
		}
	}
}
