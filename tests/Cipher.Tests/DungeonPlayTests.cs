using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
			Play.EscapedToTheMap();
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
	private static List<EDgActionTurn> IntoTheRandomStage(StandIn.GameServer aServer, uint aFloor = 1, Action aOnTheMap = null)
	{
		Play.NewAccountOnTheMap(aServer, "Alice");
		aOnTheMap?.Invoke();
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

	/// The floor's board as the Player's show prints it (a row a line, beginning with its number).
	private static string Board()
	{
		System.IO.TextWriter console = Console.Out;
		System.IO.StringWriter shown = new System.IO.StringWriter();
		Console.SetOut(shown);
		try { Player.Command("show"); }
		finally { Console.SetOut(console); }
		return shown.ToString().Substring(shown.ToString().IndexOf("board "));
	}

	/// The herb bought at the shop (the server's answer put in the bag, as the shop does).
	private static AcItemOwn BuyTheHerb()
	{
		Protocol.S2C_BuyUserItem answer = null;
		AcNetworkManager.DgNetworkCallbackBuyUserItem callback = (aHeader, aData) => { answer = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackBuyUserItem(callback);
		long user = DataHolderNew.Instance.UserData.UserId;
		AcNetworkManager.RequestNetworkBuyUserItem(user, user, 1, 0, new Protocol.ItemInfo { item_id = 102, count = 1, item_level = 1, in_bag_flg = true }, 1, true, 1, 0, 0);
		Play.Until(() => answer != null, 300, "the herb bought");
		AcNetworkManager.UnregistNetworkCallbackBuyUserItem(callback);
		return DataHolderNew.Instance.ItemInventory.AddItemOwn(answer.item_info);
	}

	private static bool HerosTurnWaits()
	{
		return AcDgGameController.Instance.IsActionTurnHero() && AcDgGameController.Instance.IsProcessState(EDgProcessState.PROCESSING);
	}

	/// The hero's line, then the turns until the hero's next.
	private static void HerosLine(string aLine)
	{
		Player.Command("drag " + aLine);
		Play.Until(() => AcDgGameController.Instance.GetActionTurn() != EDgActionTurn.HERO, 600, "the hero's turn done: " + aLine);
		Play.Until(HerosTurnWaits, 600, "the hero's next turn");
	}

	[Fact]
	public void RandomFloorShowsItsBoardAndTheHitTheBagClosesGoldAndHerbArePickedUpAnEnemyComesAndHitsAndTheHerbsUsedStayUsed()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			AcItemOwn bought = null;
			IntoTheRandomStage(server, 1, () => bought = BuyTheHerb());
			AcDgFloorHero hero = AcDgHero.FloorHero;
			int x = hero.GridX, y = hero.GridY;

			// The attack label shows what a hit does now; show prints the board, the hero in its row.
			Assert.Equal(AcDgDamage.CalcCurrentDamage().ToString(), GameObject.Find("m_lbAttack").GetComponent<UILabel>().text);
			string[] row = Board().Split('\n').First(l => l.StartsWith(y + " ")).Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal("HERO", row[1 + x]);

			// The bag opens; its discard's mode is left by the close, which then closes it.
			AcDgGuiWindowItemNew window = Singleton<AcDgGuiWindowItemNew>.Instance;
			Player.Command("click m_btnOpen");
			Play.Until(() => window.GetItemRecord(102u) != null, 300, "the bag open");
			Player.Command("click m_btnTrush");
			Player.Command("click m_btmClose");
			Assert.True(window.IsOpen());
			Player.Command("click m_btmClose");
			Play.Until(() => !window.IsOpen(), 300, "the bag closed");

			// On the hero's open row: gold (10) and a herb to its right, a slime (monster 1: side moves and hits) to its left;
			// the floor's own monsters turned into blocks (their moves let what stands above them fall).
			foreach (AcDgFloorEnemy enemy in AcDgGridManager.GetFloorEnemyList().ToList())
			{
				AcDgUtility.RemoveGridAndDestroyGameObject(enemy);
				AcDgDungeonGenerator.CreateFloorBlock(enemy.GridX, enemy.GridY, 1);
			}
			AcDgDungeonGenerator.CreateFieldGimmick(100, x + 1, y, "10", EDgDir.None);
			AcDgDungeonGenerator.CreateFieldItem(102, x + 2, y);
			AcDgFloorEnemy slime = AcDgDungeonGenerator.CreateFieldEnemy(1, x - 1, y);
			int gold = DataHolderNew.Instance.UserData.Gold;
			HerosLine(x + "," + y + " " + (x + 1) + "," + y + " " + (x + 2) + "," + y);
			Assert.Equal(gold + 10, DataHolderNew.Instance.UserData.Gold);
			Assert.Equal(10, Singleton<AcDgRecorder>.Instance.GainGoldGimmickDg);
			Assert.Empty(AcDgGridManager.GetGrid(x + 1, y).ObjectList);
			Assert.Equal(2, DataHolderNew.Instance.ItemInventory.GetItemIdCount(102));
			Assert.Equal(x, slime.GridX);

			// Next to it, the slime hits the hero.
			int life = hero.Life;
			HerosLine((x + 2) + "," + y + " " + (x + 1) + "," + y);
			Assert.Equal(x, slime.GridX);
			Assert.True(hero.Life < life);

			// Both herbs used from the bag; the escape's result leaves the bought one used at the server, the picked up one unknown to it.
			UseTheHerbFromTheBag();
			UseTheHerbFromTheBag();
			Assert.Equal(0, DataHolderNew.Instance.ItemInventory.GetItemIdCount(102));
			Assert.Equal(bought.ServerUniqueItemId, Assert.Single(AcDgRecorder.GetUseItemListToSv()).unique_item_id);
			AcDgTouchManager.CallExitFloor(true, true, 1);
			Play.Until(Play.Shown("m_btnEscape"), 300, "floor cleared");
			Play.EscapedToTheResult();
			Assert.DoesNotContain(Play.ServerUser().bag_item_list, i => i.item_id == 102);
		}
	}

	[Fact]
	public void GoldAndHerbPickedUpOnTheFirstFloorAndCarriedOverTheSecondCountOnceAfterTheRun()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			IntoTheRandomStage(server);
			int x = AcDgHero.FloorHero.GridX, y = AcDgHero.FloorHero.GridY, gold = Play.ServerUser().gold;
			AcDgDungeonGenerator.CreateFieldGimmick(100, x + 1, y, "10", EDgDir.None);
			AcDgDungeonGenerator.CreateFieldItem(102, x + 2, y);
			HerosLine(x + "," + y + " " + (x + 1) + "," + y + " " + (x + 2) + "," + y);
			// Each floor's result names the run's pick-ups and gold so far: two floors left, the run escaped, the bag holds the
			// one herb and the gold is the run's once.
			AcDgTouchManager.CallExitFloor(true, true, 1);
			Play.Until(Play.Shown("m_btnForward"), 600, "first floor cleared");
			Player.Command("click m_btnForward");
			Play.Until(() => AcDgFloorNoManager.GetCurrentFloorNo() == 2 && AcDgGameController.Instance.IsReady() && HerosTurnWaits(), 1000, "the second floor");
			AcDgTouchManager.CallExitFloor(true, true, 1);
			Play.Until(Play.Shown("m_btnEscape"), 600, "second floor cleared");
			Play.EscapedToTheResult();
			Assert.Single(Play.ServerUser().bag_item_list, i => i.item_id == 102);
			Assert.InRange(AcDgRecorder.GetGainGoldTotal(), 10, int.MaxValue);
			Assert.Equal(gold + AcDgRecorder.GetGainGoldTotal(), Play.ServerUser().gold);
		}
	}

	[Fact]
	public void RunQuitMidFloorResumesWithTheHeroWhereItStoodAndTheFloorAsItWas()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			IntoTheRandomStage(server);
			AcDgFloorHero hero = AcDgHero.FloorHero;
			int x = hero.GridX, y = hero.GridY;
			// A slime at its last point of life beside the hero, killed by its hit; then a step, and the run is left.
			AcDgDungeonGenerator.CreateFieldEnemy(1, x + 1, y, false, 1);
			HerosLine(x + "," + y + " " + (x + 1) + "," + y);
			HerosLine(x + "," + y + " " + (x - 1) + "," + y);
			Assert.Equal(1, AcDgRecorder.GetMonsterKillCount());
			string board = Board();
			int life = hero.Life, bread = hero.Bread, gold = DataHolderNew.Instance.UserData.Gold;
			(int, int) cell = (hero.GridX, hero.GridY);

			Play.NextStartTapped(server);
			Play.Until(Play.Titled("TX_UI_RESUME_START_TITLE"), 300, "resume question");
			Player.Command("frames 60");
			Player.Command("click m_buttonYes");
			Play.Until(() => Application.loadedLevelName == "Dungeon" && AcDgGameController.Instance != null && AcDgGameController.Instance.IsReady() && HerosTurnWaits(), 1500, "the run resumed");
			hero = AcDgHero.FloorHero;
			Assert.Equal(cell, (hero.GridX, hero.GridY));
			Assert.Equal((life, bread, gold), (hero.Life, hero.Bread, DataHolderNew.Instance.UserData.Gold));
			Assert.Equal(1, AcDgRecorder.GetMonsterKillCount());
			Assert.Equal(board, Board());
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

	[Fact]
	public void EnemiesTakeTheirTurnsRowByRowEachRowInTheOrderOfItsCells()
	{
		using (Play.StartServer())
		{
			// Beside the tutorial's slime at 3,6: one a row higher but further left, one in its row further right.
			IntoTheTutorialsAttackStep();
			AcDgDungeonGenerator.CreateFieldEnemy(1, 0, 7);
			AcDgDungeonGenerator.CreateFieldEnemy(1, 4, 6);
			List<AcDgFloorEnemy> enemies = AcDgGridManager.GetFloorEnemyList();
			Assert.Equal(3, enemies.Count);
			Assert.Equal(enemies.OrderBy(e => e.GridY).ThenBy(e => e.GridX).Select(e => e.ObjectId), AcDgGridManager.GetSortedFloorEnemyIdList());
		}
	}

	//------------------------------------------------------------------------------------------------
	// The floor's fader (AcDgGuiFader) and a gimmick's animation list: each calls back at its end.

	[Fact]
	public void FaderFadesInFromItsForcedLookAndOutAgainFromAFadeInsCallback()
	{
		using (Play.StartServer())
		{
			IntoTheTutorialsAttackStep();
			bool shown = false;
			AcDgGuiFader.SetFadeOut();
			AcDgGuiFader.FadeIn(() => shown = true);
			Play.Until(() => shown, 300, "faded in from the forced look");
			bool covered = false;
			AcDgGuiFader.FadeOut(() => AcDgGuiFader.FadeIn(() => AcDgGuiFader.FadeOut(() => covered = true)));
			Play.Until(() => covered, 600, "faded out, in and out again");
			Assert.False(AcDgGuiFader.IsFading());
		}
	}

	[Fact]
	public void GimmicksAnimationListCallsBackAfterItsClipsAndWithNoClipsAfterTheFinalOne()
	{
		using (Play.StartServer())
		{
			IntoTheTutorialsAttackStep();
			// A gold bag, its model (which the asset bundles here lack) handed to it as its load would, with the clips played.
			AcDgFloorGimmick gimmick = AcDgDungeonGenerator.CreateFieldGimmick(100, 3, 4, "10", EDgDir.None);
			AcDgFloorObjectResourceBase model = new AcDgFloorObjectResourceBase { AnimationLink = new GameObject("model").AddComponent<Animation>() };
			model.AnimationLink.AddClip(new AnimationClip(), "push");
			model.AnimationLink.AddClip(new AnimationClip(), "idle_default");
			typeof(AcDgFloorGimmick).GetMethod("_callbackResourceLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gimmick, new object[] { model });
			int called = 0;
			Assert.Equal(EResultCodeGame.SUCCESS, gimmick.PlayAnimationList(new[] { "push" }, new[] { 0.1f }, "idle_default", () => called++));
			Play.Until(() => called == 1, 100, "called back after the clips");
			Assert.Equal(EResultCodeGame.SUCCESS, gimmick.PlayAnimationList(new string[0], null, "idle_default", () => called++));
			Play.Until(() => called == 2, 100, "called back with no clips");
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

	/// A sword equipped adds its attack to the hit and brings its skill, whose gauge fills from the broken blocks of the skill's colour only, up to
	/// the gauge's maximum (All: SKILL_PRICE_RANK of the sword's rarity); used from its button, it recolours the blocks around.
	[Fact]
	public void SwordEquippedBringsItsSkillWhoseGaugeFillsFromBlocksOfItsColourAndWhichRecoloursTheBlocksAround()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			// The sword equipped on the Map (as its bag leaves it) is the hero's in the dungeon.
			AcItemOwn sword = null;
			IntoTheRandomStage(server, 1, () => (sword = DataHolderNew.Instance.ItemInventory.AddItemOwn(101u, null)).IsEquipped = true);
			Assert.Same(sword, AcDgHero.FloorHero.EquipWeaponItemOwnLink);
			// Its attack (Arg0) and the job's bonus for it add to the hit.
			int with = AcDgDamage.CalcCurrentDamage();
			AcDgHero.FloorHero.UnequipWeapon();
			Assert.Equal(int.Parse(sword.ItemRecordLink.Arg0) + AcDgJob.GetEquipBonus(sword.ItemRecordLink), with - AcDgDamage.CalcCurrentDamage());
			AcDgHero.FloorHero.EquipWeapon(sword);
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
