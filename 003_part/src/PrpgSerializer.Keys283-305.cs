/*
 * Serializes and deserializes a set of game protocol messages in protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and one Read overload per
 * message type. Each Write checks the exact runtime type, emits known fields in ascending
 * field-number order, and descends into nested messages through the matching Write overload
 * bracketed by StartSubItem and EndSubItem. It then appends any unknown fields that were preserved
 * earlier. Each Read loops over field headers, creates and registers the instance lazily on the
 * first field, and dispatches by field number. Unrecognised fields are stored as extension data,
 * and an empty instance is returned when no fields arrive. Nested calls share one writer or
 * reader, so every sub-item token must be closed in the reverse order it was opened.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Protocol;

public sealed partial class PrpgSerializer : TypeModel {
	/// <summary>
	/// Writes the enum as field 1 holding its wire number; unlisted values throw.
	/// </summary>
	private static void Write(InterruptStageStatusType value, ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// The cast takes the enum's underlying number directly, so the wire value equals the
		// member's numeric value. No mapping table is used, unlike the InventoryType switch in the
		// MissionReward Write further down.
		int number = (int)value;
		if (number >= 0 && number <= 1) {
			ProtoWriter.WriteInt32(number, writer);
		} else {
			ProtoWriter.ThrowEnumException(writer, value);
		}
	}

	/// <summary>
	/// Reads only the value, so the field header must already be consumed. 0 and 1 are accepted.
	/// </summary>
	private static InterruptStageStatusType Read(InterruptStageStatusType value, ProtoReader reader) {
		int number = reader.ReadInt32();
		// This is the same inclusive 0..1 window that Write enforces, so anything Write emits
		// reads back. Any other number, for example 5, is routed to ThrowEnumException instead of
		// being cast into an undefined enum value.
		if (number < 0 || number > 1) {
			reader.ThrowEnumException(typeof(InterruptStageStatusType), number);
		}
		return (InterruptStageStatusType)number;
	}

	/// <summary>
	/// The ten int fields are written even when they are zero, while text_key and mission_reward
	/// are left out when null. An instance of a derived class is rejected because only the exact
	/// type's field layout is known here.
	/// </summary>
	private static void Write(DailyMissionInfo instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(DailyMissionInfo)) {
			ThrowUnexpectedSubtype(typeof(DailyMissionInfo), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.mission_type, writer);
		// A null string is omitted entirely rather than written as an empty string. A reader
		// therefore sees no field 2 and keeps whatever text_key its fresh instance starts with.
		if (instance.text_key != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(instance.text_key, writer);
		}
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.param0, writer);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.param1, writer);
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.param2, writer);
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.mission_date, writer);
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.mission_daily_index, writer);
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.clear_value, writer);
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.after_value, writer);
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.add_value, writer);
		// Nested messages use the length-delimited wire type. StartSubItem opens a length-prefixed
		// scope, the MissionReward Write fills the body, and EndSubItem with the same token
		// settles the length, so these three calls must stay in this order.
		if (instance.mission_reward != null) {
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			SubItemToken token11 = ProtoWriter.StartSubItem(instance.mission_reward, writer);
			Write(instance.mission_reward, writer);
			ProtoWriter.EndSubItem(token11, writer);
		}
		// Unknown fields captured by an earlier Read are emitted last, after all known fields.
		// This lets fields that this model does not define survive a read-then-write cycle.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Fields are read until ReadFieldHeader returns 0 at the end of the current message or
	/// sub-item. When the caller passes a non-null instance, it is updated in place. A scalar field
	/// that appears twice is simply overwritten, so the last occurrence wins.
	/// </summary>
	private static DailyMissionInfo Read(DailyMissionInfo instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			// The object is created only when the first field header arrives, so that a passed-in
			// instance can be reused. NoteObject registers the new object with the reader right
			// after construction, before any nested sub-item is read.
			if (instance == null) {
				instance = new DailyMissionInfo();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.mission_type = reader.ReadInt32();
					break;
				}
				case 2: {
					instance.text_key = reader.ReadString();
					break;
				}
				case 3: {
					instance.param0 = reader.ReadInt32();
					break;
				}
				case 4: {
					instance.param1 = reader.ReadInt32();
					break;
				}
				case 5: {
					instance.param2 = reader.ReadInt32();
					break;
				}
				case 6: {
					instance.mission_date = reader.ReadInt32();
					break;
				}
				case 7: {
					instance.mission_daily_index = reader.ReadInt32();
					break;
				}
				case 8: {
					instance.clear_value = reader.ReadInt32();
					break;
				}
				case 9: {
					instance.after_value = reader.ReadInt32();
					break;
				}
				case 10: {
					instance.add_value = reader.ReadInt32();
					break;
				}
				case 11: {
					// Passing the current mission_reward lets a second field 11 merge into the
					// object built by the first one instead of replacing it. This matches
					// protobuf's merge rule for embedded messages.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					instance.mission_reward = Read(instance.mission_reward, reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				// Any field number outside 1..11, for example 12, is kept as raw extension data on
				// the instance instead of being discarded. The DailyMissionInfo Write can then
				// emit it again.
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		// A message with zero fields still yields a fresh, registered instance. Callers of this
		// method therefore never receive null.
		if (instance == null) {
			instance = new DailyMissionInfo();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// inventory_type goes through an explicit switch that maps each of the six listed members to
	/// wire numbers 0 to 5. Any other value, such as an InventoryType produced by casting 6, is
	/// sent to ThrowEnumException instead of being written.
	/// </summary>
	private static void Write(MissionReward instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(MissionReward)) {
			ThrowUnexpectedSubtype(typeof(MissionReward), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (instance.inventory_type) {
			case InventoryType.INVENTORY_TYPE_NONE:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case InventoryType.INVENTORY_TYPE_GEM:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case InventoryType.INVENTORY_TYPE_GOLD:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case InventoryType.INVENTORY_TYPE_STAMINA:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case InventoryType.INVENTORY_TYPE_ITEM:
				ProtoWriter.WriteInt32(4, writer);
				break;
			case InventoryType.INVENTORY_TYPE_JOB:
				ProtoWriter.WriteInt32(5, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, instance.inventory_type);
				break;
		}
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gem, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gold, writer);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.stamina, writer);
		// item_info is the only reference field in this message and is skipped when null. gem,
		// gold, stamina and job_id are written even at zero, which costs two bytes each: one for
		// the header and one for the zero varint.
		if (instance.item_info != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token5 = ProtoWriter.StartSubItem(instance.item_info, writer);
			Write(instance.item_info, writer);
			ProtoWriter.EndSubItem(token5, writer);
		}
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.job_id, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// This mirrors the MissionReward Write. Field 1 is translated back through a switch on the raw
	/// int, so for example 4 becomes INVENTORY_TYPE_ITEM, and a number outside 0..5 reaches
	/// ThrowEnumException.
	/// </summary>
	private static MissionReward Read(MissionReward instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new MissionReward();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					int value = reader.ReadInt32();
					switch (value) {
						case 0:
							instance.inventory_type = InventoryType.INVENTORY_TYPE_NONE;
							break;
						case 1:
							instance.inventory_type = InventoryType.INVENTORY_TYPE_GEM;
							break;
						case 2:
							instance.inventory_type = InventoryType.INVENTORY_TYPE_GOLD;
							break;
						case 3:
							instance.inventory_type = InventoryType.INVENTORY_TYPE_STAMINA;
							break;
						case 4:
							instance.inventory_type = InventoryType.INVENTORY_TYPE_ITEM;
							break;
						case 5:
							instance.inventory_type = InventoryType.INVENTORY_TYPE_JOB;
							break;
						default:
							reader.ThrowEnumException(typeof(InventoryType), value);
							break;
					}
					break;
				}
				case 2: {
					instance.gem = reader.ReadInt32();
					break;
				}
				case 3: {
					instance.gold = reader.ReadInt32();
					break;
				}
				case 4: {
					instance.stamina = reader.ReadInt32();
					break;
				}
				case 5: {
					// Like mission_reward in DailyMissionInfo, the existing item_info is passed
					// in, so repeated field-5 entries merge into one ItemInfo.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					instance.item_info = Read(instance.item_info, reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				case 6: {
					instance.job_id = reader.ReadInt32();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new MissionReward();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The message holds two optional nested messages around one int count. A null user_simple_info
	/// or user_receive_stamina_status is left out, while week_mission_clear_count is written even
	/// when it is 0.
	/// </summary>
	private static void Write(CoopUserInfo instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(CoopUserInfo)) {
			ThrowUnexpectedSubtype(typeof(CoopUserInfo), instance.GetType());
		}
		if (instance.user_simple_info != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token1 = ProtoWriter.StartSubItem(instance.user_simple_info, writer);
			Write(instance.user_simple_info, writer);
			ProtoWriter.EndSubItem(token1, writer);
		}
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.week_mission_clear_count, writer);
		if (instance.user_receive_stamina_status != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(instance.user_receive_stamina_status, writer);
			Write(instance.user_receive_stamina_status, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static CoopUserInfo Read(CoopUserInfo instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new CoopUserInfo();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					// Both nested fields are read through their own Read overloads and receive the
					// existing object, so a field that repeats merges rather than replaces. The
					// token keeps the nested reader from running past the sub-item's length.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					instance.user_simple_info = Read(instance.user_simple_info, reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				case 2: {
					instance.week_mission_clear_count = reader.ReadInt32();
					break;
				}
				case 3: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					instance.user_receive_stamina_status = Read(instance.user_receive_stamina_status, reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new CoopUserInfo();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The three int fields are written unconditionally in the order 1, 2, 3. When all three are 0,
	/// the output is three header/zero pairs, six bytes in total, followed by any extension data.
	/// </summary>
	private static void Write(InterruptStageData instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(InterruptStageData)) {
			ThrowUnexpectedSubtype(typeof(InterruptStageData), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.stage_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.floor_id, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.floor_start_date, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Fields may arrive in any order, and each case only assigns. A field that never arrives keeps
	/// the value the constructor gave it.
	/// </summary>
	private static InterruptStageData Read(InterruptStageData instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new InterruptStageData();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.stage_id = reader.ReadInt32();
					break;
				}
				case 2: {
					instance.floor_id = reader.ReadInt32();
					break;
				}
				case 3: {
					instance.floor_start_date = reader.ReadInt32();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new InterruptStageData();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The four lists are written unpacked, with one field header per element. A
	/// defeat_monster_count of [3, 0, 7] therefore becomes three separate field-4 entries, and an
	/// empty list writes nothing for its field.
	/// </summary>
	private static void Write(DungeonDailyMissionRecord instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(DungeonDailyMissionRecord)) {
			ThrowUnexpectedSubtype(typeof(DungeonDailyMissionRecord), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.ability_emit_count, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.open_treasure_count, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.revive_count, writer);
		foreach (var element in instance.defeat_monster_count) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(element, writer);
		}
		foreach (var element in instance.defeat_satan_count) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(element, writer);
		}
		foreach (var element in instance.use_skill_count) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(element, writer);
		}
		foreach (var element in instance.break_block_count) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(element, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static DungeonDailyMissionRecord Read(DungeonDailyMissionRecord instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new DungeonDailyMissionRecord();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.ability_emit_count = reader.ReadInt32();
					break;
				}
				case 2: {
					instance.open_treasure_count = reader.ReadInt32();
					break;
				}
				case 3: {
					instance.revive_count = reader.ReadInt32();
					break;
				}
				case 4: {
					// Both encodings of a repeated varint field are accepted. A length-delimited
					// block is a packed run that is read until HasSubValue reports the block is
					// used up; any other wire type is a single unpacked value. For example, a
					// packed field 4 holding 3 and 7, followed by a lone field 4 of 9, appends 3,
					// 7 and 9 in that order.
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							// Values are appended, not assigned. Reading into an instance whose
							// list already holds items extends that list.
							instance.defeat_monster_count.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					} else {
						instance.defeat_monster_count.Add(reader.ReadInt32());
					}
					break;
				}
				case 5: {
					// This uses the same packed-or-unpacked handling as field 4 and appends to
					// defeat_satan_count.
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							instance.defeat_satan_count.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					} else {
						instance.defeat_satan_count.Add(reader.ReadInt32());
					}
					break;
				}
				case 6: {
					// This uses the same packed-or-unpacked handling as field 4 and appends to
					// use_skill_count.
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							instance.use_skill_count.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					} else {
						instance.use_skill_count.Add(reader.ReadInt32());
					}
					break;
				}
				case 7: {
					// This uses the same packed-or-unpacked handling as field 4 and appends to
					// break_block_count.
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							instance.break_block_count.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					} else {
						instance.break_block_count.Add(reader.ReadInt32());
					}
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new DungeonDailyMissionRecord();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Each JobInfo in job_info becomes its own length-delimited field-1 entry in list order,
	/// written by the JobInfo Write overload inside its own token scope.
	/// </summary>
	private static void Write(C2S_ChangeJobColor instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ChangeJobColor)) {
			ThrowUnexpectedSubtype(typeof(C2S_ChangeJobColor), instance.GetType());
		}
		foreach (var element in instance.job_info) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_ChangeJobColor Read(C2S_ChangeJobColor instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_ChangeJobColor();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each occurrence passes a null seed, so every field-1 entry builds a new
					// JobInfo that is appended to job_info. Single nested fields behave
					// differently: they pass the existing object and merge.
					instance.job_info.Add(Read((JobInfo)null, reader));
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_ChangeJobColor();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The message has no known fields, so only preserved extension data is written after the type
	/// check. An instance read from an empty payload therefore writes zero bytes.
	/// </summary>
	private static void Write(S2C_ChangeJobColor instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_ChangeJobColor)) {
			ThrowUnexpectedSubtype(typeof(S2C_ChangeJobColor), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_ChangeJobColor Read(S2C_ChangeJobColor instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_ChangeJobColor();
				ProtoReader.NoteObject(instance, reader);
			}
			// With only a default case, every incoming field, whatever its number, is stored as
			// extension data on the instance.
			switch (field) {
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_ChangeJobColor();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writing emits only extension data after the exact-type check.
	/// </summary>
	private static void Write(C2S_CheckFollower instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_CheckFollower)) {
			ThrowUnexpectedSubtype(typeof(C2S_CheckFollower), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_CheckFollower Read(C2S_CheckFollower instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_CheckFollower();
				ProtoReader.NoteObject(instance, reader);
			}
			// Every field lands in extension data, as with the other field-less messages here.
			switch (field) {
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_CheckFollower();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// is_updated is written with WriteBoolean as a varint. False is still sent as an explicit 0
	/// rather than omitted.
	/// </summary>
	private static void Write(S2C_CheckFollower instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_CheckFollower)) {
			ThrowUnexpectedSubtype(typeof(S2C_CheckFollower), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.follower_num, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.friend_num_max, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(instance.is_updated, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// This reads back the two counts and the flag. ReadBoolean turns the varint into a bool, and
	/// unknown numbers such as 4 go to extension data.
	/// </summary>
	private static S2C_CheckFollower Read(S2C_CheckFollower instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_CheckFollower();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.follower_num = reader.ReadInt32();
					break;
				}
				case 2: {
					instance.friend_num_max = reader.ReadInt32();
					break;
				}
				case 3: {
					instance.is_updated = reader.ReadBoolean();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_CheckFollower();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Both fields are ints, so the field numbers are all that tell them apart. Swapping 1 and 2
	/// here or in the matching Read would silently exchange extension_level and current_gem without
	/// any error.
	/// </summary>
	private static void Write(C2S_ExtendWarehouse instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ExtendWarehouse)) {
			ThrowUnexpectedSubtype(typeof(C2S_ExtendWarehouse), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.extension_level, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.current_gem, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_ExtendWarehouse Read(C2S_ExtendWarehouse instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_ExtendWarehouse();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.extension_level = reader.ReadInt32();
					break;
				}
				case 2: {
					instance.current_gem = reader.ReadInt32();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_ExtendWarehouse();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Field 1 is extension_level, as in the request, but field 2 here is warehouse_max rather than
	/// current_gem. The two types' layouts are therefore not interchangeable, even though both
	/// start with the same field.
	/// </summary>
	private static void Write(S2C_ExtendWarehouse instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_ExtendWarehouse)) {
			ThrowUnexpectedSubtype(typeof(S2C_ExtendWarehouse), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.extension_level, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.warehouse_max, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gem, writer);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gem_art, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_ExtendWarehouse Read(S2C_ExtendWarehouse instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_ExtendWarehouse();
				ProtoReader.NoteObject(instance, reader);
			}
			// Fields 1 to 4 match the order used by the S2C_ExtendWarehouse Write; anything else
			// is preserved as extension data.
			switch (field) {
				case 1: {
					instance.extension_level = reader.ReadInt32();
					break;
				}
				case 2: {
					instance.warehouse_max = reader.ReadInt32();
					break;
				}
				case 3: {
					instance.gem = reader.ReadInt32();
					break;
				}
				case 4: {
					instance.gem_art = reader.ReadInt32();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_ExtendWarehouse();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The request carries no known fields, so only extension data is written.
	/// </summary>
	private static void Write(C2S_GetCoopMissionList instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_GetCoopMissionList)) {
			ThrowUnexpectedSubtype(typeof(C2S_GetCoopMissionList), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_GetCoopMissionList Read(C2S_GetCoopMissionList instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_GetCoopMissionList();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_GetCoopMissionList();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Each CoopUserInfo is written as a nested field-1 entry by the CoopUserInfo Write overload,
	/// which can open its own scopes for user_simple_info and user_receive_stamina_status. Sub-item
	/// scopes therefore nest at least two levels deep here.
	/// </summary>
	private static void Write(S2C_GetCoopMissionList instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_GetCoopMissionList)) {
			ThrowUnexpectedSubtype(typeof(S2C_GetCoopMissionList), instance.GetType());
		}
		foreach (var element in instance.coop_user_info) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_GetCoopMissionList Read(S2C_GetCoopMissionList instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_GetCoopMissionList();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// A null seed makes each field-1 entry produce a distinct CoopUserInfo,
					// appended in wire order.
					instance.coop_user_info.Add(Read((CoopUserInfo)null, reader));
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_GetCoopMissionList();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The request carries no known fields, so only extension data is written.
	/// </summary>
	private static void Write(C2S_GetDailyMissionList instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_GetDailyMissionList)) {
			ThrowUnexpectedSubtype(typeof(C2S_GetDailyMissionList), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_GetDailyMissionList Read(C2S_GetDailyMissionList instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_GetDailyMissionList();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_GetDailyMissionList();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Nesting reaches at least three levels here: each DailyMissionInfo entry, its mission_reward,
	/// and that reward's item_info. Each level has its own token, and the tokens are closed
	/// innermost first.
	/// </summary>
	private static void Write(S2C_GetDailyMissionList instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_GetDailyMissionList)) {
			ThrowUnexpectedSubtype(typeof(S2C_GetDailyMissionList), instance.GetType());
		}
		foreach (var element in instance.daily_mission_info) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_GetDailyMissionList Read(S2C_GetDailyMissionList instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_GetDailyMissionList();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each entry starts from a null seed, so two field-1 entries yield two
					// separate DailyMissionInfo objects rather than one merged object.
					instance.daily_mission_info.Add(Read((DailyMissionInfo)null, reader));
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_GetDailyMissionList();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The request carries no known fields, so only extension data is written.
	/// </summary>
	private static void Write(C2S_GetDestroyPotCount instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_GetDestroyPotCount)) {
			ThrowUnexpectedSubtype(typeof(C2S_GetDestroyPotCount), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_GetDestroyPotCount Read(C2S_GetDestroyPotCount instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_GetDestroyPotCount();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_GetDestroyPotCount();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// today_destroy_count is written even when it is 0, so every reply written here carries field
	/// 1.
	/// </summary>
	private static void Write(S2C_GetDestroyPotCount instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_GetDestroyPotCount)) {
			ThrowUnexpectedSubtype(typeof(S2C_GetDestroyPotCount), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.today_destroy_count, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_GetDestroyPotCount Read(S2C_GetDestroyPotCount instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_GetDestroyPotCount();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.today_destroy_count = reader.ReadInt32();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_GetDestroyPotCount();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// unique_item_id uses WriteInt64 here and ReadInt64 in the matching Read, so a value such as
	/// 5,000,000,000, which is beyond the int range, survives the round trip.
	/// </summary>
	private static void Write(C2S_UseSatori instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_UseSatori)) {
			ThrowUnexpectedSubtype(typeof(C2S_UseSatori), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.job_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.unique_item_id, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		// in_bag is written as a varint 0 or 1 even when false.
		ProtoWriter.WriteBoolean(instance.in_bag, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_UseSatori Read(C2S_UseSatori instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_UseSatori();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.job_id = reader.ReadInt32();
					break;
				}
				case 2: {
					instance.unique_item_id = reader.ReadInt64();
					break;
				}
				case 3: {
					instance.in_bag = reader.ReadBoolean();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_UseSatori();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Field 1 is job_id, as in C2S_UseSatori, but fields 2 and 3 here are the int32 level and exp
	/// rather than the Int64 and bool that the request uses.
	/// </summary>
	private static void Write(S2C_UseSatori instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_UseSatori)) {
			ThrowUnexpectedSubtype(typeof(S2C_UseSatori), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.job_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.level, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.exp, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_UseSatori Read(S2C_UseSatori instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_UseSatori();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.job_id = reader.ReadInt32();
					break;
				}
				case 2: {
					instance.level = reader.ReadInt32();
					break;
				}
				case 3: {
					instance.exp = reader.ReadInt32();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_UseSatori();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Either item_info or job_info, or both, may be present, and each null one is skipped. An
	/// instance with both set to null writes only extension data.
	/// </summary>
	private static void Write(S2C_PlayJobGacha.GachaData instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_PlayJobGacha.GachaData)) {
			ThrowUnexpectedSubtype(typeof(S2C_PlayJobGacha.GachaData), instance.GetType());
		}
		if (instance.item_info != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token1 = ProtoWriter.StartSubItem(instance.item_info, writer);
			Write(instance.item_info, writer);
			ProtoWriter.EndSubItem(token1, writer);
		}
		if (instance.job_info != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(instance.job_info, writer);
			Write(instance.job_info, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_PlayJobGacha.GachaData Read(S2C_PlayJobGacha.GachaData instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_PlayJobGacha.GachaData();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					// The existing item_info and job_info are passed in, so a repeated field 1 or
					// 2 merges into the object already read.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					instance.item_info = Read(instance.item_info, reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				case 2: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					instance.job_info = Read(instance.job_info, reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_PlayJobGacha.GachaData();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// user_id is 64-bit. The bag and warehouse lists use separate field numbers, 2 and 3, even
	/// though both hold ItemInfo, and that is how the reader tells which list an item belongs to.
	/// </summary>
	private static void Write(C2S_DeliverItems instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_DeliverItems)) {
			ThrowUnexpectedSubtype(typeof(C2S_DeliverItems), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		foreach (var element in instance.bag_item_info) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (var element in instance.warehouse_item_info) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_DeliverItems Read(C2S_DeliverItems instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_DeliverItems();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.user_id = reader.ReadInt64();
					break;
				}
				case 2: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Field 2 feeds bag_item_info and field 3 feeds warehouse_item_info. Both
					// build fresh ItemInfo objects from a null seed, so entries from the two lists
					// never merge.
					instance.bag_item_info.Add(Read((ItemInfo)null, reader));
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				case 3: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					instance.warehouse_item_info.Add(Read((ItemInfo)null, reader));
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_DeliverItems();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The reply has no known fields, so only preserved extension data is written after the type
	/// check.
	/// </summary>
	private static void Write(S2C_DeliverItems instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_DeliverItems)) {
			ThrowUnexpectedSubtype(typeof(S2C_DeliverItems), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_DeliverItems Read(S2C_DeliverItems instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_DeliverItems();
				ProtoReader.NoteObject(instance, reader);
			}
			// Every field of the reply, whatever its number, is kept as extension data on the
			// instance.
			switch (field) {
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_DeliverItems();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}
}
