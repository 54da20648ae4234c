/*
 * Serializes a set of Protocol messages and enums with protobuf-net, inside the PrpgSerializer
 * type model. GetKeyImpl maps a Type to its key through the shared static knownTypes dictionary.
 * The Write and Read overloads then encode and decode each message one field at a time with
 * ProtoWriter and ProtoReader. A nested message is framed by StartSubItem and EndSubItem and
 * handed to the Write or Read overload that matches the child's static type, so one message's
 * routine calls into others in this class. The Read overloads merge into an object the caller
 * passes in, or create one when the first field arrives, and return a new empty instance when the
 * message has no fields. Unknown field numbers are stored as extension data and written back after
 * the known fields.
 */
using System;
using System.Collections.Generic;

public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Looks the type up in the static knownTypes dictionary that the rest of the type model
    /// shares. A type that is not in it gets -1, which protobuf-net's TypeModel reads as a type
    /// this model does not handle.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int result;
        if (PrpgSerializer.knownTypes.TryGetValue(type, out result))
        {
            return result;
        }
        // TryGetValue leaves result at 0 on a miss. Without this explicit -1, an unknown type
        // could not be told apart from a type whose key really is 0.
        return -1;
    }

    /// <summary>
    /// Decodes a UserGameStatusType from one varint, which the caller has already placed the reader
    /// on; the value argument is never read. Only wire values 0 and 1 map to members: 0 gives
    /// USER_GAME_STATUS_TYPE_NONE and 1 gives USER_GAME_STATUS_TYPE_COFFIN.
    /// </summary>
    private static Protocol.UserGameStatusType Read(Protocol.UserGameStatusType value, ProtoBuf.ProtoReader source)
    {
        // Gives result a value on every path, including the one that goes through
        // ThrowEnumException.
        Protocol.UserGameStatusType result = Protocol.UserGameStatusType.USER_GAME_STATUS_TYPE_NONE;
        int num = source.ReadInt32();
        if (num != 0)
        {
            if (num != 1)
            {
                // Any other number, for example 2 or -1, is reported together with the enum type.
                // protobuf-net's ThrowEnumException raises an exception here, so the NONE default
                // is not returned for unknown values.
                source.ThrowEnumException(typeof(Protocol.UserGameStatusType), num);
            }
            else
            {
                result = Protocol.UserGameStatusType.USER_GAME_STATUS_TYPE_COFFIN;
            }
        }
        else
        {
            result = Protocol.UserGameStatusType.USER_GAME_STATUS_TYPE_NONE;
        }
        return result;
    }

    /// <summary>
    /// Encodes a UserInfo in ascending field-number order. user_id and fields 3 to 11 are written
    /// on every call, even when their value is 0. Strings and nested messages are skipped when
    /// null, and fields 15 to 19 and 21 are skipped when 0, so a reader sees those as absent. Field
    /// 14 is never written by this method.
    /// </summary>
    private static void Write(Protocol.UserInfo obj, ProtoBuf.ProtoWriter dest)
    {
        // Rejects any derived type. The layout below covers exactly the members of UserInfo, so
        // ThrowUnexpectedSubtype raises an error instead of silently dropping a subclass's extra
        // members.
        if (obj.GetType() != typeof(Protocol.UserInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.UserInfo), obj.GetType());
        }

        long user_id = obj.user_id;
        // The header for field 1 with wire type Variant is (1 << 3) | 0 = 0x08. user_id follows as
        // a 64-bit varint, so a negative id takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(user_id, dest);

        string name = obj.name;
        if (name != null)
        {
            // WireType.String is protobuf's length-delimited wire type. The header for field 2 is
            // (2 << 3) | 2 = 0x12, and WriteString then emits the byte length of the UTF-8 text
            // followed by the bytes themselves.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }

        int level = obj.level;
        // Written even when level is 0: the header 0x18 and a single 0x00 byte still go out, so a
        // zero costs two bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(level, dest);

        int exp = obj.exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(exp, dest);

        int gold = obj.gold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(gold, dest);

        int gem = obj.gem;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(gem, dest);

        int stamina = obj.stamina;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        // stamina and stamina_max are two independent fields, 7 and 8. Nothing here compares them
        // or clamps one to the other.
        ProtoBuf.ProtoWriter.WriteInt32(stamina, dest);

        int stamina_max = obj.stamina_max;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(stamina_max, dest);

        int recover_stamina_sec = obj.recover_stamina_sec;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(recover_stamina_sec, dest);

        int set_chara_index = obj.set_chara_index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(set_chara_index, dest);

        int avatar_id = obj.avatar_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(avatar_id, dest);

        string comment = obj.comment;
        if (comment != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(comment, dest);
        }

        // A null bag_item_list and an empty one produce the same output: no field 13 at all.
        List<Protocol.ItemInfo> bag_item_list = obj.bag_item_list;
        if (bag_item_list != null)
        {
            foreach (Protocol.ItemInfo obj2 in bag_item_list)
            {
                // Each item gets its own header with field number 13, so the list goes out as
                // repeated length-delimited entries rather than one packed block. The header is
                // (13 << 3) | 2 = 106, or 0x6A.
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-delimited frame for the child and returns a token.
                // That token must reach the matching EndSubItem once the child's fields are
                // written. Every Start here has exactly one End in the same block, and the child's
                // own Write nests its frames the same way.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
                // Overload resolution on the static type ItemInfo picks the ItemInfo Write in this
                // class.
                PrpgSerializer.Write(obj2, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        int current_stage_id = obj.current_stage_id;
        // From field 15 on, numeric fields are written only when non-zero. When one is left off, a
        // reader never sees that field and leaves the target's current value for it untouched.
        if (current_stage_id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(current_stage_id, dest);
        }

        int gold_art = obj.gold_art;
        if (gold_art != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(gold_art, dest);
        }

        int gem_art = obj.gem_art;
        if (gem_art != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(gem_art, dest);
        }

        int bag_level = obj.bag_level;
        if (bag_level != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(bag_level, dest);
        }

        int bag_max_size = obj.bag_max_size;
        if (bag_max_size != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(bag_max_size, dest);
        }

        Protocol.JobInfo job_info = obj.job_info;
        if (job_info != null)
        {
            // The header here is (20 << 3) | 2 = 162. That is above 127, so it goes out as the
            // two-byte varint 0xA2 0x01.
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(job_info, dest);
            // job_info is written through the JobInfo overload, inside its own frame, and only
            // when it is non-null.
            PrpgSerializer.Write(job_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }

        int destroy_pot_count = obj.destroy_pot_count;
        if (destroy_pot_count != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(destroy_pot_count, dest);
        }

        Protocol.UserComment user_comment = obj.user_comment;
        if (user_comment != null)
        {
            // Field 22 is the last known field. user_comment is framed and written like job_info,
            // through the UserComment overload.
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(user_comment, dest);
            PrpgSerializer.Write(user_comment, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
        }

        // Appends any unknown fields that Read stored on obj, after all the known ones. This lets
        // fields the model does not recognize survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes fields until ReadFieldHeader returns 0, which it does at the end of the stream or of
    /// the enclosing sub-item. A supplied obj is merged into: numbers are overwritten, strings only
    /// when the read gives non-null, and nested messages are decoded into the existing child. If a
    /// scalar field appears twice, the last value wins; field 3 sent as 5 and then 7 leaves level
    /// at 7.
    /// </summary>
    private static Protocol.UserInfo Read(Protocol.UserInfo obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader also records the field number and wire type that the following
        // ReadInt32, ReadString or StartSubItem call relies on. Each branch therefore consumes
        // exactly one value before the loop reads the next header.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The nested ifs act as a lookup by field number. Each known number from 1 to 13 and
            // 15 to 22 has its own branch, and a number that matches none of them lands in the
            // innermost branch.
            if (num != 1)
            {
                if (num != 2)
                {

                    if (num != 3)
                    {

                        if (num != 4)
                        {

                            if (num != 5)
                            {

                                if (num != 6)
                                {

                                    if (num != 7)
                                    {

                                        if (num != 8)
                                        {

                                            if (num != 9)
                                            {

                                                if (num != 10)
                                                {

                                                    if (num != 11)
                                                    {

                                                        if (num != 12)
                                                        {

                                                            if (num != 13)
                                                            {

                                                                if (num != 15)
                                                                {

                                                                    if (num != 16)
                                                                    {

                                                                        if (num != 17)
                                                                        {

                                                                            if (num != 18)
                                                                            {

                                                                                if (num != 19)
                                                                                {

                                                                                    if (num != 20)
                                                                                    {

                                                                                        if (num != 21)
                                                                                        {

                                                                                            if (num != 22)
                                                                                            {
                                                                                                // Every branch creates the UserInfo only when the
                                                                                                // first field arrives. It calls NoteObject before
                                                                                                // setting any field, which registers the new
                                                                                                // instance with the reader.
                                                                                                if (obj == null)
                                                                                                {
                                                                                                    Protocol.UserInfo user_info = new Protocol.UserInfo();
                                                                                                    ProtoBuf.ProtoReader.NoteObject(user_info, source);
                                                                                                    obj = user_info;
                                                                                                }
                                                                                                // Field numbers with no branch, such as 14 or 23,
                                                                                                // are copied raw into obj's extension data. Write
                                                                                                // later emits them again through
                                                                                                // AppendExtensionData.
                                                                                                source.AppendExtensionData(obj);
                                                                                            }
                                                                                            else
                                                                                            {

                                                                                                if (obj == null)
                                                                                                {
                                                                                                    Protocol.UserInfo user_info15 = new Protocol.UserInfo();
                                                                                                    ProtoBuf.ProtoReader.NoteObject(user_info15, source);
                                                                                                    obj = user_info15;
                                                                                                }

                                                                                                // The current user_comment, which may be null, is
                                                                                                // passed to the UserComment Read. That Read fills in
                                                                                                // the existing child, so a second occurrence of
                                                                                                // field 22 merges into the first rather than
                                                                                                // replacing it.
                                                                                                Protocol.UserComment user_comment = obj.user_comment;
                                                                                                // The token limits the reader to the child's length
                                                                                                // prefix, so the child's own loop gets header 0 when
                                                                                                // its bytes run out. EndSubItem then returns the
                                                                                                // reader to this message.
                                                                                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                                                                                Protocol.UserComment userComment = PrpgSerializer.Read(user_comment, source);
                                                                                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                                                                                                Protocol.UserComment userComment2 = userComment;
                                                                                                // The returned child is stored only when non-null,
                                                                                                // which is how a child created during the read is
                                                                                                // attached when user_comment was null before. A null
                                                                                                // result leaves the field as it was.
                                                                                                if (userComment2 != null)
                                                                                                {
                                                                                                    obj.user_comment = userComment2;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {

                                                                                            if (obj == null)
                                                                                            {
                                                                                                Protocol.UserInfo user_info13 = new Protocol.UserInfo();
                                                                                                ProtoBuf.ProtoReader.NoteObject(user_info13, source);
                                                                                                obj = user_info13;
                                                                                            }

                                                                                            // Field 21 is a plain Int32 varint. Any value the
                                                                                            // reader accepts, including 0 and negative numbers,
                                                                                            // is stored as is.
                                                                                            int num2 = source.ReadInt32();
                                                                                            obj.destroy_pot_count = num2;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {

                                                                                        if (obj == null)
                                                                                        {
                                                                                            Protocol.UserInfo user_info16 = new Protocol.UserInfo();
                                                                                            ProtoBuf.ProtoReader.NoteObject(user_info16, source);
                                                                                            obj = user_info16;
                                                                                        }

                                                                                        // Uses the same merge as field 22: the existing
                                                                                        // job_info is handed to the JobInfo Read, inside a
                                                                                        // sub-item frame.
                                                                                        Protocol.JobInfo job_info = obj.job_info;
                                                                                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                                                                                        Protocol.JobInfo job_info2 = PrpgSerializer.Read(job_info, source);
                                                                                        ProtoBuf.ProtoReader.EndSubItem(token2, source);
                                                                                        Protocol.JobInfo job_info3 = job_info2;
                                                                                        if (job_info3 != null)
                                                                                        {
                                                                                            obj.job_info = job_info3;
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                {

                                                                                    if (obj == null)
                                                                                    {
                                                                                        Protocol.UserInfo user_info18 = new Protocol.UserInfo();
                                                                                        ProtoBuf.ProtoReader.NoteObject(user_info18, source);
                                                                                        obj = user_info18;
                                                                                    }

                                                                                    // Field 19 is read unconditionally, so a 0 that is
                                                                                    // present on the wire overwrites bag_max_size even
                                                                                    // though Write itself never sends a 0 here.
                                                                                    int num3 = source.ReadInt32();
                                                                                    obj.bag_max_size = num3;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (obj == null)
                                                                                {
                                                                                    Protocol.UserInfo user_info19 = new Protocol.UserInfo();
                                                                                    ProtoBuf.ProtoReader.NoteObject(user_info19, source);
                                                                                    obj = user_info19;
                                                                                }

                                                                                int num4 = source.ReadInt32();
                                                                                // bag_level and bag_max_size are stored
                                                                                // independently. No relation between them is checked
                                                                                // while reading.
                                                                                obj.bag_level = num4;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (obj == null)
                                                                            {
                                                                                Protocol.UserInfo user_info20 = new Protocol.UserInfo();
                                                                                ProtoBuf.ProtoReader.NoteObject(user_info20, source);
                                                                                obj = user_info20;
                                                                            }

                                                                            int num5 = source.ReadInt32();
                                                                            obj.gem_art = num5;
                                                                        }
                                                                    }
                                                                    else
                                                                    {

                                                                        if (obj == null)
                                                                        {
                                                                            Protocol.UserInfo user_info21 = new Protocol.UserInfo();
                                                                            ProtoBuf.ProtoReader.NoteObject(user_info21, source);
                                                                            obj = user_info21;
                                                                        }

                                                                        int num6 = source.ReadInt32();
                                                                        // gold_art and gem_art, fields 16 and 17, are read
                                                                        // the same way as gold and gem, but under their own
                                                                        // field numbers.
                                                                        obj.gold_art = num6;
                                                                    }
                                                                }
                                                                else
                                                                {

                                                                    if (obj == null)
                                                                    {
                                                                        Protocol.UserInfo user_info22 = new Protocol.UserInfo();
                                                                        ProtoBuf.ProtoReader.NoteObject(user_info22, source);
                                                                        obj = user_info22;
                                                                    }

                                                                    int num7 = source.ReadInt32();
                                                                    // current_stage_id is optional on the wire. When
                                                                    // field 15 is absent, the value already on obj is
                                                                    // kept.
                                                                    obj.current_stage_id = num7;
                                                                }
                                                            }
                                                            else
                                                            {

                                                                if (obj == null)
                                                                {
                                                                    Protocol.UserInfo user_info23 = new Protocol.UserInfo();
                                                                    ProtoBuf.ProtoReader.NoteObject(user_info23, source);
                                                                    obj = user_info23;
                                                                }

                                                                List<Protocol.ItemInfo> bag_item_list = obj.bag_item_list;
                                                                if (bag_item_list == null)
                                                                {
                                                                    bag_item_list = new List<Protocol.ItemInfo>();
                                                                }

                                                                // The field number, always 13 here, is captured so
                                                                // that TryReadFieldHeader consumes the next header
                                                                // only when it is 13 again. A run of adjacent items
                                                                // is read in one pass, and any other header is left
                                                                // for the outer loop. A later, non-adjacent 13
                                                                // enters this branch again.
                                                                int num8 = source.FieldNumber;
                                                                do
                                                                {
                                                                    // Every element is length-delimited, so each item is
                                                                    // read inside its own StartSubItem and EndSubItem
                                                                    // pair.
                                                                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
                                                                    // Each element is read from default(ItemInfo), which
                                                                    // is null, so every entry is a new instance and
                                                                    // never a merge into an earlier one.
                                                                    Protocol.ItemInfo item2 = PrpgSerializer.Read(default(Protocol.ItemInfo), source);
                                                                    ProtoBuf.ProtoReader.EndSubItem(token3, source);
                                                                    // Items are appended in wire order. Three
                                                                    // consecutive field 13 entries add three elements,
                                                                    // after any items the list already held.
                                                                    bag_item_list.Add(item2);
                                                                }
                                                                while (source.TryReadFieldHeader(num8));
                                                            }
                                                        }
                                                        else
                                                        {

                                                            if (obj == null)
                                                            {
                                                                Protocol.UserInfo user_info25 = new Protocol.UserInfo();
                                                                ProtoBuf.ProtoReader.NoteObject(user_info25, source);
                                                                obj = user_info25;
                                                            }

                                                            // ReadString returns the decoded text. A zero-length
                                                            // string on the wire gives an empty string, which is
                                                            // stored; only a null result leaves comment as it
                                                            // was.
                                                            string text = source.ReadString();
                                                            if (text != null)
                                                            {
                                                                obj.comment = text;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {

                                                        if (obj == null)
                                                        {
                                                            Protocol.UserInfo user_info26 = new Protocol.UserInfo();
                                                            ProtoBuf.ProtoReader.NoteObject(user_info26, source);
                                                            obj = user_info26;
                                                        }

                                                        int num9 = source.ReadInt32();
                                                        // avatar_id is taken as a raw Int32 with no range
                                                        // check, like the other numeric fields.
                                                        obj.avatar_id = num9;
                                                    }
                                                }
                                                else
                                                {

                                                    if (obj == null)
                                                    {
                                                        Protocol.UserInfo user_info27 = new Protocol.UserInfo();
                                                        ProtoBuf.ProtoReader.NoteObject(user_info27, source);
                                                        obj = user_info27;
                                                    }

                                                    int num10 = source.ReadInt32();
                                                    // set_chara_index is stored exactly as read. Nothing
                                                    // here compares it with a list length or range.
                                                    obj.set_chara_index = num10;
                                                }
                                            }
                                            else
                                            {

                                                if (obj == null)
                                                {
                                                    Protocol.UserInfo user_info28 = new Protocol.UserInfo();
                                                    ProtoBuf.ProtoReader.NoteObject(user_info28, source);
                                                    obj = user_info28;
                                                }

                                                int num11 = source.ReadInt32();
                                                // recover_stamina_sec, field 9, is an Int32 varint.
                                                // Its value is stored without conversion.
                                                obj.recover_stamina_sec = num11;
                                            }
                                        }
                                        else
                                        {

                                            if (obj == null)
                                            {
                                                Protocol.UserInfo user_info29 = new Protocol.UserInfo();
                                                ProtoBuf.ProtoReader.NoteObject(user_info29, source);
                                                obj = user_info29;
                                            }

                                            int num12 = source.ReadInt32();
                                            obj.stamina_max = num12;
                                        }
                                    }
                                    else
                                    {

                                        if (obj == null)
                                        {
                                            Protocol.UserInfo user_info30 = new Protocol.UserInfo();
                                            ProtoBuf.ProtoReader.NoteObject(user_info30, source);
                                            obj = user_info30;
                                        }

                                        int num13 = source.ReadInt32();
                                        // stamina is read without reference to stamina_max, and
                                        // the two may arrive in either order.
                                        obj.stamina = num13;
                                    }
                                }
                                else
                                {

                                    if (obj == null)
                                    {
                                        Protocol.UserInfo user_info31 = new Protocol.UserInfo();
                                        ProtoBuf.ProtoReader.NoteObject(user_info31, source);
                                        obj = user_info31;
                                    }

                                    int num14 = source.ReadInt32();
                                    obj.gem = num14;
                                }
                            }
                            else
                            {

                                if (obj == null)
                                {
                                    Protocol.UserInfo user_info32 = new Protocol.UserInfo();
                                    ProtoBuf.ProtoReader.NoteObject(user_info32, source);
                                    obj = user_info32;
                                }

                                int num15 = source.ReadInt32();
                                obj.gold = num15;
                            }
                        }
                        else
                        {

                            if (obj == null)
                            {
                                Protocol.UserInfo user_info33 = new Protocol.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(user_info33, source);
                                obj = user_info33;
                            }

                            int num16 = source.ReadInt32();
                            // exp and level are separate fields, 4 and 3. Reading one does not
                            // change the other.
                            obj.exp = num16;
                        }
                    }
                    else
                    {

                        if (obj == null)
                        {
                            Protocol.UserInfo user_info34 = new Protocol.UserInfo();
                            ProtoBuf.ProtoReader.NoteObject(user_info34, source);
                            obj = user_info34;
                        }

                        int num17 = source.ReadInt32();
                        obj.level = num17;
                    }
                }
                else
                {

                    if (obj == null)
                    {
                        Protocol.UserInfo user_info35 = new Protocol.UserInfo();
                        ProtoBuf.ProtoReader.NoteObject(user_info35, source);
                        obj = user_info35;
                    }

                    // Like field 12, a null read keeps the existing name, while an empty string
                    // replaces it.
                    string text2 = source.ReadString();
                    if (text2 != null)
                    {
                        obj.name = text2;
                    }
                }
            }
            else
            {

                if (obj == null)
                {
                    Protocol.UserInfo user_info36 = new Protocol.UserInfo();
                    ProtoBuf.ProtoReader.NoteObject(user_info36, source);
                    obj = user_info36;
                }

                // Read with ReadInt64 to match the WriteInt64 in Write. An id such as 5000000000
                // would not fit the Int32 reads used for the other numeric fields.
                long num18 = source.ReadInt64();
                obj.user_id = num18;
            }
        }

        // Reached with obj still null only when the message had no fields at all, for example a
        // zero-length sub-item. An empty UserInfo is still created and noted, so this method never
        // returns null.
        if (obj == null)
        {
            Protocol.UserInfo user_info37 = new Protocol.UserInfo();
            ProtoBuf.ProtoReader.NoteObject(user_info37, source);
            obj = user_info37;
        }
        return obj;
    }

    /// <summary>
    /// Encodes UserReceiveStaminaStatus. Fields 1 and 2 are always written, so a false flag and a
    /// zero wait still take two bytes each; user_id in field 3 is written only when it is non-zero.
    /// </summary>
    private static void Write(Protocol.UserReceiveStaminaStatus obj, ProtoBuf.ProtoWriter dest)
    {
        // The same exact-type check as the UserInfo Write: a subclass raises an error rather than
        // being written with this layout.
        if (obj.GetType() != typeof(Protocol.UserReceiveStaminaStatus))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.UserReceiveStaminaStatus), obj.GetType());
        }

        bool stamina_ready = obj.stamina_ready;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // WriteBoolean emits the varint 1 for true and 0 for false, so stamina_ready = true
        // produces the bytes 0x08 0x01.
        ProtoBuf.ProtoWriter.WriteBoolean(stamina_ready, dest);

        int stamina_wait_sec = obj.stamina_wait_sec;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // The header for field 2 is 0x10. A wait of 300 then becomes the two-byte varint 0xAC
        // 0x02.
        ProtoBuf.ProtoWriter.WriteInt32(stamina_wait_sec, dest);

        long user_id = obj.user_id;
        // When user_id is 0 it is left off, and a reader keeps whatever value its target already
        // holds for that field.
        if (user_id != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(user_id, dest);
        }

        // Unknown fields previously read into this object are written last, after field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Uses the same merge loop as the UserInfo Read, over three fields: 1 as a bool, 2 as an Int32
    /// and 3 as an Int64. Any other field number is stored as extension data, and a message with no
    /// fields still yields a new noted instance.
    /// </summary>
    private static Protocol.UserReceiveStaminaStatus Read(Protocol.UserReceiveStaminaStatus obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {

            if (num != 1)
            {

                if (num != 2)
                {

                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            Protocol.UserReceiveStaminaStatus receiveStaminaStatus = new Protocol.UserReceiveStaminaStatus();
                            ProtoBuf.ProtoReader.NoteObject(receiveStaminaStatus, source);
                            obj = receiveStaminaStatus;
                        }
                        // Unknown numbers, such as 4, are kept raw on obj so that the Write above
                        // can emit them again.
                        source.AppendExtensionData(obj);
                    }
                    else
                    {

                        if (obj == null)
                        {
                            Protocol.UserReceiveStaminaStatus receiveStaminaStatus2 = new Protocol.UserReceiveStaminaStatus();
                            ProtoBuf.ProtoReader.NoteObject(receiveStaminaStatus2, source);
                            obj = receiveStaminaStatus2;
                        }
                        // Field 3 is read as 64-bit to match the WriteInt64 in Write.
                        long num2 = source.ReadInt64();
                        obj.user_id = num2;
                    }
                }
                else
                {

                    if (obj == null)
                    {
                        Protocol.UserReceiveStaminaStatus receiveStaminaStatus3 = new Protocol.UserReceiveStaminaStatus();
                        ProtoBuf.ProtoReader.NoteObject(receiveStaminaStatus3, source);
                        obj = receiveStaminaStatus3;
                    }
                    int num3 = source.ReadInt32();
                    obj.stamina_wait_sec = num3;
                }
            }
            else
            {

                if (obj == null)
                {
                    Protocol.UserReceiveStaminaStatus receiveStaminaStatus4 = new Protocol.UserReceiveStaminaStatus();
                    ProtoBuf.ProtoReader.NoteObject(receiveStaminaStatus4, source);
                    obj = receiveStaminaStatus4;
                }

                // ReadBoolean takes the varint written by WriteBoolean. The bytes 0x08 0x01 set
                // stamina_ready to true, and 0x08 0x00 set it to false.
                bool stamina_ready = source.ReadBoolean();
                obj.stamina_ready = stamina_ready;
            }
        }

        // An empty message still produces a non-null object here, rather than returning null to
        // the caller.
        if (obj == null)
        {
            Protocol.UserReceiveStaminaStatus receiveStaminaStatus5 = new Protocol.UserReceiveStaminaStatus();
            ProtoBuf.ProtoReader.NoteObject(receiveStaminaStatus5, source);
            obj = receiveStaminaStatus5;
        }

        return obj;
    }

    /// <summary>
    /// Writes the enum as field 1 with a Variant value; the header goes out before the value is
    /// checked. Only the underlying values 0 to 3 are accepted, and each is written as its own
    /// number, so 2 becomes the bytes 0x08 0x02.
    /// </summary>
    private static void Write(Protocol.UserSearchType value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Compares against explicit casts of the numbers 0 to 3 rather than named members, so the
        // accepted set is fixed by these four numbers.
        if (value != (Protocol.UserSearchType)0)
        {
            if (value != (Protocol.UserSearchType)1)
            {
                if (value != (Protocol.UserSearchType)2)
                {
                    if (value != (Protocol.UserSearchType)3)
                    {
                        // Any other underlying value, for example (UserSearchType)4, is passed to
                        // ThrowEnumException. protobuf-net raises an error there, and no value
                        // byte is written for it.
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    }
                    else
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    }
                }
                else
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                }
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        }
    }

    /// <summary>
    /// Reads just the varint value, with no header of its own, and maps 0 to 3 to the member with
    /// the same number. The value argument is never consulted.
    /// </summary>
    private static Protocol.UserSearchType Read(Protocol.UserSearchType value, ProtoBuf.ProtoReader source)
    {
        // Gives result a value on every path, including the one that goes through
        // ThrowEnumException.
        Protocol.UserSearchType result = (Protocol.UserSearchType)0;
        int num = source.ReadInt32();
        if (num != 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        // Any other number, for example 4 or -1, is reported with the enum type,
                        // and the default 0 result is not returned for it.
                        source.ThrowEnumException(typeof(Protocol.UserSearchType), num);
                    }
                    else
                    {
                        result = (Protocol.UserSearchType)3;
                    }
                }
                else
                {
                    result = (Protocol.UserSearchType)2;
                }
            }
            else
            {
                result = (Protocol.UserSearchType)1;
            }
        }
        else
        {
            result = (Protocol.UserSearchType)0;
        }
        return result;
    }

    /// <summary>
    /// Encodes UserSimpleInfo in ascending field order. user_id, fields 5, 6 and 7, and stamina in
    /// field 11 are always written; the two strings and the three nested messages only when
    /// non-null. Field 4 is never written. weapon_info and shield_info are both ItemInfo and go
    /// through the same ItemInfo Write, told apart only by field numbers 9 and 10.
    /// </summary>
    private static void Write(Protocol.UserSimpleInfo obj, ProtoBuf.ProtoWriter dest)
    {
        // Raises an error for any subclass, as the other message Write overloads do.
        if (obj.GetType() != typeof(Protocol.UserSimpleInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.UserSimpleInfo), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(user_id, dest);

        string name = obj.name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }

        string comment = obj.comment;
        if (comment != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(comment, dest);
        }

        long facebook_id = obj.facebook_id;
        // Field 5 is written as a 64-bit varint on every call, so a 0 still costs the header 0x28
        // and one zero byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(facebook_id, dest);

        int last_login_date = obj.last_login_date;
        // last_login_date is sent as a plain Int32 varint. The code neither converts nor checks
        // its value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(last_login_date, dest);

        int total_floor_count = obj.total_floor_count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(total_floor_count, dest);

        Protocol.JobInfo job_info = obj.job_info;
        if (job_info != null)
        {
            // The header for field 8 is (8 << 3) | 2 = 66, or 0x42. JobInfo is then written inside
            // its own frame.
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(job_info, dest);
            PrpgSerializer.Write(job_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }

        Protocol.ItemInfo weapon_info = obj.weapon_info;
        if (weapon_info != null)
        {
            // Field 9 holds weapon_info, one ItemInfo framed as a sub-item. Unlike the bag list in
            // UserInfo, it is a single entry.
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(weapon_info, dest);
            PrpgSerializer.Write(weapon_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }

        Protocol.ItemInfo shield_info = obj.shield_info;
        if (shield_info != null)
        {
            // Field 10 uses the same ItemInfo overload for shield_info, with header (10 << 3) | 2
            // = 0x52.
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(shield_info, dest);
            PrpgSerializer.Write(shield_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
        }

        // stamina comes after the nested messages because 11 is the highest field number here. It
        // is written unconditionally, even when 0, with header 0x58.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.stamina, dest);
        // Unknown fields held on obj follow field 11, so they come last in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes fields into obj until the header is 0, merging as the UserInfo Read does. Field 11
    /// is handled by the switch before the if chain. All other numbers go through the chain, where
    /// 1, 2, 3 and 5 to 10 have branches and the rest become extension data.
    /// </summary>
    private static Protocol.UserSimpleInfo Read(Protocol.UserSimpleInfo obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
// The switch matches only 11. Every other number falls out of it and on to the if chain.
switch (num) {
	case 11: {
		// Creates and notes the object the same way as the branches in the chain, so an 11 that
		// arrives first still produces a noted instance.
		if (obj == null) { obj = new global::Protocol.UserSimpleInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
		obj.stamina = source.ReadInt32();
		// continue goes straight back to ReadFieldHeader. Without it, field 11 would also reach
		// the if chain, which has no branch for 11. Its value, already consumed, would then be
		// followed by a call to AppendExtensionData for a field with nothing left to read.
		continue;
	}
}

            if (num != 1)
            {

                if (num != 2)
                {

                    if (num != 3)
                    {
                        if (num != 5)
                        {

                            if (num != 6)
                            {

                                if (num != 7)
                                {

                                    if (num != 8)
                                    {

                                        if (num != 9)
                                        {

                                            if (num != 10)
                                            {
                                                if (obj == null)
                                                {
                                                    Protocol.UserSimpleInfo userSimpleInfo = new Protocol.UserSimpleInfo();
                                                    ProtoBuf.ProtoReader.NoteObject(userSimpleInfo, source);
                                                    obj = userSimpleInfo;
                                                }

                                                // Unmatched numbers, such as 4 or 12, are stored as
                                                // extension data. The Write above appends them after
                                                // field 11.
                                                source.AppendExtensionData(obj);
                                            }
                                            else
                                            {

                                                if (obj == null)
                                                {
                                                    Protocol.UserSimpleInfo userSimpleInfo10 = new Protocol.UserSimpleInfo();
                                                    ProtoBuf.ProtoReader.NoteObject(userSimpleInfo10, source);
                                                    obj = userSimpleInfo10;
                                                }

                                                // The existing shield_info is passed in, so a
                                                // repeated field 10 merges into it. If shield_info
                                                // was null, the returned instance is stored.
                                                Protocol.ItemInfo shield_info = obj.shield_info;
                                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                                Protocol.ItemInfo itemInfo = PrpgSerializer.Read(shield_info, source);
                                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                                                Protocol.ItemInfo itemInfo2 = itemInfo;
                                                if (itemInfo2 != null)
                                                {
                                                    obj.shield_info = itemInfo2;
                                                }
                                            }
                                        }
                                        else
                                        {

                                            if (obj == null)
                                            {
                                                Protocol.UserSimpleInfo userSimpleInfo9 = new Protocol.UserSimpleInfo();
                                                ProtoBuf.ProtoReader.NoteObject(userSimpleInfo9, source);
                                                obj = userSimpleInfo9;
                                            }

                                            // weapon_info uses the same ItemInfo Read as
                                            // shield_info and is kept apart only by its field
                                            // number, 9.
                                            Protocol.ItemInfo weapon_info = obj.weapon_info;
                                            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                                            Protocol.ItemInfo itemInfo3 = PrpgSerializer.Read(weapon_info, source);
                                            ProtoBuf.ProtoReader.EndSubItem(token2, source);
                                            Protocol.ItemInfo itemInfo4 = itemInfo3;
                                            if (itemInfo4 != null)
                                            {
                                                obj.weapon_info = itemInfo4;
                                            }
                                        }
                                    }
                                    else
                                    {

                                        if (obj == null)
                                        {
                                            Protocol.UserSimpleInfo userSimpleInfo8 = new Protocol.UserSimpleInfo();
                                            ProtoBuf.ProtoReader.NoteObject(userSimpleInfo8, source);
                                            obj = userSimpleInfo8;
                                        }
                                        // The JobInfo child is decoded within the sub-item's
                                        // length. A result that is not null replaces or fills
                                        // obj.job_info.
                                        Protocol.JobInfo job_info = obj.job_info;
                                        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
                                        Protocol.JobInfo jobInfo = PrpgSerializer.Read(job_info, source);
                                        ProtoBuf.ProtoReader.EndSubItem(token3, source);
                                        Protocol.JobInfo job_info2 = jobInfo;
                                        if (job_info2 != null)
                                        {
                                            obj.job_info = job_info2;
                                        }
                                    }
                                }
                                else
                                {

                                    if (obj == null)
                                    {
                                        Protocol.UserSimpleInfo userSimpleInfo7 = new Protocol.UserSimpleInfo();
                                        ProtoBuf.ProtoReader.NoteObject(userSimpleInfo7, source);
                                        obj = userSimpleInfo7;
                                    }
                                    // total_floor_count, field 7, is stored as read, with no range
                                    // check.
                                    int num2 = source.ReadInt32();
                                    obj.total_floor_count = num2;
                                }
                            }
                            else
                            {

                                if (obj == null)
                                {
                                    Protocol.UserSimpleInfo userSimpleInfo6 = new Protocol.UserSimpleInfo();
                                    ProtoBuf.ProtoReader.NoteObject(userSimpleInfo6, source);
                                    obj = userSimpleInfo6;
                                }

                                int num3 = source.ReadInt32();
                                obj.last_login_date = num3;
                            }
                        }
                        else
                        {

                            if (obj == null)
                            {
                                Protocol.UserSimpleInfo userSimpleInfo5 = new Protocol.UserSimpleInfo();
                                ProtoBuf.ProtoReader.NoteObject(userSimpleInfo5, source);
                                obj = userSimpleInfo5;
                            }

                            // Field 5 is read with ReadInt64 to pair with the WriteInt64 in Write.
                            long num4 = source.ReadInt64();
                            obj.facebook_id = num4;
                        }
                    }
                    else
                    {

                        if (obj == null)
                        {
                            Protocol.UserSimpleInfo userSimpleInfo4 = new Protocol.UserSimpleInfo();
                            ProtoBuf.ProtoReader.NoteObject(userSimpleInfo4, source);
                            obj = userSimpleInfo4;
                        }

                        // As in the UserInfo Read, an empty string on the wire replaces comment,
                        // while a null result keeps it.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.comment = text;
                        }
                    }
                }
                else
                {

                    if (obj == null)
                    {
                        Protocol.UserSimpleInfo userSimpleInfo3 = new Protocol.UserSimpleInfo();
                        ProtoBuf.ProtoReader.NoteObject(userSimpleInfo3, source);
                        obj = userSimpleInfo3;
                    }

                    string text2 = source.ReadString();
                    if (text2 != null)
                    {
                        obj.name = text2;
                    }
                }
            }
            else
            {

                if (obj == null)
                {
                    Protocol.UserSimpleInfo userSimpleInfo2 = new Protocol.UserSimpleInfo();
                    ProtoBuf.ProtoReader.NoteObject(userSimpleInfo2, source);
                    obj = userSimpleInfo2;
                }

                // user_id is always present in what Write produces. Here it is still applied only
                // if field 1 actually appears in the input.
                long num5 = source.ReadInt64();
                obj.user_id = num5;
            }
        }
        // A message with no fields, or only an empty sub-item, still yields a new noted
        // UserSimpleInfo, so null is never returned.
        if (obj == null)
        {
            Protocol.UserSimpleInfo userSimpleInfo11 = new Protocol.UserSimpleInfo();
            ProtoBuf.ProtoReader.NoteObject(userSimpleInfo11, source);
            obj = userSimpleInfo11;
        }

        return obj;
    }
}
