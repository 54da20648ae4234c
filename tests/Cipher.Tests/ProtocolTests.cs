/*
 * Checks that PrpgSerializer carries PrpgMessage envelopes through protobuf bytes intact, and that
 * it refuses a message id the PrpgMessageID enum does not define, both when reading and when
 * writing. RoundTrip writes a message into a memory stream, rewinds it and reads it back. The
 * round-trip tests then compare the fields they set against the copy that was read. Each test puts
 * its body in a numbered msg_ property beside its msg_id, with the session info travelling
 * alongside.
 */
using System.IO;
using ProtoBuf;
using Protocol;
using Xunit;

public class ProtocolTests
{
	/// <summary>
	/// Both directions go through one PrpgSerializer instance, so a failure points at that
	/// serializer rather than at a mismatch between two configurations.
	/// </summary>
	static PrpgMessage RoundTrip(PrpgMessage message)
	{
		PrpgSerializer serializer = new PrpgSerializer();
		using (MemoryStream stream = new MemoryStream())
		{
			serializer.Serialize(stream, message);
			// After writing, the stream's position sits at its end; without the rewind,
			// Deserialize would start past the data and find nothing to read.
			stream.Position = 0;
			return (PrpgMessage)serializer.Deserialize(stream, null, typeof(PrpgMessage));
		}
	}

	[Fact]
	public void LoginReplyWithSessionRoundTrips()
	{
		S2C_Login login = new S2C_Login();
		login.user_id = 4321;
		login.auth_ticket = "ticket";
		login.user_facilities = new UserFacilities();
		login.user_facilities.shop_level = 3;
		login.user_facilities.gacha_level = 2;
		// Several entries in read_help_id, compared as a sequence on the way back, show that the
		// repeated field keeps both its count and its order.
		login.read_help_id.AddRange(new[] { 1, 5, 9 });
		login.message_flg_id.Add(7);
		login.server_unix_time = 1700000000;
		login.server_ip = "127.0.0.1";
		login.server_version = "1.0";
		login.language_type = LanguageType.LANGUAGE_TYPE_JAPANESE;

		PrpgMessage message = new PrpgMessage();
		message.session_info = new SessionInfo();
		// The session's user_id is ulong (4321UL), while the login body's is long (4321L in the
		// assert), so each literal matches its own field's type.
		message.session_info.user_id = 4321UL;
		message.session_info.request_id = 12;
		message.session_info.authTicket = "ticket";
		message.session_info.header = new S2C_Header();
		message.session_info.header.result_code = ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD;
		message.session_info.header.critical_code = CriticalCode.RESULT_CODE_ERROR_M_VERSION;
		message.msg_id = PrpgMessageID.S2C_LOGIN;
		message.msg_108 = login;

		PrpgMessage read = RoundTrip(message);

		Assert.Equal(PrpgMessageID.S2C_LOGIN, read.msg_id);
		Assert.Equal(4321UL, read.session_info.user_id);
		Assert.Equal(12, read.session_info.request_id);
		Assert.Equal("ticket", read.session_info.authTicket);
		Assert.Equal(ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD, read.session_info.header.result_code);
		Assert.Equal(CriticalCode.RESULT_CODE_ERROR_M_VERSION, read.session_info.header.critical_code);
		// msg_107 is another body slot. It must stay null, showing that the read fills only the
		// slot that was written.
		Assert.Null(read.msg_107);
		S2C_Login body = read.msg_108;
		Assert.Equal(4321L, body.user_id);
		Assert.Equal("ticket", body.auth_ticket);
		Assert.Equal(3, body.user_facilities.shop_level);
		Assert.Equal(2, body.user_facilities.gacha_level);
		Assert.Equal(new[] { 1, 5, 9 }, body.read_help_id);
		Assert.Equal(new[] { 7 }, body.message_flg_id);
		Assert.Equal(1700000000, body.server_unix_time);
		Assert.Equal("127.0.0.1", body.server_ip);
		Assert.Equal("1.0", body.server_version);
		Assert.Equal(LanguageType.LANGUAGE_TYPE_JAPANESE, body.language_type);
	}

	[Fact]
	public void MessageIdOutsideTheContractFailsTheRead()
	{
		// Field 2 (msg_id) as a varint holding 205, a number that PrpgMessageID does not define.
		byte[] wire = { 0x10, 0xCD, 0x01 };
		PrpgSerializer serializer = new PrpgSerializer();
		using (MemoryStream stream = new MemoryStream(wire))
		{
			// The read must throw rather than hand back a message carrying an id outside the enum.
			Assert.Throws<ProtoException>(() => serializer.Deserialize(stream, null, typeof(PrpgMessage)));
		}
	}

	[Fact]
	public void MessageIdOutsideTheContractIsNotWritten()
	{
		PrpgMessage message = new PrpgMessage();
		// The cast accepts any int, so the write side gets the same undefined id, 205, as the read
		// test's bytes.
		message.msg_id = (PrpgMessageID)205;
		PrpgSerializer serializer = new PrpgSerializer();
		using (MemoryStream stream = new MemoryStream())
		{
			Assert.Throws<ProtoException>(() => serializer.Serialize(stream, message));
		}
	}

	[Fact]
	public void DailyMissionListReplyRoundTrips()
	{
		DailyMissionInfo mission = new DailyMissionInfo();
		mission.mission_type = 40;
		mission.text_key = "TX_MISSION";
		mission.param0 = 3;
		mission.mission_date = 1700000000;
		mission.clear_value = 5;
		mission.after_value = 2;
		mission.mission_reward = new MissionReward();
		mission.mission_reward.inventory_type = InventoryType.INVENTORY_TYPE_GEM;
		mission.mission_reward.gem = 30;
		S2C_GetDailyMissionList list = new S2C_GetDailyMissionList();
		list.daily_mission_info.Add(mission);
		PrpgMessage message = new PrpgMessage();
		message.msg_id = PrpgMessageID.S2C_GET_DAILY_MISSION_LIST;
		message.msg_328 = list;

		PrpgMessage read = RoundTrip(message);

		Assert.Equal(PrpgMessageID.S2C_GET_DAILY_MISSION_LIST, read.msg_id);
		// Assert.Single fails on an empty or a longer list, so a repeated field that is lost or
		// doubled on the way through is caught.
		DailyMissionInfo got = Assert.Single(read.msg_328.daily_mission_info);
		Assert.Equal(40, got.mission_type);
		Assert.Equal("TX_MISSION", got.text_key);
		Assert.Equal(3, got.param0);
		Assert.Equal(1700000000, got.mission_date);
		Assert.Equal(5, got.clear_value);
		Assert.Equal(2, got.after_value);
		Assert.Equal(InventoryType.INVENTORY_TYPE_GEM, got.mission_reward.inventory_type);
		Assert.Equal(30, got.mission_reward.gem);
	}
}
