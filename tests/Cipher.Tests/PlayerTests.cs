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
			long userId = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
			S2C_GetUserInfo info = null;
			AcNetworkManager.DgNetworkCallbackGetUserInfo callback = (aHeader, aData) => { info = aData; return ENetworkReceiveCallbackResult.SUCCESS; };
			AcNetworkManager.RegistNetworkCallbackGetUserInfo(callback);
			try
			{
				AcNetworkManager.RequestNetworkGetUserInfo(userId, null);
				Play.Until(() => info != null, 300, "user info");
				Assert.Equal("Alice", info.user_info.name);
				Assert.Equal(Protocol.GenderType.GENDER_TYPE_MALE, info.user_info.job_info.gender_type);
			}
			finally
			{
				AcNetworkManager.UnregistNetworkCallbackGetUserInfo(callback);
			}
		}
	}
}
