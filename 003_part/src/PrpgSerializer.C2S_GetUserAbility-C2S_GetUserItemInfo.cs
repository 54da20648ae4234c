/*
 * Serializes and deserializes a group of request messages with protobuf-net's low-level
 * ProtoWriter and ProtoReader, one Write and one Read per message type, on a sealed partial
 * TypeModel. Each Write first rejects any instance whose runtime type is not exactly the declared
 * type. It then emits the known fields as tag-plus-value pairs in ascending field-number order,
 * and finally re-emits any stored extension data. Each Read loops over field headers until the
 * reader reports the end, creates and registers the target object on the first field if the caller
 * passed null, and dispatches on the field number. Field numbers the method does not know are kept
 * as extension data, and an input with no fields still yields a fresh default instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Protocol;

public sealed partial class PrpgSerializer : TypeModel
{
	/// <summary>
	/// Has no fields of its own, so the body it produces is empty unless the instance carries
	/// extension data kept from an earlier read.
	/// </summary>
	private static void Write(C2S_GetUserAbility obj, ProtoWriter writer){
		// Compares Type objects by reference, so a derived instance throws instead of being
		// written in the base layout, which would silently drop any fields the subclass adds.
		if((object)obj.GetType() != (object)typeof(C2S_GetUserAbility))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserAbility), obj.GetType());
		// Writes back the unrecognised fields that a Read stored on this object, so a
		// read-then-write round trip keeps fields this model does not map.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// obj is either null, in which case a new instance is built, or an existing instance that
	/// incoming fields are merged into; every field of this message ends up in extension data.
	/// </summary>
	private static C2S_GetUserAbility Read(C2S_GetUserAbility obj, ProtoReader reader){
		int num;
		// ReadFieldHeader returns zero or less once the current message or sub-message has no more
		// fields, which ends the loop.
		while((num = reader.ReadFieldHeader()) > 0){
			// The instance is created only when the first field arrives, and NoteObject registers
			// it with the reader before any value is stored, so the reader's object tracking sees
			// it in the same order as on the wire.
			if(obj == null){
				C2S_GetUserAbility created = new C2S_GetUserAbility();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		// An empty input, or a null obj with no fields, still returns a new instance rather than
		// null.
		if(obj == null){
			C2S_GetUserAbility created = new C2S_GetUserAbility();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// user_id is written as field 1 even when it is zero. For example, user_id = 5 encodes as the
	/// tag byte 0x08, which is (1 &lt;&lt; 3) | varint wire type 0, followed by 0x05.
	/// </summary>
	private static void Write(C2S_GetUserBlockList obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserBlockList))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserBlockList), obj.GetType());
		long userId = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Negative values are written as a 10-byte varint, because plain int64 encoding is used
		// rather than zigzag.
		ProtoWriter.WriteInt64(userId, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static C2S_GetUserBlockList Read(C2S_GetUserBlockList obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			// Any number other than 1 goes to extension data; the else branch handles the one
			// known field.
			if(num != 1){
				if(obj == null){
					C2S_GetUserBlockList created = new C2S_GetUserBlockList();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}else{
				if(obj == null){
					C2S_GetUserBlockList created = new C2S_GetUserBlockList();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// If field 1 appears more than once, each read overwrites the last, so the final
				// occurrence wins.
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
			}
		}
		if(obj == null){
			C2S_GetUserBlockList created = new C2S_GetUserBlockList();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes user_id as field 1 (int64) and map_id as field 2 (int32), both unconditionally.
	/// </summary>
	private static void Write(C2S_GetUserChapterData obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserChapterData))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserChapterData), obj.GetType());
		long userId = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(userId, writer);
		int mapId = obj.map_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// A negative int32 is sign-extended and also takes 10 bytes on the wire.
		ProtoWriter.WriteInt32(mapId, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static C2S_GetUserChapterData Read(C2S_GetUserChapterData obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			// The nested if/else chain tests the known numbers in turn; only a number that matches
			// none of them reaches the extension-data branch.
			if(num != 1){
				if(num != 2){
					if(obj == null){
						C2S_GetUserChapterData created = new C2S_GetUserChapterData();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					reader.AppendExtensionData(obj);
				}else{
					if(obj == null){
						C2S_GetUserChapterData created = new C2S_GetUserChapterData();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int map_id = reader.ReadInt32();
					obj.map_id = map_id;
				}
			}else{
				if(obj == null){
					C2S_GetUserChapterData created = new C2S_GetUserChapterData();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
			}
		}
		if(obj == null){
			C2S_GetUserChapterData created = new C2S_GetUserChapterData();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Uses field numbers 1, 2, 4, 5 and 6 and never writes 3. Every value is written even when it
	/// is zero.
	/// </summary>
	private static void Write(C2S_GetUserCoffinData obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserCoffinData))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserCoffinData), obj.GetType());
		long userId = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(userId, writer);
		int mapId = obj.map_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(mapId, writer);
		int stageId = obj.stage_id;
		// Numbering skips from 2 to 4 here, so stage_id's tag byte is (4 << 3) | 0 = 0x20.
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(stageId, writer);
		int dungeonId = obj.dungeon_id;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(dungeonId, writer);
		int floorId = obj.floor_id;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(floorId, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static C2S_GetUserCoffinData Read(C2S_GetUserCoffinData obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num != 1){
				if(num != 2){
					// An incoming field 3 fails every test in this chain and is stored as
					// extension data, not assigned to a property.
					if(num != 4){
						if(num != 5){
							if(num != 6){
								if(obj == null){
									C2S_GetUserCoffinData created = new C2S_GetUserCoffinData();
									ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								reader.AppendExtensionData(obj);
							}else{
								if(obj == null){
									C2S_GetUserCoffinData created = new C2S_GetUserCoffinData();
									ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								int floor_id = reader.ReadInt32();
								obj.floor_id = floor_id;
							}
						}else{
							if(obj == null){
								C2S_GetUserCoffinData created = new C2S_GetUserCoffinData();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							int dungeon_id = reader.ReadInt32();
							obj.dungeon_id = dungeon_id;
						}
					}else{
						if(obj == null){
							C2S_GetUserCoffinData created = new C2S_GetUserCoffinData();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						int stage_id = reader.ReadInt32();
						obj.stage_id = stage_id;
					}
				}else{
					if(obj == null){
						C2S_GetUserCoffinData created = new C2S_GetUserCoffinData();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int map_id = reader.ReadInt32();
					obj.map_id = map_id;
				}
			}else{
				if(obj == null){
					C2S_GetUserCoffinData created = new C2S_GetUserCoffinData();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
			}
		}
		if(obj == null){
			C2S_GetUserCoffinData created = new C2S_GetUserCoffinData();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	private static void Write(C2S_GetUserEndSequenceList obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserEndSequenceList))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserEndSequenceList), obj.GetType());
		long userId = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(userId, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static C2S_GetUserEndSequenceList Read(C2S_GetUserEndSequenceList obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num != 1){
				if(obj == null){
					C2S_GetUserEndSequenceList created = new C2S_GetUserEndSequenceList();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}else{
				if(obj == null){
					C2S_GetUserEndSequenceList created = new C2S_GetUserEndSequenceList();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
			}
		}
		if(obj == null){
			C2S_GetUserEndSequenceList created = new C2S_GetUserEndSequenceList();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// facebook_id is a repeated field written unpacked, with one header per element. A null list
	/// writes nothing, and so does an empty one; for example, [7, 9] becomes 0x08 0x07 0x08 0x09.
	/// </summary>
	private static void Write(C2S_GetUserFacebookNotFriend obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserFacebookNotFriend))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserFacebookNotFriend), obj.GetType());
		IList<long> facebookIds = obj.facebook_id;
		if(facebookIds != null){
			IList<long> ids = facebookIds;
			for(int i = 0; i < ids.Count; i++){
				long item = ids[i];
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt64(item, writer);
			}
		}
		// all is written as field 2 whether true or false, after the list entries.
		bool all = obj.all;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(all, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static C2S_GetUserFacebookNotFriend Read(C2S_GetUserFacebookNotFriend obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num != 1){
				if(num != 2){
					if(obj == null){
						C2S_GetUserFacebookNotFriend created = new C2S_GetUserFacebookNotFriend();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					reader.AppendExtensionData(obj);
				}else{
					if(obj == null){
						C2S_GetUserFacebookNotFriend created = new C2S_GetUserFacebookNotFriend();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					bool all = reader.ReadBoolean();
					obj.all = all;
				}
			}else{
				if(obj == null){
					C2S_GetUserFacebookNotFriend created = new C2S_GetUserFacebookNotFriend();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				IList<long> list = obj.facebook_id;
				if(list == null)
				{
					list = new List<long>();
				}
				// Accepts both encodings of a repeated varint field: a run of separately tagged
				// values, or one packed length-delimited block (wire type String).
				if(reader.WireType != WireType.String){
					int field = reader.FieldNumber;
					// Reads the value under the header already consumed. TryReadFieldHeader then
					// swallows each immediately following header with the same field number, so a
					// run of repeats is read in one pass; a different header is left for the outer
					// loop.
					do{
						list.Add(reader.ReadInt64());
					}while(reader.TryReadFieldHeader(field));
				}else{
					// StartSubItem reads the length prefix, and HasSubValue stays true while bytes
					// of that block remain, so a packed block such as length 2 holding 0x07 0x09
					// yields 7 and 9. EndSubItem then returns the reader to the enclosing message.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while(ProtoReader.HasSubValue(WireType.Variant, reader)){
						list.Add(reader.ReadInt64());
					}
					ProtoReader.EndSubItem(token, reader);
				}
			}
		}
		if(obj == null){
			C2S_GetUserFacebookNotFriend created = new C2S_GetUserFacebookNotFriend();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// user_id is always written, but limit and offset are skipped when zero. A reader that sees
	/// neither field leaves both at whatever the new instance already holds.
	/// </summary>
	private static void Write(C2S_GetUserFellowshipRecord obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserFellowshipRecord))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserFellowshipRecord), obj.GetType());
		long userId = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(userId, writer);
		int limit = obj.limit;
		// Zero is treated as "not present", so a zero limit produces no bytes at all.
		if(limit != 0){
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(limit, writer);
		}
		int offset = obj.offset;
		if(offset != 0){
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(offset, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static C2S_GetUserFellowshipRecord Read(C2S_GetUserFellowshipRecord obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num != 1){
				if(num != 2){
					if(num != 3){
						if(obj == null){
							C2S_GetUserFellowshipRecord created = new C2S_GetUserFellowshipRecord();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						reader.AppendExtensionData(obj);
					}else{
						if(obj == null){
							C2S_GetUserFellowshipRecord created = new C2S_GetUserFellowshipRecord();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						int offset = reader.ReadInt32();
						obj.offset = offset;
					}
				}else{
					if(obj == null){
						C2S_GetUserFellowshipRecord created = new C2S_GetUserFellowshipRecord();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int limit = reader.ReadInt32();
					obj.limit = limit;
				}
			}else{
				if(obj == null){
					C2S_GetUserFellowshipRecord created = new C2S_GetUserFellowshipRecord();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
			}
		}
		if(obj == null){
			C2S_GetUserFellowshipRecord created = new C2S_GetUserFellowshipRecord();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Here offset is field 1, limit field 2 and all field 3, all written unconditionally; field
	/// numbering for these names is not shared across message types.
	/// </summary>
	private static void Write(C2S_GetUserFollowerList obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserFollowerList))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserFollowerList), obj.GetType());
		int offset = obj.offset;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(offset, writer);
		int limit = obj.limit;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(limit, writer);
		bool all = obj.all;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(all, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Follows the same lazy-create and dispatch pattern: 1 sets offset, 2 sets limit, 3 sets all,
	/// and anything else goes to extension data.
	/// </summary>
	private static C2S_GetUserFollowerList Read(C2S_GetUserFollowerList obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num != 1){
				if(num != 2){
					if(num != 3){
						if(obj == null){
							C2S_GetUserFollowerList created = new C2S_GetUserFollowerList();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						reader.AppendExtensionData(obj);
					}else{
						if(obj == null){
							C2S_GetUserFollowerList created = new C2S_GetUserFollowerList();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						bool all = reader.ReadBoolean();
						obj.all = all;
					}
				}else{
					if(obj == null){
						C2S_GetUserFollowerList created = new C2S_GetUserFollowerList();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int limit = reader.ReadInt32();
					obj.limit = limit;
				}
			}else{
				if(obj == null){
					C2S_GetUserFollowerList created = new C2S_GetUserFollowerList();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int offset = reader.ReadInt32();
				obj.offset = offset;
			}
		}
		if(obj == null){
			C2S_GetUserFollowerList created = new C2S_GetUserFollowerList();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Same single-field layout as the block-list request: user_id as field 1, always written.
	/// </summary>
	private static void Write(C2S_GetUserFriendCode obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserFriendCode))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserFriendCode), obj.GetType());
		long userId = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(userId, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static C2S_GetUserFriendCode Read(C2S_GetUserFriendCode obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num != 1){
				if(obj == null){
					C2S_GetUserFriendCode created = new C2S_GetUserFriendCode();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}else{
				if(obj == null){
					C2S_GetUserFriendCode created = new C2S_GetUserFriendCode();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
			}
		}
		if(obj == null){
			C2S_GetUserFriendCode created = new C2S_GetUserFriendCode();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Same layout again: user_id as an int64 varint under field 1, followed by extension data.
	/// </summary>
	private static void Write(C2S_GetUserFriendList obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserFriendList))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserFriendList), obj.GetType());
		long userId = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(userId, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static C2S_GetUserFriendList Read(C2S_GetUserFriendList obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num != 1){
				if(obj == null){
					C2S_GetUserFriendList created = new C2S_GetUserFriendList();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}else{
				if(obj == null){
					C2S_GetUserFriendList created = new C2S_GetUserFriendList();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
			}
		}
		if(obj == null){
			C2S_GetUserFriendList created = new C2S_GetUserFriendList();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes user_id as field 1 with no zero-skipping, so a default instance still emits the two
	/// bytes 0x08 0x00.
	/// </summary>
	private static void Write(C2S_GetUserInfo obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserInfo))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserInfo), obj.GetType());
		long userId = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(userId, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static C2S_GetUserInfo Read(C2S_GetUserInfo obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num != 1){
				if(obj == null){
					C2S_GetUserInfo created = new C2S_GetUserInfo();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}else{
				if(obj == null){
					C2S_GetUserInfo created = new C2S_GetUserInfo();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
			}
		}
		if(obj == null){
			C2S_GetUserInfo created = new C2S_GetUserInfo();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// limit is field 1 and offset field 2, the reverse of the follower-list request, so the two
	/// messages' bytes are not interchangeable.
	/// </summary>
	private static void Write(C2S_GetUserItemBox obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserItemBox))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserItemBox), obj.GetType());
		int limit = obj.limit;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(limit, writer);
		int offset = obj.offset;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(offset, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Field 1 is read into limit and field 2 into offset, matching the Write above.
	/// </summary>
	private static C2S_GetUserItemBox Read(C2S_GetUserItemBox obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0){
			if(num != 1){
				if(num != 2){
					if(obj == null){
						C2S_GetUserItemBox created = new C2S_GetUserItemBox();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					reader.AppendExtensionData(obj);
				}else{
					if(obj == null){
						C2S_GetUserItemBox created = new C2S_GetUserItemBox();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int offset = reader.ReadInt32();
					obj.offset = offset;
				}
			}else{
				if(obj == null){
					C2S_GetUserItemBox created = new C2S_GetUserItemBox();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int limit = reader.ReadInt32();
				obj.limit = limit;
			}
		}
		if(obj == null){
			C2S_GetUserItemBox created = new C2S_GetUserItemBox();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// in_bag is field 1, item_type field 2, offset field 3 and limit field 4, each written
	/// unconditionally.
	/// </summary>
	private static void Write(C2S_GetUserItemInfo obj, ProtoWriter writer){
		if((object)obj.GetType() != (object)typeof(C2S_GetUserItemInfo))TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserItemInfo), obj.GetType());
		bool inBag = obj.in_bag;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(inBag, writer);
		ItemType itemType = obj.item_type;
		// The field-2 header is emitted before the enum value is checked, and the switch then
		// writes that value.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// Each known ItemType is mapped to a fixed wire number; for example, ITEM_TYPE_EQUIP
		// becomes 2, giving the bytes 0x10 0x02 after the header.
		switch(itemType){
		case ItemType.ITEM_TYPE_NONE:
			ProtoWriter.WriteInt32(0, writer);
			break;
		case ItemType.ITEM_TYPE_NORMAL:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case ItemType.ITEM_TYPE_EQUIP:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case ItemType.ITEM_TYPE_SKILL:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case ItemType.ITEM_TYPE_KEY:
			ProtoWriter.WriteInt32(4, writer);
			break;
		// A value outside the five listed members, such as a number cast to ItemType, goes to
		// ThrowEnumException instead of being written as its raw integer.
		default:
			ProtoWriter.ThrowEnumException(writer, itemType);
			break;
		}
		// offset and limit follow the enum as fields 3 and 4, then any stored extension data is
		// appended last.
		int offset = obj.offset;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(offset, writer);
		int limit = obj.limit;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(limit, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
