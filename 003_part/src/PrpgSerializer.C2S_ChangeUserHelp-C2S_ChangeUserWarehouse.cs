/*
 * Converts a set of client request messages to and from the protocol buffers wire format, using
 * the protobuf-net reader and writer primitives directly. Write overloads emit each field with its
 * own header in field-number order. Read overloads loop over field headers until the reader
 * reports the end, dispatching on field number. Nested messages and list elements are handled by
 * calling the matching Read or Write overload for the inner type between StartSubItem and
 * EndSubItem, so the overloads call into one another. Unrecognized fields are kept as extension
 * data on read and written back last on write.
 */
using System;
public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Accepts either null or an existing instance. With an existing instance, scalar fields that
	/// arrive overwrite what it holds. The object is created lazily, the first time any field is
	/// seen, and is registered with NoteObject so the reader's reference tracking knows it.
	/// </summary>
	private static global::Protocol.C2S_ChangeUserHelp Read(global::Protocol.C2S_ChangeUserHelp obj, ProtoBuf.ProtoReader reader) {
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Otherwise FieldNumber and WireType describe the field whose header was just
		// consumed.
		while (reader.ReadFieldHeader() > 0) {
			switch(reader.FieldNumber) {
			// The same create-if-null block opens every case, so obj is non-null before any field
			// is assigned, whichever field comes first. If user_id appears more than once, the
			// last value read wins.
			case 1: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserHelp();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				long userId = reader.ReadInt64();
				obj.user_id = userId;
				break;
			case 2: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserHelp();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				var helpIds = obj.help_ids;
				helpIds ??= new();
				// Repeated ints may arrive in two encodings. Unpacked: each element has its own
				// varint header, so [1,2] as field 2 is 0x10 0x01 0x10 0x02, and the do loop keeps
				// reading while TryReadFieldHeader finds the same field number next, leaving any
				// other header for the outer loop. Packed: one length-delimited block of wire type
				// String, here 0x12 0x02 0x01 0x02, read as a sub-item until HasSubValue reports
				// its bytes are used up.
				if (reader.WireType != ProtoBuf.WireType.String) {
					int helpIdsField = reader.FieldNumber;
					do {
						helpIds.Add(reader.ReadInt32());
					} while(reader.TryReadFieldHeader(helpIdsField));
				}
				else {
					ProtoBuf.SubItemToken helpIdsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
						helpIds.Add(reader.ReadInt32());
					}

					// EndSubItem must be given the token from the matching StartSubItem; it checks
					// that the reader stopped at the block's end and returns the reader to the
					// enclosing message's bounds.
					ProtoBuf.ProtoReader.EndSubItem(helpIdsToken, reader);
				}

				break;
			case 3: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserHelp();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				// Field 3 goes through the same packed/unpacked handling as field 2, with its own
				// list.
				var removeHelpIds = obj.remove_help_ids;
				removeHelpIds ??= new();
				if (reader.WireType != ProtoBuf.WireType.String) {
					int removeHelpIdsField = reader.FieldNumber;
					do {
						removeHelpIds.Add(reader.ReadInt32());
					} while(reader.TryReadFieldHeader(removeHelpIdsField));
				}
				else {
					ProtoBuf.SubItemToken removeHelpIdsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
						removeHelpIds.Add(reader.ReadInt32());
					}

					ProtoBuf.ProtoReader.EndSubItem(removeHelpIdsToken, reader);
				}

				break;
			// Unknown field numbers are not dropped: AppendExtensionData stores their raw bytes on
			// obj, and the Write side re-emits them through ProtoWriter.AppendExtensionData.
			default:
				if (obj == null) {
					obj = new global::Protocol.C2S_ChangeUserHelp();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}

				reader.AppendExtensionData(obj);
				break;
			}
		}

		// Reached with obj still null only when the input had no fields at all, e.g. a zero-length
		// message. It then returns a default instance, so callers never receive null.
		if (obj == null) {
			obj = new global::Protocol.C2S_ChangeUserHelp();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}

		return obj;
	}

	/// <summary>
	/// obj must be non-null, since GetType is called on it first. The exact-type check sends any
	/// subclass to ThrowUnexpectedSubtype, because only this type's own fields would be written.
	/// user_id is always emitted, even when 0; for example, 5 writes 0x08 0x05. Each list entry
	/// becomes its own length-prefixed field 2 or 3 record, and a null or empty list writes
	/// nothing.
	/// </summary>
	private static void Write(global::Protocol.C2S_ChangeUserItemBag obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Protocol.C2S_ChangeUserItemBag)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ChangeUserItemBag), obj.GetType());
		}

		var userId = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
		var addItems = obj.add_item;
		if (addItems != null) {
			foreach (var addedItem in addItems) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				// StartSubItem opens a length-prefixed block and takes the item for recursion
				// tracking. EndSubItem fills in the length once the nested Write has finished, so
				// these three calls must stay in this order around each element.
				var addedToken = ProtoBuf.ProtoWriter.StartSubItem(addedItem, writer);
				Write(addedItem, writer);
				ProtoBuf.ProtoWriter.EndSubItem(addedToken, writer);
			}
		}

		var removeItems = obj.remove_item;
		if (removeItems != null) {
			foreach (var removedItem in removeItems) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				var removedToken = ProtoBuf.ProtoWriter.StartSubItem(removedItem, writer);
				Write(removedItem, writer);
				ProtoBuf.ProtoWriter.EndSubItem(removedToken, writer);
			}
		}

		// Extension data captured by Read is appended after all known fields, so unknown fields
		// survive a decode and re-encode.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors the Write above. List elements are nested messages, and each one is decoded by the
	/// ItemInfo Read overload inside its own sub-item.
	/// </summary>
	private static global::Protocol.C2S_ChangeUserItemBag Read(global::Protocol.C2S_ChangeUserItemBag obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch(reader.FieldNumber) {
			case 1: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserItemBag();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				long userId = reader.ReadInt64();
				obj.user_id = userId;
				break;
			case 2: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserItemBag();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				var addItems = obj.add_item;
				addItems ??= new();
				// Message lists have no packed form, so only the header-per-element layout is
				// handled. Each element starts from default(ItemInfo) rather than an existing
				// object, so entries are never merged into one another.
				int addItemsField = reader.FieldNumber;
				do {
					var addedToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					var addedItem = Read(default(global::Protocol.ItemInfo), reader);
					ProtoBuf.ProtoReader.EndSubItem(addedToken, reader);
					addItems.Add(addedItem);
				} while(reader.TryReadFieldHeader(addItemsField));
				break;
			case 3: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserItemBag();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				var removeItems = obj.remove_item;
				removeItems ??= new();
				int removeItemsField = reader.FieldNumber;
				do {
					var removedToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					var removedItem = Read(default(global::Protocol.ItemInfo), reader);
					ProtoBuf.ProtoReader.EndSubItem(removedToken, reader);
					removeItems.Add(removedItem);
				} while(reader.TryReadFieldHeader(removeItemsField));
				break;
			default:
				if (obj == null) {
					obj = new global::Protocol.C2S_ChangeUserItemBag();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}

				reader.AppendExtensionData(obj);
				break;
			}
		}

		if (obj == null) {
			obj = new global::Protocol.C2S_ChangeUserItemBag();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}

		return obj;
	}

	/// <summary>
	/// Both int lists are written unpacked, with one header per element; for example, [7, 9] as
	/// field 2 gives 0x10 0x07 0x10 0x09. The Read below accepts this form as well as the packed
	/// one.
	/// </summary>
	private static void Write(global::Protocol.C2S_ChangeUserMessageFlg obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Protocol.C2S_ChangeUserMessageFlg)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ChangeUserMessageFlg), obj.GetType());
		}

		var userId = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
		var messageFlgIds = obj.message_flg_ids;
		if (messageFlgIds != null) {
			foreach (var messageFlgId in messageFlgIds) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(messageFlgId, writer);
			}
		}

		var removeMessageFlgIds = obj.remove_message_flg_ids;
		if (removeMessageFlgIds != null) {
			foreach (var removeMessageFlgId in removeMessageFlgIds) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(removeMessageFlgId, writer);
			}
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Same layout as the C2S_ChangeUserHelp reader: user_id as field 1, and int lists as fields 2
	/// and 3, each accepted packed or unpacked.
	/// </summary>
	private static global::Protocol.C2S_ChangeUserMessageFlg Read(global::Protocol.C2S_ChangeUserMessageFlg obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch(reader.FieldNumber) {
			case 1: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserMessageFlg();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				long userId = reader.ReadInt64();
				obj.user_id = userId;
				break;
			case 2: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserMessageFlg();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				var messageFlgIds = obj.message_flg_ids;
				messageFlgIds ??= new();
				// Wire type String means a packed block; any other wire type is treated as the
				// first element of an unpacked run.
				if (reader.WireType != ProtoBuf.WireType.String) {
					int messageFlgIdsField = reader.FieldNumber;
					do {
						messageFlgIds.Add(reader.ReadInt32());
					} while(reader.TryReadFieldHeader(messageFlgIdsField));
				}
				else {
					ProtoBuf.SubItemToken messageFlgIdsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
						messageFlgIds.Add(reader.ReadInt32());
					}

					ProtoBuf.ProtoReader.EndSubItem(messageFlgIdsToken, reader);
				}

				break;
			case 3: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserMessageFlg();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				var removeMessageFlgIds = obj.remove_message_flg_ids;
				removeMessageFlgIds ??= new();
				if (reader.WireType != ProtoBuf.WireType.String) {
					int removeMessageFlgIdsField = reader.FieldNumber;
					do {
						removeMessageFlgIds.Add(reader.ReadInt32());
					} while(reader.TryReadFieldHeader(removeMessageFlgIdsField));
				}
				else {
					ProtoBuf.SubItemToken removeMessageFlgIdsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
						removeMessageFlgIds.Add(reader.ReadInt32());
					}

					ProtoBuf.ProtoReader.EndSubItem(removeMessageFlgIdsToken, reader);
				}

				break;
			default:
				if (obj == null) {
					obj = new global::Protocol.C2S_ChangeUserMessageFlg();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}

				reader.AppendExtensionData(obj);
				break;
			}
		}

		if (obj == null) {
			obj = new global::Protocol.C2S_ChangeUserMessageFlg();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}

		return obj;
	}

	/// <summary>
	/// Unlike the user_id fields elsewhere, both fields here are written only when they differ from
	/// their defaults: change_language only when true, and language_type only when nonzero. A
	/// message with both at default therefore encodes to its extension data alone.
	/// </summary>
	private static void Write(global::Protocol.C2S_ChangeUserOption obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Protocol.C2S_ChangeUserOption)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ChangeUserOption), obj.GetType());
		}

		var changeLanguage = obj.change_language;
		if (changeLanguage) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(changeLanguage, writer);
		}

		global::Protocol.LanguageType languageType = obj.language_type;
		if (languageType != (global::Protocol.LanguageType)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			// Converts the enum to its wire number and admits only the values 0 and 1. Any other
			// value, e.g. (LanguageType)2, goes to ThrowEnumException instead of being written.
			switch (languageType) {
			case (global::Protocol.LanguageType)0: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
			case (global::Protocol.LanguageType)1: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
			default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, languageType); break;
			}
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static global::Protocol.C2S_ChangeUserOption Read(global::Protocol.C2S_ChangeUserOption obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch(reader.FieldNumber) {
			case 1: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserOption();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				bool changeLanguage = reader.ReadBoolean();
				obj.change_language = changeLanguage;
				break;
			case 2: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserOption();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				// The raw varint is mapped back to the enum only for 0 and 1; any other number
				// goes to ThrowEnumException rather than being cast through to obj.language_type.
				global::Protocol.LanguageType languageType = default(global::Protocol.LanguageType);
				int languageValue = reader.ReadInt32();
				switch (languageValue) {
				case 0: languageType = (global::Protocol.LanguageType)0; break;
				case 1: languageType = (global::Protocol.LanguageType)1; break;
				default: reader.ThrowEnumException(typeof(global::Protocol.LanguageType), languageValue); break;
				}

				obj.language_type = languageType;
				break;
			default:
				if (obj == null) {
					obj = new global::Protocol.C2S_ChangeUserOption();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}

				reader.AppendExtensionData(obj);
				break;
			}
		}

		if (obj == null) {
			obj = new global::Protocol.C2S_ChangeUserOption();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}

		return obj;
	}

	/// <summary>
	/// The nested message is written only when non-null, framed as a length-prefixed field 1, and
	/// encoded by the overload for its own type.
	/// </summary>
	private static void Write(global::Protocol.C2S_ChangeUserProfile obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Protocol.C2S_ChangeUserProfile)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ChangeUserProfile), obj.GetType());
		}

		var userComment = obj.user_comment;
		if (userComment != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			var userCommentToken = ProtoBuf.ProtoWriter.StartSubItem(userComment, writer);
			Write(userComment, writer);
			ProtoBuf.ProtoWriter.EndSubItem(userCommentToken, writer);
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static global::Protocol.C2S_ChangeUserProfile Read(global::Protocol.C2S_ChangeUserProfile obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch(reader.FieldNumber) {
			case 1: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserProfile();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				// The current user_comment is passed into the nested Read, so incoming data is
				// merged into it. The result is assigned back only when non-null, so a null return
				// leaves the field as it was.
				var userComment = obj.user_comment;
				var userCommentToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var readComment = Read(userComment, reader);
				ProtoBuf.ProtoReader.EndSubItem(userCommentToken, reader);
				if (readComment != null) {
					obj.user_comment = readComment;
				}

				break;
			default:
				if (obj == null) {
					obj = new global::Protocol.C2S_ChangeUserProfile();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}

				reader.AppendExtensionData(obj);
				break;
			}
		}

		if (obj == null) {
			obj = new global::Protocol.C2S_ChangeUserProfile();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}

		return obj;
	}

	/// <summary>
	/// Same shape as the profile writer: a single nested message, written only when non-null, as
	/// field 1.
	/// </summary>
	private static void Write(global::Protocol.C2S_ChangeUserQuestStatus obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Protocol.C2S_ChangeUserQuestStatus)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ChangeUserQuestStatus), obj.GetType());
		}

		var questData = obj.quest_data;
		if (questData != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			var questDataToken = ProtoBuf.ProtoWriter.StartSubItem(questData, writer);
			Write(questData, writer);
			ProtoBuf.ProtoWriter.EndSubItem(questDataToken, writer);
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static global::Protocol.C2S_ChangeUserQuestStatus Read(global::Protocol.C2S_ChangeUserQuestStatus obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch(reader.FieldNumber) {
			case 1: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserQuestStatus();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				// Merges into any existing quest_data and keeps the old value if the nested Read
				// returns null. The token pairing must stay intact for the outer loop to resume at
				// the right byte.
				var questData = obj.quest_data;
				var questDataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var readQuestData = Read(questData, reader);
				ProtoBuf.ProtoReader.EndSubItem(questDataToken, reader);
				if (readQuestData != null) {
					obj.quest_data = readQuestData;
				}

				break;
			default:
				if (obj == null) {
					obj = new global::Protocol.C2S_ChangeUserQuestStatus();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}

				reader.AppendExtensionData(obj);
				break;
			}
		}

		if (obj == null) {
			obj = new global::Protocol.C2S_ChangeUserQuestStatus();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}

		return obj;
	}

	/// <summary>
	/// This message has no user_id, so its two int lists take fields 1 and 2. Both are written
	/// unpacked, one varint header per element.
	/// </summary>
	private static void Write(global::Protocol.C2S_ChangeUserRandomMsg obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Protocol.C2S_ChangeUserRandomMsg)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ChangeUserRandomMsg), obj.GetType());
		}

		var serialIds = obj.serial_ids;
		if (serialIds != null) {
			foreach (var serialId in serialIds) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(serialId, writer);
			}
		}

		var removeSerialIds = obj.remove_serial_ids;
		if (removeSerialIds != null) {
			foreach (var removeSerialId in removeSerialIds) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(removeSerialId, writer);
			}
		}

		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The field numbers shift down by one compared with the other list messages: field 1 is
	/// serial_ids and field 2 is remove_serial_ids, each accepted packed or unpacked.
	/// </summary>
	private static global::Protocol.C2S_ChangeUserRandomMsg Read(global::Protocol.C2S_ChangeUserRandomMsg obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch(reader.FieldNumber) {
			case 1: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserRandomMsg();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				var serialIds = obj.serial_ids;
				serialIds ??= new();
				// A header of wire type String marks a packed block; otherwise the current header
				// starts an unpacked run of the same field.
				if (reader.WireType != ProtoBuf.WireType.String) {
					int serialIdsField = reader.FieldNumber;
					do {
						serialIds.Add(reader.ReadInt32());
					} while(reader.TryReadFieldHeader(serialIdsField));
				}
				else {
					ProtoBuf.SubItemToken serialIdsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
						serialIds.Add(reader.ReadInt32());
					}

					ProtoBuf.ProtoReader.EndSubItem(serialIdsToken, reader);
				}

				break;
			case 2: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserRandomMsg();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				var removeSerialIds = obj.remove_serial_ids;
				removeSerialIds ??= new();
				if (reader.WireType != ProtoBuf.WireType.String) {
					int removeSerialIdsField = reader.FieldNumber;
					do {
						removeSerialIds.Add(reader.ReadInt32());
					} while(reader.TryReadFieldHeader(removeSerialIdsField));
				}
				else {
					ProtoBuf.SubItemToken removeSerialIdsToken = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
						removeSerialIds.Add(reader.ReadInt32());
					}

					ProtoBuf.ProtoReader.EndSubItem(removeSerialIdsToken, reader);
				}

				break;
			default:
				if (obj == null) {
					obj = new global::Protocol.C2S_ChangeUserRandomMsg();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}

				reader.AppendExtensionData(obj);
				break;
			}
		}

		if (obj == null) {
			obj = new global::Protocol.C2S_ChangeUserRandomMsg();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}

		return obj;
	}

	/// <summary>
	/// user_id and is_clear are always written, even at their defaults; for example, is_clear false
	/// emits 0x18 0x00. The nested sequence_data appears only when non-null.
	/// </summary>
	private static void Write(global::Protocol.C2S_ChangeUserSequenceStatus obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Protocol.C2S_ChangeUserSequenceStatus)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ChangeUserSequenceStatus), obj.GetType());
		}

		var userId = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
		var sequenceData = obj.sequence_data;
		if (sequenceData != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			var sequenceDataToken = ProtoBuf.ProtoWriter.StartSubItem(sequenceData, writer);
			Write(sequenceData, writer);
			ProtoBuf.ProtoWriter.EndSubItem(sequenceDataToken, writer);
		}

		bool isClear = obj.is_clear;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(isClear, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fields are accepted in any order and repeated scalars overwrite earlier values. An input
	/// with no fields still yields a default instance from the block after the loop.
	/// </summary>
	private static global::Protocol.C2S_ChangeUserSequenceStatus Read(global::Protocol.C2S_ChangeUserSequenceStatus obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch(reader.FieldNumber) {
			case 1: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserSequenceStatus();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				long userId = reader.ReadInt64();
				obj.user_id = userId;
				break;
			case 2: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserSequenceStatus();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				// The existing sequence_data is handed to the nested Read to merge into, and it is
				// replaced only by a non-null result.
				var sequenceData = obj.sequence_data;
				var sequenceDataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var readSequenceData = Read(sequenceData, reader);
				ProtoBuf.ProtoReader.EndSubItem(sequenceDataToken, reader);
				if (readSequenceData != null) {
					obj.sequence_data = readSequenceData;
				}

				break;
			case 3: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserSequenceStatus();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				// ReadBoolean decodes the varint as a bool; the writer above emits 0 or 1 here.
				bool isClear = reader.ReadBoolean();
				obj.is_clear = isClear;
				break;
			default:
				if (obj == null) {
					obj = new global::Protocol.C2S_ChangeUserSequenceStatus();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}

				reader.AppendExtensionData(obj);
				break;
			}
		}

		if (obj == null) {
			obj = new global::Protocol.C2S_ChangeUserSequenceStatus();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}

		return obj;
	}

	/// <summary>
	/// Same layout as the sequence-status writer: user_id as field 1 and the flag as field 3 are
	/// always written, and the nested item_info as field 2 only when non-null.
	/// </summary>
	private static void Write(global::Protocol.C2S_ChangeUserWarehouse obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Protocol.C2S_ChangeUserWarehouse)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ChangeUserWarehouse), obj.GetType());
		}

		var userId = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
		var itemInfo = obj.item_info;
		if (itemInfo != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			var itemInfoToken = ProtoBuf.ProtoWriter.StartSubItem(itemInfo, writer);
			Write(itemInfo, writer);
			ProtoBuf.ProtoWriter.EndSubItem(itemInfoToken, writer);
		}

		bool isGet = obj.is_get;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(isGet, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Each case lazily creates obj before touching it, so a message whose first field is 2 or 3 is
	/// handled the same as one starting with user_id.
	/// </summary>
	private static global::Protocol.C2S_ChangeUserWarehouse Read(global::Protocol.C2S_ChangeUserWarehouse obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch(reader.FieldNumber) {
			case 1: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserWarehouse();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				long userId = reader.ReadInt64();
				obj.user_id = userId;
				break;
			case 2: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserWarehouse();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				// Merges into any item_info the instance already holds and assigns back only a
				// non-null result, keeping the previous value otherwise.
				var itemInfo = obj.item_info;
				var itemInfoToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var readItemInfo = Read(itemInfo, reader);
				ProtoBuf.ProtoReader.EndSubItem(itemInfoToken, reader);
				if (readItemInfo != null) {
					obj.item_info = readItemInfo;
				}

				break;
			case 3: {
					if (obj == null) {
						obj = new global::Protocol.C2S_ChangeUserWarehouse();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
				}

				bool isGet = reader.ReadBoolean();
				obj.is_get = isGet;
				break;
			default:
				if (obj == null) {
					obj = new global::Protocol.C2S_ChangeUserWarehouse();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}

				// Any field number other than 1 to 3 is kept as extension data so that the writer
				// above can emit it again after is_get.
				reader.AppendExtensionData(obj);
				break;
			}
		}

		if (obj == null) {
			obj = new global::Protocol.C2S_ChangeUserWarehouse();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}

		return obj;
	}
}
