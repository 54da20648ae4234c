using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Protocol;
using UnityEngine;
using Xunit;

// The dungeon's save (written and read by the game's AcDgSaveData, the text through Blowfish), the
// resume that the next login offers, and the rules of the dungeon's board.
[Collection("Engine")]
public class DungeonRulesTests : IDisposable
{
	/// Each test starts the game afresh: the account that an earlier start in this process left in memory is forgotten after it.
	public void Dispose()
	{
		Play.ForgetAccount();
	}

	private static void NewAccountIntoTheTutorialDungeon()
	{
		Play.NewAccountIntoTheTutorialDungeon("Alice");
		Play.Until(() => AcDgInfoManager.GetCurrentDungeonFloorInfo() != null, 1000, "dungeon info");
	}

	/// The run as the dungeon's setup holds it where the game saves it (NetworkStartStage): the tests save as
	/// soon as the dungeon's info is there, before CreateHero, so the hero is made as CreateHero makes it, and the scene's skill gauges and
	/// daily-mission counts are added where the Player's scene lacks them.
	private static void HoldRunInProgress()
	{
		GameObject scene = AcDgGameController.Instance.gameObject;
		if (!Singleton<AcDgGuiSkill>.IsValid)
		{
			scene.AddComponent<AcDgGuiSkill>();
		}
		if (!Singleton<AcDgDailyMissionRecorder>.IsValid)
		{
			scene.AddComponent<AcDgDailyMissionRecorder>();
		}
		AcDgHero.InitializeFloorHero(DataHolderNew.Instance.UserData);
	}

	/// Saves the run and tells the server that its stage started, as NetworkStartStage does.
	private static void SaveRunAndStartStage(int aRandomSeed)
	{
		AcDgSaveData.SaveProgress(aRandomSeed, false);
		bool started = false;
		AcNetworkManager.DgNetworkCallbackStartStage callback = (aHeader, aData) => { started = true; return ENetworkReceiveCallbackResult.SUCCESS; };
		AcNetworkManager.RegistNetworkCallbackStartStage(callback);
		try
		{
			AcUserData user = DataHolderNew.Instance.UserData;
			AcMapData map = DataHolderNew.Instance.MapData;
			AcNetworkManager.RequestNetworkStartStage(user.UserId, map.MapId, map.StageId, map.DungeonId, user.FloorId, new List<long>(), new List<ItemInfo>(), 0, true, map.EventId, map.PassItemList);
			Play.Until(() => started, 300, "stage started");
		}
		finally
		{
			AcNetworkManager.UnregistNetworkCallbackStartStage(callback);
		}
	}

	/// The next start of the game (same saved data, same server): after the tap its login asks whether to resume.
	private static void NextLoginAsksToResume(StandIn.GameServer aServer)
	{
		Play.NextStartTapped(aServer);
		Play.Until(Play.Titled("TX_UI_RESUME_START_TITLE"), 300, "resume question");
		Player.Command("frames 60");
	}

	//------------------------------------------------------------------------------------------------
	// The save.

	[Fact]
	public void RunSavedMidwayIsBlowfishHexOnDiskAndReadsBackEqual()
	{
		using (Play.StartServer())
		{
			NewAccountIntoTheTutorialDungeon();
			HoldRunInProgress();
			AcUserData user = DataHolderNew.Instance.UserData;
			AcDgRecorder recorder = Singleton<AcDgRecorder>.Instance;
			user.Gold = 321;
			user.Level = 7;
			user.Life = 40;
			AcDgFloorNoManager.SetCurrentFloorNo(3);
			DataHolderNew.Instance.ItemInventory.AddItemOwn(101u, null, 555L);
			recorder.TurnEndCount = 12;
			recorder.ContinueCount = 2;
			AcDgSaveData.SaveProgress(4321, true);

			// What lies on disk is the cipher text, whole Blowfish blocks written as hex digits.
			Assert.Matches("^([0-9A-F]{16})+$", AcSaveData.LoadDungeonProgress());

			// The run goes on and changes; loading the save puts the saved run back.
			user.Gold = 0;
			user.Level = 1;
			user.Life = 1;
			AcDgFloorNoManager.SetCurrentFloorNo(1);
			DataHolderNew.Instance.ItemInventory.ClearItemOwnList();
			recorder.TurnEndCount = 0;
			recorder.ContinueCount = 0;
			AcDgSaveDataReturn loaded = new AcDgSaveDataReturn();
			Assert.True(AcDgSaveData.LoadProgress(loaded));

			Assert.Equal(4321, loaded.RandomSeed);
			Assert.True(loaded.IsDgStarted);
			Assert.Equal(40, loaded.FloorHeroLife);
			Assert.Equal(321, user.Gold);
			Assert.Equal(7, user.Level);
			Assert.Equal(3, AcDgFloorNoManager.GetCurrentFloorNo());
			AcItemOwn item = Assert.Single(DataHolderNew.Instance.ItemInventory.ItemOwnList);
			Assert.Equal(101u, item.ItemId);
			Assert.Equal(555L, item.ServerUniqueItemId);
			Assert.Equal(12, recorder.TurnEndCount);
			Assert.Equal(2, recorder.ContinueCount);
			Assert.True(AcDgSaveData.IsExistsProgressData());
		}
	}

	[Fact]
	public void RunSavedWhereTheDecimalSeparatorIsACommaReadsBackEqual()
	{
		System.Globalization.CultureInfo before = System.Globalization.CultureInfo.CurrentCulture;
		System.Globalization.CultureInfo comma = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.InvariantCulture.Clone();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		using (Play.StartServer())
		{
			NewAccountIntoTheTutorialDungeon();
			HoldRunInProgress();
			AcDgRecorder recorder = Singleton<AcDgRecorder>.Instance;
			recorder.AttackOverChainBlockCountAverage = 2.5f;
			recorder.MaxAgilityFloor = 0.25f;
			recorder.TurnEndCount = 12;
			try
			{
				System.Globalization.CultureInfo.CurrentCulture = comma;
				AcDgSaveData.SaveProgress(4321, true);
				recorder.AttackOverChainBlockCountAverage = 0f;
				recorder.MaxAgilityFloor = 0f;
				recorder.TurnEndCount = 0;
				Assert.True(AcDgSaveData.LoadProgress(new AcDgSaveDataReturn()));
			}
			finally
			{
				System.Globalization.CultureInfo.CurrentCulture = before;
			}
			Assert.Equal(2.5f, recorder.AttackOverChainBlockCountAverage);
			Assert.Equal(0.25f, recorder.MaxAgilityFloor);
			Assert.Equal(12, recorder.TurnEndCount);
			Assert.True(AcDgSaveData.IsExistsProgressData());
		}
	}

	[Fact]
	public void SaveOfAnotherUserCutShortNotCipherTextOrMissingIsRefusedAndDeleted()
	{
		using (Play.StartServer())
		{
			NewAccountIntoTheTutorialDungeon();
			HoldRunInProgress();
			AcUserData user = DataHolderNew.Instance.UserData;
			AcDgSaveData.SaveProgress(1, false);
			string saved = AcSaveData.LoadDungeonProgress();

			// Another user's run is neither offered nor loaded, and loading deletes it.
			user.UserId++;
			Assert.False(AcDgSaveData.IsValidUser(user));
			Assert.False(AcDgSaveData.LoadProgress(new AcDgSaveDataReturn()));
			Assert.False(AcDgSaveData.IsExistsProgressData());
			user.UserId--;

			// The same run cut short at a block's end decrypts to part of the text: its later lines are missing.
			AcSaveData.SaveDungeonProgress(saved.Substring(0, saved.Length / 32 * 16));
			Assert.False(AcDgSaveData.LoadProgress(new AcDgSaveDataReturn()));
			Assert.False(AcDgSaveData.IsExistsProgressData());

			// Text that is no cipher text at all.
			AcSaveData.SaveDungeonProgress("no run here");
			Assert.True(AcDgSaveData.IsExistsProgressData());
			Assert.False(AcDgSaveData.LoadProgress(new AcDgSaveDataReturn()));
			Assert.False(AcDgSaveData.IsExistsProgressData());

			// No file: nothing is loaded, and the login sends no interrupted stage.
			Assert.False(AcDgSaveData.LoadProgress(new AcDgSaveDataReturn()));
			bool isOlder10019 = false;
			Assert.Equal(0, AcDgSaveData.GetDungeonInterruptStageData(ref isOlder10019).stage_id);
		}
	}

	//------------------------------------------------------------------------------------------------
	// The resume at login.

	[Fact]
	public void RunSavedMidwayIsOfferedAtTheNextLoginAndResumes()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			NewAccountIntoTheTutorialDungeon();
			HoldRunInProgress();
			SaveRunAndStartStage(1234);

			NextLoginAsksToResume(server);
			Player.Command("click m_buttonYes");
			Play.Until(() => Application.loadedLevelName == "Dungeon", 1000, "dungeon resumed");
			Play.Until(() => AcDgGameController.Instance != null && AcDgGameController.Instance.GetSaveDataReturn() != null, 300, "saved run loaded");

			Assert.True(AcDgGameController.Instance.IsFloorResume());
			Assert.Equal(1234, AcDgGameController.Instance.GetRandomSeed());
			Assert.True(AcDgSaveData.IsExistsProgressData());
		}
	}

	[Fact]
	public void DecliningTheResumeAndConfirmingReportsTheRunAndGoesOnWithoutIt()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			NewAccountIntoTheTutorialDungeon();
			HoldRunInProgress();
			SaveRunAndStartStage(1234);

			NextLoginAsksToResume(server);
			Player.Command("click m_buttonNo");
			Play.Until(Play.Titled("TX_UI_RESUME_DELETE_TITLE"), 300, "delete question");
			Player.Command("frames 60");
			S2C_SetStageResult result = null;
			AcNetworkManager.DgNetworkCallbackSetStageResult callback = (aHeader, aData) => { result = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.RegistNetworkCallbackSetStageResult(callback);
			try
			{
				Player.Command("click m_buttonYes");
				Play.Until(() => Application.loadedLevelName == "Map", 1000, "next scene");
			}
			finally
			{
				AcNetworkManager.UnregistNetworkCallbackSetStageResult(callback);
			}

			Assert.NotNull(result);
			Assert.False(AcDgSaveData.IsExistsProgressData());
		}
	}
}
