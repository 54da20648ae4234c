/*
 * Encodes and decodes a group of server-to-client protobuf messages with protobuf-net's
 * ProtoWriter and ProtoReader, using one Write and one Read overload per message type. Each Write
 * checks the object's exact runtime type, emits the known fields in ascending field-number order,
 * and ends by re-emitting any unknown fields that were captured earlier. Each Read loops over
 * field headers until the reader reports the end of the current message, creates the target object
 * lazily, and then assigns scalars, merges nested messages through the matching Read overload, or
 * appends repeated elements. Nested messages are framed by StartSubItem and EndSubItem tokens that
 * must be paired around the inner Write or Read call. Unknown field numbers are kept as extension
 * data on the object, so a decode followed by an encode carries them through unchanged.
 */
using System.CodeDom.Compiler;

using Protocol;

using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021


public sealed partial class PrpgSerializer : TypeModel {
	#region Polymorphic Readers and Writers
	/// <summary>
	/// Handles a message with no known fields, so every field that arrives goes to extension data.
	/// A non-null actual is filled in place; a null one is replaced by a new instance on the first
	/// field, or at the end if the payload is empty.
	/// </summary>
	private static S2C_EntryFacebookId Read(S2C_EntryFacebookId actual, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
		// ends the loop exactly at the message boundary.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(actual == null)
			{
				S2C_EntryFacebookId obj = new S2C_EntryFacebookId();
				// NoteObject registers the new instance with the reader before any field is
				// applied, so the reader knows about the object under construction.
				ProtoReader.NoteObject(obj, source);
				actual = obj;
			}
			// Stores the raw field on the object, which lets a later Write reproduce it byte for
			// byte.
			source.AppendExtensionData(actual);
		}
		// An empty payload still yields an instance, so callers get a non-null result whenever
		// this method returns.
		if(actual == null)
		{
			S2C_EntryFacebookId obj = new S2C_EntryFacebookId();
			ProtoReader.NoteObject(obj, source);
			actual = obj;
		}
		return actual;
	}
	/// <summary>
	/// With no declared fields, the encoded form is only the stored extension data, so a freshly
	/// constructed object encodes to zero bytes.
	/// </summary>
	private static void Write(S2C_EntrySerialCode obj, ProtoWriter dest)
	{
		// A subclass instance is rejected here rather than encoded as its base type, which would
		// drop the subclass's own members.
		if(obj.GetType() != typeof(S2C_EntrySerialCode)) ThrowUnexpectedSubtype(typeof(S2C_EntrySerialCode), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Same shape as the reader above: every field is kept as extension data, and the result is
	/// never null.
	/// </summary>
	private static S2C_EntrySerialCode Read(S2C_EntrySerialCode actual, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(actual == null)
			{
				S2C_EntrySerialCode obj = new S2C_EntrySerialCode();
				ProtoReader.NoteObject(obj, source);
				actual = obj;
			}
			source.AppendExtensionData(actual);
		}
		if(actual == null)
		{
			S2C_EntrySerialCode obj = new S2C_EntrySerialCode();
			ProtoReader.NoteObject(obj, source);
			actual = obj;
		}
		return actual;
	}
	/// <summary>
	/// A null user_info is left out entirely, so the message can encode to zero bytes.
	/// </summary>
	private static void Write(S2C_ExpandUserStamina obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(S2C_ExpandUserStamina)) ThrowUnexpectedSubtype(typeof(S2C_ExpandUserStamina), obj.GetType());
		UserInfo tmp_user_info = obj.user_info;
		if(tmp_user_info != null)
		{
			// WireType.String is protobuf's length-delimited type, so the header byte for field 1
			// is (1 << 3) | 2 = 0x0A.
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			// StartSubItem reserves room for the length prefix, and EndSubItem fills it in once
			// the nested Write has finished. The token must be handed back to the same writer in
			// this order.
			SubItemToken sub_token_user_info = ProtoWriter.StartSubItem(tmp_user_info, dest);
			Write(tmp_user_info, dest);
			ProtoWriter.EndSubItem(sub_token_user_info, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Field 1 is decoded as a nested UserInfo, and any other field number is kept as extension
	/// data.
	/// </summary>
	private static S2C_ExpandUserStamina Read(S2C_ExpandUserStamina actual, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(actual == null)
					{
						S2C_ExpandUserStamina obj = new S2C_ExpandUserStamina();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					UserInfo tmp_user_info = actual.user_info;
					SubItemToken sub_token_user_info = ProtoReader.StartSubItem(source);
					// The existing user_info is passed in, so a repeated field 1 merges into the
					// same object, as protobuf merge rules require, instead of replacing it.
					UserInfo read_user_info = Read(tmp_user_info, source);
					global::ProtoBuf.ProtoReader.EndSubItem(sub_token_user_info, source);
					UserInfo grp_user_info = read_user_info;
					// A null result never clears a value that is already there.
					if(grp_user_info != null) actual.user_info = grp_user_info;
					continue;
				default:
					if(actual == null)
					{
						S2C_ExpandUserStamina obj = new S2C_ExpandUserStamina();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					source.AppendExtensionData(actual);
					continue;
			}
		}
		if(actual == null)
		{
			S2C_ExpandUserStamina obj = new S2C_ExpandUserStamina();
			ProtoReader.NoteObject(obj, source);
			actual = obj;
		}
		return actual;
	}
	/// <summary>
	/// Fields 1 to 3 are written even when they are zero, while gem_art is written only when it is
	/// non-zero. For example, extension_level 3, item_bag_max 40, gem 0 and gem_art 0 give the
	/// bytes 08 03 10 28 18 00.
	/// </summary>
	private static void Write(S2C_ExtendItemBag obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(S2C_ExtendItemBag)) ThrowUnexpectedSubtype(typeof(S2C_ExtendItemBag), obj.GetType());
		int tmp_extension_level = obj.extension_level;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		// WriteInt32 encodes a negative value as a sign-extended varint, so -1 takes ten bytes
		// after its header.
		ProtoWriter.WriteInt32(tmp_extension_level, dest);
		int tmp_item_bag_max = obj.item_bag_max;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp_item_bag_max, dest);
		int tmp_gem = obj.gem;
		ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp_gem, dest);
		int tmp_gem_art = obj.gem_art;
		// default(int) is 0, so a zero gem_art produces no bytes. When the message is decoded into
		// an existing object, that object's gem_art is left as it was.
		if(tmp_gem_art != default(int))
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp_gem_art, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Each known field overwrites its member, so if a field number appears twice, the last value
	/// read wins. Fields that are absent keep whatever value actual already holds.
	/// </summary>
	private static S2C_ExtendItemBag Read(S2C_ExtendItemBag actual, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(actual == null)
					{
						S2C_ExtendItemBag obj = new S2C_ExtendItemBag();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					// ReadInt32 reads the varint written by WriteInt32 above, including the
					// ten-byte form of negative values.
					actual.extension_level = source.ReadInt32();
					continue;
				case 2:
					if(actual == null)
					{
						S2C_ExtendItemBag obj = new S2C_ExtendItemBag();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					actual.item_bag_max = source.ReadInt32();
					continue;
				case 3:
					if(actual == null)
					{
						S2C_ExtendItemBag obj = new S2C_ExtendItemBag();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					actual.gem = source.ReadInt32();
					continue;
				case 4:
					if(actual == null)
					{
						S2C_ExtendItemBag obj = new S2C_ExtendItemBag();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					actual.gem_art = source.ReadInt32();
					continue;
				default:
					if(actual == null)
					{
						S2C_ExtendItemBag obj = new S2C_ExtendItemBag();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					source.AppendExtensionData(actual);
					continue;
			}
		}
		if(actual == null)
		{
			S2C_ExtendItemBag obj = new S2C_ExtendItemBag();
			ProtoReader.NoteObject(obj, source);
			actual = obj;
		}
		return actual;
	}
	/// <summary>
	/// item_info is written only when it is non-null, gem and gold are always written, and gem_art
	/// and gold_art are written only when they are non-zero.
	/// </summary>
	private static void Write(S2C_ForgeFickleItem obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(S2C_ForgeFickleItem)) ThrowUnexpectedSubtype(typeof(S2C_ForgeFickleItem), obj.GetType());
		ItemInfo tmp_item_info = obj.item_info;
		if(tmp_item_info != null)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			SubItemToken sub_token_item_info = ProtoWriter.StartSubItem(tmp_item_info, dest);
			Write(tmp_item_info, dest);
			ProtoWriter.EndSubItem(sub_token_item_info, dest);
		}
		int tmp_gem = obj.gem;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp_gem, dest);
		int tmp_gold = obj.gold;
		ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp_gold, dest);
		int tmp_gem_art = obj.gem_art;
		// A zero gem_art or gold_art is indistinguishable on the wire from an absent field.
		if(tmp_gem_art != default(int))
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp_gem_art, dest);
		}
		int tmp_gold_art = obj.gold_art;
		if(tmp_gold_art != default(int))
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp_gold_art, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fields 2 to 5 are plain int assignments, while field 1 merges into the existing item_info
	/// through the ItemInfo reader.
	/// </summary>
	private static S2C_ForgeFickleItem Read(S2C_ForgeFickleItem actual, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(actual == null)
					{
						S2C_ForgeFickleItem obj = new S2C_ForgeFickleItem();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					ItemInfo tmp_item_info = actual.item_info;
					SubItemToken sub_token_item_info = ProtoReader.StartSubItem(source);
					// The current item_info is passed in, so a second occurrence of field 1
					// updates that object rather than starting a new one.
					ItemInfo read_item_info = Read(tmp_item_info, source);
					global::ProtoBuf.ProtoReader.EndSubItem(sub_token_item_info, source);
					ItemInfo grp_item_info = read_item_info;
					if(grp_item_info != null) actual.item_info = grp_item_info;
					continue;
				case 2:
					if(actual == null)
					{
						S2C_ForgeFickleItem obj = new S2C_ForgeFickleItem();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					actual.gem = source.ReadInt32();
					continue;
				case 3:
					if(actual == null)
					{
						S2C_ForgeFickleItem obj = new S2C_ForgeFickleItem();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					actual.gold = source.ReadInt32();
					continue;
				case 4:
					if(actual == null)
					{
						S2C_ForgeFickleItem obj = new S2C_ForgeFickleItem();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					actual.gem_art = source.ReadInt32();
					continue;
				case 5:
					if(actual == null)
					{
						S2C_ForgeFickleItem obj = new S2C_ForgeFickleItem();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					actual.gold_art = source.ReadInt32();
					continue;
				// Unknown fields are kept as extension data, so they survive a later Write of the
				// same object.
				default:
					if(actual == null)
					{
						S2C_ForgeFickleItem obj = new S2C_ForgeFickleItem();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					source.AppendExtensionData(actual);
					continue;
			}
		}
		if(actual == null)
		{
			S2C_ForgeFickleItem obj = new S2C_ForgeFickleItem();
			ProtoReader.NoteObject(obj, source);
			actual = obj;
		}
		return actual;
	}
	/// <summary>
	/// Each element gets its own field-1 header and length prefix, and elements are written in list
	/// order. A null list and an empty list both produce no field-1 bytes.
	/// </summary>
	private static void Write(S2C_GetAcquaintanceList obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(S2C_GetAcquaintanceList)) ThrowUnexpectedSubtype(typeof(S2C_GetAcquaintanceList), obj.GetType());
		global::System.Collections.Generic.List<UserSimpleInfo> tmp_info_list = obj.info_list;
		if (tmp_info_list != null)
		{
			foreach (UserSimpleInfo tmp_info_list_lp2 in tmp_info_list)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				SubItemToken sub_token_info_list = ProtoWriter.StartSubItem(tmp_info_list_lp2, dest);
				Write(tmp_info_list_lp2, dest);
				ProtoWriter.EndSubItem(sub_token_info_list, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Repeated field 1 holds UserSimpleInfo elements. Anything else is kept as extension data.
	/// </summary>
	private static S2C_GetAcquaintanceList Read(S2C_GetAcquaintanceList actual, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(actual == null)
					{
						S2C_GetAcquaintanceList obj = new S2C_GetAcquaintanceList();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					global::System.Collections.Generic.List<UserSimpleInfo> tmp_info_list = actual.info_list;
					if (tmp_info_list == null) tmp_info_list = new global::System.Collections.Generic.List<UserSimpleInfo>();
					// Captures the current field number, which is 1 here, so the inner loop can
					// look for more records with the same number.
					int num_info_list = source.FieldNumber;
					// Consumes a run of consecutive field-1 records. TryReadFieldHeader advances
					// only when the next header has that number, and otherwise leaves it for the
					// outer loop. For the sequence 1, 1, 7, 1, the first two are read here, 7 goes
					// to extension data, and the last 1 re-enters this case.
					do
					{
						global::System.Collections.Generic.List<UserSimpleInfo> read_info_list = tmp_info_list;
						SubItemToken sub_token_info_list = ProtoReader.StartSubItem(source);
						// default(UserSimpleInfo) is passed, so each element is decoded into a new
						// object instead of merging into the previous one.
						UserSimpleInfo read_info_list_lp2 = Read(default(UserSimpleInfo), source);
						global::ProtoBuf.ProtoReader.EndSubItem(sub_token_info_list, source);
						read_info_list.Add(read_info_list_lp2);
					}
					while (source.TryReadFieldHeader(num_info_list));
					continue;
				default:
					if(actual == null)
					{
						S2C_GetAcquaintanceList obj = new S2C_GetAcquaintanceList();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					source.AppendExtensionData(actual);
					continue;
			}
		}
		if(actual == null)
		{
			S2C_GetAcquaintanceList obj = new S2C_GetAcquaintanceList();
			ProtoReader.NoteObject(obj, source);
			actual = obj;
		}
		return actual;
	}
	/// <summary>
	/// Strings are written only when they are non-null, so an empty string is still written as a
	/// header followed by a zero length. master_version is always written, even when it is 0.
	/// </summary>
	private static void Write(S2C_GetAssetServerInfo obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(S2C_GetAssetServerInfo)) ThrowUnexpectedSubtype(typeof(S2C_GetAssetServerInfo), obj.GetType());
		string tmp_url = obj.url;
		if(tmp_url != null)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp_url, dest);
		}
		string tmp_master_req_file_path = obj.master_req_file_path;
		if(tmp_master_req_file_path != null)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp_master_req_file_path, dest);
		}
		string tmp_master_file_name = obj.master_file_name;
		if(tmp_master_file_name != null)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp_master_file_name, dest);
		}
		int tmp_master_version = obj.master_version;
		ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp_master_version, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fields 1 to 3 are strings, field 4 is an int, and other field numbers become extension data.
	/// </summary>
	private static S2C_GetAssetServerInfo Read(S2C_GetAssetServerInfo actual, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(actual == null)
					{
						S2C_GetAssetServerInfo obj = new S2C_GetAssetServerInfo();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					string read_url = source.ReadString();
					// Assignment only happens for a non-null string, so a value already set on
					// actual is never replaced by null.
					if (read_url != null) actual.url = read_url;
					continue;
				case 2:
					if(actual == null)
					{
						S2C_GetAssetServerInfo obj = new S2C_GetAssetServerInfo();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					string read_master_req_file_path = source.ReadString();
					if (read_master_req_file_path != null) actual.master_req_file_path = read_master_req_file_path;
					continue;
				case 3:
					if(actual == null)
					{
						S2C_GetAssetServerInfo obj = new S2C_GetAssetServerInfo();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					string read_master_file_name = source.ReadString();
					if (read_master_file_name != null) actual.master_file_name = read_master_file_name;
					continue;
				case 4:
					if(actual == null)
					{
						S2C_GetAssetServerInfo obj = new S2C_GetAssetServerInfo();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					// Overwrites master_version, so when field 4 repeats, the last value wins.
					actual.master_version = source.ReadInt32();
					continue;
				default:
					if(actual == null)
					{
						S2C_GetAssetServerInfo obj = new S2C_GetAssetServerInfo();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					source.AppendExtensionData(actual);
					continue;
			}
		}
		if(actual == null)
		{
			S2C_GetAssetServerInfo obj = new S2C_GetAssetServerInfo();
			ProtoReader.NoteObject(obj, source);
			actual = obj;
		}
		return actual;
	}
	/// <summary>
	/// Writes the optional ranking_info as field 1, framed by a length prefix.
	/// </summary>
	private static void Write(S2C_GetEventRanking obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(S2C_GetEventRanking)) ThrowUnexpectedSubtype(typeof(S2C_GetEventRanking), obj.GetType());
		RankingInfo tmp_ranking_info = obj.ranking_info;
		if(tmp_ranking_info != null)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			SubItemToken sub_token_ranking_info = ProtoWriter.StartSubItem(tmp_ranking_info, dest);
			Write(tmp_ranking_info, dest);
			ProtoWriter.EndSubItem(sub_token_ranking_info, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Merges field 1 into the existing ranking_info. A null result keeps the current value.
	/// </summary>
	private static S2C_GetEventRanking Read(S2C_GetEventRanking actual, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(actual == null)
					{
						S2C_GetEventRanking obj = new S2C_GetEventRanking();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					RankingInfo tmp_ranking_info = actual.ranking_info;
					SubItemToken sub_token_ranking_info = ProtoReader.StartSubItem(source);
					// The nested reader receives the current ranking_info, so repeated field-1
					// records accumulate into one object.
					RankingInfo read_ranking_info = Read(tmp_ranking_info, source);
					global::ProtoBuf.ProtoReader.EndSubItem(sub_token_ranking_info, source);
					RankingInfo grp_ranking_info = read_ranking_info;
					if(grp_ranking_info != null) actual.ranking_info = grp_ranking_info;
					continue;
				default:
					if(actual == null)
					{
						S2C_GetEventRanking obj = new S2C_GetEventRanking();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					source.AppendExtensionData(actual);
					continue;
			}
		}
		if(actual == null)
		{
			S2C_GetEventRanking obj = new S2C_GetEventRanking();
			ProtoReader.NoteObject(obj, source);
			actual = obj;
		}
		return actual;
	}
	/// <summary>
	/// ranking_info_count is always written and is taken from the object as given, not derived from
	/// the length of ranking_info_list.
	/// </summary>
	private static void Write(S2C_GetEventRankingList obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(S2C_GetEventRankingList)) ThrowUnexpectedSubtype(typeof(S2C_GetEventRankingList), obj.GetType());
		int tmp_ranking_info_count = obj.ranking_info_count;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp_ranking_info_count, dest);
		global::System.Collections.Generic.List<RankingInfo> tmp_ranking_info_list = obj.ranking_info_list;
		if (tmp_ranking_info_list != null)
		{
			foreach (RankingInfo tmp_ranking_info_list_lp2 in tmp_ranking_info_list)
			{
				// Header byte for field 2, length-delimited: (2 << 3) | 2 = 0x12. It is emitted
				// once per element.
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				SubItemToken sub_token_ranking_info_list = ProtoWriter.StartSubItem(tmp_ranking_info_list_lp2, dest);
				Write(tmp_ranking_info_list_lp2, dest);
				ProtoWriter.EndSubItem(sub_token_ranking_info_list, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Field 1 is a scalar count and field 2 is a repeated RankingInfo. They are decoded
	/// independently.
	/// </summary>
	private static S2C_GetEventRankingList Read(S2C_GetEventRankingList actual, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(actual == null)
					{
						S2C_GetEventRankingList obj = new S2C_GetEventRankingList();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					// Stored as read, with no check against the number of list elements that
					// arrive.
					actual.ranking_info_count = source.ReadInt32();
					continue;
				case 2:
					if(actual == null)
					{
						S2C_GetEventRankingList obj = new S2C_GetEventRankingList();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					global::System.Collections.Generic.List<RankingInfo> tmp_ranking_info_list = actual.ranking_info_list;
					if (tmp_ranking_info_list == null) tmp_ranking_info_list = new global::System.Collections.Generic.List<RankingInfo>();
					// Captures field number 2 so the do-while below reads only consecutive field-2
					// records.
					int num_ranking_info_list = source.FieldNumber;
					do
					{
						global::System.Collections.Generic.List<RankingInfo> read_ranking_info_list = tmp_ranking_info_list;
						SubItemToken sub_token_ranking_info_list = ProtoReader.StartSubItem(source);
						// Each RankingInfo element is decoded from default, so every element is a
						// separate new object.
						RankingInfo read_ranking_info_list_lp2 = Read(default(RankingInfo), source);
						global::ProtoBuf.ProtoReader.EndSubItem(sub_token_ranking_info_list, source);
						read_ranking_info_list.Add(read_ranking_info_list_lp2);
					}
					while (source.TryReadFieldHeader(num_ranking_info_list));
					continue;
				default:
					if(actual == null)
					{
						S2C_GetEventRankingList obj = new S2C_GetEventRankingList();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					source.AppendExtensionData(actual);
					continue;
			}
		}
		if(actual == null)
		{
			S2C_GetEventRankingList obj = new S2C_GetEventRankingList();
			ProtoReader.NoteObject(obj, source);
			actual = obj;
		}
		return actual;
	}
	/// <summary>
	/// user_simple_info is written only when it is non-null, while value is always written, even
	/// when it is 0.
	/// </summary>
	private static void Write(S2C_GetExcellentUserInfo obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(S2C_GetExcellentUserInfo)) ThrowUnexpectedSubtype(typeof(S2C_GetExcellentUserInfo), obj.GetType());
		UserSimpleInfo tmp_user_simple_info = obj.user_simple_info;
		if(tmp_user_simple_info != null)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			SubItemToken sub_token_user_simple_info = ProtoWriter.StartSubItem(tmp_user_simple_info, dest);
			Write(tmp_user_simple_info, dest);
			ProtoWriter.EndSubItem(sub_token_user_simple_info, dest);
		}
		int tmp_value = obj.value;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp_value, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Field 1 merges a UserSimpleInfo, field 2 overwrites value, and others are kept as extension
	/// data.
	/// </summary>
	private static S2C_GetExcellentUserInfo Read(S2C_GetExcellentUserInfo actual, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(actual == null)
					{
						S2C_GetExcellentUserInfo obj = new S2C_GetExcellentUserInfo();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					UserSimpleInfo tmp_user_simple_info = actual.user_simple_info;
					SubItemToken sub_token_user_simple_info = ProtoReader.StartSubItem(source);
					// The existing user_simple_info is passed in, so repeated occurrences merge
					// rather than replace.
					UserSimpleInfo read_user_simple_info = Read(tmp_user_simple_info, source);
					global::ProtoBuf.ProtoReader.EndSubItem(sub_token_user_simple_info, source);
					UserSimpleInfo grp_user_simple_info = read_user_simple_info;
					if(grp_user_simple_info != null) actual.user_simple_info = grp_user_simple_info;
					continue;
				case 2:
					if(actual == null)
					{
						S2C_GetExcellentUserInfo obj = new S2C_GetExcellentUserInfo();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					actual.value = source.ReadInt32();
					continue;
				default:
					if(actual == null)
					{
						S2C_GetExcellentUserInfo obj = new S2C_GetExcellentUserInfo();
						ProtoReader.NoteObject(obj, source);
						actual = obj;
					}
					source.AppendExtensionData(actual);
					continue;
			}
		}
		if(actual == null)
		{
			S2C_GetExcellentUserInfo obj = new S2C_GetExcellentUserInfo();
			ProtoReader.NoteObject(obj, source);
			actual = obj;
		}
		return actual;
	}
	/// <summary>
	/// Writes a repeated ForgeItemInfo list, a required pay type, and two amounts that are left out
	/// when they are zero.
	/// </summary>
	private static void Write(S2C_GetFickleForgingList obj, ProtoWriter dest)
	{
		if(obj.GetType() != typeof(S2C_GetFickleForgingList)) ThrowUnexpectedSubtype(typeof(S2C_GetFickleForgingList), obj.GetType());
		global::System.Collections.Generic.List<ForgeItemInfo> tmp_forge_item_info = obj.forge_item_info;
		if (tmp_forge_item_info != null)
		{
			foreach (ForgeItemInfo tmp_forge_item_info_lp2 in tmp_forge_item_info)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				SubItemToken sub_token_forge_item_info = ProtoWriter.StartSubItem(tmp_forge_item_info_lp2, dest);
				Write(tmp_forge_item_info_lp2, dest);
				ProtoWriter.EndSubItem(sub_token_forge_item_info, dest);
			}
		}
		// Only PAY_TYPE_GEM and PAY_TYPE_GOLD are accepted. Any other value, including an
		// undefined integer cast to PayType, reaches ThrowEnumException. The wire value is the
		// member's underlying int.
		PayType tmp_pay_type = obj.pay_type;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		switch (tmp_pay_type)
		{
			case PayType.PAY_TYPE_GEM:
				ProtoWriter.WriteInt32((int)PayType.PAY_TYPE_GEM, dest);
				break;
			case PayType.PAY_TYPE_GOLD:
				ProtoWriter.WriteInt32((int)PayType.PAY_TYPE_GOLD, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, tmp_pay_type);
				break;
		}
		int tmp_use_gem = obj.use_gem;
		// A zero use_gem writes no bytes, and the same rule applies to use_gold below.
		if(tmp_use_gem != default(int))
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp_use_gem, dest);
		}
		int tmp_use_gold = obj.use_gold;
		if(tmp_use_gold != default(int))
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp_use_gold, dest);
		}
		// Unknown fields captured when the object was read are appended after the known ones, so
		// they are passed through unchanged.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	#endregion
}
