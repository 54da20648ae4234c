using System;
using Protocol;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class PlayerTests
{
	[Fact]
	public void NewAccountGoesFromLoginToCharaMakeAndTheServerHoldsTheCharacterMade()
	{
		using (StandIn.GameServer server = Play.StartServer())
		{
			// Login: a new account typed in once the scene has started; the server knows no character,
			// so the tap goes to CharaMake; CharaMake: start, name, gender (yes: male), confirm; then the tutorial dungeon.
			Play.NewAccountIntoTheTutorialDungeon("Alice");

			// The server holds the character made.
			Protocol.UserInfo user = Play.ServerUser();
			Assert.Equal("Alice", user.name);
			Assert.Equal(Protocol.GenderType.GENDER_TYPE_MALE, user.job_info.gender_type);
		}
	}
}
