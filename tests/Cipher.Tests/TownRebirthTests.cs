using System;
using System.Linq;
using Protocol;
using UnityEngine;
using Xunit;

// The rebirth's job change, colour and satori from the Map, with the jobs the gacha gives, against the server stand-in.
[Collection("Engine")]
public class TownRebirthTests : IDisposable
{
	public void Dispose()
	{
		Play.ForgetAccount();
	}

	/// The index among the active "m_button"s of the job window's icon of aJobId.
	private static int JobIcon(uint aJobId)
	{
		return Array.FindIndex(Engine.AllObjects().Where(x => x.name == "m_button" && x.activeInHierarchy).ToArray(),
			x => x.GetComponentInParent<AcTownJobIcon>()?.Record?.Id == aJobId);
	}

	[Fact]
	public void RebirthChangesToAJobDrawnAtTheGacha()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			Player.Command("frames 600");
			// The free gacha (HeroJobGacha 1), again from its result until a job other than the first is drawn.
			Play.OpenFacility("Gacha", 0);
			for (int draw = 0; AcMapDataProxy.GetJobCount() < 2; draw++)
			{
				Assert.True(draw < 20, "no new job drawn");
				Play.Until(Play.Shown("m_buttonYes"), 300, "gacha dialog");
				Player.Command("frames 10");
				Player.Command("click m_buttonYes");
				Play.Until(Play.Shown("m_buttonContinue"), 600, "gacha result");
				Player.Command("frames 30");
				if (AcMapDataProxy.GetJobCount() < 2) Player.Command("click m_buttonContinue");
			}
			// The result's back: the gacha's actions again, then the Map.
			Player.Command("click m_buttonBottomBack");
			Play.Until(Play.Shown("ShopActionSelectItem000"), 300, "the gacha's actions again");
			Player.Command("frames 30");
			Player.Command("click m_buttonBottomBack");
			Player.Command("frames 100");
			// The rebirth's job window: the drawn job is held, so it is taken.
			uint drawn = Enumerable.Range(2, 3).Select(i => (uint)i).First(i => AcMapDataProxy.GetJobInfo(i) != null);
			Play.OpenFacility("Rebirth", 0);
			Play.Until(Play.Shown("m_labelYes"), 300, "job window");
			Player.Command("frames 30");
			Player.Command("click m_button#" + JobIcon(drawn));
			Player.Command("frames 10");
			Assert.True(GameObject.Find("m_buttonYes").GetComponent<UIButton>().enabled);
			Player.Command("click m_buttonYes");
			Play.Until(Play.Shown("ShopActionSelectItem000"), 600, "the rebirth's actions again");
			string reborn = AcGameUtility.ConvertText("TX_MP_TX_111000", "hero", AcMapDataProxy.UserName);
			Play.Until(() => Engine.AllObjects().Any(x => x.name == "m_labelMessage" && x.activeInHierarchy && x.GetComponent<UILabel>().text == reborn), 600, "reborn");
			Assert.Equal((int)drawn, Play.ServerUser().job_info.job_id);
			Assert.Equal(drawn, AcMapDataProxy.JobId);
		}
	}

	[Fact]
	public void SatoriRaisesTheJobToItsColourAndTheColourChanges()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			Player.Command("frames 600");
			// Two books (All: EX_BOOK_000_ID) brought into the bag, the game started again.
			int book = AcMasterDataAll.Instance.GetValue("EX_BOOK_000_ID");
			AcNetworkManager.RequestNetworkUpdateUserItem(AcMapDataProxy.UserId, Enumerable.Range(0, 2).Select(i => new ItemInfo { item_id = book, count = 1, item_level = 1 }).ToList(),
				new System.Collections.Generic.List<ItemInfo>(), ChangeItemReason.CHANGE_ITEM_REASON_NONE);
			Player.Command("frames 30");
			Play.NextStartTapped(server);
			Play.Until(() => Application.loadedLevelName == "Map", 1000, "Map");
			Player.Command("frames 600");
			Assert.Equal(2, AcMapDataProxy.GetItemIdCountTotal((uint)book));
			// Satori twice on the job held: level 3 opens its first colour (All: HR_COLOR_OPEN1).
			Play.OpenFacility("Rebirth", 1);
			Play.Until(Play.Shown("m_labelYes"), 300, "satori window");
			Player.Command("frames 30");
			for (int level = 2; level <= 3; level++)
			{
				Player.Command("click m_button#" + JobIcon(1));
				Player.Command("frames 10");
				Player.Command("click m_buttonYes");
				Play.Until(Play.Titled("TX_MP_MN_153000"), 300, "read the book?");
				Player.Command("frames 30");
				Player.Command("click m_buttonYes");
				Play.Until(() => AcMapDataProxy.GetJobInfo(1).Level == level, 600, "level " + level);
				Player.Command("frames 200");
			}
			Player.Command("click m_buttonBottomBack");
			Play.Until(Play.Shown("ShopActionSelectItem000"), 600, "the rebirth's actions again");
			JobInfo held = Play.ServerUser().job_info;
			Assert.Equal(3, held.level);
			Assert.Equal(0, AcMapDataProxy.GetItemIdCountTotal((uint)book));
			// The colour opened is taken at once, by the client and the server alike.
			Assert.Equal(1, AcMapDataProxy.ColorId);
			Assert.Equal(1, held.color_no);
			// The job window's colour button: of the two colours open, the next one (back to the first), sent on closing.
			Player.Command("frames 30");
			Player.Command("click m_button#0");
			Play.Until(Play.Shown("m_buttonColorChange"), 300, "job window");
			Player.Command("frames 30");
			Player.Command("click m_buttonColorChange");
			Player.Command("frames 10");
			Player.Command("click m_buttonBottomBack");
			Play.Until(() => AcMapDataProxy.ColorId == 0, 600, "the first colour");
			Assert.Equal(0, Play.ServerUser().job_info.color_no);
		}
	}

	[Fact]
	public void ServerRefusesAJobNotHeldAndAColourNotOpen()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice");
			Player.Command("frames 600");
			// The game's own requests: the thief (job 2) is not held; the first colour opens at level 3 (All: HR_COLOR_OPEN1).
			ResultCode? job = null, colour = null;
			AcNetworkManager.DgNetworkCallbackChangeJob jobAnswer = (aHeader, aData) => { job = aHeader.Header.result_code; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.DgNetworkCallbackChangeJobColor colourAnswer = (aHeader, aData) => { colour = aHeader.Header.result_code; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.RegistNetworkCallbackChangeJob(jobAnswer);
			AcNetworkManager.RegistNetworkCallbackChangeJobColor(colourAnswer);
			try
			{
				AcNetworkManager.RequestNetworkChangeJob(2);
				Play.Until(() => job != null, 300, "job answer");
				AcNetworkManager.RequestNetworkChangeJobColor(new System.Collections.Generic.List<JobInfo> { new JobInfo { job_id = 1, color_no = 1 } });
				Play.Until(() => colour != null, 300, "colour answer");
			}
			finally
			{
				AcNetworkManager.UnregistNetworkCallbackChangeJob(jobAnswer);
				AcNetworkManager.UnregistNetworkCallbackChangeJobColor(colourAnswer);
			}
			Assert.Equal(ResultCode.NOT_UPDATE_DATA, job);
			Assert.Equal(ResultCode.NOT_UPDATE_DATA, colour);
			JobInfo held = Play.ServerUser().job_info;
			Assert.Equal(1, held.job_id);
			Assert.Equal(0, held.color_no);
		}
	}
}
