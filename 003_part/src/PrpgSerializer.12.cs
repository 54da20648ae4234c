using System;
using Protocol;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes a CoffinData as protobuf fields 1 to 6. Ids and appearance number are always written,
	/// even when zero; name is skipped when null, and both death coordinates are skipped when zero,
	/// so a reader sees 0 for them either way.
	/// </summary>
	private static void Write(CoffinData obj, ProtoWriter writer)
	{
		object actual = obj;
		// Only the exact type is serialized here; a subclass would lose its own fields, so it is
		// rejected with an exception instead.
		if (actual.GetType() != typeof(CoffinData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof (CoffinData), actual.GetType());
		}
		long coffin_id = obj.coffin_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
			ProtoWriter.WriteInt64(coffin_id, writer);
		int coffin_apper_no = obj.coffin_apper_no;
			ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
			ProtoWriter.WriteInt32(coffin_apper_no, writer);
		long user_id = obj.user_id;
			ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer);
			ProtoWriter.WriteInt64(user_id, writer);
		string name = obj.name;
		if (name != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
		int death_position_x = obj.death_position_x;
		if (death_position_x != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Varint, writer);
				ProtoWriter.WriteInt32(death_position_x, writer);
			}
		int death_position_y = obj.death_position_y;
		if (death_position_y != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Varint, writer);
				ProtoWriter.WriteInt32(death_position_y, writer);
			}
		// Unknown fields kept from an earlier read are written back, so data from a newer peer
		// survives a round trip.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Fills obj from the stream, or creates it on the first field when obj is null. NoteObject
	/// registers the new instance with the reader before its fields are set, which keeps reference
	/// tracking consistent.
	/// </summary>
	private static CoffinData Read(CoffinData obj, ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			long longValue;
			int intValue;
			switch (fieldNumber)
			{
			case 1:
				if (obj == null)
				{
					CoffinData coffinData = new CoffinData();
					ProtoReader.NoteObject(coffinData, reader);
					obj = coffinData;
				}
				longValue = reader.ReadInt64();
				obj.coffin_id = longValue;
				break;
			case 2:
				if (obj == null)
				{
					CoffinData coffinData2 = new CoffinData();
					ProtoReader.NoteObject(coffinData2, reader);
					obj = coffinData2;
				}
				intValue = reader.ReadInt32();
				obj.coffin_apper_no = intValue;
				break;
			case 3:
				if (obj == null)
				{
					CoffinData coffinData3 = new CoffinData();
					ProtoReader.NoteObject(coffinData3, reader);
					obj = coffinData3;
				}
				longValue = reader.ReadInt64();
				obj.user_id = longValue;
				break;
			case 4:
				if (obj == null)
				{
					CoffinData coffinData4 = new CoffinData();
					ProtoReader.NoteObject(coffinData4, reader);
					obj = coffinData4;
				}
				string text = reader.ReadString();
				// A null string leaves the existing name untouched instead of clearing it.
				if (text != null)
				{
					obj.name = text;
				}
				break;
			case 5:
				if (obj == null)
				{
					CoffinData coffinData5 = new CoffinData();
					ProtoReader.NoteObject(coffinData5, reader);
					obj = coffinData5;
				}
				intValue = reader.ReadInt32();
				obj.death_position_x = intValue;
				break;
			case 6:
				if (obj == null)
				{
					CoffinData coffinData6 = new CoffinData();
					ProtoReader.NoteObject(coffinData6, reader);
					obj = coffinData6;
				}
				intValue = reader.ReadInt32();
				obj.death_position_y = intValue;
				break;
			// Unrecognised field numbers are stored as extension data rather than dropped, so they
			// can be written back later.
			default:
				if (obj == null)
				{
					CoffinData coffinData7 = new CoffinData();
					ProtoReader.NoteObject(coffinData7, reader);
					obj = coffinData7;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// An empty message still yields a new object with default values, never null.
		if (obj == null)
		{
			CoffinData coffinData8 = new CoffinData();
			ProtoReader.NoteObject(coffinData8, reader);
			obj = coffinData8;
		}
		return obj;
	}

	/// <summary>
	/// Request to fetch a grave: both fields are always written, so id 0 and appearance number 0
	/// are sent explicitly.
	/// </summary>
	private static void Write(CoffinGetData obj, ProtoWriter writer)
	{
		object actual = obj;
		if (actual.GetType() != typeof(CoffinGetData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof (CoffinGetData), actual.GetType());
		}
		long coffin_id = obj.coffin_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
			ProtoWriter.WriteInt64(coffin_id, writer);
		int coffin_apper_no = obj.coffin_apper_no;
			ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
			ProtoWriter.WriteInt32(coffin_apper_no, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static CoffinGetData Read(CoffinGetData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (obj == null)
				{
					CoffinGetData coffinGetData = new CoffinGetData();
					ProtoReader.NoteObject(coffinGetData, reader);
					obj = coffinGetData;
				}
				long longValue = reader.ReadInt64();
				obj.coffin_id = longValue;
				break;
			case 2:
				if (obj == null)
				{
					CoffinGetData coffinGetData2 = new CoffinGetData();
					ProtoReader.NoteObject(coffinGetData2, reader);
					obj = coffinGetData2;
				}
				int intValue = reader.ReadInt32();
				obj.coffin_apper_no = intValue;
				break;
			default:
				if (obj == null)
				{
					CoffinGetData coffinGetData3 = new CoffinGetData();
					ProtoReader.NoteObject(coffinGetData3, reader);
					obj = coffinGetData3;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			CoffinGetData coffinGetData4 = new CoffinGetData();
			ProtoReader.NoteObject(coffinGetData4, reader);
			obj = coffinGetData4;
		}
		return obj;
	}

	/// <summary>
	/// Grave mail carries the lost items as field 4 plus three date fields. Each date is an int and
	/// is omitted when 0, so 0 means "not set" both on the wire and after reading.
	/// </summary>
	private static void Write(CoffinMailData obj, ProtoWriter writer)
	{
		object actual = obj;
		if (actual.GetType() != typeof(CoffinMailData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof (CoffinMailData), actual.GetType());
		}
		long coffin_id = obj.coffin_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
			ProtoWriter.WriteInt64(coffin_id, writer);
		long user_id = obj.user_id;
			ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
			ProtoWriter.WriteInt64(user_id, writer);
		string name = obj.name;
		if (name != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
		List<ItemInfo> item_info = obj.item_info;
		if (item_info != null)
			{
				// Each item is length-prefixed: StartSubItem reserves the length, Write fills the
				// body, EndSubItem patches it. A null list writes nothing; an empty list also
				// writes nothing, so both read back the same.
				foreach (ItemInfo item in item_info)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		int death_position_x = obj.death_position_x;
		if (death_position_x != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Varint, writer);
				ProtoWriter.WriteInt32(death_position_x, writer);
			}
		int death_position_y = obj.death_position_y;
		if (death_position_y != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Varint, writer);
				ProtoWriter.WriteInt32(death_position_y, writer);
			}
		int death_date = obj.death_date;
		if (death_date != 0)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Varint, writer);
				ProtoWriter.WriteInt32(death_date, writer);
			}
		int read_date = obj.read_date;
		if (read_date != 0)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Varint, writer);
				ProtoWriter.WriteInt32(read_date, writer);
			}
		int item_get_date = obj.item_get_date;
		if (item_get_date != 0)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Varint, writer);
				ProtoWriter.WriteInt32(item_get_date, writer);
			}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static CoffinMailData Read(CoffinMailData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			long longValue;
			int intValue;
			switch (fieldNumber)
			{
			case 1:
				if (obj == null)
				{
					CoffinMailData coffinMailData = new CoffinMailData();
					ProtoReader.NoteObject(coffinMailData, reader);
					obj = coffinMailData;
				}
				longValue = reader.ReadInt64();
				obj.coffin_id = longValue;
				break;
			case 2:
				if (obj == null)
				{
					CoffinMailData coffinMailData2 = new CoffinMailData();
					ProtoReader.NoteObject(coffinMailData2, reader);
					obj = coffinMailData2;
				}
				longValue = reader.ReadInt64();
				obj.user_id = longValue;
				break;
			case 3:
				if (obj == null)
				{
					CoffinMailData coffinMailData3 = new CoffinMailData();
					ProtoReader.NoteObject(coffinMailData3, reader);
					obj = coffinMailData3;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.name = text;
				}
				break;
			case 4:
				if (obj == null)
				{
					CoffinMailData coffinMailData4 = new CoffinMailData();
					ProtoReader.NoteObject(coffinMailData4, reader);
					obj = coffinMailData4;
				}
				// Items are appended to any existing list instead of replacing it, so reading into
				// a prefilled object merges the two lists.
				List<ItemInfo> list = obj.item_info;
				if (list == null)
				{
					// The new list is filled but never assigned to obj.item_info, so the object's
					// field stays as it was.
					list = new List<ItemInfo>();
				}
				// Repeated ItemInfo entries arrive as consecutive field-4 records; the loop keeps
				// consuming while the next header is also field 4, so a run of three entries is
				// read in one pass. Entries separated by other fields re-enter this case and
				// append to the same list.
				int num = reader.FieldNumber;
				do
				{
					List<ItemInfo> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each item is read as a fresh object (null passed in), so no earlier ItemInfo
					// instance is reused.
					ItemInfo value = PrpgSerializer.Read((ItemInfo)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(value);
				}
				while (reader.TryReadFieldHeader(num));
				break;
			case 5:
				if (obj == null)
				{
					CoffinMailData coffinMailData5 = new CoffinMailData();
					ProtoReader.NoteObject(coffinMailData5, reader);
					obj = coffinMailData5;
				}
				intValue = reader.ReadInt32();
				obj.death_position_x = intValue;
				break;
			case 6:
				if (obj == null)
				{
					CoffinMailData coffinMailData6 = new CoffinMailData();
					ProtoReader.NoteObject(coffinMailData6, reader);
					obj = coffinMailData6;
				}
				intValue = reader.ReadInt32();
				obj.death_position_y = intValue;
				break;
			case 7:
				if (obj == null)
				{
					CoffinMailData coffinMailData7 = new CoffinMailData();
					ProtoReader.NoteObject(coffinMailData7, reader);
					obj = coffinMailData7;
				}
				intValue = reader.ReadInt32();
				obj.death_date = intValue;
				break;
			case 8:
				if (obj == null)
				{
					CoffinMailData coffinMailData8 = new CoffinMailData();
					ProtoReader.NoteObject(coffinMailData8, reader);
					obj = coffinMailData8;
				}
				intValue = reader.ReadInt32();
				obj.read_date = intValue;
				break;
			case 9:
				if (obj == null)
				{
					CoffinMailData coffinMailData9 = new CoffinMailData();
					ProtoReader.NoteObject(coffinMailData9, reader);
					obj = coffinMailData9;
				}
				intValue = reader.ReadInt32();
				obj.item_get_date = intValue;
				break;
			default:
				if (obj == null)
				{
					CoffinMailData coffinMailData10 = new CoffinMailData();
					ProtoReader.NoteObject(coffinMailData10, reader);
					obj = coffinMailData10;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			CoffinMailData coffinMailData11 = new CoffinMailData();
			ProtoReader.NoteObject(coffinMailData11, reader);
			obj = coffinMailData11;
		}
		return obj;
	}

	/// <summary>
	/// Enum values go on the wire as field 1 with the number picked here, not the C# underlying
	/// value; unlisted members throw. Only three Consts members are writable, so
	/// ALLIANCE_ENTRY_MAX, DUNGEON_BUY_INTERVAL and DUNGEON_BUY_MAX can be read but writing them
	/// throws.
	/// </summary>
	private static void Write(Consts value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
		switch (value)
		{
		case Consts.ALLIANCE_CHECK_CREATE_INTERVAL:
			ProtoWriter.WriteInt32(10, writer);
			return;
		case Consts.ALLIANCE_CANDIDATE_MAX:
			ProtoWriter.WriteInt32(99, writer);
			return;
		case Consts.DUNGEON_BASE_MOVE_MIN:
			ProtoWriter.WriteInt32(3, writer);
			return;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			return;
		}
	}
	/// <summary>
	/// Reading accepts 3, 10, 99, 100, 101 and 102; any other number throws through
	/// ThrowEnumException, so a new constant must be added here before a peer sends it.
	/// </summary>
	private static Consts Read(Consts value, ProtoReader reader)
	{
		Consts result = default(Consts);
		int num = reader.ReadInt32();
		switch (num)
		{
		case 10:
			result = Consts.ALLIANCE_CHECK_CREATE_INTERVAL;
			break;
		default:
			switch (num)
			{
			case 99:
				result = Consts.ALLIANCE_CANDIDATE_MAX;
				break;
			case 100:
				result = Consts.ALLIANCE_ENTRY_MAX;
				break;
			case 101:
				result = Consts.DUNGEON_BUY_INTERVAL;
				break;
			case 102:
				result = Consts.DUNGEON_BUY_MAX;
				break;
			default:
				// The value 3 is matched in this inner default branch; moving the check elsewhere
				// must keep 3 mapping to DUNGEON_BASE_MOVE_MIN and every other unmatched number
				// throwing.
				if (num != 3)
				{
					reader.ThrowEnumException(typeof(Consts), num);
				}
				else
				{
					result = Consts.DUNGEON_BASE_MOVE_MIN;
				}
				break;
			}
			break;
		}
		return result;
	}
	/// <summary>
	/// Status codes map one to one to 0 through 10; OK is 0, which is also the
	/// default(CriticalCode) returned before the throw on an unknown number.
	/// </summary>
	private static void Write(CriticalCode value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
		switch (value)
		{
		case CriticalCode.OK:
			ProtoWriter.WriteInt32(0, writer);
			return;
		case CriticalCode.NG:
			ProtoWriter.WriteInt32(1, writer);
			return;
		case CriticalCode.SESSION:
			ProtoWriter.WriteInt32(2, writer);
			return;
		case CriticalCode.CANNOT_CREATE_MORE:
			ProtoWriter.WriteInt32(3, writer);
			return;
		case CriticalCode.CANNOT_ENTRY_MORE:
			ProtoWriter.WriteInt32(4, writer);
			return;
		case CriticalCode.ALREADY_ENTERED:
			ProtoWriter.WriteInt32(5, writer);
			return;
		case CriticalCode.NOT_LEADER:
			ProtoWriter.WriteInt32(6, writer);
			return;
		case CriticalCode.NOT_MATCH:
			ProtoWriter.WriteInt32(7, writer);
			return;
		case CriticalCode.CANNOT_FURTHER:
			ProtoWriter.WriteInt32(8, writer);
			return;
		case CriticalCode.NO_AP:
			ProtoWriter.WriteInt32(9, writer);
			return;
		case CriticalCode.CANNOT_BATTLE:
			ProtoWriter.WriteInt32(10, writer);
			return;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			return;
		}
	}
	/// <summary>
	/// Any number outside 0 to 10 throws rather than producing an unnamed enum value.
	/// </summary>
	private static CriticalCode Read(CriticalCode value, ProtoReader reader)
	{
		CriticalCode result = default(CriticalCode);
		int num = reader.ReadInt32();
		switch (num)
		{
		case 0:
			result = CriticalCode.OK;
			return result;
		case 1:
			result = CriticalCode.NG;
			return result;
		case 2:
			result = CriticalCode.SESSION;
			return result;
		case 3:
			result = CriticalCode.CANNOT_CREATE_MORE;
			return result;
		case 4:
			result = CriticalCode.CANNOT_ENTRY_MORE;
			return result;
		case 5:
			result = CriticalCode.ALREADY_ENTERED;
			return result;
		case 6:
			result = CriticalCode.NOT_LEADER;
			return result;
		case 7:
			result = CriticalCode.NOT_MATCH;
			return result;
		case 8:
			result = CriticalCode.CANNOT_FURTHER;
			return result;
		case 9:
			result = CriticalCode.NO_AP;
			return result;
		case 10:
			result = CriticalCode.CANNOT_BATTLE;
			return result;
		}
		reader.ThrowEnumException(typeof(CriticalCode), num);
		return result;
	}

	/// <summary>
	/// Purchase types map to 0 through 4; an unknown number read from the wire throws.
	/// </summary>
	private static void Write(DungeonBuyType value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
		switch (value)
		{
		case DungeonBuyType.CRYSTAL:
			ProtoWriter.WriteInt32(0, writer);
			return;
		case DungeonBuyType.MONEY:
			ProtoWriter.WriteInt32(1, writer);
			return;
		case DungeonBuyType.MEDAL:
			ProtoWriter.WriteInt32(2, writer);
			return;
		case DungeonBuyType.HONOR:
			ProtoWriter.WriteInt32(3, writer);
			return;
		case DungeonBuyType.AD:
			ProtoWriter.WriteInt32(4, writer);
			return;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			return;
		}
	}
	private static DungeonBuyType Read(DungeonBuyType value, ProtoReader reader)
	{
		DungeonBuyType result = default(DungeonBuyType);
		int num = reader.ReadInt32();
		switch (num)
		{
		case 0:
			result = DungeonBuyType.CRYSTAL;
			return result;
		case 1:
			result = DungeonBuyType.MONEY;
			return result;
		case 2:
			result = DungeonBuyType.MEDAL;
			return result;
		case 3:
			result = DungeonBuyType.HONOR;
			return result;
		case 4:
			result = DungeonBuyType.AD;
			return result;
		}
		reader.ThrowEnumException(typeof(DungeonBuyType), num);
		return result;
	}
	/// <summary>
	/// Facility types map to 0 through 9; adding a member needs a matching case in both Write and
	/// Read or it throws.
	/// </summary>
	private static void Write(FacilitiesType value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
		switch (value)
		{
		case FacilitiesType.GACHA:
			ProtoWriter.WriteInt32(0, writer);
			return;
		case FacilitiesType.DUNGEON:
			ProtoWriter.WriteInt32(1, writer);
			return;
		case FacilitiesType.DUNGEON_DUNGEON:
			ProtoWriter.WriteInt32(2, writer);
			return;
		case FacilitiesType.BINGO:
			ProtoWriter.WriteInt32(3, writer);
			return;
		case FacilitiesType.CHECK:
			ProtoWriter.WriteInt32(4, writer);
			return;
		case FacilitiesType.RANK:
			ProtoWriter.WriteInt32(5, writer);
			return;
		case FacilitiesType.LIVE:
			ProtoWriter.WriteInt32(6, writer);
			return;
		case FacilitiesType.SHOP:
			ProtoWriter.WriteInt32(7, writer);
			return;
		case FacilitiesType.MONEY_DUNGEON:
			ProtoWriter.WriteInt32(8, writer);
			return;
		case FacilitiesType.STORE_INCREASE_LEFT:
			ProtoWriter.WriteInt32(9, writer);
			return;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			return;
		}
	}
	private static FacilitiesType Read(FacilitiesType value, ProtoReader reader)
	{
		FacilitiesType result = default(FacilitiesType);
		int num = reader.ReadInt32();
		switch (num)
		{
		case 0:
			result = FacilitiesType.GACHA;
			return result;
		case 1:
			result = FacilitiesType.DUNGEON;
			return result;
		case 2:
			result = FacilitiesType.DUNGEON_DUNGEON;
			return result;
		case 3:
			result = FacilitiesType.BINGO;
			return result;
		case 4:
			result = FacilitiesType.CHECK;
			return result;
		case 5:
			result = FacilitiesType.RANK;
			return result;
		case 6:
			result = FacilitiesType.LIVE;
			return result;
		case 7:
			result = FacilitiesType.SHOP;
			return result;
		case 8:
			result = FacilitiesType.MONEY_DUNGEON;
			return result;
		case 9:
			result = FacilitiesType.STORE_INCREASE_LEFT;
			return result;
		}
		reader.ThrowEnumException(typeof(FacilitiesType), num);
		return result;
	}

	/// <summary>
	/// Failure reasons map to 0 through 3, with Failed_None as 0, so a missing field reads as no
	/// failure.
	/// </summary>
	private static void Write(Failed_reason value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
		switch (value)
		{
		case Failed_reason.Failed_None:
			ProtoWriter.WriteInt32(0, writer);
			return;
		case Failed_reason.Failed_Prize:
			ProtoWriter.WriteInt32(1, writer);
			return;
		case Failed_reason.Failed_Timeout:
			ProtoWriter.WriteInt32(2, writer);
			return;
		case Failed_reason.Failed_IndexMiss:
			ProtoWriter.WriteInt32(3, writer);
			return;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			return;
		}
	}
	private static Failed_reason Read(Failed_reason value, ProtoReader reader)
	{
		Failed_reason result = default(Failed_reason);
		int num = reader.ReadInt32();
		switch (num)
		{
		case 0:
			result = Failed_reason.Failed_None;
			return result;
		case 1:
			result = Failed_reason.Failed_Prize;
			return result;
		case 2:
			result = Failed_reason.Failed_Timeout;
			return result;
		case 3:
			result = Failed_reason.Failed_IndexMiss;
			return result;
		}
		reader.ThrowEnumException(typeof(Failed_reason), num);
		return result;
	}
}
