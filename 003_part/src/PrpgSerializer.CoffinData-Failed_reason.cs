/*
 * Serializes three message classes (CoffinData, CoffinGetData, CoffinMailData) and five enums to
 * and from the protobuf wire format through the protobuf-net ProtoWriter and ProtoReader. Each
 * message Write emits its fields in ascending field-number order and then re-emits any unknown
 * fields kept as extension data. The matching Read loops over field headers, creating the target
 * object lazily and storing unknown fields as extension data. The enum pairs translate each member
 * to a fixed wire number and back, throwing on any number or member outside the table.
 * CoffinMailData delegates each list element to the ItemInfo overloads of this class.
 */
using System;
using Protocol;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// The exact-type check throws for any subclass of CoffinData before a byte is written, so a
	/// derived object cannot be encoded with only its base fields.
	/// </summary>
	private static void Write(CoffinData obj, ProtoWriter writer)
	{
		object actual = obj;
		if (actual.GetType() != typeof(CoffinData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof (CoffinData), actual.GetType());
		}
		// Fields 1 to 3 are written even when zero, so they always appear on the wire; fields 4 to
		// 6 are skipped when null or zero.
		long coffin_id = obj.coffin_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(coffin_id, writer);
		int coffin_apper_no = obj.coffin_apper_no;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(coffin_apper_no, writer);
		long user_id = obj.user_id;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt64(user_id, writer);
		// Only null suppresses field 4; an empty string is non-null and is still written as a
		// zero-length string.
		string name = obj.name;
		if (name != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
		// A zero coordinate writes nothing, so Read leaves death_position_x at whatever value the
		// object already holds. For example, x = 0 and y = 5 put only field 6 on the wire.
		int death_position_x = obj.death_position_x;
		if (death_position_x != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(death_position_x, writer);
			}
		int death_position_y = obj.death_position_y;
		if (death_position_y != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(death_position_y, writer);
			}
		// Unknown fields that Read stored through reader.AppendExtensionData are written back
		// here, after all known fields, so a read-then-write round trip keeps them.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// obj may be null or an existing instance; when it is given, decoded fields overwrite its
	/// properties and fields absent from the stream keep their current values.
	/// </summary>
	private static CoffinData Read(CoffinData obj, ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns zero or less at the end of the message or sub-item, which ends
		// the loop; fields may arrive in any order, and a repeated scalar field keeps its last
		// value.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			long longValue;
			int intValue;
			switch (fieldNumber)
			{
			case 1:
				// Each case creates the object on the first field seen and registers it with
				// NoteObject before assigning, so the reader knows the instance before any value
				// is stored.
				if (obj == null)
				{
					CoffinData coffinData = new CoffinData();
					ProtoReader.NoteObject(coffinData, reader);
					obj = coffinData;
				}
				// Field 1 is read as a 64-bit varint; a value written by WriteInt64 in Write above
				// decodes back unchanged.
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
				// A null result leaves any existing name in place rather than clearing it.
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
			// Field numbers other than 1 to 6 are not discarded but kept as extension data on obj,
			// which Write later emits again.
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
		// An empty message runs the loop zero times, so this branch still returns a fresh
		// registered CoffinData instead of null.
		if (obj == null)
		{
			CoffinData coffinData8 = new CoffinData();
			ProtoReader.NoteObject(coffinData8, reader);
			obj = coffinData8;
		}
		return obj;
	}

	/// <summary>
	/// Same pattern for CoffinGetData, with both of its fields written unconditionally, so even
	/// coffin_id 0 and coffin_apper_no 0 appear on the wire.
	/// </summary>
	private static void Write(CoffinGetData obj, ProtoWriter writer)
	{
		object actual = obj;
		if (actual.GetType() != typeof(CoffinGetData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof (CoffinGetData), actual.GetType());
		}
		long coffin_id = obj.coffin_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(coffin_id, writer);
		int coffin_apper_no = obj.coffin_apper_no;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(coffin_apper_no, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static CoffinGetData Read(CoffinGetData obj, ProtoReader reader)
	{
		int fieldNumber;
		// Apart from field numbers 1 and 2, every header goes to the default branch and is kept as
		// extension data.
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
		// With no fields in the input, a new CoffinGetData is still returned, so callers never get
		// null back.
		if (obj == null)
		{
			CoffinGetData coffinGetData4 = new CoffinGetData();
			ProtoReader.NoteObject(coffinGetData4, reader);
			obj = coffinGetData4;
		}
		return obj;
	}

	private static void Write(CoffinMailData obj, ProtoWriter writer)
	{
		object actual = obj;
		// As with CoffinData, a subclass instance throws before anything is written.
		if (actual.GetType() != typeof(CoffinMailData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof (CoffinMailData), actual.GetType());
		}
		// coffin_id and user_id are always written, even when zero; name and the later int fields
		// are conditional.
		long coffin_id = obj.coffin_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(coffin_id, writer);
		long user_id = obj.user_id;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt64(user_id, writer);
		string name = obj.name;
		if (name != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
		// A null list writes nothing; a non-null empty list also writes nothing, since the loop
		// body never runs.
		List<ItemInfo> item_info = obj.item_info;
		if (item_info != null)
			{
				foreach (ItemInfo item in item_info)
				{
					// Each element becomes its own field-4 entry rather than one packed block, so
					// three items produce three field-4 headers in a row.
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					// StartSubItem opens a length-delimited nested message around the ItemInfo
					// fields and EndSubItem closes it; the two calls must stay paired around the
					// nested Write.
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		int death_position_x = obj.death_position_x;
		if (death_position_x != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(death_position_x, writer);
			}
		int death_position_y = obj.death_position_y;
		if (death_position_y != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(death_position_y, writer);
			}
		// death_date, read_date and item_get_date are omitted when zero, so zero and "not sent"
		// look the same to a reader.
		int death_date = obj.death_date;
		if (death_date != 0)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(death_date, writer);
			}
		int read_date = obj.read_date;
		if (read_date != 0)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(read_date, writer);
			}
		int item_get_date = obj.item_get_date;
		if (item_get_date != 0)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item_get_date, writer);
			}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static CoffinMailData Read(CoffinMailData obj, ProtoReader reader)
	{
		int fieldNumber;
		// Field order in the stream does not matter; each case assigns only its own property.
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
				List<ItemInfo> list = obj.item_info;
				if (list == null)
				{
					list = new List<ItemInfo>();
				}
				// The current field number is kept so the loop below can check whether the next
				// header is another entry of the same field.
				int num = reader.FieldNumber;
				do
				{
					List<ItemInfo> target = list;
					// Each element is a nested message, so the reader is bracketed with
					// StartSubItem and EndSubItem around the ItemInfo Read, just as Write brackets
					// it.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the ItemInfo Read build a new instance for every element
					// rather than reuse one.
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
			// Field numbers other than 1 to 9 are stored as extension data on obj so Write can
			// emit them again.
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
		// An empty input still yields a new CoffinMailData rather than null.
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
	/// value; unlisted members throw.
	/// </summary>
	private static void Write(Consts value, ProtoWriter writer)
	{
		// The header for field 1 is written before the switch, so a member not in the table throws
		// after the header is already in the output.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
		// The wire numbers here must match the cases in Read; changing 10, 99 or 3 on one side
		// alone makes values written by this Write fail to read back.
		case Consts.SYNTHESIS_MATERIAL_MAX_NUM:
			ProtoWriter.WriteInt32(10, writer);
			return;
		case Consts.ITEM_LEVEL_MAX:
			ProtoWriter.WriteInt32(99, writer);
			return;
		case Consts.SKILL_SLOT_MAX_NUM:
			ProtoWriter.WriteInt32(3, writer);
			return;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			return;
		}
	}
	/// <summary>
	/// Reading accepts 3, 10 and 99; any other number throws through
	/// ThrowEnumException, so a new constant must be added here before a peer sends it.
	/// </summary>
	private static Consts Read(Consts value, ProtoReader reader)
	{
		Consts result = default(Consts);
		// The method reads only the value and consumes no header, so the reader must already be
		// positioned on it.
		int num = reader.ReadInt32();
		switch (num)
		{
		case 10:
			result = Consts.SYNTHESIS_MATERIAL_MAX_NUM;
			break;
		default:
			switch (num)
			{
			case 99:
				result = Consts.ITEM_LEVEL_MAX;
				break;
			default:
				// The value 3 is matched in this inner default branch; moving the check elsewhere
				// must keep 3 mapping to SKILL_SLOT_MAX_NUM and every other unmatched number
				// throwing.
				if (num != 3)
				{
					reader.ThrowEnumException(typeof(Consts), num);
				}
				else
				{
					result = Consts.SKILL_SLOT_MAX_NUM;
				}
				break;
			}
			break;
		}
		return result;
	}
	/// <summary>
	/// CriticalCode members map to wire numbers 0 to 10 in the order listed; Read maps the same
	/// numbers back.
	/// </summary>
	private static void Write(CriticalCode value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// A member outside the eleven listed cases reaches ThrowEnumException rather than being
		// written as its underlying value.
		switch (value)
		{
		case CriticalCode.RESULT_CODE_SUCCESS:
			ProtoWriter.WriteInt32(0, writer);
			return;
		case CriticalCode.RESULT_CODE_ERROR_PROTBUF:
			ProtoWriter.WriteInt32(1, writer);
			return;
		case CriticalCode.RESULT_CODE_ERROR_CRYPT:
			ProtoWriter.WriteInt32(2, writer);
			return;
		case CriticalCode.RESULT_CODE_ERROR_NO_REQUEST:
			ProtoWriter.WriteInt32(3, writer);
			return;
		case CriticalCode.RESULT_CODE_ERROR_NO_HANDLER:
			ProtoWriter.WriteInt32(4, writer);
			return;
		case CriticalCode.RESULT_CODE_ERROR_EXCEPTION:
			ProtoWriter.WriteInt32(5, writer);
			return;
		case CriticalCode.RESULT_CODE_ERROR_NOT_INITIALIZED:
			ProtoWriter.WriteInt32(6, writer);
			return;
		case CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_CRITICAL:
			ProtoWriter.WriteInt32(7, writer);
			return;
		case CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE_CRITICAL:
			ProtoWriter.WriteInt32(8, writer);
			return;
		case CriticalCode.RESULT_CODE_ERROR_M_VERSION:
			ProtoWriter.WriteInt32(9, writer);
			return;
		case CriticalCode.RESULT_CODE_ERROR_ILLEGAL_REQ_ORDER:
			ProtoWriter.WriteInt32(10, writer);
			return;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			return;
		}
	}
	/// <summary>
	/// Each known number returns at once; for example, 7 yields
	/// RESULT_CODE_ERROR_AUTH_TICKET_CRITICAL.
	/// </summary>
	private static CriticalCode Read(CriticalCode value, ProtoReader reader)
	{
		CriticalCode result = default(CriticalCode);
		int num = reader.ReadInt32();
		switch (num)
		{
		case 0:
			result = CriticalCode.RESULT_CODE_SUCCESS;
			return result;
		case 1:
			result = CriticalCode.RESULT_CODE_ERROR_PROTBUF;
			return result;
		case 2:
			result = CriticalCode.RESULT_CODE_ERROR_CRYPT;
			return result;
		case 3:
			result = CriticalCode.RESULT_CODE_ERROR_NO_REQUEST;
			return result;
		case 4:
			result = CriticalCode.RESULT_CODE_ERROR_NO_HANDLER;
			return result;
		case 5:
			result = CriticalCode.RESULT_CODE_ERROR_EXCEPTION;
			return result;
		case 6:
			result = CriticalCode.RESULT_CODE_ERROR_NOT_INITIALIZED;
			return result;
		case 7:
			result = CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_CRITICAL;
			return result;
		case 8:
			result = CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE_CRITICAL;
			return result;
		case 9:
			result = CriticalCode.RESULT_CODE_ERROR_M_VERSION;
			return result;
		case 10:
			result = CriticalCode.RESULT_CODE_ERROR_ILLEGAL_REQ_ORDER;
			return result;
		}
		// Only numbers outside 0 to 10 reach this line; for example, 11 or -1 goes to
		// ThrowEnumException with the number that was read.
		reader.ThrowEnumException(typeof(CriticalCode), num);
		return result;
	}

	/// <summary>
	/// DungeonBuyType uses wire numbers 0 to 4, with BUY_TYPE_NONE as 0 so the zero varint stands
	/// for no purchase type.
	/// </summary>
	private static void Write(DungeonBuyType value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
		case DungeonBuyType.BUY_TYPE_NONE:
			ProtoWriter.WriteInt32(0, writer);
			return;
		case DungeonBuyType.BUY_TYPE_HP_RECOVER:
			ProtoWriter.WriteInt32(1, writer);
			return;
		case DungeonBuyType.BUY_TYPE_MONSTER_KILL:
			ProtoWriter.WriteInt32(2, writer);
			return;
		case DungeonBuyType.BUY_TYPE_SEND_WAREHOUSE:
			ProtoWriter.WriteInt32(3, writer);
			return;
		case DungeonBuyType.BUY_TYPE_ESCAPE:
			ProtoWriter.WriteInt32(4, writer);
			return;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			return;
		}
	}
	/// <summary>
	/// The cases here must stay in step with Write; for example, 4 decodes to BUY_TYPE_ESCAPE and 5
	/// goes to ThrowEnumException.
	/// </summary>
	private static DungeonBuyType Read(DungeonBuyType value, ProtoReader reader)
	{
		DungeonBuyType result = default(DungeonBuyType);
		int num = reader.ReadInt32();
		switch (num)
		{
		case 0:
			result = DungeonBuyType.BUY_TYPE_NONE;
			return result;
		case 1:
			result = DungeonBuyType.BUY_TYPE_HP_RECOVER;
			return result;
		case 2:
			result = DungeonBuyType.BUY_TYPE_MONSTER_KILL;
			return result;
		case 3:
			result = DungeonBuyType.BUY_TYPE_SEND_WAREHOUSE;
			return result;
		case 4:
			result = DungeonBuyType.BUY_TYPE_ESCAPE;
			return result;
		}
		reader.ThrowEnumException(typeof(DungeonBuyType), num);
		return result;
	}
	/// <summary>
	/// FacilitiesType members map to wire numbers 0 to 9; a new member needs a case both here and
	/// in Read, or writing it throws.
	/// </summary>
	private static void Write(FacilitiesType value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
		case FacilitiesType.FACILITIES_TYPE_NONE:
			ProtoWriter.WriteInt32(0, writer);
			return;
		case FacilitiesType.FACILITIES_TYPE_SHOP:
			ProtoWriter.WriteInt32(1, writer);
			return;
		case FacilitiesType.FACILITIES_TYPE_CHURCH:
			ProtoWriter.WriteInt32(2, writer);
			return;
		case FacilitiesType.FACILITIES_TYPE_BLACKSMITH:
			ProtoWriter.WriteInt32(3, writer);
			return;
		case FacilitiesType.FACILITIES_TYPE_GACHA:
			ProtoWriter.WriteInt32(4, writer);
			return;
		case FacilitiesType.FACILITIES_TYPE_PUB:
			ProtoWriter.WriteInt32(5, writer);
			return;
		case FacilitiesType.FACILITIES_TYPE_PARK:
			ProtoWriter.WriteInt32(6, writer);
			return;
		case FacilitiesType.FACILITIES_TYPE_MAP:
			ProtoWriter.WriteInt32(7, writer);
			return;
		case FacilitiesType.FACILITIES_TYPE_EVENT_D:
			ProtoWriter.WriteInt32(8, writer);
			return;
		case FacilitiesType.FACILITIES_TYPE_POT:
			ProtoWriter.WriteInt32(9, writer);
			return;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			return;
		}
	}
	/// <summary>
	/// A number such as 3 decodes to FACILITIES_TYPE_BLACKSMITH; anything outside 0 to 9 goes to
	/// ThrowEnumException with the number read.
	/// </summary>
	private static FacilitiesType Read(FacilitiesType value, ProtoReader reader)
	{
		FacilitiesType result = default(FacilitiesType);
		int num = reader.ReadInt32();
		switch (num)
		{
		case 0:
			result = FacilitiesType.FACILITIES_TYPE_NONE;
			return result;
		case 1:
			result = FacilitiesType.FACILITIES_TYPE_SHOP;
			return result;
		case 2:
			result = FacilitiesType.FACILITIES_TYPE_CHURCH;
			return result;
		case 3:
			result = FacilitiesType.FACILITIES_TYPE_BLACKSMITH;
			return result;
		case 4:
			result = FacilitiesType.FACILITIES_TYPE_GACHA;
			return result;
		case 5:
			result = FacilitiesType.FACILITIES_TYPE_PUB;
			return result;
		case 6:
			result = FacilitiesType.FACILITIES_TYPE_PARK;
			return result;
		case 7:
			result = FacilitiesType.FACILITIES_TYPE_MAP;
			return result;
		case 8:
			result = FacilitiesType.FACILITIES_TYPE_EVENT_D;
			return result;
		case 9:
			result = FacilitiesType.FACILITIES_TYPE_POT;
			return result;
		}
		reader.ThrowEnumException(typeof(FacilitiesType), num);
		return result;
	}

	/// <summary>
	/// Failed_reason uses wire numbers 0 to 3, with FAILED_REASON_NONE as 0; an unlisted member
	/// throws after the field header is written.
	/// </summary>
	private static void Write(Failed_reason value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
		case Failed_reason.FAILED_REASON_NONE:
			ProtoWriter.WriteInt32(0, writer);
			return;
		case Failed_reason.FAILED_REASON_MONSTER:
			ProtoWriter.WriteInt32(1, writer);
			return;
		case Failed_reason.FAILED_REASON_HUNGRY:
			ProtoWriter.WriteInt32(2, writer);
			return;
		case Failed_reason.FAILED_REASON_RETIRE:
			ProtoWriter.WriteInt32(3, writer);
			return;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			return;
		}
	}
	/// <summary>
	/// Only 0 to 3 decode; for example, 2 yields FAILED_REASON_HUNGRY, while 4 reaches
	/// ThrowEnumException with the number read.
	/// </summary>
	private static Failed_reason Read(Failed_reason value, ProtoReader reader)
	{
		Failed_reason result = default(Failed_reason);
		int num = reader.ReadInt32();
		switch (num)
		{
		case 0:
			result = Failed_reason.FAILED_REASON_NONE;
			return result;
		case 1:
			result = Failed_reason.FAILED_REASON_MONSTER;
			return result;
		case 2:
			result = Failed_reason.FAILED_REASON_HUNGRY;
			return result;
		case 3:
			result = Failed_reason.FAILED_REASON_RETIRE;
			return result;
		}
		reader.ThrowEnumException(typeof(Failed_reason), num);
		return result;
	}
}
