/*
 * Serializes a Protocol.PrpgMessage into protobuf wire format through protobuf-net's ProtoWriter,
 * as one Write overload of the sealed partial PrpgSerializer. After an exact-type check it writes
 * session_info as field 1 and msg_id as a varint in field 2. It then writes each non-null payload
 * property, msg_101 through msg_334, as a length-delimited sub-message under its own field number,
 * and ends with any retained extension data. Every nested object is handed to the matching Write
 * overload between StartSubItem and EndSubItem, so all of those overloads share one writer and its
 * position. A single object local holds each field value in turn.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrpgSerializer : TypeModel {
	/// <summary>
	/// The caller passes a writer positioned inside the enclosing message, and this method writes
	/// only field headers and bodies. Any length prefix around this PrpgMessage as a whole
	/// therefore belongs to whoever opened that sub-item. The steps run in ascending field order
	/// and read only obj and its nested objects, so the byte layout is fixed by the property values
	/// alone.
	/// </summary>
	private static void Write(global::Protocol.PrpgMessage obj, global::ProtoBuf.ProtoWriter dest) {
		// A null obj fails here with a NullReferenceException before anything reaches dest,
		// because GetType is an instance call.
		System.Type type = obj.GetType();
		// The comparison is exact type equality, not assignability, so an instance of a class
		// derived from PrpgMessage takes this branch even though the parameter type accepts it.
		// ThrowUnexpectedSubtype is given the expected and the actual type. Because this check
		// comes first, nothing has been written to dest when that call is made.
		if(type != typeof(global::Protocol.PrpgMessage)) ThrowUnexpectedSubtype(typeof(global::Protocol.PrpgMessage), type);
		// One shared slot of type object holds each field value in turn. Every block assigns it
		// immediately before testing it, so a null check never sees the value left by the previous
		// field. The casts below turn it back into the static type that each Write overload
		// expects.
		object value;
		// session_info = 1
		value = obj.session_info;
		// A null session_info is skipped entirely, with no tag and no length, so a reader sees
		// field 1 as absent rather than empty. A non-null SessionInfo is always written. If its
		// own Write emits no bytes, the field still appears as 0x0A 0x00.
		if(value != null) {
			// Field 1 with the length-delimited wire type gives (1 << 3) | 2 = 10, the single tag
			// byte 0x0A. Field numbers up to 15 fit in one tag byte, so fields 1 and 2 are the
			// only one-byte tags this method writes.
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			// StartSubItem opens a length-delimited region for the nested object and returns a
			// token that identifies it. Everything written to dest between this call and the
			// matching EndSubItem is counted into this field's length. No bytes for the outer
			// message may be written in that span.
			SubItemToken tok_session_info = ProtoWriter.StartSubItem(value, dest);
			// The cast from object selects the SessionInfo overload of Write at compile time. That
			// overload writes into the same dest, so its output lands inside the region opened
			// above. Any sub-items it starts itself must be closed before control returns here.
			Write((global::Protocol.SessionInfo)value, dest);
			// EndSubItem closes the region named by the token and settles the varint length that
			// precedes the body. Tokens must be closed in the reverse order of opening; a token
			// from another block would break the nesting. Example: a 300-byte body gets the length
			// 0xAC 0x02, because 300 = 2 * 128 + 44 and 44 | 0x80 = 0xAC.
			ProtoWriter.EndSubItem(tok_session_info, dest);
		}
		// msg_id = 2
		value = obj.msg_id;
		// Unlike the reference fields, msg_id has no null test and no default-value skip. Its tag,
		// (2 << 3) | 0 = 16 or byte 0x10, is written for every message. The tag goes out before
		// the switch, so when the value turns out to be unlisted, the header is already in dest.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		// The enum was boxed into value on the line above, and this cast unboxes it for the
		// switch. Each case writes its member's own integer, so for a listed member the output
		// equals writing (int)value. What the switch adds is that only values naming a listed
		// member reach the stream. C# rejects two case labels with the same constant, so every
		// listed member has a distinct integer value.
		switch((global::Protocol.PrpgMessageID)value) {
			// UNKNOWN_MESSAGE_ID is treated like any other listed member: it is written, not
			// omitted. A reader therefore receives an explicit value in field 2 instead of
			// inferring one from absence.
			case global::Protocol.PrpgMessageID.UNKNOWN_MESSAGE_ID:
				// WriteInt32 encodes the integer as a plain varint, which is what the Variant
				// header above announced. Values 0 to 127 take one byte after the 0x10 tag, and
				// 128 to 16383 take two. A negative value would be sign-extended to ten bytes,
				// since int32 varints are not zigzag-encoded.
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.UNKNOWN_MESSAGE_ID, dest);
				break;
			// From here the cases come in C2S_ and S2C_ pairs by name, and each writes only its
			// own constant. A member added to the enum without a case here would go to the default
			// branch instead of the stream.
			case global::Protocol.PrpgMessageID.REQ_SAMPLE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.REQ_SAMPLE, dest);
				break;
			case global::Protocol.PrpgMessageID.RES_SAMPLE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.RES_SAMPLE, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_ECHO:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_ECHO, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_ECHO:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_ECHO, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CREATE_CHARA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CREATE_CHARA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CREATE_CHARA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CREATE_CHARA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_LOGIN:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_LOGIN, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_LOGIN:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_LOGIN, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_LOGOUT:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_LOGOUT, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_LOGOUT:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_LOGOUT, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_INFO:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_INFO, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_INFO:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_INFO, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_ITEM_INFO:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_ITEM_INFO, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_ITEM_INFO:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_ITEM_INFO, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_STAGE_SCORE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_STAGE_SCORE, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_STAGE_SCORE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_STAGE_SCORE, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_RANKING:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_RANKING, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_RANKING:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_RANKING, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_START_STAGE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_START_STAGE, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_START_STAGE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_START_STAGE, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SET_STAGE_RESULT:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SET_STAGE_RESULT, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SET_STAGE_RESULT:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SET_STAGE_RESULT, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_COFFIN_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_COFFIN_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_COFFIN_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_COFFIN_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_FELLOWSHIP_RECORD:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_FELLOWSHIP_RECORD, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_FELLOWSHIP_RECORD:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_FELLOWSHIP_RECORD, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CREATE_USER_NPC:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CREATE_USER_NPC, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CREATE_USER_NPC:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CREATE_USER_NPC, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_NPC_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_NPC_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_NPC_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_NPC_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CANCEL_USER_NPC:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CANCEL_USER_NPC, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CANCEL_USER_NPC:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CANCEL_USER_NPC, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_PARTNERSHIP_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_PARTNERSHIP_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_PARTNERSHIP_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_PARTNERSHIP_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CREATE_USER_PARTNERSHIP:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CREATE_USER_PARTNERSHIP, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CREATE_USER_PARTNERSHIP:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CREATE_USER_PARTNERSHIP, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CANCEL_USER_PARTNERSHIP:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CANCEL_USER_PARTNERSHIP, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CANCEL_USER_PARTNERSHIP:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CANCEL_USER_PARTNERSHIP, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_SIMPLE_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_SIMPLE_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_SIMPLE_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_SIMPLE_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_SEQUENCE_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_SEQUENCE_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_SEQUENCE_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_SEQUENCE_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_SEQUENCE_STATUS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_SEQUENCE_STATUS, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_SEQUENCE_STATUS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_SEQUENCE_STATUS, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_ITEM_BAG:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_ITEM_BAG, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_ITEM_BAG:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_ITEM_BAG, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_WAREHOUSE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_WAREHOUSE, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_WAREHOUSE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_WAREHOUSE, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_ITEM_BOX:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_ITEM_BOX, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_ITEM_BOX:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_ITEM_BOX, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_OPEN_USER_ITEM_BOX:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_OPEN_USER_ITEM_BOX, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_OPEN_USER_ITEM_BOX:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_OPEN_USER_ITEM_BOX, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SET_USER_STAGE_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SET_USER_STAGE_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SET_USER_STAGE_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SET_USER_STAGE_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_STAGE_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_STAGE_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_STAGE_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_STAGE_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SET_USER_CHAPTER_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SET_USER_CHAPTER_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SET_USER_CHAPTER_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SET_USER_CHAPTER_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_CHAPTER_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_CHAPTER_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_CHAPTER_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_CHAPTER_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_EQUIP:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_EQUIP, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_EQUIP:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_EQUIP, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_FAVORITE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_FAVORITE, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_FAVORITE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_FAVORITE, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_USE_USER_GEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_USE_USER_GEM, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_USE_USER_GEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_USE_USER_GEM, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_SHOP_ITEM_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_SHOP_ITEM_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_SHOP_ITEM_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_SHOP_ITEM_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_BUY_USER_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_BUY_USER_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_BUY_USER_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_BUY_USER_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SALE_USER_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SALE_USER_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SALE_USER_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SALE_USER_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_OPEN_SEQUENCE_INFO_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_OPEN_SEQUENCE_INFO_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_OPEN_SEQUENCE_INFO_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_OPEN_SEQUENCE_INFO_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_ENTRY_FACEBOOK_ID:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_ENTRY_FACEBOOK_ID, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_ENTRY_FACEBOOK_ID:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_ENTRY_FACEBOOK_ID, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_UPDATE_USER_FACEBOOK_FRIEND:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_UPDATE_USER_FACEBOOK_FRIEND, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_UPDATE_USER_FACEBOOK_FRIEND:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_UPDATE_USER_FACEBOOK_FRIEND, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_FRIEND_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_FRIEND_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_FRIEND_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_FRIEND_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_REMOVE_USER_FRIEND_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_REMOVE_USER_FRIEND_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_REMOVE_USER_FRIEND_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_REMOVE_USER_FRIEND_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_APPLY_FRIEND_MANUAL:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_APPLY_FRIEND_MANUAL, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_APPLY_FRIEND_MANUAL:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_APPLY_FRIEND_MANUAL, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_FRIEND_APPLICATION:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_FRIEND_APPLICATION, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_FRIEND_APPLICATION:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_FRIEND_APPLICATION, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_AGREE_FRIEND_MANUAL:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_AGREE_FRIEND_MANUAL, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_AGREE_FRIEND_MANUAL:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_AGREE_FRIEND_MANUAL, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_INTERESTS_STAGE_STATUS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_INTERESTS_STAGE_STATUS, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_INTERESTS_STAGE_STATUS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_INTERESTS_STAGE_STATUS, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_REMOVE_FACEBOOK_ID:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_REMOVE_FACEBOOK_ID, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_REMOVE_FACEBOOK_ID:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_REMOVE_FACEBOOK_ID, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_PARTNERSHIP_CANDIDATE_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_PARTNERSHIP_CANDIDATE_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_PARTNERSHIP_CANDIDATE_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_PARTNERSHIP_CANDIDATE_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SEARCH_USER_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SEARCH_USER_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SEARCH_USER_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SEARCH_USER_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_BLOCK_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_BLOCK_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_BLOCK_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_BLOCK_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CREATE_USER_BLOCK_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CREATE_USER_BLOCK_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CREATE_USER_BLOCK_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CREATE_USER_BLOCK_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CANCEL_USER_BLOCK_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CANCEL_USER_BLOCK_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CANCEL_USER_BLOCK_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CANCEL_USER_BLOCK_LIST, dest);
				break;
			// The cases step from the CHECK_NEW_ARRIVALS pair straight to the RECOVER_USER_STAMINA
			// pair. The payload blocks below likewise step from field 204 straight to field 207.
			case global::Protocol.PrpgMessageID.C2S_CHECK_NEW_ARRIVALS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHECK_NEW_ARRIVALS, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHECK_NEW_ARRIVALS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHECK_NEW_ARRIVALS, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_RECOVER_USER_STAMINA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_RECOVER_USER_STAMINA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_RECOVER_USER_STAMINA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_RECOVER_USER_STAMINA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_EXPAND_USER_STAMINA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_EXPAND_USER_STAMINA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_EXPAND_USER_STAMINA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_EXPAND_USER_STAMINA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHECK_START_STAGE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHECK_START_STAGE, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHECK_START_STAGE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHECK_START_STAGE, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_FRIEND_CODE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_FRIEND_CODE, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_FRIEND_CODE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_FRIEND_CODE, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SYNTHESIS_USER_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SYNTHESIS_USER_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SYNTHESIS_USER_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SYNTHESIS_USER_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_UPDATE_USER_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_UPDATE_USER_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_UPDATE_USER_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_UPDATE_USER_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_STAGE_STAR:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_STAGE_STAR, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_STAGE_STAR:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_STAGE_STAR, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_AVATAR:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_AVATAR, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_AVATAR:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_AVATAR, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_FACILITIES_LEVEL:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_FACILITIES_LEVEL, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_FACILITIES_LEVEL:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_FACILITIES_LEVEL, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_FICKLE_FORGING_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_FICKLE_FORGING_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_FICKLE_FORGING_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_FICKLE_FORGING_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_FORGE_FICKLE_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_FORGE_FICKLE_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_FORGE_FICKLE_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_FORGE_FICKLE_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_BUY_USER_SPELL:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_BUY_USER_SPELL, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_BUY_USER_SPELL:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_BUY_USER_SPELL, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_SPELL_SHOP_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_SPELL_SHOP_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_SPELL_SHOP_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_SPELL_SHOP_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_SPELL_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_SPELL_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_SPELL_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_SPELL_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_END_SEQUENCE_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_END_SEQUENCE_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_END_SEQUENCE_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_END_SEQUENCE_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_EXCELLENT_USER_INFO:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_EXCELLENT_USER_INFO, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_EXCELLENT_USER_INFO:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_EXCELLENT_USER_INFO, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SEND_COFFIN_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SEND_COFFIN_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SEND_COFFIN_ITEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SEND_COFFIN_ITEM, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_RESET_USER_SEQUENCE_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_RESET_USER_SEQUENCE_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_RESET_USER_SEQUENCE_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_RESET_USER_SEQUENCE_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_CURRENT_CHAPTER:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_CURRENT_CHAPTER, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_CURRENT_CHAPTER:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_CURRENT_CHAPTER, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_BUY_USER_GOLD:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_BUY_USER_GOLD, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_BUY_USER_GOLD:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_BUY_USER_GOLD, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_STAR_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_STAR_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_STAR_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_STAR_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CONTINUE_USER_DUNGEON:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CONTINUE_USER_DUNGEON, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CONTINUE_USER_DUNGEON:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CONTINUE_USER_DUNGEON, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_HELP:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_HELP, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_HELP:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_HELP, dest);
				break;
			// After the CHANGE_USER_MESSAGE_FLG pair the cases continue with SYNTHESIS_USER_EQUIP.
			// The matching payload blocks jump from field 254 to field 259.
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_MESSAGE_FLG:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_MESSAGE_FLG, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_MESSAGE_FLG:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_MESSAGE_FLG, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SYNTHESIS_USER_EQUIP:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SYNTHESIS_USER_EQUIP, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SYNTHESIS_USER_EQUIP:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SYNTHESIS_USER_EQUIP, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_INFOMATION:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_INFOMATION, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_INFOMATION:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_INFOMATION, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_ASSET_SERVER_INFO:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_ASSET_SERVER_INFO, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_ASSET_SERVER_INFO:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_ASSET_SERVER_INFO, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_EXTEND_ITEM_BAG:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_EXTEND_ITEM_BAG, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_EXTEND_ITEM_BAG:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_EXTEND_ITEM_BAG, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_PLAY_JOB_GACHA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_PLAY_JOB_GACHA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_PLAY_JOB_GACHA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_PLAY_JOB_GACHA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_JOB:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_JOB, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_JOB:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_JOB, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_JOB_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_JOB_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_JOB_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_JOB_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_ADD_FRIEND:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_ADD_FRIEND, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_ADD_FRIEND:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_ADD_FRIEND, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_FOLLOWER_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_FOLLOWER_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_FOLLOWER_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_FOLLOWER_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_FACEBOOK_NOT_FRIEND:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_FACEBOOK_NOT_FRIEND, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_FACEBOOK_NOT_FRIEND:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_FACEBOOK_NOT_FRIEND, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_GENDER:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_GENDER, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_GENDER:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_GENDER, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SEND_USER_STAMINA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SEND_USER_STAMINA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SEND_USER_STAMINA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SEND_USER_STAMINA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_ENTRY_SERIAL_CODE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_ENTRY_SERIAL_CODE, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_ENTRY_SERIAL_CODE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_ENTRY_SERIAL_CODE, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_EVENT_RANKING:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_EVENT_RANKING, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_EVENT_RANKING:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_EVENT_RANKING, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_EVENT_RANKING_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_EVENT_RANKING_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_EVENT_RANKING_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_EVENT_RANKING_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_ACQUAINTANCE_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_ACQUAINTANCE_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_ACQUAINTANCE_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_ACQUAINTANCE_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_QUEST_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_QUEST_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_QUEST_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_QUEST_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_QUEST_STATUS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_QUEST_STATUS, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_QUEST_STATUS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_QUEST_STATUS, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_BUY_GEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_BUY_GEM, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_BUY_GEM:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_BUY_GEM, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_DESTROY_POT:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_DESTROY_POT, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_DESTROY_POT:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_DESTROY_POT, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_INVITATION_STATUS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_INVITATION_STATUS, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_INVITATION_STATUS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_INVITATION_STATUS, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SEND_INVITATION_REWARD:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SEND_INVITATION_REWARD, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SEND_INVITATION_REWARD:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SEND_INVITATION_REWARD, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_PLAY_ABILITY_GACHA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_PLAY_ABILITY_GACHA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_PLAY_ABILITY_GACHA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_PLAY_ABILITY_GACHA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_USER_ABILITY:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_USER_ABILITY, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_USER_ABILITY:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_USER_ABILITY, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_SET_USER_ABILITY:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_SET_USER_ABILITY, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_SET_USER_ABILITY:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_SET_USER_ABILITY, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_SERVER_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_SERVER_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_SERVER_DATA:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_SERVER_DATA, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_PROFILE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_PROFILE, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_PROFILE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_PROFILE, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_RANDOM_MSG:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_RANDOM_MSG, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_RANDOM_MSG:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_RANDOM_MSG, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_USER_OPTION:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_USER_OPTION, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_USER_OPTION:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_USER_OPTION, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHECK_USER_LOGIN_REWARD:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHECK_USER_LOGIN_REWARD, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHECK_USER_LOGIN_REWARD:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHECK_USER_LOGIN_REWARD, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHANGE_JOB_COLOR:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHANGE_JOB_COLOR, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHANGE_JOB_COLOR:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHANGE_JOB_COLOR, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_CHECK_FOLLOWER:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_CHECK_FOLLOWER, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_CHECK_FOLLOWER:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_CHECK_FOLLOWER, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_EXTEND_WAREHOUSE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_EXTEND_WAREHOUSE, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_EXTEND_WAREHOUSE:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_EXTEND_WAREHOUSE, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_COOP_MISSION_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_COOP_MISSION_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_COOP_MISSION_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_COOP_MISSION_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_DAILY_MISSION_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_DAILY_MISSION_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_DAILY_MISSION_LIST:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_DAILY_MISSION_LIST, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_GET_DESTROY_POT_COUNT:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_GET_DESTROY_POT_COUNT, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_GET_DESTROY_POT_COUNT:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_GET_DESTROY_POT_COUNT, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_USE_SATORI:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_USE_SATORI, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_USE_SATORI:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_USE_SATORI, dest);
				break;
			case global::Protocol.PrpgMessageID.C2S_DELIVER_ITEMS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.C2S_DELIVER_ITEMS, dest);
				break;
			case global::Protocol.PrpgMessageID.S2C_DELIVER_ITEMS:
				ProtoWriter.WriteInt32((int)global::Protocol.PrpgMessageID.S2C_DELIVER_ITEMS, dest);
				break;
			// The default branch catches any integer that no case names. That includes values cast
			// into the enum type from numbers it does not define, since C# lets an enum variable
			// hold any value of its underlying type.
			default:
				// ThrowEnumException receives the writer and the boxed value. By this point field
				// 2's tag byte is already in dest, and session_info's bytes, if any, precede it.
				// Whatever dest holds after this path is an unfinished encoding of this message.
				ProtoWriter.ThrowEnumException(dest, value);
				break;
		}
		// msg_101 = 101
		value = obj.msg_101;
		// The payload fields start here. Each msg_N block repeats the steps used for session_info:
		// skip on null, write tag N with wire type 2, open a sub-item, delegate to the overload
		// for the cast type, then close. Nothing ties the set of non-null payloads to msg_id.
		// Every non-null payload is written, in ascending field order, whatever msg_id holds.
		if(value != null) {
			// Field 101 is past 15, so its tag takes two varint bytes: (101 << 3) | 2 = 810 = 6 *
			// 128 + 42. The low seven bits go first with the continuation bit set, giving 0xAA
			// 0x06.
			ProtoWriter.WriteFieldHeader(101, WireType.String, dest);
			// The token is declared inside the if-block, so it cannot reach another field's
			// EndSubItem. Scoping, not the field number in the token's name, is what keeps the
			// blocks' tokens apart.
			SubItemToken tok_msg_101 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.ReqSample)value, dest);
			// Closing here, before the next property is read, keeps each payload a self-contained
			// field. Without this EndSubItem, field 102 and everything after it would be counted
			// inside field 101's length, and a reader would parse them as members of ReqSample.
			ProtoWriter.EndSubItem(tok_msg_101, dest);
		}
		// msg_102 = 102
		value = obj.msg_102;
		// Each msg_N test is independent of the others and of msg_id. If both msg_101 and msg_102
		// are non-null, both fields are written, 101 first.
		if(value != null) {
			// Every two-byte tag in this method follows one pattern. The second byte is N >> 4,
			// and the first is ((N & 15) << 3) | 2 | 0x80. For 102: 102 >> 4 = 6, and (6 << 3) | 2
			// = 50, plus 128 gives 178, so the tag is 0xB2 0x06.
			ProtoWriter.WriteFieldHeader(102, WireType.String, dest);
			SubItemToken tok_msg_102 = ProtoWriter.StartSubItem(value, dest);
			// The payload overload receives dest but no field number. The header above has already
			// written the number, so the nested Write emits only ResSample's inner fields. The
			// surrounding tag and length belong to this block.
			Write((global::Protocol.ResSample)value, dest);
			// If ResSample's Write emits nothing, EndSubItem still completes a three-byte field:
			// tag 0xB2 0x06 and length 0x00. A reader then sees a present but empty message, which
			// differs from the absent field produced when msg_102 is null.
			ProtoWriter.EndSubItem(tok_msg_102, dest);
		}
		// msg_103 = 103
		value = obj.msg_103;
		if(value != null) {
			// Field 103: (103 << 3) | 2 = 826 = 6 * 128 + 58, and 58 | 0x80 = 0xBA, so the header
			// is 0xBA 0x06. From here on each odd field holds a type named C2S_, and the next even
			// field holds the S2C_ type with the same remaining name.
			ProtoWriter.WriteFieldHeader(103, WireType.String, dest);
			SubItemToken tok_msg_103 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_Echo)value, dest);
			ProtoWriter.EndSubItem(tok_msg_103, dest);
		}
		// msg_104 = 104
		value = obj.msg_104;
		// The properties are read one after another from obj, with no lock or snapshot. The output
		// therefore reflects each property at the moment its own block reads it.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(104, WireType.String, dest);
			SubItemToken tok_msg_104 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_Echo)value, dest);
			ProtoWriter.EndSubItem(tok_msg_104, dest);
		}
		// msg_105 = 105
		value = obj.msg_105;
		if(value != null) {
			// Field 105 gives (105 << 3) | 2 = 842 = 6 * 128 + 74, so the header is 0xCA 0x06. Its
			// payload is a C2S_CreateChara, and field 106 pairs it with S2C_CreateChara.
			ProtoWriter.WriteFieldHeader(105, WireType.String, dest);
			SubItemToken tok_msg_105 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CreateChara)value, dest);
			ProtoWriter.EndSubItem(tok_msg_105, dest);
		}
		// msg_106 = 106
		value = obj.msg_106;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(106, WireType.String, dest);
			SubItemToken tok_msg_106 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CreateChara)value, dest);
			ProtoWriter.EndSubItem(tok_msg_106, dest);
		}
		// msg_107 = 107
		value = obj.msg_107;
		if(value != null) {
			// Field 107 encodes as 858 = 6 * 128 + 90, giving the tag 0xDA 0x06. Within one group
			// of sixteen, each step of one field number raises the first byte by 8 and leaves the
			// second unchanged.
			ProtoWriter.WriteFieldHeader(107, WireType.String, dest);
			SubItemToken tok_msg_107 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_Login)value, dest);
			ProtoWriter.EndSubItem(tok_msg_107, dest);
		}
		// msg_108 = 108
		value = obj.msg_108;
		// If the same object instance were assigned to two msg_N properties, both blocks would
		// serialize it independently, giving two copies of its bytes under two field numbers. This
		// method keeps no record of what it has already written.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(108, WireType.String, dest);
			SubItemToken tok_msg_108 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_Login)value, dest);
			ProtoWriter.EndSubItem(tok_msg_108, dest);
		}
		// msg_109 = 109
		value = obj.msg_109;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(109, WireType.String, dest);
			SubItemToken tok_msg_109 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_Logout)value, dest);
			ProtoWriter.EndSubItem(tok_msg_109, dest);
		}
		// msg_110 = 110
		value = obj.msg_110;
		if(value != null) {
			// Field 110: (110 << 3) | 2 = 882 = 6 * 128 + 114, so the tag is 0xF2 0x06, one group
			// step below 111.
			ProtoWriter.WriteFieldHeader(110, WireType.String, dest);
			SubItemToken tok_msg_110 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_Logout)value, dest);
			ProtoWriter.EndSubItem(tok_msg_110, dest);
		}
		// msg_111 = 111
		value = obj.msg_111;
		if(value != null) {
			// Field 111 is the last number whose tag ends in 0x06: (111 << 3) | 2 = 890 = 6 * 128
			// + 122, giving 0xFA 0x06. The next number, 112, rolls over to 898 = 7 * 128 + 2, or
			// 0x82 0x07.
			ProtoWriter.WriteFieldHeader(111, WireType.String, dest);
			SubItemToken tok_msg_111 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserInfo)value, dest);
			ProtoWriter.EndSubItem(tok_msg_111, dest);
		}
		// msg_112 = 112
		value = obj.msg_112;
		// Sixteen consecutive field numbers share a second tag byte, because 16 numbers times the
		// shift factor 8 is 128, one step of the upper varint group. Fields 112 through 127
		// therefore all end in 0x07.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(112, WireType.String, dest);
			SubItemToken tok_msg_112 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserInfo)value, dest);
			ProtoWriter.EndSubItem(tok_msg_112, dest);
		}
		// msg_113 = 113
		value = obj.msg_113;
		// An absent payload costs nothing on the wire; the null test is the only work done for it.
		// The time this method spends grows with the number of properties it reads, not with how
		// many of them are present.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(113, WireType.String, dest);
			SubItemToken tok_msg_113 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserItemInfo)value, dest);
			ProtoWriter.EndSubItem(tok_msg_113, dest);
		}
		// msg_114 = 114
		value = obj.msg_114;
		// An exception thrown inside a nested Write, such as the one for S2C_GetUserItemInfo,
		// propagates out of this method with the field's tag and open sub-item left behind. There
		// is no try/finally here, so no EndSubItem runs on that path, and the earlier fields stay
		// in dest.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(114, WireType.String, dest);
			SubItemToken tok_msg_114 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserItemInfo)value, dest);
			ProtoWriter.EndSubItem(tok_msg_114, dest);
		}
		// msg_115 = 115
		value = obj.msg_115;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(115, WireType.String, dest);
			SubItemToken tok_msg_115 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserStageScore)value, dest);
			ProtoWriter.EndSubItem(tok_msg_115, dest);
		}
		// msg_116 = 116
		value = obj.msg_116;
		if(value != null) {
			// Field 116's header is (116 << 3) | 2 = 930 = 7 * 128 + 34, bytes 0xA2 0x07. With a
			// 20-byte body the whole field is 2 + 1 + 20 = 23 bytes, since a length under 128 fits
			// in one byte.
			ProtoWriter.WriteFieldHeader(116, WireType.String, dest);
			SubItemToken tok_msg_116 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserStageScore)value, dest);
			ProtoWriter.EndSubItem(tok_msg_116, dest);
		}
		// msg_117 = 117
		value = obj.msg_117;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(117, WireType.String, dest);
			SubItemToken tok_msg_117 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserRanking)value, dest);
			ProtoWriter.EndSubItem(tok_msg_117, dest);
		}
		// msg_118 = 118
		value = obj.msg_118;
		// A body of exactly 127 bytes gets the one-byte length 0x7F. At 128 bytes the length
		// becomes 0x80 0x01, so the field grows by two bytes for that one extra payload byte.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(118, WireType.String, dest);
			SubItemToken tok_msg_118 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserRanking)value, dest);
			ProtoWriter.EndSubItem(tok_msg_118, dest);
		}
		// msg_119 = 119
		value = obj.msg_119;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(119, WireType.String, dest);
			SubItemToken tok_msg_119 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_StartStage)value, dest);
			ProtoWriter.EndSubItem(tok_msg_119, dest);
		}
		// msg_120 = 120
		value = obj.msg_120;
		if(value != null) {
			// Field 120: (120 << 3) | 2 = 962 = 7 * 128 + 66, so the tag is 0xC2 0x07. Its payload
			// type is C2S_StartStage, and the cast picks that overload.
			ProtoWriter.WriteFieldHeader(120, WireType.String, dest);
			SubItemToken tok_msg_120 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_StartStage)value, dest);
			ProtoWriter.EndSubItem(tok_msg_120, dest);
		}
		// msg_121 = 121
		value = obj.msg_121;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(121, WireType.String, dest);
			SubItemToken tok_msg_121 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SetStageResult)value, dest);
			ProtoWriter.EndSubItem(tok_msg_121, dest);
		}
		// msg_122 = 122
		value = obj.msg_122;
		// In each block the header number and the cast type are separate literals. Anyone adding
		// or renumbering a field must keep the property read, the WriteFieldHeader number, the
		// cast and the token in step. A wrong number would put the payload under another field's
		// tag, and nothing here would detect it.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(122, WireType.String, dest);
			SubItemToken tok_msg_122 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SetStageResult)value, dest);
			ProtoWriter.EndSubItem(tok_msg_122, dest);
		}
		// msg_123 = 123
		value = obj.msg_123;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(123, WireType.String, dest);
			SubItemToken tok_msg_123 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserCoffinData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_123, dest);
		}
		// msg_124 = 124
		value = obj.msg_124;
		// A nested type such as S2C_GetUserCoffinData may itself contain sub-messages. Each level
		// then adds its own tag and length, so a deeply nested payload carries one length prefix
		// per level, each settled by its EndSubItem from the innermost level outward.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(124, WireType.String, dest);
			SubItemToken tok_msg_124 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserCoffinData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_124, dest);
		}
		// msg_125 = 125
		value = obj.msg_125;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(125, WireType.String, dest);
			SubItemToken tok_msg_125 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserFellowshipRecord)value, dest);
			ProtoWriter.EndSubItem(tok_msg_125, dest);
		}
		// msg_126 = 126
		value = obj.msg_126;
		// Protobuf parsers accept fields in any order, but this method always emits them in
		// ascending number: 1, 2, then 101 upward, then extension data. Keeping new blocks in that
		// order keeps the output for the same object byte-for-byte stable.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(126, WireType.String, dest);
			SubItemToken tok_msg_126 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserFellowshipRecord)value, dest);
			ProtoWriter.EndSubItem(tok_msg_126, dest);
		}
		// msg_127 = 127
		value = obj.msg_127;
		if(value != null) {
			// Field 127 closes the 0x07 group: (127 << 3) | 2 = 1018 = 7 * 128 + 122, giving the
			// tag 0xFA 0x07.
			ProtoWriter.WriteFieldHeader(127, WireType.String, dest);
			SubItemToken tok_msg_127 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CreateUserNpc)value, dest);
			ProtoWriter.EndSubItem(tok_msg_127, dest);
		}
		// msg_128 = 128
		value = obj.msg_128;
		if(value != null) {
			// Field 128 starts a new group: (128 << 3) | 2 = 1026 = 8 * 128 + 2, giving 0x82 0x08.
			// The tag stays two bytes; only its second byte changes.
			ProtoWriter.WriteFieldHeader(128, WireType.String, dest);
			SubItemToken tok_msg_128 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CreateUserNpc)value, dest);
			ProtoWriter.EndSubItem(tok_msg_128, dest);
		}
		// msg_129 = 129
		value = obj.msg_129;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(129, WireType.String, dest);
			SubItemToken tok_msg_129 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserNpcData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_129, dest);
		}
		// msg_130 = 130
		value = obj.msg_130;
		// For a sub-message of 16383 bytes the length prefix is 0xFF 0x7F, the largest two-byte
		// varint. At 16384 bytes it needs the three-byte prefix 0x80 0x80 0x01.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(130, WireType.String, dest);
			SubItemToken tok_msg_130 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserNpcData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_130, dest);
		}
		// msg_131 = 131
		value = obj.msg_131;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(131, WireType.String, dest);
			SubItemToken tok_msg_131 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CancelUserNpc)value, dest);
			ProtoWriter.EndSubItem(tok_msg_131, dest);
		}
		// msg_132 = 132
		value = obj.msg_132;
		// value holds the reference copied from msg_132. The null test, StartSubItem and the cast
		// therefore all see the same object even if the property were reassigned partway through
		// the block, and the property is read only once here.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(132, WireType.String, dest);
			SubItemToken tok_msg_132 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CancelUserNpc)value, dest);
			ProtoWriter.EndSubItem(tok_msg_132, dest);
		}
		// msg_133 = 133
		value = obj.msg_133;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(133, WireType.String, dest);
			SubItemToken tok_msg_133 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserPartnershipData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_133, dest);
		}
		// msg_134 = 134
		value = obj.msg_134;
		// Overload resolution on the cast decides at compile time which Write runs for
		// C2S_GetUserPartnershipData. This method does no lookup by type at run time.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(134, WireType.String, dest);
			SubItemToken tok_msg_134 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserPartnershipData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_134, dest);
		}
		// msg_135 = 135
		value = obj.msg_135;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(135, WireType.String, dest);
			SubItemToken tok_msg_135 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CreateUserPartnership)value, dest);
			ProtoWriter.EndSubItem(tok_msg_135, dest);
		}
		// msg_136 = 136
		value = obj.msg_136;
		if(value != null) {
			// Field 136: (136 << 3) | 2 = 1090 = 8 * 128 + 66, so the header is 0xC2 0x08, the
			// same first byte as field 120 one group earlier.
			ProtoWriter.WriteFieldHeader(136, WireType.String, dest);
			SubItemToken tok_msg_136 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CreateUserPartnership)value, dest);
			ProtoWriter.EndSubItem(tok_msg_136, dest);
		}
		// msg_137 = 137
		value = obj.msg_137;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(137, WireType.String, dest);
			SubItemToken tok_msg_137 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CancelUserPartnership)value, dest);
			ProtoWriter.EndSubItem(tok_msg_137, dest);
		}
		// msg_138 = 138
		value = obj.msg_138;
		if(value != null) {
			// Field 138 encodes as 1106 = 8 * 128 + 82, giving 0xD2 0x08, ahead of the
			// S2C_CancelUserPartnership body.
			ProtoWriter.WriteFieldHeader(138, WireType.String, dest);
			SubItemToken tok_msg_138 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CancelUserPartnership)value, dest);
			ProtoWriter.EndSubItem(tok_msg_138, dest);
		}
		// msg_139 = 139
		value = obj.msg_139;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(139, WireType.String, dest);
			SubItemToken tok_msg_139 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserSimpleData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_139, dest);
		}
		// msg_140 = 140
		value = obj.msg_140;
		if(value != null) {
			// Field 140: (140 << 3) | 2 = 1122 = 8 * 128 + 98, giving 0xE2 0x08. Compared with 136
			// at 0xC2, four field numbers add 32 to the first byte.
			ProtoWriter.WriteFieldHeader(140, WireType.String, dest);
			SubItemToken tok_msg_140 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserSimpleData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_140, dest);
		}
		// msg_141 = 141
		value = obj.msg_141;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(141, WireType.String, dest);
			SubItemToken tok_msg_141 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserSequenceList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_141, dest);
		}
		// msg_142 = 142
		value = obj.msg_142;
		if(value != null) {
			// Field 142: (142 << 3) | 2 = 1138 = 8 * 128 + 114, giving 0xF2 0x08.
			ProtoWriter.WriteFieldHeader(142, WireType.String, dest);
			SubItemToken tok_msg_142 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserSequenceList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_142, dest);
		}
		// msg_143 = 143
		value = obj.msg_143;
		if(value != null) {
			// Field 143 is the last tag ending in 0x08: (143 << 3) | 2 = 1146 = 8 * 128 + 122,
			// giving 0xFA 0x08.
			ProtoWriter.WriteFieldHeader(143, WireType.String, dest);
			SubItemToken tok_msg_143 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserSequenceStatus)value, dest);
			ProtoWriter.EndSubItem(tok_msg_143, dest);
		}
		// msg_144 = 144
		value = obj.msg_144;
		if(value != null) {
			// Field 144: 1154 = 9 * 128 + 2 gives 0x82 0x09, the first tag of the group that runs
			// to 159.
			ProtoWriter.WriteFieldHeader(144, WireType.String, dest);
			SubItemToken tok_msg_144 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserSequenceStatus)value, dest);
			ProtoWriter.EndSubItem(tok_msg_144, dest);
		}
		// msg_145 = 145
		value = obj.msg_145;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(145, WireType.String, dest);
			SubItemToken tok_msg_145 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserItemBag)value, dest);
			ProtoWriter.EndSubItem(tok_msg_145, dest);
		}
		// msg_146 = 146
		value = obj.msg_146;
		// On the wire the length comes before the body, yet it is known only after the nested
		// Write finishes. The StartSubItem and EndSubItem pair is what lets the body be written
		// first while its length still appears in front of it.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(146, WireType.String, dest);
			SubItemToken tok_msg_146 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserItemBag)value, dest);
			ProtoWriter.EndSubItem(tok_msg_146, dest);
		}
		// msg_147 = 147
		value = obj.msg_147;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(147, WireType.String, dest);
			SubItemToken tok_msg_147 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserWarehouse)value, dest);
			ProtoWriter.EndSubItem(tok_msg_147, dest);
		}
		// msg_148 = 148
		value = obj.msg_148;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(148, WireType.String, dest);
			SubItemToken tok_msg_148 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserWarehouse)value, dest);
			ProtoWriter.EndSubItem(tok_msg_148, dest);
		}
		// msg_149 = 149
		value = obj.msg_149;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(149, WireType.String, dest);
			SubItemToken tok_msg_149 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserItemBox)value, dest);
			ProtoWriter.EndSubItem(tok_msg_149, dest);
		}
		// msg_150 = 150
		value = obj.msg_150;
		if(value != null) {
			// Field 150: (150 << 3) | 2 = 1202 = 9 * 128 + 50, giving 0xB2 0x09. By the shortcut:
			// 150 >> 4 = 9, and ((150 & 15) << 3) | 2 = 50.
			ProtoWriter.WriteFieldHeader(150, WireType.String, dest);
			SubItemToken tok_msg_150 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserItemBox)value, dest);
			ProtoWriter.EndSubItem(tok_msg_150, dest);
		}
		// msg_151 = 151
		value = obj.msg_151;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(151, WireType.String, dest);
			SubItemToken tok_msg_151 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_OpenUserItemBox)value, dest);
			ProtoWriter.EndSubItem(tok_msg_151, dest);
		}
		// msg_152 = 152
		value = obj.msg_152;
		// StartSubItem is given the same object that the nested Write serializes. Both refer to
		// value, so they cannot disagree about which instance this field belongs to.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(152, WireType.String, dest);
			SubItemToken tok_msg_152 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_OpenUserItemBox)value, dest);
			ProtoWriter.EndSubItem(tok_msg_152, dest);
		}
		// msg_153 = 153
		value = obj.msg_153;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(153, WireType.String, dest);
			SubItemToken tok_msg_153 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SetUserStageData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_153, dest);
		}
		// msg_154 = 154
		value = obj.msg_154;
		if(value != null) {
			// Field 154: (154 << 3) | 2 = 1234 = 9 * 128 + 82, giving 0xD2 0x09 before the
			// S2C_SetUserStageData body.
			ProtoWriter.WriteFieldHeader(154, WireType.String, dest);
			SubItemToken tok_msg_154 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SetUserStageData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_154, dest);
		}
		// msg_155 = 155
		value = obj.msg_155;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(155, WireType.String, dest);
			SubItemToken tok_msg_155 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserStageData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_155, dest);
		}
		// msg_156 = 156
		value = obj.msg_156;
		if(value != null) {
			// Field 156: 1250 = 9 * 128 + 98, so the tag is 0xE2 0x09.
			ProtoWriter.WriteFieldHeader(156, WireType.String, dest);
			SubItemToken tok_msg_156 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserStageData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_156, dest);
		}
		// msg_157 = 157
		value = obj.msg_157;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(157, WireType.String, dest);
			SubItemToken tok_msg_157 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SetUserChapterData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_157, dest);
		}
		// msg_158 = 158
		value = obj.msg_158;
		if(value != null) {
			// Field 158: 1266 = 9 * 128 + 114, so the tag is 0xF2 0x09.
			ProtoWriter.WriteFieldHeader(158, WireType.String, dest);
			SubItemToken tok_msg_158 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SetUserChapterData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_158, dest);
		}
		// msg_159 = 159
		value = obj.msg_159;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(159, WireType.String, dest);
			SubItemToken tok_msg_159 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserChapterData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_159, dest);
		}
		// msg_160 = 160
		value = obj.msg_160;
		if(value != null) {
			// Field 160: (160 << 3) | 2 = 1282 = 10 * 128 + 2, giving 0x82 0x0A. Fields 160
			// through 175 share the second byte 0x0A.
			ProtoWriter.WriteFieldHeader(160, WireType.String, dest);
			SubItemToken tok_msg_160 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserChapterData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_160, dest);
		}
		// msg_161 = 161
		value = obj.msg_161;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(161, WireType.String, dest);
			SubItemToken tok_msg_161 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserEquip)value, dest);
			ProtoWriter.EndSubItem(tok_msg_161, dest);
		}
		// msg_162 = 162
		value = obj.msg_162;
		// A payload written here is independent of session_info; both may be present. session_info
		// always comes earlier in dest because field 1 is written first.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(162, WireType.String, dest);
			SubItemToken tok_msg_162 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserEquip)value, dest);
			ProtoWriter.EndSubItem(tok_msg_162, dest);
		}
		// msg_163 = 163
		value = obj.msg_163;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(163, WireType.String, dest);
			SubItemToken tok_msg_163 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserFavorite)value, dest);
			ProtoWriter.EndSubItem(tok_msg_163, dest);
		}
		// msg_164 = 164
		value = obj.msg_164;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(164, WireType.String, dest);
			SubItemToken tok_msg_164 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserFavorite)value, dest);
			ProtoWriter.EndSubItem(tok_msg_164, dest);
		}
		// msg_165 = 165
		value = obj.msg_165;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(165, WireType.String, dest);
			SubItemToken tok_msg_165 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_UseUserGem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_165, dest);
		}
		// msg_166 = 166
		value = obj.msg_166;
		if(value != null) {
			// Field 166: (166 << 3) | 2 = 1330 = 10 * 128 + 50, giving 0xB2 0x0A.
			ProtoWriter.WriteFieldHeader(166, WireType.String, dest);
			SubItemToken tok_msg_166 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_UseUserGem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_166, dest);
		}
		// msg_167 = 167
		value = obj.msg_167;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(167, WireType.String, dest);
			SubItemToken tok_msg_167 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserShopItemList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_167, dest);
		}
		// msg_168 = 168
		value = obj.msg_168;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(168, WireType.String, dest);
			SubItemToken tok_msg_168 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserShopItemList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_168, dest);
		}
		// msg_169 = 169
		value = obj.msg_169;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(169, WireType.String, dest);
			SubItemToken tok_msg_169 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_BuyUserItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_169, dest);
		}
		// msg_170 = 170
		value = obj.msg_170;
		if(value != null) {
			// Field 170: 1362 = 10 * 128 + 82, so the tag is 0xD2 0x0A.
			ProtoWriter.WriteFieldHeader(170, WireType.String, dest);
			SubItemToken tok_msg_170 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_BuyUserItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_170, dest);
		}
		// msg_171 = 171
		value = obj.msg_171;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(171, WireType.String, dest);
			SubItemToken tok_msg_171 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SaleUserItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_171, dest);
		}
		// msg_172 = 172
		value = obj.msg_172;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(172, WireType.String, dest);
			SubItemToken tok_msg_172 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SaleUserItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_172, dest);
		}
		// msg_173 = 173
		value = obj.msg_173;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(173, WireType.String, dest);
			SubItemToken tok_msg_173 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetOpenSequenceInfoList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_173, dest);
		}
		// msg_174 = 174
		value = obj.msg_174;
		if(value != null) {
			// Field 174: 1394 = 10 * 128 + 114, so the tag is 0xF2 0x0A.
			ProtoWriter.WriteFieldHeader(174, WireType.String, dest);
			SubItemToken tok_msg_174 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetOpenSequenceInfoList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_174, dest);
		}
		// msg_175 = 175
		value = obj.msg_175;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(175, WireType.String, dest);
			SubItemToken tok_msg_175 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_EntryFacebookId)value, dest);
			ProtoWriter.EndSubItem(tok_msg_175, dest);
		}
		// msg_176 = 176
		value = obj.msg_176;
		if(value != null) {
			// Field 176: (176 << 3) | 2 = 1410 = 11 * 128 + 2, giving 0x82 0x0B.
			ProtoWriter.WriteFieldHeader(176, WireType.String, dest);
			SubItemToken tok_msg_176 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_EntryFacebookId)value, dest);
			ProtoWriter.EndSubItem(tok_msg_176, dest);
		}
		// msg_177 = 177
		value = obj.msg_177;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(177, WireType.String, dest);
			SubItemToken tok_msg_177 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_UpdateUserFacebookFriend)value, dest);
			ProtoWriter.EndSubItem(tok_msg_177, dest);
		}
		// msg_178 = 178
		value = obj.msg_178;
		if(value != null) {
			// Field 178's tag is 1426 = 11 * 128 + 18, or 0x92 0x0B. For a 200-byte body the
			// length is 200 = 1 * 128 + 72, or 0xC8 0x01, so the field takes 2 + 2 + 200 = 204
			// bytes.
			ProtoWriter.WriteFieldHeader(178, WireType.String, dest);
			SubItemToken tok_msg_178 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_UpdateUserFacebookFriend)value, dest);
			ProtoWriter.EndSubItem(tok_msg_178, dest);
		}
		// msg_179 = 179
		value = obj.msg_179;
		if(value != null) {
			// Field 179: (179 << 3) | 2 = 1434 = 11 * 128 + 26, giving 0x9A 0x0B.
			ProtoWriter.WriteFieldHeader(179, WireType.String, dest);
			SubItemToken tok_msg_179 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserFriendList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_179, dest);
		}
		// msg_180 = 180
		value = obj.msg_180;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(180, WireType.String, dest);
			SubItemToken tok_msg_180 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserFriendList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_180, dest);
		}
		// msg_181 = 181
		value = obj.msg_181;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(181, WireType.String, dest);
			SubItemToken tok_msg_181 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_RemoveUserFriendList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_181, dest);
		}
		// msg_182 = 182
		value = obj.msg_182;
		if(value != null) {
			// Field 182: 1458 = 11 * 128 + 50, so the tag is 0xB2 0x0B.
			ProtoWriter.WriteFieldHeader(182, WireType.String, dest);
			SubItemToken tok_msg_182 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_RemoveUserFriendList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_182, dest);
		}
		// msg_183 = 183
		value = obj.msg_183;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(183, WireType.String, dest);
			SubItemToken tok_msg_183 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ApplyFriendManual)value, dest);
			ProtoWriter.EndSubItem(tok_msg_183, dest);
		}
		// msg_184 = 184
		value = obj.msg_184;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(184, WireType.String, dest);
			SubItemToken tok_msg_184 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ApplyFriendManual)value, dest);
			ProtoWriter.EndSubItem(tok_msg_184, dest);
		}
		// msg_185 = 185
		value = obj.msg_185;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(185, WireType.String, dest);
			SubItemToken tok_msg_185 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetFriendApplication)value, dest);
			ProtoWriter.EndSubItem(tok_msg_185, dest);
		}
		// msg_186 = 186
		value = obj.msg_186;
		if(value != null) {
			// Field 186: 1490 = 11 * 128 + 82, so the tag is 0xD2 0x0B.
			ProtoWriter.WriteFieldHeader(186, WireType.String, dest);
			SubItemToken tok_msg_186 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetFriendApplication)value, dest);
			ProtoWriter.EndSubItem(tok_msg_186, dest);
		}
		// msg_187 = 187
		value = obj.msg_187;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(187, WireType.String, dest);
			SubItemToken tok_msg_187 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_AgreeFriendManual)value, dest);
			ProtoWriter.EndSubItem(tok_msg_187, dest);
		}
		// msg_188 = 188
		value = obj.msg_188;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(188, WireType.String, dest);
			SubItemToken tok_msg_188 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_AgreeFriendManual)value, dest);
			ProtoWriter.EndSubItem(tok_msg_188, dest);
		}
		// msg_189 = 189
		value = obj.msg_189;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(189, WireType.String, dest);
			SubItemToken tok_msg_189 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetInterestsStageStatus)value, dest);
			ProtoWriter.EndSubItem(tok_msg_189, dest);
		}
		// msg_190 = 190
		value = obj.msg_190;
		// None of these blocks inspects a payload's contents; any checks happen in the nested
		// Write or in the code that filled obj. An object that is present but holds only defaults
		// still gets a tag and a length here.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(190, WireType.String, dest);
			SubItemToken tok_msg_190 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetInterestsStageStatus)value, dest);
			ProtoWriter.EndSubItem(tok_msg_190, dest);
		}
		// msg_191 = 191
		value = obj.msg_191;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(191, WireType.String, dest);
			SubItemToken tok_msg_191 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_RemoveFacebookId)value, dest);
			ProtoWriter.EndSubItem(tok_msg_191, dest);
		}
		// msg_192 = 192
		value = obj.msg_192;
		if(value != null) {
			// Field 192: (192 << 3) | 2 = 1538 = 12 * 128 + 2, giving 0x82 0x0C.
			ProtoWriter.WriteFieldHeader(192, WireType.String, dest);
			SubItemToken tok_msg_192 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_RemoveFacebookId)value, dest);
			ProtoWriter.EndSubItem(tok_msg_192, dest);
		}
		// msg_193 = 193
		value = obj.msg_193;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(193, WireType.String, dest);
			SubItemToken tok_msg_193 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetPartnershipCandidateList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_193, dest);
		}
		// msg_194 = 194
		value = obj.msg_194;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(194, WireType.String, dest);
			SubItemToken tok_msg_194 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetPartnershipCandidateList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_194, dest);
		}
		// msg_195 = 195
		value = obj.msg_195;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(195, WireType.String, dest);
			SubItemToken tok_msg_195 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SearchUserData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_195, dest);
		}
		// msg_196 = 196
		value = obj.msg_196;
		// Each property is read once and written once. This method makes no separate pass over obj
		// to measure sizes in advance.
		if(value != null) {
			ProtoWriter.WriteFieldHeader(196, WireType.String, dest);
			SubItemToken tok_msg_196 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SearchUserData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_196, dest);
		}
		// msg_197 = 197
		value = obj.msg_197;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(197, WireType.String, dest);
			SubItemToken tok_msg_197 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserBlockList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_197, dest);
		}
		// msg_198 = 198
		value = obj.msg_198;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(198, WireType.String, dest);
			SubItemToken tok_msg_198 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserBlockList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_198, dest);
		}
		// msg_199 = 199
		value = obj.msg_199;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(199, WireType.String, dest);
			SubItemToken tok_msg_199 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CreateUserBlockList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_199, dest);
		}
		// msg_200 = 200
		value = obj.msg_200;
		if(value != null) {
			// Field 200: (200 << 3) | 2 = 1602 = 12 * 128 + 66, giving 0xC2 0x0C.
			ProtoWriter.WriteFieldHeader(200, WireType.String, dest);
			SubItemToken tok_msg_200 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CreateUserBlockList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_200, dest);
		}
		// msg_201 = 201
		value = obj.msg_201;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(201, WireType.String, dest);
			SubItemToken tok_msg_201 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CancelUserBlockList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_201, dest);
		}
		// msg_202 = 202
		value = obj.msg_202;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(202, WireType.String, dest);
			SubItemToken tok_msg_202 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CancelUserBlockList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_202, dest);
		}
		// msg_203 = 203
		value = obj.msg_203;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(203, WireType.String, dest);
			SubItemToken tok_msg_203 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CheckNewArrivals)value, dest);
			ProtoWriter.EndSubItem(tok_msg_203, dest);
		}
		// msg_204 = 204
		value = obj.msg_204;
		if(value != null) {
			// Field 204: (204 << 3) | 2 = 1634 = 12 * 128 + 98, giving 0xE2 0x0C. The next block
			// writes 207, so this method never emits field numbers 205 or 206.
			ProtoWriter.WriteFieldHeader(204, WireType.String, dest);
			SubItemToken tok_msg_204 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CheckNewArrivals)value, dest);
			ProtoWriter.EndSubItem(tok_msg_204, dest);
		}
		// msg_207 = 207
		value = obj.msg_207;
		if(value != null) {
			// Field 207 closes the 0x0C group: (207 << 3) | 2 = 1658 = 12 * 128 + 122, giving 0xFA
			// 0x0C.
			ProtoWriter.WriteFieldHeader(207, WireType.String, dest);
			SubItemToken tok_msg_207 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_RecoverUserStamina)value, dest);
			ProtoWriter.EndSubItem(tok_msg_207, dest);
		}
		// msg_208 = 208
		value = obj.msg_208;
		if(value != null) {
			// Field 208: 1666 = 13 * 128 + 2, so the tag is 0x82 0x0D. Fields 208 through 223 end
			// in 0x0D.
			ProtoWriter.WriteFieldHeader(208, WireType.String, dest);
			SubItemToken tok_msg_208 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_RecoverUserStamina)value, dest);
			ProtoWriter.EndSubItem(tok_msg_208, dest);
		}
		// msg_209 = 209
		value = obj.msg_209;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(209, WireType.String, dest);
			SubItemToken tok_msg_209 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ExpandUserStamina)value, dest);
			ProtoWriter.EndSubItem(tok_msg_209, dest);
		}
		// msg_210 = 210
		value = obj.msg_210;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(210, WireType.String, dest);
			SubItemToken tok_msg_210 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ExpandUserStamina)value, dest);
			ProtoWriter.EndSubItem(tok_msg_210, dest);
		}
		// msg_211 = 211
		value = obj.msg_211;
		if(value != null) {
			// Field 211: (211 << 3) | 2 = 1690 = 13 * 128 + 26, giving 0x9A 0x0D.
			ProtoWriter.WriteFieldHeader(211, WireType.String, dest);
			SubItemToken tok_msg_211 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CheckStartStage)value, dest);
			ProtoWriter.EndSubItem(tok_msg_211, dest);
		}
		// msg_212 = 212
		value = obj.msg_212;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(212, WireType.String, dest);
			SubItemToken tok_msg_212 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CheckStartStage)value, dest);
			ProtoWriter.EndSubItem(tok_msg_212, dest);
		}
		// msg_213 = 213
		value = obj.msg_213;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(213, WireType.String, dest);
			SubItemToken tok_msg_213 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserFriendCode)value, dest);
			ProtoWriter.EndSubItem(tok_msg_213, dest);
		}
		// msg_214 = 214
		value = obj.msg_214;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(214, WireType.String, dest);
			SubItemToken tok_msg_214 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserFriendCode)value, dest);
			ProtoWriter.EndSubItem(tok_msg_214, dest);
		}
		// msg_215 = 215
		value = obj.msg_215;
		if(value != null) {
			// Field 215: 1722 = 13 * 128 + 58, so the tag is 0xBA 0x0D.
			ProtoWriter.WriteFieldHeader(215, WireType.String, dest);
			SubItemToken tok_msg_215 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SynthesisUserItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_215, dest);
		}
		// msg_216 = 216
		value = obj.msg_216;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(216, WireType.String, dest);
			SubItemToken tok_msg_216 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SynthesisUserItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_216, dest);
		}
		// msg_217 = 217
		value = obj.msg_217;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(217, WireType.String, dest);
			SubItemToken tok_msg_217 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_UpdateUserItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_217, dest);
		}
		// msg_218 = 218
		value = obj.msg_218;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(218, WireType.String, dest);
			SubItemToken tok_msg_218 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_UpdateUserItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_218, dest);
		}
		// msg_219 = 219
		value = obj.msg_219;
		if(value != null) {
			// Field 219: 1754 = 13 * 128 + 90, so the tag is 0xDA 0x0D.
			ProtoWriter.WriteFieldHeader(219, WireType.String, dest);
			SubItemToken tok_msg_219 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserStageStar)value, dest);
			ProtoWriter.EndSubItem(tok_msg_219, dest);
		}
		// msg_220 = 220
		value = obj.msg_220;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(220, WireType.String, dest);
			SubItemToken tok_msg_220 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserStageStar)value, dest);
			ProtoWriter.EndSubItem(tok_msg_220, dest);
		}
		// msg_221 = 221
		value = obj.msg_221;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(221, WireType.String, dest);
			SubItemToken tok_msg_221 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserAvatar)value, dest);
			ProtoWriter.EndSubItem(tok_msg_221, dest);
		}
		// msg_222 = 222
		value = obj.msg_222;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(222, WireType.String, dest);
			SubItemToken tok_msg_222 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserAvatar)value, dest);
			ProtoWriter.EndSubItem(tok_msg_222, dest);
		}
		// msg_223 = 223
		value = obj.msg_223;
		if(value != null) {
			// Field 223: (223 << 3) | 2 = 1786 = 13 * 128 + 122, giving 0xFA 0x0D, the last tag in
			// its group.
			ProtoWriter.WriteFieldHeader(223, WireType.String, dest);
			SubItemToken tok_msg_223 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserFacilitiesLevel)value, dest);
			ProtoWriter.EndSubItem(tok_msg_223, dest);
		}
		// msg_224 = 224
		value = obj.msg_224;
		if(value != null) {
			// Field 224: 1794 = 14 * 128 + 2, so the tag is 0x82 0x0E.
			ProtoWriter.WriteFieldHeader(224, WireType.String, dest);
			SubItemToken tok_msg_224 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserFacilitiesLevel)value, dest);
			ProtoWriter.EndSubItem(tok_msg_224, dest);
		}
		// msg_225 = 225
		value = obj.msg_225;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(225, WireType.String, dest);
			SubItemToken tok_msg_225 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetFickleForgingList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_225, dest);
		}
		// msg_226 = 226
		value = obj.msg_226;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(226, WireType.String, dest);
			SubItemToken tok_msg_226 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetFickleForgingList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_226, dest);
		}
		// msg_227 = 227
		value = obj.msg_227;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(227, WireType.String, dest);
			SubItemToken tok_msg_227 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ForgeFickleItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_227, dest);
		}
		// msg_228 = 228
		value = obj.msg_228;
		if(value != null) {
			// Field 228: (228 << 3) | 2 = 1826 = 14 * 128 + 34, giving 0xA2 0x0E.
			ProtoWriter.WriteFieldHeader(228, WireType.String, dest);
			SubItemToken tok_msg_228 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ForgeFickleItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_228, dest);
		}
		// msg_229 = 229
		value = obj.msg_229;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(229, WireType.String, dest);
			SubItemToken tok_msg_229 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_BuyUserSpell)value, dest);
			ProtoWriter.EndSubItem(tok_msg_229, dest);
		}
		// msg_230 = 230
		value = obj.msg_230;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(230, WireType.String, dest);
			SubItemToken tok_msg_230 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_BuyUserSpell)value, dest);
			ProtoWriter.EndSubItem(tok_msg_230, dest);
		}
		// msg_231 = 231
		value = obj.msg_231;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(231, WireType.String, dest);
			SubItemToken tok_msg_231 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetSpellShopList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_231, dest);
		}
		// msg_232 = 232
		value = obj.msg_232;
		if(value != null) {
			// Field 232: 1858 = 14 * 128 + 66, so the tag is 0xC2 0x0E.
			ProtoWriter.WriteFieldHeader(232, WireType.String, dest);
			SubItemToken tok_msg_232 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetSpellShopList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_232, dest);
		}
		// msg_233 = 233
		value = obj.msg_233;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(233, WireType.String, dest);
			SubItemToken tok_msg_233 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserSpellList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_233, dest);
		}
		// msg_234 = 234
		value = obj.msg_234;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(234, WireType.String, dest);
			SubItemToken tok_msg_234 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserSpellList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_234, dest);
		}
		// msg_235 = 235
		value = obj.msg_235;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(235, WireType.String, dest);
			SubItemToken tok_msg_235 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserEndSequenceList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_235, dest);
		}
		// msg_236 = 236
		value = obj.msg_236;
		if(value != null) {
			// Field 236: 1890 = 14 * 128 + 98, so the tag is 0xE2 0x0E.
			ProtoWriter.WriteFieldHeader(236, WireType.String, dest);
			SubItemToken tok_msg_236 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserEndSequenceList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_236, dest);
		}
		// msg_237 = 237
		value = obj.msg_237;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(237, WireType.String, dest);
			SubItemToken tok_msg_237 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetExcellentUserInfo)value, dest);
			ProtoWriter.EndSubItem(tok_msg_237, dest);
		}
		// msg_238 = 238
		value = obj.msg_238;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(238, WireType.String, dest);
			SubItemToken tok_msg_238 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetExcellentUserInfo)value, dest);
			ProtoWriter.EndSubItem(tok_msg_238, dest);
		}
		// msg_239 = 239
		value = obj.msg_239;
		if(value != null) {
			// Field 239: (239 << 3) | 2 = 1914 = 14 * 128 + 122, giving 0xFA 0x0E.
			ProtoWriter.WriteFieldHeader(239, WireType.String, dest);
			SubItemToken tok_msg_239 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SendCoffinItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_239, dest);
		}
		// msg_240 = 240
		value = obj.msg_240;
		if(value != null) {
			// Field 240: 1922 = 15 * 128 + 2, so the tag is 0x82 0x0F, the group that runs to 255.
			ProtoWriter.WriteFieldHeader(240, WireType.String, dest);
			SubItemToken tok_msg_240 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SendCoffinItem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_240, dest);
		}
		// msg_241 = 241
		value = obj.msg_241;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(241, WireType.String, dest);
			SubItemToken tok_msg_241 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ResetUserSequenceList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_241, dest);
		}
		// msg_242 = 242
		value = obj.msg_242;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(242, WireType.String, dest);
			SubItemToken tok_msg_242 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ResetUserSequenceList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_242, dest);
		}
		// msg_243 = 243
		value = obj.msg_243;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(243, WireType.String, dest);
			SubItemToken tok_msg_243 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserCurrentChapter)value, dest);
			ProtoWriter.EndSubItem(tok_msg_243, dest);
		}
		// msg_244 = 244
		value = obj.msg_244;
		if(value != null) {
			// Field 244: (244 << 3) | 2 = 1954 = 15 * 128 + 34, giving 0xA2 0x0F.
			ProtoWriter.WriteFieldHeader(244, WireType.String, dest);
			SubItemToken tok_msg_244 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserCurrentChapter)value, dest);
			ProtoWriter.EndSubItem(tok_msg_244, dest);
		}
		// msg_245 = 245
		value = obj.msg_245;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(245, WireType.String, dest);
			SubItemToken tok_msg_245 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_BuyUserGold)value, dest);
			ProtoWriter.EndSubItem(tok_msg_245, dest);
		}
		// msg_246 = 246
		value = obj.msg_246;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(246, WireType.String, dest);
			SubItemToken tok_msg_246 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_BuyUserGold)value, dest);
			ProtoWriter.EndSubItem(tok_msg_246, dest);
		}
		// msg_247 = 247
		value = obj.msg_247;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(247, WireType.String, dest);
			SubItemToken tok_msg_247 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserStarList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_247, dest);
		}
		// msg_248 = 248
		value = obj.msg_248;
		if(value != null) {
			// Field 248: 1986 = 15 * 128 + 66, so the tag is 0xC2 0x0F.
			ProtoWriter.WriteFieldHeader(248, WireType.String, dest);
			SubItemToken tok_msg_248 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserStarList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_248, dest);
		}
		// msg_249 = 249
		value = obj.msg_249;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(249, WireType.String, dest);
			SubItemToken tok_msg_249 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ContinueUserDungeon)value, dest);
			ProtoWriter.EndSubItem(tok_msg_249, dest);
		}
		// msg_250 = 250
		value = obj.msg_250;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(250, WireType.String, dest);
			SubItemToken tok_msg_250 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ContinueUserDungeon)value, dest);
			ProtoWriter.EndSubItem(tok_msg_250, dest);
		}
		// msg_251 = 251
		value = obj.msg_251;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(251, WireType.String, dest);
			SubItemToken tok_msg_251 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserHelp)value, dest);
			ProtoWriter.EndSubItem(tok_msg_251, dest);
		}
		// msg_252 = 252
		value = obj.msg_252;
		if(value != null) {
			// Field 252: 2018 = 15 * 128 + 98, so the tag is 0xE2 0x0F.
			ProtoWriter.WriteFieldHeader(252, WireType.String, dest);
			SubItemToken tok_msg_252 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserHelp)value, dest);
			ProtoWriter.EndSubItem(tok_msg_252, dest);
		}
		// msg_253 = 253
		value = obj.msg_253;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(253, WireType.String, dest);
			SubItemToken tok_msg_253 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserMessageFlg)value, dest);
			ProtoWriter.EndSubItem(tok_msg_253, dest);
		}
		// msg_254 = 254
		value = obj.msg_254;
		if(value != null) {
			// Field 254: (254 << 3) | 2 = 2034 = 15 * 128 + 114, giving 0xF2 0x0F. The next block
			// writes 259, so numbers 255 through 258 never come from this method.
			ProtoWriter.WriteFieldHeader(254, WireType.String, dest);
			SubItemToken tok_msg_254 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserMessageFlg)value, dest);
			ProtoWriter.EndSubItem(tok_msg_254, dest);
		}
		// msg_259 = 259
		value = obj.msg_259;
		if(value != null) {
			// Field 259: (259 << 3) | 2 = 2074 = 16 * 128 + 26, giving 0x9A 0x10. The shortcut
			// agrees: 259 >> 4 = 16, and ((259 & 15) << 3) | 2 = 26.
			ProtoWriter.WriteFieldHeader(259, WireType.String, dest);
			SubItemToken tok_msg_259 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SynthesisUserEquip)value, dest);
			ProtoWriter.EndSubItem(tok_msg_259, dest);
		}
		// msg_260 = 260
		value = obj.msg_260;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(260, WireType.String, dest);
			SubItemToken tok_msg_260 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SynthesisUserEquip)value, dest);
			ProtoWriter.EndSubItem(tok_msg_260, dest);
		}
		// msg_261 = 261
		value = obj.msg_261;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(261, WireType.String, dest);
			SubItemToken tok_msg_261 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetInfomation)value, dest);
			ProtoWriter.EndSubItem(tok_msg_261, dest);
		}
		// msg_262 = 262
		value = obj.msg_262;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(262, WireType.String, dest);
			SubItemToken tok_msg_262 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetInfomation)value, dest);
			ProtoWriter.EndSubItem(tok_msg_262, dest);
		}
		// msg_263 = 263
		value = obj.msg_263;
		if(value != null) {
			// Field 263: 2106 = 16 * 128 + 58, so the tag is 0xBA 0x10.
			ProtoWriter.WriteFieldHeader(263, WireType.String, dest);
			SubItemToken tok_msg_263 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetAssetServerInfo)value, dest);
			ProtoWriter.EndSubItem(tok_msg_263, dest);
		}
		// msg_264 = 264
		value = obj.msg_264;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(264, WireType.String, dest);
			SubItemToken tok_msg_264 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetAssetServerInfo)value, dest);
			ProtoWriter.EndSubItem(tok_msg_264, dest);
		}
		// msg_265 = 265
		value = obj.msg_265;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(265, WireType.String, dest);
			SubItemToken tok_msg_265 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ExtendItemBag)value, dest);
			ProtoWriter.EndSubItem(tok_msg_265, dest);
		}
		// msg_266 = 266
		value = obj.msg_266;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(266, WireType.String, dest);
			SubItemToken tok_msg_266 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ExtendItemBag)value, dest);
			ProtoWriter.EndSubItem(tok_msg_266, dest);
		}
		// msg_267 = 267
		value = obj.msg_267;
		if(value != null) {
			// Field 267: 2138 = 16 * 128 + 90, so the tag is 0xDA 0x10.
			ProtoWriter.WriteFieldHeader(267, WireType.String, dest);
			SubItemToken tok_msg_267 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_PlayJobGacha)value, dest);
			ProtoWriter.EndSubItem(tok_msg_267, dest);
		}
		// msg_268 = 268
		value = obj.msg_268;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(268, WireType.String, dest);
			SubItemToken tok_msg_268 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_PlayJobGacha)value, dest);
			ProtoWriter.EndSubItem(tok_msg_268, dest);
		}
		// msg_269 = 269
		value = obj.msg_269;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(269, WireType.String, dest);
			SubItemToken tok_msg_269 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeJob)value, dest);
			ProtoWriter.EndSubItem(tok_msg_269, dest);
		}
		// msg_270 = 270
		value = obj.msg_270;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(270, WireType.String, dest);
			SubItemToken tok_msg_270 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeJob)value, dest);
			ProtoWriter.EndSubItem(tok_msg_270, dest);
		}
		// msg_271 = 271
		value = obj.msg_271;
		if(value != null) {
			// Field 271: (271 << 3) | 2 = 2170 = 16 * 128 + 122, giving 0xFA 0x10.
			ProtoWriter.WriteFieldHeader(271, WireType.String, dest);
			SubItemToken tok_msg_271 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserJobList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_271, dest);
		}
		// msg_272 = 272
		value = obj.msg_272;
		if(value != null) {
			// Field 272: 2178 = 17 * 128 + 2, so the tag is 0x82 0x11.
			ProtoWriter.WriteFieldHeader(272, WireType.String, dest);
			SubItemToken tok_msg_272 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserJobList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_272, dest);
		}
		// msg_273 = 273
		value = obj.msg_273;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(273, WireType.String, dest);
			SubItemToken tok_msg_273 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_AddFriend)value, dest);
			ProtoWriter.EndSubItem(tok_msg_273, dest);
		}
		// msg_274 = 274
		value = obj.msg_274;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(274, WireType.String, dest);
			SubItemToken tok_msg_274 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_AddFriend)value, dest);
			ProtoWriter.EndSubItem(tok_msg_274, dest);
		}
		// msg_275 = 275
		value = obj.msg_275;
		if(value != null) {
			// Field 275: (275 << 3) | 2 = 2202 = 17 * 128 + 26, giving 0x9A 0x11.
			ProtoWriter.WriteFieldHeader(275, WireType.String, dest);
			SubItemToken tok_msg_275 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserFollowerList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_275, dest);
		}
		// msg_276 = 276
		value = obj.msg_276;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(276, WireType.String, dest);
			SubItemToken tok_msg_276 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserFollowerList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_276, dest);
		}
		// msg_277 = 277
		value = obj.msg_277;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(277, WireType.String, dest);
			SubItemToken tok_msg_277 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserFacebookNotFriend)value, dest);
			ProtoWriter.EndSubItem(tok_msg_277, dest);
		}
		// msg_278 = 278
		value = obj.msg_278;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(278, WireType.String, dest);
			SubItemToken tok_msg_278 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserFacebookNotFriend)value, dest);
			ProtoWriter.EndSubItem(tok_msg_278, dest);
		}
		// msg_279 = 279
		value = obj.msg_279;
		if(value != null) {
			// Field 279: 2234 = 17 * 128 + 58, so the tag is 0xBA 0x11.
			ProtoWriter.WriteFieldHeader(279, WireType.String, dest);
			SubItemToken tok_msg_279 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeGender)value, dest);
			ProtoWriter.EndSubItem(tok_msg_279, dest);
		}
		// msg_280 = 280
		value = obj.msg_280;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(280, WireType.String, dest);
			SubItemToken tok_msg_280 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeGender)value, dest);
			ProtoWriter.EndSubItem(tok_msg_280, dest);
		}
		// msg_281 = 281
		value = obj.msg_281;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(281, WireType.String, dest);
			SubItemToken tok_msg_281 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SendUserStamina)value, dest);
			ProtoWriter.EndSubItem(tok_msg_281, dest);
		}
		// msg_282 = 282
		value = obj.msg_282;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(282, WireType.String, dest);
			SubItemToken tok_msg_282 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SendUserStamina)value, dest);
			ProtoWriter.EndSubItem(tok_msg_282, dest);
		}
		// msg_283 = 283
		value = obj.msg_283;
		if(value != null) {
			// Field 283: 2266 = 17 * 128 + 90, so the tag is 0xDA 0x11.
			ProtoWriter.WriteFieldHeader(283, WireType.String, dest);
			SubItemToken tok_msg_283 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_EntrySerialCode)value, dest);
			ProtoWriter.EndSubItem(tok_msg_283, dest);
		}
		// msg_284 = 284
		value = obj.msg_284;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(284, WireType.String, dest);
			SubItemToken tok_msg_284 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_EntrySerialCode)value, dest);
			ProtoWriter.EndSubItem(tok_msg_284, dest);
		}
		// msg_285 = 285
		value = obj.msg_285;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(285, WireType.String, dest);
			SubItemToken tok_msg_285 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetEventRanking)value, dest);
			ProtoWriter.EndSubItem(tok_msg_285, dest);
		}
		// msg_286 = 286
		value = obj.msg_286;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(286, WireType.String, dest);
			SubItemToken tok_msg_286 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetEventRanking)value, dest);
			ProtoWriter.EndSubItem(tok_msg_286, dest);
		}
		// msg_287 = 287
		value = obj.msg_287;
		if(value != null) {
			// Field 287: (287 << 3) | 2 = 2298 = 17 * 128 + 122, giving 0xFA 0x11.
			ProtoWriter.WriteFieldHeader(287, WireType.String, dest);
			SubItemToken tok_msg_287 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetEventRankingList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_287, dest);
		}
		// msg_288 = 288
		value = obj.msg_288;
		if(value != null) {
			// Field 288: 2306 = 18 * 128 + 2, so the tag is 0x82 0x12.
			ProtoWriter.WriteFieldHeader(288, WireType.String, dest);
			SubItemToken tok_msg_288 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetEventRankingList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_288, dest);
		}
		// msg_289 = 289
		value = obj.msg_289;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(289, WireType.String, dest);
			SubItemToken tok_msg_289 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetAcquaintanceList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_289, dest);
		}
		// msg_290 = 290
		value = obj.msg_290;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(290, WireType.String, dest);
			SubItemToken tok_msg_290 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetAcquaintanceList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_290, dest);
		}
		// msg_291 = 291
		value = obj.msg_291;
		if(value != null) {
			// Field 291: (291 << 3) | 2 = 2330 = 18 * 128 + 26, giving 0x9A 0x12.
			ProtoWriter.WriteFieldHeader(291, WireType.String, dest);
			SubItemToken tok_msg_291 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserQuestList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_291, dest);
		}
		// msg_292 = 292
		value = obj.msg_292;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(292, WireType.String, dest);
			SubItemToken tok_msg_292 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserQuestList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_292, dest);
		}
		// msg_293 = 293
		value = obj.msg_293;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(293, WireType.String, dest);
			SubItemToken tok_msg_293 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserQuestStatus)value, dest);
			ProtoWriter.EndSubItem(tok_msg_293, dest);
		}
		// msg_294 = 294
		value = obj.msg_294;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(294, WireType.String, dest);
			SubItemToken tok_msg_294 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserQuestStatus)value, dest);
			ProtoWriter.EndSubItem(tok_msg_294, dest);
		}
		// msg_295 = 295
		value = obj.msg_295;
		if(value != null) {
			// Field 295: 2362 = 18 * 128 + 58, so the tag is 0xBA 0x12.
			ProtoWriter.WriteFieldHeader(295, WireType.String, dest);
			SubItemToken tok_msg_295 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_BuyGem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_295, dest);
		}
		// msg_296 = 296
		value = obj.msg_296;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(296, WireType.String, dest);
			SubItemToken tok_msg_296 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_BuyGem)value, dest);
			ProtoWriter.EndSubItem(tok_msg_296, dest);
		}
		// msg_297 = 297
		value = obj.msg_297;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(297, WireType.String, dest);
			SubItemToken tok_msg_297 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_DestroyPot)value, dest);
			ProtoWriter.EndSubItem(tok_msg_297, dest);
		}
		// msg_298 = 298
		value = obj.msg_298;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(298, WireType.String, dest);
			SubItemToken tok_msg_298 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_DestroyPot)value, dest);
			ProtoWriter.EndSubItem(tok_msg_298, dest);
		}
		// msg_299 = 299
		value = obj.msg_299;
		if(value != null) {
			// Field 299: 2394 = 18 * 128 + 90, so the tag is 0xDA 0x12.
			ProtoWriter.WriteFieldHeader(299, WireType.String, dest);
			SubItemToken tok_msg_299 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetInvitationStatus)value, dest);
			ProtoWriter.EndSubItem(tok_msg_299, dest);
		}
		// msg_300 = 300
		value = obj.msg_300;
		if(value != null) {
			// Field 300: (300 << 3) | 2 = 2402 = 18 * 128 + 98, giving 0xE2 0x12.
			ProtoWriter.WriteFieldHeader(300, WireType.String, dest);
			SubItemToken tok_msg_300 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetInvitationStatus)value, dest);
			ProtoWriter.EndSubItem(tok_msg_300, dest);
		}
		// msg_301 = 301
		value = obj.msg_301;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(301, WireType.String, dest);
			SubItemToken tok_msg_301 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SendInvitationReward)value, dest);
			ProtoWriter.EndSubItem(tok_msg_301, dest);
		}
		// msg_302 = 302
		value = obj.msg_302;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(302, WireType.String, dest);
			SubItemToken tok_msg_302 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SendInvitationReward)value, dest);
			ProtoWriter.EndSubItem(tok_msg_302, dest);
		}
		// msg_303 = 303
		value = obj.msg_303;
		if(value != null) {
			// Field 303: 2426 = 18 * 128 + 122, so the tag is 0xFA 0x12.
			ProtoWriter.WriteFieldHeader(303, WireType.String, dest);
			SubItemToken tok_msg_303 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_PlayAbilityGacha)value, dest);
			ProtoWriter.EndSubItem(tok_msg_303, dest);
		}
		// msg_304 = 304
		value = obj.msg_304;
		if(value != null) {
			// Field 304: (304 << 3) | 2 = 2434 = 19 * 128 + 2, giving 0x82 0x13. Fields 304
			// through 319 share the second byte 0x13.
			ProtoWriter.WriteFieldHeader(304, WireType.String, dest);
			SubItemToken tok_msg_304 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_PlayAbilityGacha)value, dest);
			ProtoWriter.EndSubItem(tok_msg_304, dest);
		}
		// msg_305 = 305
		value = obj.msg_305;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(305, WireType.String, dest);
			SubItemToken tok_msg_305 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetUserAbility)value, dest);
			ProtoWriter.EndSubItem(tok_msg_305, dest);
		}
		// msg_306 = 306
		value = obj.msg_306;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(306, WireType.String, dest);
			SubItemToken tok_msg_306 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetUserAbility)value, dest);
			ProtoWriter.EndSubItem(tok_msg_306, dest);
		}
		// msg_307 = 307
		value = obj.msg_307;
		if(value != null) {
			// Field 307: 2458 = 19 * 128 + 26, so the tag is 0x9A 0x13.
			ProtoWriter.WriteFieldHeader(307, WireType.String, dest);
			SubItemToken tok_msg_307 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_SetUserAbility)value, dest);
			ProtoWriter.EndSubItem(tok_msg_307, dest);
		}
		// msg_308 = 308
		value = obj.msg_308;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(308, WireType.String, dest);
			SubItemToken tok_msg_308 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_SetUserAbility)value, dest);
			ProtoWriter.EndSubItem(tok_msg_308, dest);
		}
		// msg_309 = 309
		value = obj.msg_309;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(309, WireType.String, dest);
			SubItemToken tok_msg_309 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetServerData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_309, dest);
		}
		// msg_310 = 310
		value = obj.msg_310;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(310, WireType.String, dest);
			SubItemToken tok_msg_310 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetServerData)value, dest);
			ProtoWriter.EndSubItem(tok_msg_310, dest);
		}
		// msg_311 = 311
		value = obj.msg_311;
		if(value != null) {
			// Field 311: 2490 = 19 * 128 + 58, so the tag is 0xBA 0x13.
			ProtoWriter.WriteFieldHeader(311, WireType.String, dest);
			SubItemToken tok_msg_311 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserProfile)value, dest);
			ProtoWriter.EndSubItem(tok_msg_311, dest);
		}
		// msg_312 = 312
		value = obj.msg_312;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(312, WireType.String, dest);
			SubItemToken tok_msg_312 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserProfile)value, dest);
			ProtoWriter.EndSubItem(tok_msg_312, dest);
		}
		// msg_313 = 313
		value = obj.msg_313;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(313, WireType.String, dest);
			SubItemToken tok_msg_313 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserRandomMsg)value, dest);
			ProtoWriter.EndSubItem(tok_msg_313, dest);
		}
		// msg_314 = 314
		value = obj.msg_314;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(314, WireType.String, dest);
			SubItemToken tok_msg_314 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserRandomMsg)value, dest);
			ProtoWriter.EndSubItem(tok_msg_314, dest);
		}
		// msg_315 = 315
		value = obj.msg_315;
		if(value != null) {
			// Field 315: 2522 = 19 * 128 + 90, so the tag is 0xDA 0x13.
			ProtoWriter.WriteFieldHeader(315, WireType.String, dest);
			SubItemToken tok_msg_315 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeUserOption)value, dest);
			ProtoWriter.EndSubItem(tok_msg_315, dest);
		}
		// msg_316 = 316
		value = obj.msg_316;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(316, WireType.String, dest);
			SubItemToken tok_msg_316 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeUserOption)value, dest);
			ProtoWriter.EndSubItem(tok_msg_316, dest);
		}
		// msg_317 = 317
		value = obj.msg_317;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(317, WireType.String, dest);
			SubItemToken tok_msg_317 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CheckUserLoginReward)value, dest);
			ProtoWriter.EndSubItem(tok_msg_317, dest);
		}
		// msg_318 = 318
		value = obj.msg_318;
		if(value != null) {
			// (318 << 3) | 2 = 2546 = 19 * 128 + 114, so the tag is 0xF2 0x13. This is still two
			// bytes. A tag would need a third byte only for field numbers from 2048 upward.
			ProtoWriter.WriteFieldHeader(318, WireType.String, dest);
			SubItemToken tok_msg_318 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CheckUserLoginReward)value, dest);
			ProtoWriter.EndSubItem(tok_msg_318, dest);
		}
		// msg_319 = 319
		value = obj.msg_319;
		if(value != null) {
			// Field 319: (319 << 3) | 2 = 2554 = 19 * 128 + 122, giving 0xFA 0x13.
			ProtoWriter.WriteFieldHeader(319, WireType.String, dest);
			SubItemToken tok_msg_319 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ChangeJobColor)value, dest);
			ProtoWriter.EndSubItem(tok_msg_319, dest);
		}
		// msg_320 = 320
		value = obj.msg_320;
		if(value != null) {
			// Field 320: 2562 = 20 * 128 + 2, so the tag is 0x82 0x14, the group that holds the
			// remaining fields.
			ProtoWriter.WriteFieldHeader(320, WireType.String, dest);
			SubItemToken tok_msg_320 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ChangeJobColor)value, dest);
			ProtoWriter.EndSubItem(tok_msg_320, dest);
		}
		// msg_321 = 321
		value = obj.msg_321;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(321, WireType.String, dest);
			SubItemToken tok_msg_321 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_CheckFollower)value, dest);
			ProtoWriter.EndSubItem(tok_msg_321, dest);
		}
		// msg_322 = 322
		value = obj.msg_322;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(322, WireType.String, dest);
			SubItemToken tok_msg_322 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_CheckFollower)value, dest);
			ProtoWriter.EndSubItem(tok_msg_322, dest);
		}
		// msg_323 = 323
		value = obj.msg_323;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(323, WireType.String, dest);
			SubItemToken tok_msg_323 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_ExtendWarehouse)value, dest);
			ProtoWriter.EndSubItem(tok_msg_323, dest);
		}
		// msg_324 = 324
		value = obj.msg_324;
		if(value != null) {
			// Field 324: (324 << 3) | 2 = 2594 = 20 * 128 + 34, giving 0xA2 0x14.
			ProtoWriter.WriteFieldHeader(324, WireType.String, dest);
			SubItemToken tok_msg_324 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_ExtendWarehouse)value, dest);
			ProtoWriter.EndSubItem(tok_msg_324, dest);
		}
		// msg_325 = 325
		value = obj.msg_325;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(325, WireType.String, dest);
			SubItemToken tok_msg_325 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetCoopMissionList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_325, dest);
		}
		// msg_326 = 326
		value = obj.msg_326;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(326, WireType.String, dest);
			SubItemToken tok_msg_326 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetCoopMissionList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_326, dest);
		}
		// msg_327 = 327
		value = obj.msg_327;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(327, WireType.String, dest);
			SubItemToken tok_msg_327 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetDailyMissionList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_327, dest);
		}
		// msg_328 = 328
		value = obj.msg_328;
		if(value != null) {
			// Field 328: 2626 = 20 * 128 + 66, so the tag is 0xC2 0x14.
			ProtoWriter.WriteFieldHeader(328, WireType.String, dest);
			SubItemToken tok_msg_328 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetDailyMissionList)value, dest);
			ProtoWriter.EndSubItem(tok_msg_328, dest);
		}
		// msg_329 = 329
		value = obj.msg_329;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(329, WireType.String, dest);
			SubItemToken tok_msg_329 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_GetDestroyPotCount)value, dest);
			ProtoWriter.EndSubItem(tok_msg_329, dest);
		}
		// msg_330 = 330
		value = obj.msg_330;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(330, WireType.String, dest);
			SubItemToken tok_msg_330 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_GetDestroyPotCount)value, dest);
			ProtoWriter.EndSubItem(tok_msg_330, dest);
		}
		// msg_331 = 331
		value = obj.msg_331;
		if(value != null) {
			// Field 331: (331 << 3) | 2 = 2650 = 20 * 128 + 90, giving 0xDA 0x14.
			ProtoWriter.WriteFieldHeader(331, WireType.String, dest);
			SubItemToken tok_msg_331 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_UseSatori)value, dest);
			ProtoWriter.EndSubItem(tok_msg_331, dest);
		}
		// msg_332 = 332
		value = obj.msg_332;
		if(value != null) {
			ProtoWriter.WriteFieldHeader(332, WireType.String, dest);
			SubItemToken tok_msg_332 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_UseSatori)value, dest);
			ProtoWriter.EndSubItem(tok_msg_332, dest);
		}
		// msg_333 = 333
		value = obj.msg_333;
		if(value != null) {
			// Field 333: 2666 = 20 * 128 + 106, and 106 | 0x80 = 0xEA, so the tag is 0xEA 0x14.
			ProtoWriter.WriteFieldHeader(333, WireType.String, dest);
			SubItemToken tok_msg_333 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.C2S_DeliverItems)value, dest);
			ProtoWriter.EndSubItem(tok_msg_333, dest);
		}
		// msg_334 = 334
		value = obj.msg_334;
		if(value != null) {
			// Field 334 is the last payload block: (334 << 3) | 2 = 2674 = 20 * 128 + 114, giving
			// 0xF2 0x14. Only extension data follows it.
			ProtoWriter.WriteFieldHeader(334, WireType.String, dest);
			SubItemToken tok_msg_334 = ProtoWriter.StartSubItem(value, dest);
			Write((global::Protocol.S2C_DeliverItems)value, dest);
			// This is the last EndSubItem the method issues. After it every sub-item opened here
			// is closed, which is required before the extension data, since those bytes belong to
			// PrpgMessage itself and not to S2C_DeliverItems.
			ProtoWriter.EndSubItem(tok_msg_334, dest);
		}
		// protobuf-net's AppendExtensionData takes an IExtensible, so PrpgMessage implements that
		// interface. The call writes out any field data the object is holding beyond the
		// properties above, such as unknown fields kept from an earlier read. Placing it last puts
		// those bytes after every known field, at the same nesting level as field 1.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}
