/*
 * Hand-written protobuf-net Write/Read pairs that turn a run of message classes into protobuf
 * fields and back, keyed by field number. Each Write checks the exact runtime type and emits
 * scalar fields as varints. Enums are range-checked, and nested ItemInfo values go out as
 * length-delimited sub-items through the ItemInfo overloads. Each Read loops over field headers
 * until the reader reports 0, creating the target object on the first field. Unknown field numbers
 * are kept as extension data, and Write appends them again, so fields this code does not model
 * survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Protocol;

public sealed partial class PrpgSerializer : TypeModel {
	/// <summary>
	/// The exact-type comparison sends a derived instance to ThrowUnexpectedSubtype instead of
	/// silently writing only this type's two fields. Both fields are written even when they are
	/// zero, so the output always carries headers 1 and 2.
	/// </summary>
	private static void Write(C2S_CancelUserBlockList instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_CancelUserBlockList)) {
			ThrowUnexpectedSubtype(typeof(C2S_CancelUserBlockList), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.target_user_id, writer);
		// Re-emits any unknown fields captured by AppendExtensionData during Read, after the known
		// fields.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// The instance argument is either null or an existing object to merge into. When a scalar
	/// field appears twice, the later value overwrites the earlier one. The loop ends when
	/// ReadFieldHeader returns 0, at the end of the stream or of the enclosing sub-item.
	/// </summary>
	private static C2S_CancelUserBlockList Read(C2S_CancelUserBlockList instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			// Creation is deferred to the first field so that a caller-supplied instance is
			// reused. NoteObject registers the new object with the reader before any of its fields
			// are filled.
			if (instance == null) {
				instance = new C2S_CancelUserBlockList();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1:
					instance.user_id = reader.ReadInt64();
					break;
				case 2:
					instance.target_user_id = reader.ReadInt64();
					break;
				default:
					// Field numbers other than 1 and 2 are stored on the instance rather than
					// discarded, which keeps them available for Write.
					reader.AppendExtensionData(instance);
					break;
			}
		}
		// An empty message, where the first ReadFieldHeader returns 0, still yields a fresh
		// instance with default values, so callers never get null back.
		if (instance == null) {
			instance = new C2S_CancelUserBlockList();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Same shape as the block-list pair, except npc_id is written as Int32, so a negative npc_id
	/// is sign-extended to a 10-byte varint on the wire.
	/// </summary>
	private static void Write(C2S_CancelUserNpc instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_CancelUserNpc)) {
			ThrowUnexpectedSubtype(typeof(C2S_CancelUserNpc), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.npc_id, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_CancelUserNpc Read(C2S_CancelUserNpc instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_CancelUserNpc();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1:
					instance.user_id = reader.ReadInt64();
					break;
				case 2:
					instance.npc_id = reader.ReadInt32();
					break;
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_CancelUserNpc();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Same field layout as C2S_CancelUserBlockList: user_id and target_user_id as Int64 varints in
	/// fields 1 and 2.
	/// </summary>
	private static void Write(C2S_CancelUserPartnership instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_CancelUserPartnership)) {
			ThrowUnexpectedSubtype(typeof(C2S_CancelUserPartnership), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.target_user_id, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_CancelUserPartnership Read(C2S_CancelUserPartnership instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_CancelUserPartnership();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1:
					instance.user_id = reader.ReadInt64();
					break;
				case 2:
					instance.target_user_id = reader.ReadInt64();
					break;
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_CancelUserPartnership();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// gender_type is written as its integer value only when it lies in 0..2. For example,
	/// (GenderType)3 goes to ThrowEnumException instead of being encoded.
	/// </summary>
	private static void Write(C2S_ChangeGender instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ChangeGender)) {
			ThrowUnexpectedSubtype(typeof(C2S_ChangeGender), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.job_id, writer);
		GenderType genderType = instance.gender_type;
		// The header for field 2 is written before the range check, so on the failure path the
		// header is already in the writer's output.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		int genderValue = (int)genderType;
		if (genderValue >= 0 && genderValue <= 2) {
			ProtoWriter.WriteInt32(genderValue, writer);
		} else {
			ProtoWriter.ThrowEnumException(writer, genderType);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_ChangeGender Read(C2S_ChangeGender instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_ChangeGender();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1:
					instance.job_id = reader.ReadInt32();
					break;
				case 2: {
					// Applies the same 0..2 range as Write. For example, a wire value of 5 is
					// passed to ThrowEnumException, so both directions agree on which GenderType
					// values are legal.
					int genderValue = reader.ReadInt32();
					if (genderValue < 0 || genderValue > 2) {
						reader.ThrowEnumException(typeof(GenderType), genderValue);
					}
					instance.gender_type = (GenderType)genderValue;
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_ChangeGender();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Single-field message: job_id as an Int32 varint in field 1, followed by any extension data.
	/// </summary>
	private static void Write(C2S_ChangeJob instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ChangeJob)) {
			ThrowUnexpectedSubtype(typeof(C2S_ChangeJob), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.job_id, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_ChangeJob Read(C2S_ChangeJob instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_ChangeJob();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1:
					instance.job_id = reader.ReadInt32();
					break;
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_ChangeJob();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// user_id goes out as Int64 in field 1 and avatar_id as Int32 in field 2, and Read mirrors
	/// this with the matching widths.
	/// </summary>
	private static void Write(C2S_ChangeUserAvatar instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ChangeUserAvatar)) {
			ThrowUnexpectedSubtype(typeof(C2S_ChangeUserAvatar), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.avatar_id, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_ChangeUserAvatar Read(C2S_ChangeUserAvatar instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_ChangeUserAvatar();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1:
					instance.user_id = reader.ReadInt64();
					break;
				case 2:
					instance.avatar_id = reader.ReadInt32();
					break;
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_ChangeUserAvatar();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Field 2 carries map_id as an Int32 varint. Read assigns it straight back with no range
	/// check.
	/// </summary>
	private static void Write(C2S_ChangeUserCurrentChapter instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ChangeUserCurrentChapter)) {
			ThrowUnexpectedSubtype(typeof(C2S_ChangeUserCurrentChapter), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.map_id, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_ChangeUserCurrentChapter Read(C2S_ChangeUserCurrentChapter instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_ChangeUserCurrentChapter();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1:
					instance.user_id = reader.ReadInt64();
					break;
				case 2:
					instance.map_id = reader.ReadInt32();
					break;
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_ChangeUserCurrentChapter();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The two ItemInfo members are optional. A null item writes no header at all, so a reader
	/// leaves that member untouched rather than receiving an empty sub-message.
	/// </summary>
	private static void Write(C2S_ChangeUserEquip instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ChangeUserEquip)) {
			ThrowUnexpectedSubtype(typeof(C2S_ChangeUserEquip), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		ItemInfo weapon = instance.weapon_item_info;
		if (weapon != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			// StartSubItem and EndSubItem must bracket the nested Write so that the writer can
			// produce the length prefix that WireType.String requires.
			SubItemToken token = ProtoWriter.StartSubItem(weapon, writer);
			Write(weapon, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ItemInfo shield = instance.shield_item_info;
		if (shield != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(shield, writer);
			Write(shield, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_ChangeUserEquip Read(C2S_ChangeUserEquip instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_ChangeUserEquip();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1:
					instance.user_id = reader.ReadInt64();
					break;
				case 2: {
					// Passing the current weapon_item_info into Read lets a repeated field 2 merge
					// into the same ItemInfo, following protobuf's merge rule for embedded
					// messages, instead of replacing it.
					ItemInfo existing = instance.weapon_item_info;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ItemInfo weapon = Read(existing, reader);
					// EndSubItem closes the length-limited region opened by StartSubItem. The
					// outer loop's next ReadFieldHeader then continues after the nested message
					// instead of inside it.
					ProtoReader.EndSubItem(token, reader);
					// The member is assigned only when the nested Read hands back an object, so an
					// existing item is never replaced by null.
					if (weapon != null) {
						instance.weapon_item_info = weapon;
					}
					break;
				}
				case 3: {
					ItemInfo existing = instance.shield_item_info;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ItemInfo shield = Read(existing, reader);
					ProtoReader.EndSubItem(token, reader);
					if (shield != null) {
						instance.shield_item_info = shield;
					}
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_ChangeUserEquip();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// facilities_type is accepted only in 0..9 and sits between user_id (field 1) and level (field
	/// 3).
	/// </summary>
	private static void Write(C2S_ChangeUserFacilitiesLevel instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ChangeUserFacilitiesLevel)) {
			ThrowUnexpectedSubtype(typeof(C2S_ChangeUserFacilitiesLevel), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		FacilitiesType facilitiesType = instance.facilities_type;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		int facilitiesValue = (int)facilitiesType;
		// For example, a FacilitiesType with value 10 takes the ThrowEnumException branch, after
		// header 2 has been written.
		if (facilitiesValue >= 0 && facilitiesValue <= 9) {
			ProtoWriter.WriteInt32(facilitiesValue, writer);
		} else {
			ProtoWriter.ThrowEnumException(writer, facilitiesType);
		}
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.level, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_ChangeUserFacilitiesLevel Read(C2S_ChangeUserFacilitiesLevel instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_ChangeUserFacilitiesLevel();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1:
					instance.user_id = reader.ReadInt64();
					break;
				case 2: {
					// Uses the same 0..9 bound as Write. Any other wire value goes to
					// ThrowEnumException before the cast to FacilitiesType.
					int facilitiesValue = reader.ReadInt32();
					if (facilitiesValue < 0 || facilitiesValue > 9) {
						reader.ThrowEnumException(typeof(FacilitiesType), facilitiesValue);
					}
					instance.facilities_type = (FacilitiesType)facilitiesValue;
					break;
				}
				case 3:
					instance.level = reader.ReadInt32();
					break;
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_ChangeUserFacilitiesLevel();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// is_add is written as a varint boolean in field 3, and the field is emitted for false as well
	/// as true.
	/// </summary>
	private static void Write(C2S_ChangeUserFavorite instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ChangeUserFavorite)) {
			ThrowUnexpectedSubtype(typeof(C2S_ChangeUserFavorite), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.target_user_id, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(instance.is_add, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_ChangeUserFavorite Read(C2S_ChangeUserFavorite instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_ChangeUserFavorite();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1:
					instance.user_id = reader.ReadInt64();
					break;
				case 2:
					instance.target_user_id = reader.ReadInt64();
					break;
				case 3:
					// ReadBoolean decodes the varint in field 3 back to is_add.
					instance.is_add = reader.ReadBoolean();
					break;
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_ChangeUserFavorite();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The repeated int lists are written unpacked: every element gets its own field header. For
	/// example, help_ids [4, 7] becomes header 2, 4, header 2, 7.
	/// </summary>
	private static void Write(C2S_ChangeUserHelp instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ChangeUserHelp)) {
			ThrowUnexpectedSubtype(typeof(C2S_ChangeUserHelp), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		List<int> helpIds = instance.help_ids;
		// A null list and an empty list both produce no field-2 entries, so the wire form cannot
		// tell them apart.
		if (helpIds != null) {
			foreach (int helpId in helpIds) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(helpId, writer);
			}
		}
		// remove_help_ids follows the same unpacked scheme under field 3, written after every
		// help_ids entry.
		List<int> removeHelpIds = instance.remove_help_ids;
		if (removeHelpIds != null) {
			foreach (int helpId in removeHelpIds) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(helpId, writer);
			}
		}
		// Extension data goes last, after both lists.
		ProtoWriter.AppendExtensionData(instance, writer);
	}
}
