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

	/// A facility's menu from the bottom menu, and its action aIndex.
	private static void Open(string aFacility, int aIndex)
	{
		Player.Command("click m_button" + aFacility);
		Play.Until(Play.Shown("ShopActionSelectItem000"), 300, aFacility);
		Player.Command("frames 30");
		Player.Command("click m_button#" + aIndex);
		Player.Command("frames 60");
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
			Play.NewAccountOnTheMap(server, "Alice", true);
			Player.Command("frames 600");
			// The free gacha (HeroJobGacha 1), again from its result until a job other than the first is drawn.
			Open("Gacha", 0);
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
			Open("Rebirth", 0);
			Play.Until(Play.Shown("m_labelYes"), 300, "job window");
			Player.Command("frames 30");
			Player.Command("click m_button#" + JobIcon(drawn));
			Player.Command("frames 10");
			Assert.True(GameObject.Find("m_buttonYes").GetComponent<UIButton>().enabled);
			Player.Command("click m_buttonYes");
			Play.Until(Play.Shown("ShopActionSelectItem000"), 600, "the rebirth's actions again");
			Assert.Equal((int)drawn, Play.ServerUser().job_info.job_id);
			Assert.Equal(drawn, AcMapDataProxy.JobId);
		}
	}
}
