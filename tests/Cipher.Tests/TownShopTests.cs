using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The town's facilities from the Map: each bottom menu button opens its facility's menu.
[Collection("Engine")]
public class TownShopTests
{
	[Fact]
	public void EachFacilityOpensItsActionSelectFromTheMap()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			Play.NewAccountOnTheMap(server, "Alice", true);
			Player.Command("frames 600");
			foreach (string facility in new[] { "Item", "Blacksmith", "Gacha", "Rebirth", "Menu", "Friend" })
			{
				Player.Command("click m_button" + facility);
				Play.Until(Play.Shown("ShopActionSelectItem000"), 300, facility + " action select");
				if (facility == "Friend") break; // the pub opens with a window over its menu
				Player.Command("click m_buttonBottomBack");
				Play.Until(() => !Play.Shown("ShopActionSelectItem000")() && Singleton<AcMapManager>.Instance.IsStageSelectMode(), 300, facility + " closed");
			}
		}
	}
}
