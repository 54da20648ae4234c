/*
 * Protobuf-net serialization routines for six client-to-server messages, written out by hand for
 * each type. Each Write overload emits a message's fields as tagged wire values in ascending
 * field-number order, then any unknown fields kept from an earlier read. The matching Read
 * overload fills a passed-in instance, or one it creates on the first field, from a ProtoReader.
 * Enum fields go through explicit switch tables in both directions, and values with no matching
 * member throw. Repeated fields are written unpacked but read in packed or unpacked form, and
 * nested ItemInfo entries go to the ItemInfo overloads of Write and Read.
 */
using System.Collections.Generic;

public sealed partial class PrpgSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// The message declares no fields of its own, so the only thing this writes is the extension
	/// data held by the instance.
	/// </summary>
	private static void Write(global::Protocol.C2S_CheckNewArrivals instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::Protocol.C2S_CheckNewArrivals obj = instance;
		// An exact type check rather than an assignability check, so a derived instance is
		// rejected instead of being written with only this type's fields; every Write below starts
		// the same way.
		if (obj.GetType() != typeof(global::Protocol.C2S_CheckNewArrivals))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_CheckNewArrivals), obj.GetType());
		}
		// Re-emits fields that an earlier Read stored as unknown, so a message passed through this
		// model keeps data the model has no fields for.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
	}

	/// <summary>
	/// With no known field numbers, every header read here goes to the extension store. The loop
	/// ends when ReadFieldHeader returns 0 at the end of the message.
	/// </summary>
	private static global::Protocol.C2S_CheckNewArrivals Read(global::Protocol.C2S_CheckNewArrivals instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// The instance is created only once a field is actually present, so a caller's
			// non-null instance is merged into rather than replaced.
			if (instance == null)
			{
				instance = new global::Protocol.C2S_CheckNewArrivals();
				// Registers the new object with the reader as soon as it exists, before its
				// content is read, as protobuf-net's reference tracking expects.
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		// Reached when the body held no fields and the caller passed null, so an empty message
		// still yields a new object rather than null.
		if (instance == null)
		{
			instance = new global::Protocol.C2S_CheckNewArrivals();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Fields 1, 2 and 4 to 7 are written even when zero, so their headers always appear; field 3
	/// is never written.
	/// </summary>
	private static void Write(global::Protocol.C2S_CheckStartStage instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::Protocol.C2S_CheckStartStage obj = instance;
		if (obj.GetType() != typeof(global::Protocol.C2S_CheckStartStage))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_CheckStartStage), obj.GetType());
		}
		long userId = instance.user_id;
		// A header is one varint of (field << 3) | wire type: here (1 << 3) | 0 gives the byte
		// 0x08, and a user_id of 300 then follows as 0xAC 0x02.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		// Protobuf int64 has no zigzag step, so a negative id is written as a full 10-byte varint.
		global::ProtoBuf.ProtoWriter.WriteInt64(userId, dest);
		int mapId = instance.map_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(mapId, dest);
		int stageId = instance.stage_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(stageId, dest);
		int dungeonId = instance.dungeon_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(dungeonId, dest);
		global::Protocol.StartFloorType startFloorType = instance.start_floor_type;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
		// Enum members map to wire numbers explicitly rather than by cast, so renumbering the C#
		// enum does not change the wire value. Any value outside the six members throws, for
		// example (StartFloorType)7.
		switch (startFloorType)
		{
		case global::Protocol.StartFloorType.START_FLOOR_TYPE_NONE:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case global::Protocol.StartFloorType.START_FLOOR_TYPE_1ST:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::Protocol.StartFloorType.START_FLOOR_TYPE_2ND:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::Protocol.StartFloorType.START_FLOOR_TYPE_3RD:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		case global::Protocol.StartFloorType.START_FLOOR_TYPE_4TH:
			global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
			break;
		case global::Protocol.StartFloorType.START_FLOOR_TYPE_5TH:
			global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
			break;
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, startFloorType);
			break;
		}
		global::Protocol.StartLevelType startLevelType = instance.start_level_type;
		// Field 7 header byte is (7 << 3) | 0 = 0x38. Only values 0 to 4 have a case here; any
		// other value throws.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
		switch (startLevelType)
		{
		case global::Protocol.StartLevelType.START_LEVEL_TYPE_NONE:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case global::Protocol.StartLevelType.START_LEVEL_TYPE_1ST:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::Protocol.StartLevelType.START_LEVEL_TYPE_2ND:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::Protocol.StartLevelType.START_LEVEL_TYPE_3RD:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		case global::Protocol.StartLevelType.START_LEVEL_TYPE_4TH:
			global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
			break;
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, startLevelType);
			break;
		}
		// Written unpacked: each element gets its own field-8 header byte 0x40, so SATIETY then
		// AUTO come out as 0x40 0x01 0x40 0x02. A null list and an empty list both write nothing.
		List<global::Protocol.StartOptionType> start_option_type = instance.start_option_type;
		if (start_option_type != null)
		{
			List<global::Protocol.StartOptionType> optionList = start_option_type;
			foreach (global::Protocol.StartOptionType option in optionList)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
				switch (option)
				{
				case global::Protocol.StartOptionType.START_OPTION_TYPE_NONE:
					global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
					break;
				case global::Protocol.StartOptionType.START_OPTION_TYPE_SATIETY:
					global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					break;
				case global::Protocol.StartOptionType.START_OPTION_TYPE_AUTO:
					global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					break;
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, option);
					break;
				}
			}
		}
		// Same unpacked layout as field 8, with each id as an Int64 varint after a 0x48 header.
		List<long> collabo_user_id = instance.collabo_user_id;
		if (collabo_user_id != null)
		{
			List<long> userIdList = collabo_user_id;
			foreach (long collaboUserId in userIdList)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64(collaboUserId, dest);
			}
		}
		// Unlike the fields above, 10 and 11 are left off at zero, so a reader that gets neither
		// keeps whatever start_floor_id and event_dungeon_id its instance already holds.
		int startFloorId = instance.start_floor_id;
		if (startFloorId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(startFloorId, dest);
		}
		int eventDungeonId = instance.event_dungeon_id;
		if (eventDungeonId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(eventDungeonId, dest);
		}
		List<global::Protocol.ItemInfo> start_use_item_info = instance.start_use_item_info;
		if (start_use_item_info != null)
		{
			List<global::Protocol.ItemInfo> itemList = start_use_item_info;
			foreach (global::Protocol.ItemInfo itemInfo in itemList)
			{
				// Header (12 << 3) | 2 = 0x62 marks a length-delimited element; each ItemInfo
				// becomes its own field-12 entry.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem bracket the nested write so the writer can put the
				// body's byte length in front of it; the token must go back to the matching
				// EndSubItem.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(itemInfo, dest);
				// Resolves to the ItemInfo overload of Write by argument type, which also runs its
				// own exact-type check.
				Write(itemInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Unknown fields come after all known ones, matching the order every Write here uses.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Each known case reads one value and continues the loop. Any number without a case, such as 3
	/// or anything above 12, falls out of the switch into the extension store.
	/// </summary>
	private static global::Protocol.C2S_CheckStartStage Read(global::Protocol.C2S_CheckStartStage instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				// This null check is repeated in every case because whichever field comes first
				// has to create the instance.
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Assigns over any value already present, so when a scalar field appears twice in
				// the stream the last one wins.
				instance.user_id = source.ReadInt64();
				continue;
			case 2:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.map_id = source.ReadInt32();
				continue;
			case 4:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.stage_id = source.ReadInt32();
				continue;
			case 5:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.dungeon_id = source.ReadInt32();
				continue;
			case 6:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				int rawValue = source.ReadInt32();
				// The default assignment only satisfies definite assignment. Values outside 0 to 5
				// reach the throwing branch instead.
				global::Protocol.StartFloorType startFloorType = default(global::Protocol.StartFloorType);
				switch (rawValue)
				{
				case 0:
					startFloorType = global::Protocol.StartFloorType.START_FLOOR_TYPE_NONE;
					break;
				case 1:
					startFloorType = global::Protocol.StartFloorType.START_FLOOR_TYPE_1ST;
					break;
				case 2:
					startFloorType = global::Protocol.StartFloorType.START_FLOOR_TYPE_2ND;
					break;
				case 3:
					startFloorType = global::Protocol.StartFloorType.START_FLOOR_TYPE_3RD;
					break;
				case 4:
					startFloorType = global::Protocol.StartFloorType.START_FLOOR_TYPE_4TH;
					break;
				case 5:
					startFloorType = global::Protocol.StartFloorType.START_FLOOR_TYPE_5TH;
					break;
				default:
					source.ThrowEnumException(typeof(global::Protocol.StartFloorType), rawValue);
					break;
				}
				instance.start_floor_type = startFloorType;
				continue;
			}
			case 7:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Field 7 accepts 0 to 4; for example a raw 5 reaches ThrowEnumException instead
				// of being stored.
				int rawValue = source.ReadInt32();
				global::Protocol.StartLevelType startLevelType = default(global::Protocol.StartLevelType);
				switch (rawValue)
				{
				case 0:
					startLevelType = global::Protocol.StartLevelType.START_LEVEL_TYPE_NONE;
					break;
				case 1:
					startLevelType = global::Protocol.StartLevelType.START_LEVEL_TYPE_1ST;
					break;
				case 2:
					startLevelType = global::Protocol.StartLevelType.START_LEVEL_TYPE_2ND;
					break;
				case 3:
					startLevelType = global::Protocol.StartLevelType.START_LEVEL_TYPE_3RD;
					break;
				case 4:
					startLevelType = global::Protocol.StartLevelType.START_LEVEL_TYPE_4TH;
					break;
				default:
					source.ThrowEnumException(typeof(global::Protocol.StartLevelType), rawValue);
					break;
				}
				instance.start_level_type = startLevelType;
				continue;
			}
			case 8:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Decoded options are added to this list; when the instance already holds one, new
				// values go after its existing elements.
				List<global::Protocol.StartOptionType> start_option_type = instance.start_option_type;
				if (start_option_type == null)
				{
					start_option_type = new List<global::Protocol.StartOptionType>();
				}
				// Repeated scalars may arrive unpacked, one Variant per header, or packed, one
				// length-delimited block. The current header's wire type tells which, and both
				// forms must be accepted.
				if (source.WireType != global::ProtoBuf.WireType.String)
				{
					// TryReadFieldHeader consumes the next header only if it has this same field
					// number, so a run like 0x40 0x01 0x40 0x02 is read in one pass; any other
					// header is left for the outer ReadFieldHeader.
					int repeatedField = source.FieldNumber;
					do
					{
						List<global::Protocol.StartOptionType> optionList = start_option_type;
						int rawOption = source.ReadInt32();
						global::Protocol.StartOptionType option = default(global::Protocol.StartOptionType);
						switch (rawOption)
						{
						case 0:
							option = global::Protocol.StartOptionType.START_OPTION_TYPE_NONE;
							break;
						case 1:
							option = global::Protocol.StartOptionType.START_OPTION_TYPE_SATIETY;
							break;
						case 2:
							option = global::Protocol.StartOptionType.START_OPTION_TYPE_AUTO;
							break;
						default:
							// An unknown option aborts the whole read, not just this element.
							source.ThrowEnumException(typeof(global::Protocol.StartOptionType), rawOption);
							break;
						}
						optionList.Add(option);
					}
					while (source.TryReadFieldHeader(repeatedField));
				}
				else
				{
					// Packed form: StartSubItem reads the length prefix and HasSubValue stays true
					// while bytes remain, so 0x42 0x02 0x01 0x02 yields SATIETY then AUTO.
					// EndSubItem then checks the reader stopped exactly at the block's end.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
					{
						List<global::Protocol.StartOptionType> optionList = start_option_type;
						int rawOption = source.ReadInt32();
						global::Protocol.StartOptionType option = default(global::Protocol.StartOptionType);
						switch (rawOption)
						{
						case 0:
							option = global::Protocol.StartOptionType.START_OPTION_TYPE_NONE;
							break;
						case 1:
							option = global::Protocol.StartOptionType.START_OPTION_TYPE_SATIETY;
							break;
						case 2:
							option = global::Protocol.StartOptionType.START_OPTION_TYPE_AUTO;
							break;
						default:
							source.ThrowEnumException(typeof(global::Protocol.StartOptionType), rawOption);
							break;
						}
						optionList.Add(option);
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			case 9:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Ids are added to this list, after any the instance already holds, with the same
				// packed and unpacked handling as field 8.
				List<long> collabo_user_id = instance.collabo_user_id;
				if (collabo_user_id == null)
				{
					collabo_user_id = new List<long>();
				}
				if (source.WireType != global::ProtoBuf.WireType.String)
				{
					int repeatedField = source.FieldNumber;
					do
					{
						collabo_user_id.Add(source.ReadInt64());
					}
					while (source.TryReadFieldHeader(repeatedField));
				}
				else
				{
					// A packed block of Int64 varints: 0x4A 0x03 0xAC 0x02 0x05 yields the ids 300
					// and 5.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
					{
						collabo_user_id.Add(source.ReadInt64());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			case 10:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.start_floor_id = source.ReadInt32();
				continue;
			case 11:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.event_dungeon_id = source.ReadInt32();
				continue;
			case 12:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CheckStartStage();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				List<global::Protocol.ItemInfo> start_use_item_info = instance.start_use_item_info;
				if (start_use_item_info == null)
				{
					start_use_item_info = new List<global::Protocol.ItemInfo>();
				}
				// Embedded messages cannot be packed, so only the unpacked form is handled, one
				// length-delimited header per ItemInfo.
				int repeatedField = source.FieldNumber;
				do
				{
					List<global::Protocol.ItemInfo> itemList = start_use_item_info;
					// Limits the reader to this element's declared length so the nested Read stops
					// at its end.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The null has to be cast so that the call resolves to the ItemInfo overload
					// among the Read overloads.
					global::Protocol.ItemInfo itemInfo = Read((global::Protocol.ItemInfo)null, source);
					// Closes the limited region opened above so the outer loop resumes right after
					// this element; skipping it would leave the reader inside the sub-message.
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					itemList.Add(itemInfo);
				}
				while (source.TryReadFieldHeader(repeatedField));
				continue;
			}
			}
			// Only field numbers without a case reach here. The raw field is kept on the instance
			// so that a later Write can emit it again.
			if (instance == null)
			{
				instance = new global::Protocol.C2S_CheckStartStage();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		// An empty body with a null argument still yields a fresh instance with default field
		// values.
		if (instance == null)
		{
			instance = new global::Protocol.C2S_CheckStartStage();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Like C2S_CheckNewArrivals, the message has no fields of its own, so only kept extension data
	/// is written.
	/// </summary>
	private static void Write(global::Protocol.C2S_CheckUserLoginReward instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::Protocol.C2S_CheckUserLoginReward obj = instance;
		if (obj.GetType() != typeof(global::Protocol.C2S_CheckUserLoginReward))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_CheckUserLoginReward), obj.GetType());
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
	}

	/// <summary>
	/// Every field read here is unknown to this message and goes to the extension store; an empty
	/// body yields a new instance.
	/// </summary>
	private static global::Protocol.C2S_CheckUserLoginReward Read(global::Protocol.C2S_CheckUserLoginReward instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new global::Protocol.C2S_CheckUserLoginReward();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new global::Protocol.C2S_CheckUserLoginReward();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes six scalar fields without skipping zeros, so all six headers appear even for a
	/// default instance. Numbering again skips 3.
	/// </summary>
	private static void Write(global::Protocol.C2S_ContinueUserDungeon instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::Protocol.C2S_ContinueUserDungeon obj = instance;
		if (obj.GetType() != typeof(global::Protocol.C2S_ContinueUserDungeon))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ContinueUserDungeon), obj.GetType());
		}
		// Written as a varint after header byte 0x08; a negative value takes the full 10 bytes.
		long userId = instance.user_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(userId, dest);
		int mapId = instance.map_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(mapId, dest);
		int stageId = instance.stage_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(stageId, dest);
		int dungeonId = instance.dungeon_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(dungeonId, dest);
		int floorId = instance.floor_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(floorId, dest);
		int level = instance.level;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Each known case overwrites one scalar. Fields absent from the stream leave the instance's
	/// current values, which matters when merging into a non-null instance.
	/// </summary>
	private static global::Protocol.C2S_ContinueUserDungeon Read(global::Protocol.C2S_ContinueUserDungeon instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_ContinueUserDungeon();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.user_id = source.ReadInt64();
				continue;
			case 2:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_ContinueUserDungeon();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.map_id = source.ReadInt32();
				continue;
			case 4:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_ContinueUserDungeon();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.stage_id = source.ReadInt32();
				continue;
			case 5:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_ContinueUserDungeon();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.dungeon_id = source.ReadInt32();
				continue;
			case 6:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_ContinueUserDungeon();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.floor_id = source.ReadInt32();
				continue;
			case 7:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_ContinueUserDungeon();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.level = source.ReadInt32();
				continue;
			}
			// Reached for field 3 and any number above 7; those fields are kept as extension data
			// rather than being dropped.
			if (instance == null)
			{
				instance = new global::Protocol.C2S_ContinueUserDungeon();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new global::Protocol.C2S_ContinueUserDungeon();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Strings, an always-written platform enum and a gender enum with its own default rule; the
	/// null and empty checks differ from field to field.
	/// </summary>
	private static void Write(global::Protocol.C2S_CreateChara instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::Protocol.C2S_CreateChara obj = instance;
		if (obj.GetType() != typeof(global::Protocol.C2S_CreateChara))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_CreateChara), obj.GetType());
		}
		// acc_id and user_name are skipped only when null; an empty string is still written as
		// header 0x0A or 0x12 plus a zero length.
		string acc_id = instance.acc_id;
		if (acc_id != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(acc_id, dest);
		}
		string user_name = instance.user_name;
		if (user_name != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(user_name, dest);
		}
		// Always written, so even PLATFORM_TYPE_NONE appears on the wire as 0x18 0x00.
		global::Protocol.PlatformType platformType = instance.platform_type;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		switch (platformType)
		{
		case global::Protocol.PlatformType.PLATFORM_TYPE_NONE:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case global::Protocol.PlatformType.PLATFORM_TYPE_ANDROID:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::Protocol.PlatformType.PLATFORM_TYPE_IOS:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::Protocol.PlatformType.PLATFORM_TYPE_WEBPLAYER:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, platformType);
			break;
		}
		string onetime_auth_ticket = instance.onetime_auth_ticket;
		// These two strings are skipped when null or empty, unlike acc_id and user_name, so on the
		// wire an empty value looks the same as a missing one.
		if (onetime_auth_ticket != null && onetime_auth_ticket != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(onetime_auth_ticket, dest);
		}
		global::Protocol.GenderType gender_type = instance.gender_type;
		// GENDER_TYPE_MALE is left off the wire. A reader that sees no field 5 keeps whatever
		// gender_type its instance holds, so MALE survives a round trip only if that value is
		// MALE.
		if (gender_type != global::Protocol.GenderType.GENDER_TYPE_MALE)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			switch (gender_type)
			{
			case global::Protocol.GenderType.GENDER_TYPE_NONE:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case global::Protocol.GenderType.GENDER_TYPE_MALE:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case global::Protocol.GenderType.GENDER_TYPE_FEMALE:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, gender_type);
				break;
			}
		}
		string country_code = instance.country_code;
		if (country_code != null && country_code != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(country_code, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Merges fields into the instance, creating it on the first field. String fields assign only
	/// non-null results, and enum fields throw on numbers with no member.
	/// </summary>
	private static global::Protocol.C2S_CreateChara Read(global::Protocol.C2S_CreateChara instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CreateChara();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// The value is assigned only when ReadString returns non-null; otherwise the
				// instance keeps its earlier acc_id.
				string text = source.ReadString();
				if (text != null)
				{
					instance.acc_id = text;
				}
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CreateChara();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.user_name = text;
				}
				continue;
			}
			case 3:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CreateChara();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Field 3 accepts 0 to 3; for example a raw 4 reaches ThrowEnumException.
				int rawValue = source.ReadInt32();
				global::Protocol.PlatformType platformType = default(global::Protocol.PlatformType);
				switch (rawValue)
				{
				case 0:
					platformType = global::Protocol.PlatformType.PLATFORM_TYPE_NONE;
					break;
				case 1:
					platformType = global::Protocol.PlatformType.PLATFORM_TYPE_ANDROID;
					break;
				case 2:
					platformType = global::Protocol.PlatformType.PLATFORM_TYPE_IOS;
					break;
				case 3:
					platformType = global::Protocol.PlatformType.PLATFORM_TYPE_WEBPLAYER;
					break;
				default:
					source.ThrowEnumException(typeof(global::Protocol.PlatformType), rawValue);
					break;
				}
				instance.platform_type = platformType;
				continue;
			}
			case 4:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CreateChara();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.onetime_auth_ticket = text;
				}
				continue;
			}
			case 5:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CreateChara();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Field 5 accepts 0 to 2; any other number throws here rather than being stored.
				int rawValue = source.ReadInt32();
				global::Protocol.GenderType genderType = default(global::Protocol.GenderType);
				switch (rawValue)
				{
				case 0:
					genderType = global::Protocol.GenderType.GENDER_TYPE_NONE;
					break;
				case 1:
					genderType = global::Protocol.GenderType.GENDER_TYPE_MALE;
					break;
				case 2:
					genderType = global::Protocol.GenderType.GENDER_TYPE_FEMALE;
					break;
				default:
					source.ThrowEnumException(typeof(global::Protocol.GenderType), rawValue);
					break;
				}
				instance.gender_type = genderType;
				continue;
			}
			case 6:
			{
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CreateChara();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.country_code = text;
				}
				continue;
			}
			}
			// Reached only for numbers outside 1 to 6, which go to the extension store.
			if (instance == null)
			{
				instance = new global::Protocol.C2S_CreateChara();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new global::Protocol.C2S_CreateChara();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Both ids are always written as Int64 varints under fields 1 and 2, including zero, so a
	/// default instance still produces 0x08 0x00 0x10 0x00.
	/// </summary>
	private static void Write(global::Protocol.C2S_CreateUserBlockList instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::Protocol.C2S_CreateUserBlockList obj = instance;
		if (obj.GetType() != typeof(global::Protocol.C2S_CreateUserBlockList))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_CreateUserBlockList), obj.GetType());
		}
		long userId = instance.user_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(userId, dest);
		long targetUserId = instance.target_user_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(targetUserId, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the two ids, with a later duplicate of either field overwriting the earlier value. Any
	/// other field number goes to the extension store.
	/// </summary>
	private static global::Protocol.C2S_CreateUserBlockList Read(global::Protocol.C2S_CreateUserBlockList instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CreateUserBlockList();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.user_id = source.ReadInt64();
				continue;
			case 2:
				if (instance == null)
				{
					instance = new global::Protocol.C2S_CreateUserBlockList();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.target_user_id = source.ReadInt64();
				continue;
			}
			if (instance == null)
			{
				instance = new global::Protocol.C2S_CreateUserBlockList();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		// An empty body with a null argument yields a new instance whose ids keep their default
		// values.
		if (instance == null)
		{
			instance = new global::Protocol.C2S_CreateUserBlockList();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
}
