using System;
using System.Linq;
using System.Text.RegularExpressions;
using MasterDataTown;
using Protocol;
using UnityEngine;
using Xunit;

// A new account's story (md_sequence00, sequence 2, started on a first play, after CharaMake's opening messages): it raises the
// town's facilities to level 2 (the interpreter's level-up commands and phase-end checks), opens the first quest (SEQ_QUEST_START),
// which the tutorial's first floor clears (SEQ_END_PHASE_DUNGEON, then SEQ_QUEST_CLEAR: the server sends its reward to the
// messages), then the elder speaks on the Map (a map NPC's message ends its phase; its end offers to link the account); md_all's WELCOME_OPEN_QUESTID names that
// quest, so the welcome opens at the title of the next start.
[Collection("Engine")]
public class StoryTests
{
	/// An active label of that name shows aText.
	private static bool Shows(string aName, string aText) =>
		Engine.AllObjects().Any(x => x.name == aName && x.activeInHierarchy && x.GetComponent<UILabel>()?.text == aText);

	/// No active label shows a bare text key (a key that has no text in the table).
	private static void AssertNoBareKey(string aWhere)
	{
		string[] bare = Engine.AllObjects().Where(x => x.activeInHierarchy).Select(x => x.GetComponent<UILabel>())
			.Where(x => x != null && x.enabled && Regex.IsMatch(x.text ?? string.Empty, "TX_[A-Z0-9_]+")).Select(x => x.name + " = " + x.text).ToArray();
		Assert.True(bare.Length == 0, aWhere + ": " + string.Join(", ", bare));
	}

	/// The hero's turn waits for a line, at the tutorial's step that marks a path.
	private static bool HeroWaitsForTheStep()
	{
		AcDgGameController controller = AcDgGameController.Instance;
		return controller != null && controller.IsActionTurnHero() && controller.IsProcessState(EDgProcessState.PROCESSING)
			&& AcDgDefinedDungeonOperation.IsSelectOperation();
	}

	/// The menu facility's action of that text tapped (its list's item).
	private static void MenuAction(string aTextKey)
	{
		string text = AcGameUtility.ConvertText(aTextKey);
		Func<int> index = () => Engine.AllObjects().Where(x => x.name == "m_button" && x.activeInHierarchy).ToList()
			.FindIndex(x => x.transform.parent.gameObject.GetComponentsInChildren<UILabel>().Any(l => l.text == text));
		Play.Until(() => index() >= 0, 300, "menu action " + text);
		Player.Command("frames 30");
		Player.Command("click m_button#" + index());
	}

	[Fact]
	public void ANewAccountsStoryOpensTheTownAndTheFirstQuestWhichTheTutorialClearsRewardsAndFollowsWithTheWelcome()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			// CharaMake's opening (the goddess), before the tutorial
			string[] opening = Play.NewAccountIntoTheTutorialDungeon("Alice").ToArray();
			Assert.Equal(new[] { AcGameUtility.ConvertText("TX_MSG_0001_01").Replace("#hero", "Alice"), AcGameUtility.ConvertText("TX_MSG_0002_01"),
				AcGameUtility.ConvertText("TX_MSG_0002_02") }, opening);

			// The story's first phases: the town's facilities at level 2, the quest taken (the server told)
			Play.Until(() => Singleton<AcQuestManager>.Instance.GetQuestStatus(1) == QuestStatusType.QUEST_STATUS_TYPE_START, 1000, "quest 1 taken");
			foreach (EFacilityType facility in new[] { EFacilityType.GeneralShop, EFacilityType.Blacksmith, EFacilityType.Gacha,
				EFacilityType.Pub, EFacilityType.Church, EFacilityType.EventD })
			{
				Assert.Equal(2, AcTownDataProxy.GetFacilityLevel(facility));
			}

			// The tutorial played as its steps ask: the first floor's exit clears the quest
			Play.Until(() => Singleton<AcHelpPanel>.IsValid && Singleton<AcHelpPanel>.Instance.IsOpenComplete, 1000, "the tutorial's help");
			AssertNoBareKey("the tutorial's help");
			Player.Command("click m_buttonClose");
			Play.Until(HeroWaitsForTheStep, 300, "attack step");
			Player.Command("drag 2,4 2,5 1,5 0,5 0,6 1,6 2,6 3,6");
			Play.Until(() => HeroWaitsForTheStep() && AcDgHero.FloorHero.GridY == 6, 600, "move step");
			Assert.Equal(QuestStatusType.QUEST_STATUS_TYPE_START, Singleton<AcQuestManager>.Instance.GetQuestStatus(1));
			Player.Command("drag 2,6 2,5 3,4 4,4 5,4");
			Play.Until(() => Singleton<AcQuestManager>.Instance.GetQuestStatus(1) == QuestStatusType.QUEST_STATUS_TYPE_END, 600, "quest 1 cleared");
			Play.Until(Play.Shown("m_btnEscape"), 600, "floor cleared");
			AssertNoBareKey("the floor's clear");
			Play.EscapedToTheMap();

			// On the Map the elder speaks, which ends the story's phase: it waits in its last one
			Assert.Equal(new[] { AcGameUtility.ConvertText("TX_MSG_0003_01").Replace("#hero", "Alice"), AcGameUtility.ConvertText("TX_MSG_0003_02") },
				Play.MapMessagesTappedThrough(1000));
			AcSequenceTask story = SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetSequenceTask(2);
			Play.Until(() => story.NowPhase == 7, 300, "the story's last phase");
			Assert.True(story.IsRunning);
			// His message's end offers to link the guest account; its No closes the offer
			Play.Until(() => Singleton<AcMappingToAccountWindow>.IsValid && Singleton<AcMappingToAccountWindow>.Instance.IsOpenComplete(), 300, "the account-link offer");
			Player.Command("click m_buttonNo");

			// The quest list (the menu's fourth action) shows the quest; its reward waits in the messages (the menu's second)
			// (after the notice of the day's missions that the tutorial's slime counted)
			Play.Until(() => !Play.Shown("m_labelProgress")() && Singleton<AcMapManager>.Instance.IsStageSelectMode(), 1000, "stage select");
			AssertNoBareKey("the Map");
			Player.Command("click m_buttonMenu");
			MenuAction("TX_MP_MN_640000");
			Play.Until(() => Shows("m_labelName", AcGameUtility.ConvertText("TX_QST_0001_NAME")), 300, "the quest list");
			AssertNoBareKey("the quest list");
			Play.Until(() => Singleton<AcQuestWindow>.Instance.IsOpenComplete(), 300, "the quest list open");
			Player.Command("click m_buttonOk");
			Play.Until(() => !Singleton<AcQuestWindow>.IsValid, 300, "the quest list closed");
			UserInfo before = Play.ServerUser();
			MenuAction("TX_MP_MN_620000");
			Play.Until(Play.Shown("m_labelContents"), 300, "message list");
			AssertNoBareKey("the messages");
			Player.Command("click m_buttonReceiveAll");
			Play.Until(Play.Shown("m_buttonResultClose"), 300, "received");
			Assert.Equal(before.gold + 100, Play.ServerUser().gold);

			// The next start: the title opens the welcome (its quest cleared)
			Play.NextStartTapped(server);
			Play.Until(() => Shows("m_labelCategory", AcGameUtility.ConvertText("TX_WEL_001_CAT")), 2000, "the welcome");
			AssertNoBareKey("the welcome");
		}
	}
}
