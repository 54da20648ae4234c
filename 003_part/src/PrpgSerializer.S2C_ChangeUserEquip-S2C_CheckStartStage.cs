/*
 * Serializes and deserializes a run of server-to-client protocol messages for a protobuf-net
 * TypeModel, with one static Write and/or Read overload per message type. Each Write first rejects
 * any runtime subtype, then emits the known fields in field-number order, and ends by appending
 * the message's stored extension data so unrecognized fields survive a round trip. Each Read loops
 * over field headers until the reader reports none left. It creates the message lazily and
 * registers it with NoteObject before storing anything, and it sends unknown field numbers to
 * extension data. Nested messages are written or read by a recursive overload bracketed by
 * StartSubItem/EndSubItem, which keeps the length-delimited framing balanced.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrpgSerializer : TypeModel {
	/// <summary>
	/// Reads field 1 as a repeated ItemInfo sub-message; when a is null the message is built here,
	/// so callers may pass null to get a fresh instance.
	/// </summary>
	private static Protocol.S2C_ChangeUserEquip Read(Protocol.S2C_ChangeUserEquip a, ProtoReader b) {
		int num;
		// ReadFieldHeader returns 0 once the current message or sub-item has no more bytes, which
		// ends the loop.
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num == 1) {
				// The instance is created only when the first field arrives, so a caller-supplied
				// object is reused and a null one is replaced exactly once.
				if (a == null) {
					Protocol.S2C_ChangeUserEquip obj = new Protocol.S2C_ChangeUserEquip();
					// The new object is noted with the reader right after construction, before any
					// nested read could need to refer back to it.
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				List<Protocol.ItemInfo> list = a.item_info;
				// A missing list is replaced by an empty one so the loop below can add to it.
				if (list == null) {
					list = new List<Protocol.ItemInfo>();
				}
				// The current field number is kept so the do-while keeps consuming adjacent
				// entries with the same number, e.g. three consecutive field-1 items are read in
				// one pass of the outer loop.
				int fieldNumber = b.FieldNumber;
				do {
					List<Protocol.ItemInfo> obj3 = list;
					// Each element is length-delimited; StartSubItem limits the nested Read to
					// that element's bytes, and EndSubItem must follow to restore the outer limit.
					SubItemToken token = ProtoReader.StartSubItem(b);
					// Passing null makes every element a new ItemInfo rather than merging into a
					// previous one.
					Protocol.ItemInfo item = Read((Protocol.ItemInfo)null, b);
					ProtoReader.EndSubItem(token, b);
					obj3.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
			} else {
				// Any field number other than 1 is not understood by this reader and is kept as
				// raw extension data instead of being dropped.
				if (a == null) {
					Protocol.S2C_ChangeUserEquip obj2 = new Protocol.S2C_ChangeUserEquip();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				b.AppendExtensionData(a);
			}
		}
		// An empty payload never enters the loop, so a null argument still yields a registered,
		// empty message rather than null.
		if (a == null) {
			Protocol.S2C_ChangeUserEquip obj4 = new Protocol.S2C_ChangeUserEquip();
			ProtoReader.NoteObject(obj4, b);
			a = obj4;
		}
		return a;
	}

	/// <summary>
	/// Writes the single nested UserFacilities as field 1, then any extension data.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserFacilitiesLevel a, ProtoWriter b) {
		// Only the exact type is accepted; a derived instance throws because this writer knows
		// only the declared layout.
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserFacilitiesLevel)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserFacilitiesLevel), a.GetType());
		}
		Protocol.UserFacilities user_facilities = a.user_facilities;
		// A null nested message is omitted entirely, with no header written.
		if (user_facilities != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			// StartSubItem opens the length-delimited region and EndSubItem closes it once the
			// recursive Write has produced the nested bytes.
			SubItemToken token = ProtoWriter.StartSubItem(user_facilities, b);
			Write(user_facilities, b);
			ProtoWriter.EndSubItem(token, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads field 1 into the existing UserFacilities when one is present, so repeated occurrences
	/// of field 1 merge into one object.
	/// </summary>
	private static Protocol.S2C_ChangeUserFacilitiesLevel Read(Protocol.S2C_ChangeUserFacilitiesLevel a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (a == null) {
					Protocol.S2C_ChangeUserFacilitiesLevel obj2 = new Protocol.S2C_ChangeUserFacilitiesLevel();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				Protocol.UserFacilities user_facilities = a.user_facilities;
				SubItemToken token2 = ProtoReader.StartSubItem(b);
				// The current value is handed to the nested Read so it can be filled in place
				// rather than replaced.
				Protocol.UserFacilities userFacilities = Read(user_facilities, b);
				ProtoReader.EndSubItem(token2, b);
				Protocol.UserFacilities userFacilities2 = userFacilities;
				// The field is overwritten only with a non-null result, so an existing value is
				// never cleared here.
				if (userFacilities2 != null) {
					a.user_facilities = userFacilities2;
				}
			} else {
				if (a == null) {
					Protocol.S2C_ChangeUserFacilitiesLevel obj = new Protocol.S2C_ChangeUserFacilitiesLevel();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null) {
			Protocol.S2C_ChangeUserFacilitiesLevel obj2 = new Protocol.S2C_ChangeUserFacilitiesLevel();
			ProtoReader.NoteObject(obj2, b);
			a = obj2;
		}
		return a;
	}

	/// <summary>
	/// The message has no known fields, so only the extension data is written.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserFavorite a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserFavorite)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserFavorite), a.GetType());
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// With no known field numbers, every incoming field is kept as extension data.
	/// </summary>
	private static Protocol.S2C_ChangeUserFavorite Read(Protocol.S2C_ChangeUserFavorite a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (a == null) {
				Protocol.S2C_ChangeUserFavorite obj2 = new Protocol.S2C_ChangeUserFavorite();
				ProtoReader.NoteObject(obj2, b);
				a = obj2;
			}
			b.AppendExtensionData(a);
		}
		if (a == null) {
			Protocol.S2C_ChangeUserFavorite obj = new Protocol.S2C_ChangeUserFavorite();
			ProtoReader.NoteObject(obj, b);
			a = obj;
		}
		return a;
	}

	/// <summary>
	/// Each id is written under its own field-1 header with varint encoding (unpacked); a null or
	/// empty list writes nothing.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserHelp a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserHelp)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserHelp), a.GetType());
		}
		List<int> read_help_ids = a.read_help_ids;
		if (read_help_ids != null) {
			List<int> obj = read_help_ids;
			foreach (int item in obj) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(item, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Accepts field 1 both packed and unpacked, since either encoding of a repeated int may
	/// arrive.
	/// </summary>
	private static Protocol.S2C_ChangeUserHelp Read(Protocol.S2C_ChangeUserHelp a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (a == null) {
					Protocol.S2C_ChangeUserHelp obj2 = new Protocol.S2C_ChangeUserHelp();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				List<int> list = a.read_help_ids;
				if (list == null) {
					list = new List<int>();
				}
				// A length-delimited wire type marks the packed form: one block of back-to-back
				// varints, read until HasSubValue reports the block exhausted.
				if (b.WireType == WireType.String) {
					SubItemToken token = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b)) {
						list.Add(b.ReadInt32());
					}
					ProtoReader.EndSubItem(token, b);
				} else {
					// Unpacked form: one header per value; TryReadFieldHeader consumes the next
					// header only when it is field 1 again, e.g. header,3,header,7 adds 3 and 7,
					// then stops at any other field.
					int fieldNumber = b.FieldNumber;
					do {
						list.Add(b.ReadInt32());
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			} else {
				if (a == null) {
					Protocol.S2C_ChangeUserHelp obj = new Protocol.S2C_ChangeUserHelp();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null) {
			Protocol.S2C_ChangeUserHelp obj2 = new Protocol.S2C_ChangeUserHelp();
			ProtoReader.NoteObject(obj2, b);
			a = obj2;
		}
		return a;
	}

	/// <summary>
	/// Writes each ItemInfo in the bag as its own length-delimited field-1 entry; a null or empty
	/// list writes nothing.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserItemBag a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserItemBag)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserItemBag), a.GetType());
		}
		List<Protocol.ItemInfo> item_bag_data = a.item_bag_data;
		if (item_bag_data != null) {
			List<Protocol.ItemInfo> obj = item_bag_data;
			foreach (Protocol.ItemInfo item in obj) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(item, b);
				Write(item, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Same repeated sub-message pattern as the equip reader: every field-1 entry becomes a fresh
	/// ItemInfo added to the list.
	/// </summary>
	private static Protocol.S2C_ChangeUserItemBag Read(Protocol.S2C_ChangeUserItemBag a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (a == null) {
					Protocol.S2C_ChangeUserItemBag obj = new Protocol.S2C_ChangeUserItemBag();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				List<Protocol.ItemInfo> list = a.item_bag_data;
				if (list == null) {
					list = new List<Protocol.ItemInfo>();
				}
				int fieldNumber = b.FieldNumber;
				do {
					List<Protocol.ItemInfo> obj3 = list;
					SubItemToken token = ProtoReader.StartSubItem(b);
					Protocol.ItemInfo item = Read((Protocol.ItemInfo)null, b);
					ProtoReader.EndSubItem(token, b);
					obj3.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
			} else {
				if (a == null) {
					Protocol.S2C_ChangeUserItemBag obj2 = new Protocol.S2C_ChangeUserItemBag();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null) {
			Protocol.S2C_ChangeUserItemBag obj4 = new Protocol.S2C_ChangeUserItemBag();
			ProtoReader.NoteObject(obj4, b);
			a = obj4;
		}
		return a;
	}

	/// <summary>
	/// Writes the ids as unpacked field-1 varints, one header per value.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserMessageFlg a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserMessageFlg)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserMessageFlg), a.GetType());
		}
		List<int> used_message_flg_ids = a.used_message_flg_ids;
		if (used_message_flg_ids != null) {
			List<int> obj = used_message_flg_ids;
			foreach (int item in obj) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(item, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Accepts field 1 in either packed or unpacked form, using the same branching as the help-id
	/// reader.
	/// </summary>
	private static Protocol.S2C_ChangeUserMessageFlg Read(Protocol.S2C_ChangeUserMessageFlg a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (a == null) {
					Protocol.S2C_ChangeUserMessageFlg obj2 = new Protocol.S2C_ChangeUserMessageFlg();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				List<int> list = a.used_message_flg_ids;
				if (list == null) {
					list = new List<int>();
				}
				if (b.WireType == WireType.String) {
					SubItemToken token = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b)) {
						list.Add(b.ReadInt32());
					}
					ProtoReader.EndSubItem(token, b);
				} else {
					int fieldNumber = b.FieldNumber;
					do {
						list.Add(b.ReadInt32());
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			} else {
				if (a == null) {
					Protocol.S2C_ChangeUserMessageFlg obj = new Protocol.S2C_ChangeUserMessageFlg();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null) {
			Protocol.S2C_ChangeUserMessageFlg obj2 = new Protocol.S2C_ChangeUserMessageFlg();
			ProtoReader.NoteObject(obj2, b);
			a = obj2;
		}
		return a;
	}

	/// <summary>
	/// Writes language_type as field 1 only when it differs from the zero value, mapping known enum
	/// values to their integer codes.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserOption a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserOption)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserOption), a.GetType());
		}
		Protocol.LanguageType language_type = a.language_type;
		// Zero is the default and is skipped, so the case 0 branch below is only reachable if this
		// guard changes.
		if (language_type != (Protocol.LanguageType)0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			switch (language_type) {
			default:
				// Any value other than the listed ones throws instead of being written as an
				// arbitrary integer.
				ProtoWriter.ThrowEnumException(b, language_type);
				break;
			case (Protocol.LanguageType)0:
				ProtoWriter.WriteInt32(0, b);
				break;
			case (Protocol.LanguageType)1:
				ProtoWriter.WriteInt32(1, b);
				break;
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads field 1 as an integer and maps it back to LanguageType, rejecting codes outside the
	/// known set.
	/// </summary>
	private static Protocol.S2C_ChangeUserOption Read(Protocol.S2C_ChangeUserOption a, ProtoReader b) {
		// Starts at the zero value; if field 1 never appears, the message's own language_type is
		// left untouched.
		Protocol.LanguageType language_type = default(Protocol.LanguageType);
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (a == null) {
					Protocol.S2C_ChangeUserOption obj2 = new Protocol.S2C_ChangeUserOption();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				int value = b.ReadInt32();
				// Example: a wire value of 1 becomes (LanguageType)1, while 2 reaches the default
				// branch and throws.
				switch (value) {
				case 0:
					language_type = (Protocol.LanguageType)0;
					break;
				case 1:
					language_type = (Protocol.LanguageType)1;
					break;
				default:
					b.ThrowEnumException(typeof(Protocol.LanguageType), value);
					break;
				}
				Protocol.LanguageType language_type2 = language_type;
				// Assigned on every occurrence, so when field 1 repeats the last value read wins.
				a.language_type = language_type2;
			} else {
				if (a == null) {
					Protocol.S2C_ChangeUserOption obj = new Protocol.S2C_ChangeUserOption();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null) {
			Protocol.S2C_ChangeUserOption obj3 = new Protocol.S2C_ChangeUserOption();
			ProtoReader.NoteObject(obj3, b);
			a = obj3;
		}
		return a;
	}

	/// <summary>
	/// No known fields; only extension data is written.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserProfile a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserProfile)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserProfile), a.GetType());
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// All incoming fields are stored as extension data.
	/// </summary>
	private static Protocol.S2C_ChangeUserProfile Read(Protocol.S2C_ChangeUserProfile a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (a == null) {
				Protocol.S2C_ChangeUserProfile obj2 = new Protocol.S2C_ChangeUserProfile();
				ProtoReader.NoteObject(obj2, b);
				a = obj2;
			}
			b.AppendExtensionData(a);
		}
		if (a == null) {
			Protocol.S2C_ChangeUserProfile obj = new Protocol.S2C_ChangeUserProfile();
			ProtoReader.NoteObject(obj, b);
			a = obj;
		}
		return a;
	}

	/// <summary>
	/// exist_reward is written as field 1 on every call, including when it is false.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserQuestStatus a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserQuestStatus)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserQuestStatus), a.GetType());
		}
		bool exist_reward = a.exist_reward;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteBoolean(exist_reward, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads field 1 as a boolean; other fields go to extension data.
	/// </summary>
	private static Protocol.S2C_ChangeUserQuestStatus Read(Protocol.S2C_ChangeUserQuestStatus a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (a == null) {
					Protocol.S2C_ChangeUserQuestStatus obj = new Protocol.S2C_ChangeUserQuestStatus();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				bool flag2 = a.exist_reward = b.ReadBoolean();
			} else {
				if (a == null) {
					Protocol.S2C_ChangeUserQuestStatus obj2 = new Protocol.S2C_ChangeUserQuestStatus();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null) {
			Protocol.S2C_ChangeUserQuestStatus obj3 = new Protocol.S2C_ChangeUserQuestStatus();
			ProtoReader.NoteObject(obj3, b);
			a = obj3;
		}
		return a;
	}

	/// <summary>
	/// No known fields; only extension data is written.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserRandomMsg a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserRandomMsg)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserRandomMsg), a.GetType());
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// All incoming fields are stored as extension data.
	/// </summary>
	private static Protocol.S2C_ChangeUserRandomMsg Read(Protocol.S2C_ChangeUserRandomMsg a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (a == null) {
				Protocol.S2C_ChangeUserRandomMsg obj2 = new Protocol.S2C_ChangeUserRandomMsg();
				ProtoReader.NoteObject(obj2, b);
				a = obj2;
			}
			b.AppendExtensionData(a);
		}
		if (a == null) {
			Protocol.S2C_ChangeUserRandomMsg obj = new Protocol.S2C_ChangeUserRandomMsg();
			ProtoReader.NoteObject(obj, b);
			a = obj;
		}
		return a;
	}

	/// <summary>
	/// Writes the reward flag (always), the optional next SequenceData as field 2, and reward ids
	/// as unpacked field-3 varints, in that order.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserSequenceStatus a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserSequenceStatus)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserSequenceStatus), a.GetType());
		}
		bool exist_reward = a.exist_reward;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteBoolean(exist_reward, b);
		// Field 2 is omitted when there is no next sequence.
		Protocol.SequenceData next_sequence_data = a.next_sequence_data;
		if (next_sequence_data != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(next_sequence_data, b);
			Write(next_sequence_data, b);
			ProtoWriter.EndSubItem(token, b);
		}
		// Each reward id carries its own field-3 header; a null or empty list writes nothing.
		List<int> reward_id_list = a.reward_id_list;
		if (reward_id_list != null) {
			List<int> obj = reward_id_list;
			foreach (int item in obj) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(item, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Handles three known fields: a boolean, a nested message merged into the existing value, and
	/// a repeated int list in packed or unpacked form.
	/// </summary>
	private static Protocol.S2C_ChangeUserSequenceStatus Read(Protocol.S2C_ChangeUserSequenceStatus a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (a == null) {
					Protocol.S2C_ChangeUserSequenceStatus obj = new Protocol.S2C_ChangeUserSequenceStatus();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				bool flag2 = a.exist_reward = b.ReadBoolean();
			} else if (num == 2) {
				if (a == null) {
					Protocol.S2C_ChangeUserSequenceStatus obj2 = new Protocol.S2C_ChangeUserSequenceStatus();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				Protocol.SequenceData next_sequence_data = a.next_sequence_data;
				SubItemToken token2 = ProtoReader.StartSubItem(b);
				// The existing SequenceData is passed in so a repeated field 2 merges instead of
				// replacing.
				Protocol.SequenceData sequenceData = Read(next_sequence_data, b);
				ProtoReader.EndSubItem(token2, b);
				Protocol.SequenceData sequenceData2 = sequenceData;
				if (sequenceData2 != null) {
					a.next_sequence_data = sequenceData2;
				}
			} else if (num == 3) {
				if (a == null) {
					Protocol.S2C_ChangeUserSequenceStatus obj3 = new Protocol.S2C_ChangeUserSequenceStatus();
					ProtoReader.NoteObject(obj3, b);
					a = obj3;
				}
				List<int> list = a.reward_id_list;
				if (list == null) {
					list = new List<int>();
				}
				// Packed form: one length-delimited block of varints.
				if (b.WireType == WireType.String) {
					SubItemToken token = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b)) {
						list.Add(b.ReadInt32());
					}
					ProtoReader.EndSubItem(token, b);
				} else {
					// Unpacked form: keeps reading while the next header is still field 3.
					int fieldNumber = b.FieldNumber;
					do {
						list.Add(b.ReadInt32());
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			} else {
				if (a == null) {
					Protocol.S2C_ChangeUserSequenceStatus obj4 = new Protocol.S2C_ChangeUserSequenceStatus();
					ProtoReader.NoteObject(obj4, b);
					a = obj4;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null) {
			Protocol.S2C_ChangeUserSequenceStatus obj5 = new Protocol.S2C_ChangeUserSequenceStatus();
			ProtoReader.NoteObject(obj5, b);
			a = obj5;
		}
		return a;
	}

	/// <summary>
	/// Writes one nested ItemInfo as field 1 when present.
	/// </summary>
	private static void Write(Protocol.S2C_ChangeUserWarehouse a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_ChangeUserWarehouse)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_ChangeUserWarehouse), a.GetType());
		}
		Protocol.ItemInfo item_info = a.item_info;
		if (item_info != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(item_info, b);
			Write(item_info, b);
			ProtoWriter.EndSubItem(token, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads field 1 by merging into the current ItemInfo, keeping the old value if the nested read
	/// returns null.
	/// </summary>
	private static Protocol.S2C_ChangeUserWarehouse Read(Protocol.S2C_ChangeUserWarehouse a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (a == null) {
					Protocol.S2C_ChangeUserWarehouse obj2 = new Protocol.S2C_ChangeUserWarehouse();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				Protocol.ItemInfo item_info = a.item_info;
				SubItemToken token2 = ProtoReader.StartSubItem(b);
				Protocol.ItemInfo itemInfo = Read(item_info, b);
				ProtoReader.EndSubItem(token2, b);
				Protocol.ItemInfo itemInfo2 = itemInfo;
				if (itemInfo2 != null) {
					a.item_info = itemInfo2;
				}
			} else {
				if (a == null) {
					Protocol.S2C_ChangeUserWarehouse obj = new Protocol.S2C_ChangeUserWarehouse();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null) {
			Protocol.S2C_ChangeUserWarehouse obj3 = new Protocol.S2C_ChangeUserWarehouse();
			ProtoReader.NoteObject(obj3, b);
			a = obj3;
		}
		return a;
	}

	/// <summary>
	/// item_box_count is always written as field 1, even when it is zero.
	/// </summary>
	private static void Write(Protocol.S2C_CheckNewArrivals a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_CheckNewArrivals)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_CheckNewArrivals), a.GetType());
		}
		int item_box_count = a.item_box_count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(item_box_count, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads field 1 as a 32-bit integer; other fields go to extension data.
	/// </summary>
	private static Protocol.S2C_CheckNewArrivals Read(Protocol.S2C_CheckNewArrivals a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			if (num == 1) {
				if (a == null) {
					Protocol.S2C_CheckNewArrivals obj = new Protocol.S2C_CheckNewArrivals();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				int num3 = a.item_box_count = b.ReadInt32();
			} else {
				if (a == null) {
					Protocol.S2C_CheckNewArrivals obj2 = new Protocol.S2C_CheckNewArrivals();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null) {
			Protocol.S2C_CheckNewArrivals obj3 = new Protocol.S2C_CheckNewArrivals();
			ProtoReader.NoteObject(obj3, b);
			a = obj3;
		}
		return a;
	}

	/// <summary>
	/// Writes five integer fields; stamina, recover_stamina_sec and gold are always emitted, while
	/// stamina_max and gold_art are skipped when zero.
	/// </summary>
	private static void Write(Protocol.S2C_CheckStartStage a, ProtoWriter b) {
		if (a.GetType() != typeof(Protocol.S2C_CheckStartStage)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_CheckStartStage), a.GetType());
		}
		int stamina = a.stamina;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(stamina, b);
		int stamina_max = a.stamina_max;
		// Example: stamina_max of 0 produces no field-2 bytes at all, while stamina of 0 still
		// writes header 1 followed by a zero varint.
		if (stamina_max != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(stamina_max, b);
		}
		int recover_stamina_sec = a.recover_stamina_sec;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(recover_stamina_sec, b);
		int gold = a.gold;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteInt32(gold, b);
		int gold_art = a.gold_art;
		// Like stamina_max, a zero gold_art leaves field 5 out of the output.
		if (gold_art != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(gold_art, b);
		}
		// Extension data goes after every known field, so preserved unknown fields follow the
		// fields this writer emits.
		ProtoWriter.AppendExtensionData(a, b);
	}
}
