using System.Linq;
using UnityEngine;
using Xunit;

// The debug screens and the sign-in SDK's sample screens, opened with the Player's scene command, their controls
// worked as the Player's commands reach them; and which of the objects of one name a click goes to.
[Collection("Engine")]
public class DebugScreenTests
{
	static bool GuiShows(string aText) => Engine.GuiShown.Any(x => x.Contains(aText));

	// The Login scene up (what a start in this process left has settled), then another scene loaded with the Player's command.
	static void Open(string aScene)
	{
		Player.Command("frames 60");
		Play.Until(Play.Shown("m_labelAccount"), 300, "account field");
		Player.Command("scene " + aScene);
		Player.Command("frames 2");
	}

	static AcSequenceManager Sequences => SingletonDontDestroyGameObject<AcSequenceManager>.Instance;

	[Fact]
	public void TheSequenceDebugMenuOpenedAfterLoginEditsTheAccountsSequencesAndFlagsThenGoesBackToLogin()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.LoginAs("tester");
			Play.Until(Play.Shown("m_uiSkip"), 1000, "tap to start");
			Player.Command("scene SequenceDebug");
			Play.Until(() => GameObject.Find("m_labelFlagId")?.GetComponent<UILabel>().text == "1", 60, "the list and the first flag");
			Assert.Equal(new[] { "1", "2" }, Engine.AllObjects().Where(x => x.name == "m_labelId").Select(x => x.GetComponent<UILabel>().text));
			// The first sequence: its phase stepped to 1 in the dialog (which also starts it), the second's play button pressed twice.
			Player.Command("click m_buttonPhase#0");
			Player.Command("frames 1");
			Assert.Equal("0", GameObject.Find("m_labelPhaseNo").GetComponent<UILabel>().text);
			Player.Command("click m_buttonRight");
			Player.Command("click m_buttonOk");
			Player.Command("frames 1");
			Assert.Null(GameObject.Find("m_labelPhaseNo"));
			Assert.Equal("■", GameObject.Find("m_labelPlay").GetComponent<UILabel>().text);
			Assert.Equal("1", GameObject.Find("m_labelPhase").GetComponent<UILabel>().text);
			Player.Command("click m_buttonPlay#1");
			Player.Command("click m_buttonPlay#1");
			Assert.Equal("▼", Engine.AllObjects().Where(x => x.name == "m_labelPlay").Last().GetComponent<UILabel>().text);
			// Flag 3 turned on (a click on add is one step; sub steps back), then closed: the server told, back to Login.
			Player.Command("click m_buttonFlagAdd");
			Player.Command("click m_buttonFlagAdd");
			Player.Command("click m_buttonFlagSub");
			Player.Command("click m_buttonFlagAdd");
			Player.Command("frames 30");
			Assert.Equal("3", GameObject.Find("m_labelFlagId").GetComponent<UILabel>().text);
			Player.Command("click m_toggleFlag");
			Player.Command("click m_buttonClose");
			Play.Until(() => Application.loadedLevelName == "Login", 600, "Login");
			// The next login reads them back from the server.
			Play.Until(Play.Shown("m_uiSkip"), 1000, "tap to start");
			Assert.True(Sequences.GetSequenceTask(1).IsRunning);
			Assert.Equal(1, Sequences.GetSequenceTask(1).NowPhase);
			Assert.False(Sequences.GetSequenceTask(2).IsRunning);
			Assert.True(Sequences.GetMessageFlag(3));
			Assert.False(Sequences.GetMessageFlag(2));
		}
	}

	[Fact]
	public void TheLoggerDisplayShowsTheGamesLogLinesUnlessPaused()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Open("DebugTools");
			LcLogger.Error("first line");
			Player.Command("frames 1");
			Assert.True(GuiShows("[error]first line"));
			Player.Command("click pause");
			Player.Command("frames 1");
			LcLogger.Error("second line");
			Player.Command("frames 1");
			Assert.False(GuiShows("second line"));
		}
	}

	[Fact]
	public void TheQuestEffectSandboxPlaysTheQuestStartWithItsNameThenShowsItsButtonsAgain()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Open("SsandboxCheckQuestEffect");
			Player.Command("click QuestStart");
			Player.Command("frames 2");
			AcLwfPlayerLabel effect = Object.FindObjectOfType<AcLwfPlayerLabel>();
			Assert.Equal("井戸からの脱出", effect.Label);
			Assert.True(effect.IsPlaying);
			Assert.Empty(Engine.GuiShown);
			Player.Command("frames 2");
			Assert.Null(Object.FindObjectOfType<AcLwfPlayerLabel>());
			Assert.True(GuiShows("button: QuestClear"));
		}
	}

	[Fact]
	public void TheAStarSandboxsWalkerFollowsTheRouteToTheCentresCellAroundTheWallsTapped()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Open("SandboxObrenia");
			AStar aStar = Object.FindObjectOfType<AStar>();
			GameObject walker = Object.FindObjectOfType<SandboxObrenia>().constructor;
			// The centre's cell (25, 25) is the target; the route from the walker's cell (22, 22) is yellow.
			Assert.Equal(Color.red, aStar.grids[25, 25].renderer.material.color);
			Assert.Equal(7, aStar.pathes.Length);
			Assert.Equal(Color.yellow, aStar.grids[22, 23].renderer.material.color);
			Player.Command("frames 95");
			Assert.Equal(new Vector3(0, 1, 0), walker.transform.position);
			// A tap makes the cell to the right of the centre a wall (a second tap, floor again; a third, wall).
			Camera camera = GameObject.Find("Main Camera").GetComponent<Camera>();
			Vector3 right = camera.WorldToScreenPoint(new Vector3(1, 0.5f, 0));
			string tap = "tap " + Mathf.RoundToInt(right.x) + "," + Mathf.RoundToInt(right.y);
			Player.Command(tap);
			Assert.True(aStar.grids[25, 26].wall);
			Player.Command(tap);
			Assert.False(aStar.grids[25, 26].wall);
			Player.Command(tap);
			Assert.Equal(Color.black, aStar.grids[25, 26].renderer.material.color);
			// A swipe moves the camera two cells right: the new target's route goes round the wall.
			Player.Command("swipe 100,500 300,500");
			Player.Command("frames 60");
			Assert.Equal(Color.red, aStar.grids[25, 27].renderer.material.color);
			Assert.False(aStar.grids[25, 26].route);
			Player.Command("frames 75");
			Assert.Equal(new Vector3(2, 1, 0), walker.transform.position);
		}
	}

	[Fact]
	public void TheSdkSamplesButtonsWithALineBreakAndFieldsWithSpacesAreReached()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Open("OneBuildGameExample");
			Player.Command("click Core");
			Player.Command("frames 2");
			Player.Command("click Login");
			Player.Command("frames 2");
			Player.Command("click Load\\n short-term ticket");
			Player.Command("frames 2");
			Assert.True(GuiShows("[Short-term ticket]"));
			Player.Command("click Back to main");
			Player.Command("frames 2");
			Player.Command("click CGP(Promotion)");
			Player.Command("frames 2");
			Player.Command("type \"Custom data key\" level");
			Player.Command("frames 1");
			Player.Command("type \"Custom data value\" 42");
			Player.Command("frames 1");
			Assert.True(GuiShows("field Custom data value: 42"));
			Player.Command("click \"Send\\n Custom Data\"");
			Player.Command("frames 2");
			Assert.True(GuiShows("[Message] : success"));
		}
	}

	[Fact]
	public void AClickByNameGoesToTheObjectOfThatNameATouchCouldReach()
	{
		if (UICamera.list.Count == 0) new GameObject("UICamera").AddComponent<UICamera>();
		const string NAME = "DebugScreenTestsButton";
		int[] clicks = new int[3];
		UIButton[] buttons = Enumerable.Range(0, 3).Select(i =>
		{
			UIButton button = new GameObject(NAME).AddComponent<UIButton>();
			button.onClick.Add(new EventDelegate(() => clicks[i]++));
			return button;
		}).ToArray();
		try
		{
			// The first's collider is off, the second's button is off: the third takes the click.
			buttons[0].gameObject.AddComponent<BoxCollider>().enabled = false;
			buttons[1].enabled = false;
			Assert.True(UICamera.Click(NAME));
			Assert.Equal(new[] { 0, 0, 1 }, clicks);
			// With no button on, the click reaches the first whose collider is on (its button ignores it).
			buttons[2].isEnabled = false;
			Assert.True(UICamera.Click(NAME));
			Assert.Same(buttons[1].gameObject, UICamera.hoveredObject);
			// None whose collider is on: no click.
			foreach (UIButton button in buttons.Skip(1)) button.gameObject.AddComponent<BoxCollider>().enabled = false;
			Assert.False(UICamera.Click(NAME));
			Assert.Equal(new[] { 0, 0, 1 }, clicks);
		}
		finally
		{
			foreach (UIButton button in buttons) Object.Destroy(button.gameObject);
		}
	}
}
