/*
 * Converts a set of protocol messages and two enums to and from the protocol buffer wire format,
 * using protobuf-net's ProtoWriter and ProtoReader with static Write and Read overloads. Each
 * message Write first rejects instances whose runtime type differs from the declared one. It then
 * emits fields in ascending field number, recursing into another Write for nested messages framed
 * by StartSubItem and EndSubItem, and ends by re-emitting any unknown fields the instance kept.
 * Each message Read loops over field headers until ReadFieldHeader returns 0, creates the instance
 * on the first header if none was passed, registers it with NoteObject, and stores unrecognised
 * field numbers as extension data, so a read followed by a write keeps them. Enum values are
 * checked against fixed wire numbers in both directions, and numbers outside them go to
 * ThrowEnumException.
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
	private static void Write(BuySpellType value, ProtoWriter writer) {
		// Unlike Read(BuySpellType), this writes the field 1 header itself, so a caller must not
		// write its own header before calling it.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		int number = (int)value;
		// A value of 2 writes the varint 2, while (BuySpellType)4 or -1 reaches ThrowEnumException
		// after the header has already been written.
		if (number >= 0 && number <= 3) {
			ProtoWriter.WriteInt32(number, writer);
		} else {
			ProtoWriter.ThrowEnumException(writer, value);
		}
	}

	/// <summary>
	/// Reads only the value, so the field header must already be consumed. 0 to 3 are accepted.
	/// </summary>
	private static BuySpellType Read(BuySpellType value, ProtoReader reader) {
		// Reads the varint as a 32-bit int; for example, a wire value of 3 returns
		// (BuySpellType)3.
		int number = reader.ReadInt32();
		// A wire value of 4 or -1 fails here, so an out-of-range spell type stops the read instead
		// of producing an unnamed enum value.
		if (number < 0 || number > 3) {
			reader.ThrowEnumException(typeof(BuySpellType), number);
		}
		return (BuySpellType)number;
	}

	/// <summary>
	/// Writes the id as field 1. Only the numbers that Read(PrpgMessageID) accepts are written:
	/// 0 and 101 to 334 less 205, 206 and 255 to 258.
	/// </summary>
	private static void Write(PrpgMessageID value, ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		int number = (int)value;
		// Worked cases: 0, 101, 204, 207, 254, 259 and 334 are written, while 100, 205, 206, 255
		// through 258, 335 and any negative value throw.
		if (number == 0 || (number >= 101 && number <= 334 && number != 205 && number != 206 && (number < 255 || number > 258))) {
			ProtoWriter.WriteInt32(number, writer);
		} else {
			ProtoWriter.ThrowEnumException(writer, value);
		}
	}

	/// <summary>
	/// Field 1 is always written, even for the first enum member, while fields 2 to 4 are skipped
	/// when null or zero, so a reader sees those as absent and keeps whatever the new instance
	/// starts with.
	/// </summary>
	private static void Write(C2S_AddFriend instance, ProtoWriter writer) {
		// Only the exact type passes; a subclass instance is rejected, because this writer knows
		// only this type's fields and would drop any others.
		if (instance.GetType() != typeof(C2S_AddFriend)) {
			ThrowUnexpectedSubtype(typeof(C2S_AddFriend), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// The enum is mapped to its wire number case by case rather than cast, so the numbers on
		// the wire stay 0 to 3 whatever the enum's own underlying values are; for example,
		// USER_SEARCH_TYPE_FRIEND_CODE writes 2.
		switch (instance.user_search_type) {
			case UserSearchType.USER_SEARCH_TYPE_FOLLOWER:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case UserSearchType.USER_SEARCH_TYPE_FACEBOOK:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case UserSearchType.USER_SEARCH_TYPE_FRIEND_CODE:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case UserSearchType.USER_SEARCH_TYPE_ACQUAINTANCE:
				ProtoWriter.WriteInt32(3, writer);
				break;
			default:
				// Any other value fails after the field 1 header has already gone out.
				ProtoWriter.ThrowEnumException(writer, instance.user_search_type);
				break;
		}
		// A null friend_code is left out entirely, but an empty string is still written as a
		// zero-length field.
		if (instance.friend_code != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(instance.friend_code, writer);
		}
		// Zero ids are omitted, so the reader cannot tell a zero id apart from one that was never
		// sent.
		if (instance.add_user_id != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt64(instance.add_user_id, writer);
		}
		if (instance.fecebook_id != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt64(instance.fecebook_id, writer);
		}
		// Re-emits the unknown fields that an earlier Read stored on this instance, so they
		// survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Passing an existing instance merges the stream into it. Passing null makes the method create
	/// one lazily on the first field header, so an empty stream still reaches the fallback at the
	/// end.
	/// </summary>
	private static C2S_AddFriend Read(C2S_AddFriend instance, ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, and
		// that ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_AddFriend();
				// NoteObject registers the new object with the reader as soon as it exists, before
				// any field is assigned.
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					// Inverse of the switch in Write: wire values 0 to 3 map back to the four
					// members, for example 2 gives USER_SEARCH_TYPE_FRIEND_CODE, and 4 throws.
					int value = reader.ReadInt32();
					switch (value) {
						case 0:
							instance.user_search_type = UserSearchType.USER_SEARCH_TYPE_FOLLOWER;
							break;
						case 1:
							instance.user_search_type = UserSearchType.USER_SEARCH_TYPE_FACEBOOK;
							break;
						case 2:
							instance.user_search_type = UserSearchType.USER_SEARCH_TYPE_FRIEND_CODE;
							break;
						case 3:
							instance.user_search_type = UserSearchType.USER_SEARCH_TYPE_ACQUAINTANCE;
							break;
						default:
							reader.ThrowEnumException(typeof(UserSearchType), value);
							break;
					}
					break;
				}
				case 2: {
					// A scalar field that appears more than once is overwritten each time, so the
					// last occurrence in the stream wins.
					instance.friend_code = reader.ReadString();
					break;
				}
				case 3: {
					instance.add_user_id = reader.ReadInt64();
					break;
				}
				case 4: {
					instance.fecebook_id = reader.ReadInt64();
					break;
				}
				default:
					// Any field number other than 1 to 4, such as 5, is kept as extension data
					// instead of being skipped, and Write appends it again.
					reader.AppendExtensionData(instance);
					break;
			}
		}
		// Reached only when the stream held no fields and null was passed in; it makes sure the
		// result is never null.
		if (instance == null) {
			instance = new C2S_AddFriend();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// All three fields are written unconditionally, so zero ids and a false is_agree still appear
	/// on the wire, unlike the optional fields of C2S_AddFriend.
	/// </summary>
	private static void Write(C2S_AgreeFriendManual instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_AgreeFriendManual)) {
			ThrowUnexpectedSubtype(typeof(C2S_AgreeFriendManual), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.target_user_id, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(instance.is_agree, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Fields 1 to 3 map to the two ids and the flag; a repeated field overwrites the earlier
	/// value, and any other number goes to extension data.
	/// </summary>
	private static C2S_AgreeFriendManual Read(C2S_AgreeFriendManual instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_AgreeFriendManual();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.user_id = reader.ReadInt64();
					break;
				}
				case 2: {
					instance.target_user_id = reader.ReadInt64();
					break;
				}
				case 3: {
					instance.is_agree = reader.ReadBoolean();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_AgreeFriendManual();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Both ids are always written, even when zero; comment is written only when it is non-null.
	/// </summary>
	private static void Write(C2S_ApplyFriendManual instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_ApplyFriendManual)) {
			ThrowUnexpectedSubtype(typeof(C2S_ApplyFriendManual), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.target_user_id, writer);
		if (instance.comment != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(instance.comment, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_ApplyFriendManual Read(C2S_ApplyFriendManual instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_ApplyFriendManual();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.user_id = reader.ReadInt64();
					break;
				}
				case 2: {
					instance.target_user_id = reader.ReadInt64();
					break;
				}
				case 3: {
					instance.comment = reader.ReadString();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_ApplyFriendManual();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// delivery_tx_id is always written and delivery_receipt only when non-null. item_list must be
	/// non-null for the foreach, and each element becomes its own field 3 entry, so an empty list
	/// writes nothing for field 3.
	/// </summary>
	private static void Write(C2S_BuyGem instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_BuyGem)) {
			ThrowUnexpectedSubtype(typeof(C2S_BuyGem), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.delivery_tx_id, writer);
		if (instance.delivery_receipt != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(instance.delivery_receipt, writer);
		}
		foreach (var element in instance.item_list) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			// StartSubItem and EndSubItem bracket the nested Write so that the element is framed
			// as a length-delimited value; the token from StartSubItem goes back to EndSubItem for
			// the same element.
			SubItemToken token = ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_BuyGem Read(C2S_BuyGem instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_BuyGem();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.delivery_tx_id = reader.ReadInt64();
					break;
				}
				case 2: {
					instance.delivery_receipt = reader.ReadString();
					break;
				}
				case 3: {
					// Each field 3 occurrence is one element: the sub-item is opened, a fresh
					// HspItemInfo is read by passing null, and the result is appended. List order
					// follows stream order, and elements already in a merged instance are kept.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					instance.item_list.Add(Read((HspItemInfo)null, reader));
					// Closes the framing opened above, so reading resumes at this message's level
					// for the next header.
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_BuyGem();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Only user_id is unconditional; shop_key_name, current_gem and current_gold are dropped when
	/// null or zero.
	/// </summary>
	private static void Write(C2S_BuyUserGold instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_BuyUserGold)) {
			ThrowUnexpectedSubtype(typeof(C2S_BuyUserGold), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		if (instance.shop_key_name != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(instance.shop_key_name, writer);
		}
		if (instance.current_gem != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(instance.current_gem, writer);
		}
		if (instance.current_gold != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(instance.current_gold, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_BuyUserGold Read(C2S_BuyUserGold instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_BuyUserGold();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.user_id = reader.ReadInt64();
					break;
				}
				case 2: {
					instance.shop_key_name = reader.ReadString();
					break;
				}
				case 3: {
					instance.current_gem = reader.ReadInt32();
					break;
				}
				case 4: {
					instance.current_gold = reader.ReadInt32();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_BuyUserGold();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Fields 1 to 4 are always written. The nested item_info goes out only when present, and
	/// fields 6 to 10 only when nonzero or, for base_shop_flg, true.
	/// </summary>
	private static void Write(C2S_BuyUserItem instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_BuyUserItem)) {
			ThrowUnexpectedSubtype(typeof(C2S_BuyUserItem), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.user_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(instance.seller_user_id, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.shop_list_normal_index, writer);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.shop_list_option_index, writer);
		if (instance.item_info != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token5 = ProtoWriter.StartSubItem(instance.item_info, writer);
			Write(instance.item_info, writer);
			ProtoWriter.EndSubItem(token5, writer);
		}
		if (instance.shop_type != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(instance.shop_type, writer);
		}
		if (instance.base_shop_flg != false) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(instance.base_shop_flg, writer);
		}
		if (instance.money_type != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(instance.money_type, writer);
		}
		if (instance.current_gem != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(instance.current_gem, writer);
		}
		if (instance.current_gold != 0) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(instance.current_gold, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static C2S_BuyUserItem Read(C2S_BuyUserItem instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_BuyUserItem();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.user_id = reader.ReadInt64();
					break;
				}
				case 2: {
					instance.seller_user_id = reader.ReadInt64();
					break;
				}
				case 3: {
					instance.shop_list_normal_index = reader.ReadInt32();
					break;
				}
				case 4: {
					instance.shop_list_option_index = reader.ReadInt32();
					break;
				}
				case 5: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The current item_info is passed in rather than null, so a second field 5 in
					// the stream is handed the object built from the first instead of a fresh one.
					instance.item_info = Read(instance.item_info, reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				case 6: {
					instance.shop_type = reader.ReadInt32();
					break;
				}
				case 7: {
					instance.base_shop_flg = reader.ReadBoolean();
					break;
				}
				case 8: {
					instance.money_type = reader.ReadInt32();
					break;
				}
				case 9: {
					instance.current_gem = reader.ReadInt32();
					break;
				}
				case 10: {
					instance.current_gold = reader.ReadInt32();
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_BuyUserItem();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// No fields are written here, so only stored extension data goes out; an instance with none
	/// produces zero bytes.
	/// </summary>
	private static void Write(C2S_BuyUserSpell instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(C2S_BuyUserSpell)) {
			ThrowUnexpectedSubtype(typeof(C2S_BuyUserSpell), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// With no known field numbers, every header goes to extension data, and an empty stream still
	/// yields a new instance.
	/// </summary>
	private static C2S_BuyUserSpell Read(C2S_BuyUserSpell instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new C2S_BuyUserSpell();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new C2S_BuyUserSpell();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Same handling as C2S_BuyUserSpell: only extension data is written.
	/// </summary>
	private static void Write(S2C_Logout instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_Logout)) {
			ThrowUnexpectedSubtype(typeof(S2C_Logout), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Every field is kept as extension data; an empty stream returns a new S2C_Logout.
	/// </summary>
	private static S2C_Logout Read(S2C_Logout instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_Logout();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_Logout();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Box ids are written unpacked, with one field 1 header per id. Fields 2 to 5 always follow, 6
	/// to 8 only when nonzero, and then each item_info and job_info element as its own field 9 or
	/// 10 entry; all three lists must be non-null.
	/// </summary>
	private static void Write(S2C_OpenUserItemBox instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_OpenUserItemBox)) {
			ThrowUnexpectedSubtype(typeof(S2C_OpenUserItemBox), instance.GetType());
		}
		foreach (var element in instance.opend_item_box_id_list) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(element, writer);
		}
		// gem, gem_art, gold and gold_art are written even when zero, so they are always present
		// for the reader.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gem, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gem_art, writer);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gold, writer);
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gold_art, writer);
		if (instance.stamina != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(instance.stamina, writer);
		}
		if (instance.stamina_max != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(instance.stamina_max, writer);
		}
		if (instance.recover_stamina_sec != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(instance.recover_stamina_sec, writer);
		}
		foreach (var element in instance.item_info) {
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (var element in instance.job_info) {
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_OpenUserItemBox Read(S2C_OpenUserItemBox instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_OpenUserItemBox();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					// Field 1 is accepted in both encodings. A String wire type means a packed
					// run, so one header whose payload holds 5 and 7 adds both ids in that order,
					// while a Variant wire type carries one id per header, as Write produces.
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// HasSubValue reports whether another varint remains inside the packed
						// payload, and stops at the payload's length.
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							instance.opend_item_box_id_list.Add(reader.ReadInt64());
						}
						ProtoReader.EndSubItem(token, reader);
					} else {
						instance.opend_item_box_id_list.Add(reader.ReadInt64());
					}
					break;
				}
				case 2: {
					instance.gem = reader.ReadInt32();
					break;
				}
				case 3: {
					instance.gem_art = reader.ReadInt32();
					break;
				}
				case 4: {
					instance.gold = reader.ReadInt32();
					break;
				}
				case 5: {
					instance.gold_art = reader.ReadInt32();
					break;
				}
				case 6: {
					instance.stamina = reader.ReadInt32();
					break;
				}
				case 7: {
					instance.stamina_max = reader.ReadInt32();
					break;
				}
				case 8: {
					instance.recover_stamina_sec = reader.ReadInt32();
					break;
				}
				case 9: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each field 9 or 10 occurrence adds one freshly read element, so stream order
					// is kept.
					instance.item_info.Add(Read((ItemInfo)null, reader));
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				case 10: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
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
			instance = new S2C_OpenUserItemBox();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// gem and gem_art are always written; info only when non-null.
	/// </summary>
	private static void Write(S2C_PlayAbilityGacha instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_PlayAbilityGacha)) {
			ThrowUnexpectedSubtype(typeof(S2C_PlayAbilityGacha), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gem, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gem_art, writer);
		if (instance.info != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(instance.info, writer);
			Write(instance.info, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_PlayAbilityGacha Read(S2C_PlayAbilityGacha instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_PlayAbilityGacha();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.gem = reader.ReadInt32();
					break;
				}
				case 2: {
					instance.gem_art = reader.ReadInt32();
					break;
				}
				case 3: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The existing info object is passed to the nested Read, so a repeated field 3
					// is handed the earlier object.
					instance.info = Read(instance.info, reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_PlayAbilityGacha();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Fields 1 to 7 are always written. The three lists repeat fields 8 to 10 once per element and
	/// must be non-null, and the two bonus messages go out as fields 11 and 12 only when present.
	/// </summary>
	private static void Write(S2C_PlayJobGacha instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_PlayJobGacha)) {
			ThrowUnexpectedSubtype(typeof(S2C_PlayJobGacha), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.acquired_job_id, writer);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.level, writer);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.exp, writer);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gem, writer);
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gem_art, writer);
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gold, writer);
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(instance.gold_art, writer);
		foreach (var element in instance.data_list) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		foreach (var element in instance.item_info_list) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		foreach (var element in instance.job_info_list) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(element, writer);
			Write(element, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		if (instance.bonus_item_info != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token11 = global::ProtoBuf.ProtoWriter.StartSubItem(instance.bonus_item_info, writer);
			Write(instance.bonus_item_info, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token11, writer);
		}
		if (instance.bonus_job_info != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.SubItemToken token12 = global::ProtoBuf.ProtoWriter.StartSubItem(instance.bonus_job_info, writer);
			Write(instance.bonus_job_info, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token12, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// The read is split into two switches. The first handles the message-typed fields 8 to 12,
	/// each creating the instance itself and using continue to go straight to the next header. Any
	/// other number falls out of it to the shared creation step and to the second switch, which
	/// handles the scalar fields 1 to 7 and unknown numbers.
	/// </summary>
	private static S2C_PlayJobGacha Read(S2C_PlayJobGacha instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			// A case added to this switch must end with continue; a break would fall through to
			// the second switch, whose default would handle the same field again after its value
			// has been consumed.
			switch (field) {
				case 8: {
					if (instance == null) { instance = new global::Protocol.S2C_PlayJobGacha(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null reads a fresh GachaData for every field 8 occurrence, so
					// repeated entries append rather than merge.
					instance.data_list.Add(Read((global::Protocol.S2C_PlayJobGacha.GachaData)null, reader));
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					continue;
				}
				case 9: {
					if (instance == null) { instance = new global::Protocol.S2C_PlayJobGacha(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					instance.item_info_list.Add(Read((global::Protocol.ItemInfo)null, reader));
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					continue;
				}
				case 10: {
					if (instance == null) { instance = new global::Protocol.S2C_PlayJobGacha(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					instance.job_info_list.Add(Read((global::Protocol.JobInfo)null, reader));
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					continue;
				}
				case 11: {
					if (instance == null) { instance = new global::Protocol.S2C_PlayJobGacha(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// The bonus fields pass their current value in, so a repeated field 11 or 12
					// is handed the earlier object rather than a new one.
					instance.bonus_item_info = Read(instance.bonus_item_info, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					continue;
				}
				case 12: {
					if (instance == null) { instance = new global::Protocol.S2C_PlayJobGacha(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					instance.bonus_job_info = Read(instance.bonus_job_info, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					continue;
				}
			}
			// Reached only for field numbers the first switch did not take, so the instance exists
			// before the scalar assignments below.
			if (instance == null) {
				instance = new S2C_PlayJobGacha();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.acquired_job_id = reader.ReadInt32();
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
				case 4: {
					instance.gem = reader.ReadInt32();
					break;
				}
				case 5: {
					instance.gem_art = reader.ReadInt32();
					break;
				}
				case 6: {
					instance.gold = reader.ReadInt32();
					break;
				}
				case 7: {
					instance.gold_art = reader.ReadInt32();
					break;
				}
				default:
					// Numbers 8 to 12 never get here, so only numbers outside 1 to 12 become
					// extension data.
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_PlayJobGacha();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// user_info is the only field and is written only when non-null, so a null one leaves nothing
	/// on the wire but extension data.
	/// </summary>
	private static void Write(S2C_RecoverUserStamina instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_RecoverUserStamina)) {
			ThrowUnexpectedSubtype(typeof(S2C_RecoverUserStamina), instance.GetType());
		}
		if (instance.user_info != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token1 = ProtoWriter.StartSubItem(instance.user_info, writer);
			Write(instance.user_info, writer);
			ProtoWriter.EndSubItem(token1, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static S2C_RecoverUserStamina Read(S2C_RecoverUserStamina instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_RecoverUserStamina();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The existing user_info is passed in, so a repeated field 1 is handed the
					// object built from the earlier one.
					instance.user_info = Read(instance.user_info, reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_RecoverUserStamina();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// No fields are written here, so only stored extension data goes out.
	/// </summary>
	private static void Write(S2C_RemoveFacebookId instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_RemoveFacebookId)) {
			ThrowUnexpectedSubtype(typeof(S2C_RemoveFacebookId), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Every header is stored as extension data; an empty stream yields a new instance.
	/// </summary>
	private static S2C_RemoveFacebookId Read(S2C_RemoveFacebookId instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_RemoveFacebookId();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_RemoveFacebookId();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Like S2C_RemoveFacebookId, this writes only the extension data kept from an earlier read.
	/// </summary>
	private static void Write(S2C_RemoveUserFriendList instance, ProtoWriter writer) {
		if (instance.GetType() != typeof(S2C_RemoveUserFriendList)) {
			ThrowUnexpectedSubtype(typeof(S2C_RemoveUserFriendList), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Every field goes to extension data, and an empty stream returns a new instance.
	/// </summary>
	private static S2C_RemoveUserFriendList Read(S2C_RemoveUserFriendList instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (instance == null) {
				instance = new S2C_RemoveUserFriendList();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				default:
					reader.AppendExtensionData(instance);
					break;
			}
		}
		if (instance == null) {
			instance = new S2C_RemoveUserFriendList();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Uses the same two-switch layout as Read(S2C_PlayJobGacha). Fields 14 to 16 are handled first
	/// and continue to the next header, while 1 to 13 and unknown numbers go through the shared
	/// creation step and the second switch.
	/// </summary>
	private static S2C_Login Read(S2C_Login instance, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 14: {
					if (instance == null) { instance = new global::Protocol.S2C_Login(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
					// Interrupt status: 0 gives INTERRUPT_STAGE_NONE, 1 gives
					// INTERRUPT_STAGE_EXIST, and for example 2 throws.
					int value = reader.ReadInt32();
					switch (value) {
						case 0:
							instance.interrupt_stage_status = global::Protocol.InterruptStageStatusType.INTERRUPT_STAGE_NONE;
							break;
						case 1:
							instance.interrupt_stage_status = global::Protocol.InterruptStageStatusType.INTERRUPT_STAGE_EXIST;
							break;
						default:
							reader.ThrowEnumException(typeof(global::Protocol.InterruptStageStatusType), value);
							break;
					}
					continue;
				}
				case 15: {
					if (instance == null) { instance = new global::Protocol.S2C_Login(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
					// Fields 15 and 16 are plain ints stored without a range check.
					instance.dungeon_start_status = reader.ReadInt32();
					continue;
				}
				case 16: {
					if (instance == null) { instance = new global::Protocol.S2C_Login(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
					instance.dungeon_floor_id = reader.ReadInt32();
					continue;
				}
			}
			if (instance == null) {
				instance = new S2C_Login();
				ProtoReader.NoteObject(instance, reader);
			}
			switch (field) {
				case 1: {
					instance.user_id = reader.ReadInt64();
					break;
				}
				case 2: {
					instance.auth_ticket = reader.ReadString();
					break;
				}
				case 3: {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passes any user_facilities already set, so a repeated field 3 is handed the
					// earlier object.
					instance.user_facilities = Read(instance.user_facilities, reader);
					ProtoReader.EndSubItem(token, reader);
					break;
				}
				case 4: {
					// read_help_id, message_flg_id and randam_msg_serial_id each accept packed or
					// unpacked encoding and append every value in stream order, so ids from
					// several occurrences accumulate rather than replace one another.
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							instance.read_help_id.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					} else {
						instance.read_help_id.Add(reader.ReadInt32());
					}
					break;
				}
				case 5: {
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							instance.message_flg_id.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					} else {
						instance.message_flg_id.Add(reader.ReadInt32());
					}
					break;
				}
				case 6: {
					instance.update_fb_friend = reader.ReadBoolean();
					break;
				}
				case 7: {
					instance.server_unix_time = reader.ReadInt32();
					break;
				}
				case 8: {
					instance.server_ip = reader.ReadString();
					break;
				}
				case 9: {
					instance.server_version = reader.ReadString();
					break;
				}
				case 10: {
					if (reader.WireType == WireType.String) {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							instance.randam_msg_serial_id.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					} else {
						instance.randam_msg_serial_id.Add(reader.ReadInt32());
					}
					break;
				}
				case 11: {
					instance.country_code = reader.ReadString();
					break;
				}
				case 12: {
					// Only 0 and 1 map to LanguageType, to LANGUAGE_TYPE_ENGLISH and
					// LANGUAGE_TYPE_JAPANESE; any other number, such as 2, throws.
					int value = reader.ReadInt32();
					switch (value) {
						case 0:
							instance.language_type = LanguageType.LANGUAGE_TYPE_ENGLISH;
							break;
						case 1:
							instance.language_type = LanguageType.LANGUAGE_TYPE_JAPANESE;
							break;
						default:
							reader.ThrowEnumException(typeof(LanguageType), value);
							break;
					}
					break;
				}
				case 13: {
					instance.help_id = reader.ReadString();
					break;
				}
				default:
					// Fields 14 to 16 never reach this switch, so only numbers above 16 become
					// extension data.
					reader.AppendExtensionData(instance);
					break;
			}
		}
		// A stream with no fields and no instance passed still returns a new S2C_Login rather than
		// null.
		if (instance == null) {
			instance = new S2C_Login();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

}
