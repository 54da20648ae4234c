/*
 * Converts client request messages to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, as static Write and Read overloads on the PrpgSerializer type
 * model. Each Write first checks that the object is exactly the expected type. It then emits field
 * header and value pairs in ascending field-number order, calls the nested type's Write overload
 * between StartSubItem and EndSubItem for message-typed fields, and ends by appending stored
 * extension data. Each Read loops over field headers until the reader returns zero, creating its
 * target on first use and registering it with NoteObject, and routes each known field number to a
 * setter while keeping unknown numbers as extension data. A type's Write and Read must agree on
 * field numbers and wire types, because the reader matches fields only by number.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class PrpgSerializer : TypeModel
{
    /// <summary>
    /// Writes a C2S_Sample's two fields. int_value is always written; stirng_value is written only
    /// when it is not null.
    /// </summary>
    private static void Write(Protocol.C2S_Sample object_internal_instance, global::ProtoBuf.ProtoWriter dest_internal)
    {
        // Compares the runtime type by reference to the exact declared type, so an instance of a
        // subclass goes to ThrowUnexpectedSubtype instead of being written with only the base
        // fields.
        if ((object)((object)object_internal_instance).GetType() != (object)typeof(Protocol.C2S_Sample)) ThrowUnexpectedSubtype(typeof(Protocol.C2S_Sample), ((object)object_internal_instance).GetType());
        global::System.Int32 val_int_value = object_internal_instance.int_value;
        // int_value is written even when it is zero. For a value of 5 the bytes are the tag 0x08,
        // which is (1 << 3) | Variant 0, followed by 0x05.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_int_value, dest_internal);
        global::System.String val_stirng_value = object_internal_instance.stirng_value;
        // A null string is left out entirely. An empty string is still written as field 2 with
        // length 0, unlike friend_code in C2S_SearchUserData, which also skips empty strings.
        if (val_stirng_value != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest_internal);
            global::ProtoBuf.ProtoWriter.WriteString(val_stirng_value, dest_internal);
        }
        // Unknown fields that Read stored through its default branch are re-emitted here, after
        // the known fields, so data the reader did not recognise is carried through a
        // read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(object_internal_instance, dest_internal);
    }
    /// <summary>
    /// Merges fields from the reader into the given instance, or into a new C2S_Sample when null is
    /// passed, and returns that instance. Fields absent from the stream keep their current values.
    /// If a field number repeats, each occurrence overwrites the previous one, so the last
    /// occurrence wins.
    /// </summary>
    private static Protocol.C2S_Sample Read(Protocol.C2S_Sample object_internal_instance, global::ProtoBuf.ProtoReader source_internal)
    {
        int num_internal;
        // ReadFieldHeader returns the next field number, or 0 at the end of the message or current
        // sub-item, and a 0 ends the loop.
        while ((num_internal = source_internal.ReadFieldHeader()) > 0)
        {
            switch (num_internal)
            {
                case 1:
                    // The instance is created on the first field instead of before the loop.
                    // NoteObject registers the new object with the reader before its fields are
                    // filled in.
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_Sample(), source_internal);
                    object_internal_instance.int_value = source_internal.ReadInt32();
                    continue;
                case 2:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_Sample(), source_internal);
                    System.String val_stirng_value = source_internal.ReadString();
                    // If ReadString returns null, any existing stirng_value is kept.
                    if (val_stirng_value != null)
                    {
                        object_internal_instance.stirng_value = val_stirng_value;
                    }
                    continue;
                default:

                    // Any other field number, such as one added by a newer schema, is stored as
                    // extension data on the instance so the read does not fail.
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_Sample(), source_internal);
                    source_internal.AppendExtensionData(object_internal_instance);
                    continue;
            }
        }

        // A message with no fields at all still produces a default-constructed instance, so a null
        // argument never leads to a null result.
        if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_Sample(), source_internal);
        return object_internal_instance;
    }

    /// <summary>
    /// Writes a C2S_SearchUserData. user_id and search_type are always written; facebook_id and
    /// friend_code are written only when they hold a non-default value.
    /// </summary>
    private static void Write(Protocol.C2S_SearchUserData object_internal_instance, global::ProtoBuf.ProtoWriter dest_internal)
    {
        if ((object)((object)object_internal_instance).GetType() != (object)typeof(Protocol.C2S_SearchUserData)) ThrowUnexpectedSubtype(typeof(Protocol.C2S_SearchUserData), ((object)object_internal_instance).GetType());
        global::System.Int64 val_user_id = object_internal_instance.user_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt64(val_user_id, dest_internal);
        Protocol.UserSearchType val_search_type = object_internal_instance.search_type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest_internal);
        // Each enum member is mapped by name to a fixed wire value from 0 to 3, so the bytes do
        // not depend on the enum's numeric values in C#. For example, USER_SEARCH_TYPE_FRIEND_CODE
        // is written as 2. Any other value, such as an integer cast to the enum, goes to
        // ThrowEnumException after the field 2 header has already been written.
        switch (val_search_type)
        {
            case Protocol.UserSearchType.USER_SEARCH_TYPE_FOLLOWER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest_internal);
                break;
            case Protocol.UserSearchType.USER_SEARCH_TYPE_FACEBOOK:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest_internal);
                break;
            case Protocol.UserSearchType.USER_SEARCH_TYPE_FRIEND_CODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest_internal);
                break;
            case Protocol.UserSearchType.USER_SEARCH_TYPE_ACQUAINTANCE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest_internal);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest_internal, val_search_type); break;
        }

        global::System.Int64 val_facebook_id = object_internal_instance.facebook_id;
        // facebook_id is left out when it is 0, so the receiver cannot tell 0 from absent. On that
        // input Read leaves the field at whatever value the target already held.
        if (val_facebook_id != default(global::System.Int64))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest_internal);
            global::ProtoBuf.ProtoWriter.WriteInt64(val_facebook_id, dest_internal);
        }
        System.String val_friend_code = object_internal_instance.friend_code;
        // Both null and empty friend codes are left out, so an empty code and a missing code
        // produce the same bytes.
        if (val_friend_code != null && !string.Empty.Equals(val_friend_code))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest_internal);
            global::ProtoBuf.ProtoWriter.WriteString(val_friend_code, dest_internal);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(object_internal_instance, dest_internal);
    }
    /// <summary>
    /// Reads a C2S_SearchUserData field by field, merging into the given instance or a new one, and
    /// translates the search type from its wire number back to the enum.
    /// </summary>
    private static Protocol.C2S_SearchUserData Read(Protocol.C2S_SearchUserData object_internal_instance, global::ProtoBuf.ProtoReader source_internal)
    {
        int num_internal;
        // Declared outside the loop so that every branch of the inner switch can assign it. It is
        // stored on the instance only after the switch has run.
        Protocol.UserSearchType val_search_type_internal = default(Protocol.UserSearchType);
        while ((num_internal = source_internal.ReadFieldHeader()) > 0)
        {
            switch (num_internal)
            {
                case 1:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SearchUserData(), source_internal);
                    object_internal_instance.user_id = source_internal.ReadInt64();
                    continue;
                case 2:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SearchUserData(), source_internal);
                    int val;
                    // This is the inverse of the mapping in Write: wire values 0 to 3 become the
                    // four members, in the same order. Any other number is passed to
                    // ThrowEnumException together with the enum type.
                    switch (val = source_internal.ReadInt32())
                    {
                        case 0:
                            val_search_type_internal = Protocol.UserSearchType.USER_SEARCH_TYPE_FOLLOWER; break;
                        case 1:
                            val_search_type_internal = Protocol.UserSearchType.USER_SEARCH_TYPE_FACEBOOK; break;
                        case 2:
                            val_search_type_internal = Protocol.UserSearchType.USER_SEARCH_TYPE_FRIEND_CODE; break;
                        case 3:
                            val_search_type_internal = Protocol.UserSearchType.USER_SEARCH_TYPE_ACQUAINTANCE; break;
                        default: source_internal.ThrowEnumException(typeof(Protocol.UserSearchType), val); break;
                    }

                    object_internal_instance.search_type = val_search_type_internal;
                    continue;
                case 3:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SearchUserData(), source_internal);
                    object_internal_instance.facebook_id = source_internal.ReadInt64();
                    continue;
                case 4:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SearchUserData(), source_internal);
                    System.String val_friend_code = source_internal.ReadString();
                    // A null ReadString result leaves any existing friend_code unchanged.
                    if (val_friend_code != null)
                    {
                        object_internal_instance.friend_code = val_friend_code;
                    }
                    continue;
                default:

                    // Unrecognised field numbers are kept as extension data, which the matching
                    // Write appends again at the end of its output.
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SearchUserData(), source_internal);
                    source_internal.AppendExtensionData(object_internal_instance);
                    continue;
            }
        }

        if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SearchUserData(), source_internal);
        return object_internal_instance;
    }

    /// <summary>
    /// Writes a C2S_SendCoffinItem. Every scalar field is written unconditionally, including zero
    /// and false, and each coffin_get_data entry is written as its own length-delimited field 9.
    /// </summary>
    private static void Write(Protocol.C2S_SendCoffinItem object_internal_instance, global::ProtoBuf.ProtoWriter dest_internal)
    {
        if ((object)((object)object_internal_instance).GetType() != (object)typeof(Protocol.C2S_SendCoffinItem)) ThrowUnexpectedSubtype(typeof(Protocol.C2S_SendCoffinItem), ((object)object_internal_instance).GetType());
        global::System.Int64 val_user_id = object_internal_instance.user_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt64(val_user_id, dest_internal);
        global::System.Int32 val_map_id = object_internal_instance.map_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_map_id, dest_internal);
        // Field number 3 is not used by this message: the numbers run 1, 2 and then 4 through 9.
        // The matching Read has no case 3, so a field 3 from another sender would land in
        // extension data.
        global::System.Int32 val_stage_id = object_internal_instance.stage_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_stage_id, dest_internal);
        global::System.Int32 val_dungeon_id = object_internal_instance.dungeon_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_dungeon_id, dest_internal);
        global::System.Int32 val_floor_id = object_internal_instance.floor_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_floor_id, dest_internal);
        // A bool is written as a varint, even when it is false.
        global::System.Boolean val_clear_flg = object_internal_instance.clear_flg;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteBoolean(val_clear_flg, dest_internal);
        global::System.Int32 val_gold = object_internal_instance.gold;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_gold, dest_internal);
        List<Protocol.CoffinGetData> val_coffin_get_data = object_internal_instance.coffin_get_data;
        // A null list writes nothing, and an empty list also writes nothing because the loop never
        // runs, so a receiver cannot tell the two apart.
        if (val_coffin_get_data != null)
        {
            foreach (var item in val_coffin_get_data)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest_internal);
                // StartSubItem and EndSubItem wrap the nested Write so that the entry's bytes are
                // framed with a length prefix. The token returned by StartSubItem must be passed
                // to the matching EndSubItem for the same entry.
                global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest_internal);
                Write(item, dest_internal);
                global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(object_internal_instance, dest_internal);
    }
    /// <summary>
    /// Reads a C2S_SendCoffinItem, merging scalar fields into the target and collecting repeated
    /// field 9 entries as CoffinGetData objects.
    /// </summary>
    private static Protocol.C2S_SendCoffinItem Read(Protocol.C2S_SendCoffinItem object_internal_instance, global::ProtoBuf.ProtoReader source_internal)
    {
        int num_internal;
        while ((num_internal = source_internal.ReadFieldHeader()) > 0)
        {
            switch (num_internal)
            {
                case 1:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendCoffinItem(), source_internal);
                    object_internal_instance.user_id = source_internal.ReadInt64();
                    continue;
                case 2:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendCoffinItem(), source_internal);
                    object_internal_instance.map_id = source_internal.ReadInt32();
                    continue;
                case 4:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendCoffinItem(), source_internal);
                    object_internal_instance.stage_id = source_internal.ReadInt32();
                    continue;
                case 5:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendCoffinItem(), source_internal);
                    object_internal_instance.dungeon_id = source_internal.ReadInt32();
                    continue;
                case 6:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendCoffinItem(), source_internal);
                    object_internal_instance.floor_id = source_internal.ReadInt32();
                    continue;
                case 7:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendCoffinItem(), source_internal);
                    object_internal_instance.clear_flg = source_internal.ReadBoolean();
                    continue;
                case 8:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendCoffinItem(), source_internal);
                    object_internal_instance.gold = source_internal.ReadInt32();
                    continue;
                case 9:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendCoffinItem(), source_internal);
                    // Uses the instance's list when one is present, otherwise a fresh list. When
                    // the instance already holds items, new entries are appended after them
                    // instead of replacing them.
                    var val_coffin_get_data = object_internal_instance.coffin_get_data ?? new List<Protocol.CoffinGetData>();
                    // The current field number is kept so that TryReadFieldHeader can consume
                    // consecutive headers with the same number in one pass. For example, three
                    // back-to-back field 9 entries are read by a single do/while loop. A header
                    // with a different number stops the loop and is left for the outer switch.
                    int num = source_internal.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source_internal);
                        // Each entry is read with a null target. StartSubItem and EndSubItem limit
                        // that nested Read to the entry's own length-delimited bytes, so its
                        // end-of-message check stops at the entry boundary.
                        Protocol.CoffinGetData item = Read((Protocol.CoffinGetData)null, source_internal);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source_internal);
                        val_coffin_get_data.Add(item);
                    } while (source_internal.TryReadFieldHeader(num));
                    continue;
                default:

                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendCoffinItem(), source_internal);
                    source_internal.AppendExtensionData(object_internal_instance);
                    continue;
            }
        }

        if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendCoffinItem(), source_internal);
        return object_internal_instance;
    }

    /// <summary>
    /// Writes the single field of C2S_SendInvitationReward. facebook_id is always written, even
    /// when it is 0, unlike the field of the same name in C2S_SearchUserData, which is skipped at
    /// 0.
    /// </summary>
    private static void Write(Protocol.C2S_SendInvitationReward object_internal_instance, global::ProtoBuf.ProtoWriter dest_internal)
    {
        if ((object)((object)object_internal_instance).GetType() != (object)typeof(Protocol.C2S_SendInvitationReward)) ThrowUnexpectedSubtype(typeof(Protocol.C2S_SendInvitationReward), ((object)object_internal_instance).GetType());
        global::System.Int64 val_facebook_id = object_internal_instance.facebook_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt64(val_facebook_id, dest_internal);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(object_internal_instance, dest_internal);
    }
    /// <summary>
    /// Reads C2S_SendInvitationReward: field 1 sets facebook_id, and every other field number is
    /// kept as extension data.
    /// </summary>
    private static Protocol.C2S_SendInvitationReward Read(Protocol.C2S_SendInvitationReward object_internal_instance, global::ProtoBuf.ProtoReader source_internal)
    {
        int num_internal;
        while ((num_internal = source_internal.ReadFieldHeader()) > 0)
        {
            switch (num_internal)
            {
                case 1:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendInvitationReward(), source_internal);
                    object_internal_instance.facebook_id = source_internal.ReadInt64();
                    continue;
                default:

                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendInvitationReward(), source_internal);
                    source_internal.AppendExtensionData(object_internal_instance);
                    continue;
            }
        }

        if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendInvitationReward(), source_internal);
        return object_internal_instance;
    }

    /// <summary>
    /// Writes a C2S_SendUserStamina: the friend_all flag, followed by each id in user_ids.
    /// </summary>
    private static void Write(Protocol.C2S_SendUserStamina object_internal_instance, global::ProtoBuf.ProtoWriter dest_internal)
    {
        if ((object)((object)object_internal_instance).GetType() != (object)typeof(Protocol.C2S_SendUserStamina)) ThrowUnexpectedSubtype(typeof(Protocol.C2S_SendUserStamina), ((object)object_internal_instance).GetType());
        // friend_all is always written, so false is sent explicitly as the varint 0.
        global::System.Boolean val_friend_all = object_internal_instance.friend_all;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteBoolean(val_friend_all, dest_internal);
        List<global::System.Int64> val_user_ids = object_internal_instance.user_ids;
        if (val_user_ids != null)
        {
            // Ids are written unpacked, meaning each one gets its own field 2 header. For ids 7
            // and 9 the output is the header, then 7, then the header again, then 9. A null or
            // empty list writes nothing.
            foreach (var item in val_user_ids)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest_internal);
                global::ProtoBuf.ProtoWriter.WriteInt64(item, dest_internal);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(object_internal_instance, dest_internal);
    }
    /// <summary>
    /// Reads a C2S_SendUserStamina. The user_ids field can arrive in either repeated encoding.
    /// </summary>
    private static Protocol.C2S_SendUserStamina Read(Protocol.C2S_SendUserStamina object_internal_instance, global::ProtoBuf.ProtoReader source_internal)
    {
        int num_internal;
        while ((num_internal = source_internal.ReadFieldHeader()) > 0)
        {
            switch (num_internal)
            {
                case 1:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendUserStamina(), source_internal);
                    object_internal_instance.friend_all = source_internal.ReadBoolean();
                    continue;
                case 2:
                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendUserStamina(), source_internal);
                    // Uses the instance's existing list if there is one. Ids read here are added
                    // after its current entries.
                    var val_user_ids = object_internal_instance.user_ids ?? new List<global::System.Int64>();
                    // Checks the wire type to choose the encoding. A non-String wire type means
                    // unpacked varints, each with its own header. A String wire type means a
                    // packed block of varints under one header, which Write here never produces
                    // but other protobuf writers may.
                    if (source_internal.WireType != global::ProtoBuf.WireType.String)
                    {
                        // Unpacked case: the loop keeps reading while the next header repeats
                        // field 2, the same way as the repeated message field in
                        // C2S_SendCoffinItem.
                        int num = source_internal.FieldNumber;
                        do
                        {
                            val_user_ids.Add(source_internal.ReadInt64());
                        } while (source_internal.TryReadFieldHeader(num));
                    }
                    else
                    {
                        // Packed case: StartSubItem reads the block length, and HasSubValue
                        // reports whether any bytes remain before the block ends. For example, a
                        // block of length 2 containing 0x07 0x09 yields 7 and then 9.
                        global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoReader.StartSubItem(source_internal);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source_internal))
                        {
                            val_user_ids.Add(source_internal.ReadInt64());
                        }
                        // EndSubItem must receive the token from this block's StartSubItem so that
                        // the reader returns to the enclosing message afterwards.
                        global::ProtoBuf.ProtoReader.EndSubItem(val, source_internal);
                    }
                    continue;
                default:

                    if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendUserStamina(), source_internal);
                    source_internal.AppendExtensionData(object_internal_instance);
                    continue;
            }
        }

        if (object_internal_instance == null) global::ProtoBuf.ProtoReader.NoteObject(object_internal_instance = new Protocol.C2S_SendUserStamina(), source_internal);
        return object_internal_instance;
    }

    /// <summary>
    /// Writes a C2S_SetStageResult. It contains scalar stage identifiers and totals, three optional
    /// nested messages, and repeated lists of item, monster, coffin and spell records, each written
    /// as length-delimited sub-messages.
    /// </summary>
    private static void Write(Protocol.C2S_SetStageResult object_internal_instance, global::ProtoBuf.ProtoWriter dest_internal)
    {
        if ((object)((object)object_internal_instance).GetType() != (object)typeof(Protocol.C2S_SetStageResult)) ThrowUnexpectedSubtype(typeof(Protocol.C2S_SetStageResult), ((object)object_internal_instance).GetType());
        global::System.Int64 val_user_id = object_internal_instance.user_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt64(val_user_id, dest_internal);
        global::System.Int32 val_map_id = object_internal_instance.map_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_map_id, dest_internal);
        // Field number 3 is skipped here as well, so stage_id is field 4, just as in
        // C2S_SendCoffinItem.
        global::System.Int32 val_stage_id = object_internal_instance.stage_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_stage_id, dest_internal);
        global::System.Int32 val_dungeon_id = object_internal_instance.dungeon_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_dungeon_id, dest_internal);
        global::System.Int32 val_floor_id = object_internal_instance.floor_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_floor_id, dest_internal);
        // clear_flg is always written, so false is sent explicitly.
        global::System.Boolean val_clear_flg = object_internal_instance.clear_flg;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteBoolean(val_clear_flg, dest_internal);
        global::System.Int32 val_event_dungeon_id = object_internal_instance.event_dungeon_id;
        // event_dungeon_id is left out when it is 0, so 0 and absent look the same to the
        // receiver.
        if (val_event_dungeon_id != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest_internal);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_event_dungeon_id, dest_internal);
        }
        Protocol.ScoreDetail val_score_detail = object_internal_instance.score_detail;
        // Each optional nested message is written only when it is non-null, as a length-delimited
        // block produced by that type's own Write overload.
        if (val_score_detail != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest_internal);
            global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(val_score_detail, dest_internal);
            Write(val_score_detail, dest_internal);
            global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
        }
        Protocol.HandlingLog val_handling_log = object_internal_instance.handling_log;
        if (val_handling_log != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest_internal);
            global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(val_handling_log, dest_internal);
            Write(val_handling_log, dest_internal);
            global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
        }
        Protocol.PlayLog val_play_log = object_internal_instance.play_log;
        if (val_play_log != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest_internal);
            global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(val_play_log, dest_internal);
            Write(val_play_log, dest_internal);
            global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
        }
        // gold, job_exp and clear_floor_count are written unconditionally, so zero values are sent
        // explicitly.
        global::System.Int32 val_gold = object_internal_instance.gold;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_gold, dest_internal);
        global::System.Int32 val_job_exp = object_internal_instance.job_exp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_job_exp, dest_internal);
        global::System.Int32 val_clear_floor_count = object_internal_instance.clear_floor_count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(val_clear_floor_count, dest_internal);
        // All four ItemInfo lists share one element type and differ only by field number: use 15,
        // get 16, trash 17, lost 18. The receiver can only tell them apart by those numbers, so
        // they must not be swapped.
        List<Protocol.ItemInfo> val_use_item_info = object_internal_instance.use_item_info;
        if (val_use_item_info != null)
        {
            // Each item becomes its own field 15 entry. A null list and an empty list both write
            // nothing.
            foreach (var item in val_use_item_info)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest_internal);
                global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest_internal);
                Write(item, dest_internal);
                global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
            }
        }
        List<Protocol.ItemInfo> val_get_item_info = object_internal_instance.get_item_info;
        if (val_get_item_info != null)
        {
            // Entries for the obtained-item list, each as a separate field 16 sub-message.
            foreach (var item in val_get_item_info)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest_internal);
                global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest_internal);
                Write(item, dest_internal);
                global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
            }
        }
        List<Protocol.ItemInfo> val_trash_item_info = object_internal_instance.trash_item_info;
        if (val_trash_item_info != null)
        {
            // Entries for the trashed-item list, each as a separate field 17 sub-message.
            foreach (var item in val_trash_item_info)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest_internal);
                global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest_internal);
                Write(item, dest_internal);
                global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
            }
        }
        List<Protocol.ItemInfo> val_lost_item_info = object_internal_instance.lost_item_info;
        if (val_lost_item_info != null)
        {
            // Entries for the lost-item list, each as a separate field 18 sub-message.
            foreach (var item in val_lost_item_info)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest_internal);
                global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest_internal);
                Write(item, dest_internal);
                global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
            }
        }
        List<Protocol.MonsterAttackData> val_monster_attack_data = object_internal_instance.monster_attack_data;
        if (val_monster_attack_data != null)
        {
            // Each monster attack record is written as its own field 19 sub-message, using the
            // MonsterAttackData overload of Write.
            foreach (var item in val_monster_attack_data)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest_internal);
                global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest_internal);
                Write(item, dest_internal);
                global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
            }
        }
        Protocol.FailedData val_faild_data = object_internal_instance.faild_data;
        // faild_data is written as a single field 20 sub-message, and only when it is non-null.
        if (val_faild_data != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest_internal);
            global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(val_faild_data, dest_internal);
            Write(val_faild_data, dest_internal);
            global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
        }
        // In this message coffin data uses field 21, whereas C2S_SendCoffinItem uses field 9,
        // because field numbers belong to each message separately.
        List<Protocol.CoffinGetData> val_coffin_get_data = object_internal_instance.coffin_get_data;
        if (val_coffin_get_data != null)
        {
            foreach (var item in val_coffin_get_data)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest_internal);
                global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest_internal);
                Write(item, dest_internal);
                global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
            }
        }
        List<Protocol.SpellData> val_use_spell_data = object_internal_instance.use_spell_data;
        if (val_use_spell_data != null)
        {
            // Each spell record is written as its own field 22 sub-message.
            foreach (var item in val_use_spell_data)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest_internal);
                global::ProtoBuf.SubItemToken val = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest_internal);
                Write(item, dest_internal);
                global::ProtoBuf.ProtoWriter.EndSubItem(val, dest_internal);
            }
        }
        global::System.Int32 val_last_weapon_item_id = object_internal_instance.last_weapon_item_id;
        // Equipment ids are left out when they are 0. This applies to field 23 here and to field
        // 24 below.
        if (val_last_weapon_item_id != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest_internal);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_last_weapon_item_id, dest_internal);
        }
        global::System.Int32 val_last_shield_item_id = object_internal_instance.last_shield_item_id;
        if (val_last_shield_item_id != default(global::System.Int32))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest_internal);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_last_shield_item_id, dest_internal);
        }
        // kill_monster_count is read straight from the instance and always written, including when
        // it is 0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest_internal);
        global::ProtoBuf.ProtoWriter.WriteInt32(object_internal_instance.kill_monster_count, dest_internal);
        // daily_mission_record is read from the instance once for the null check and again for
        // each call. token26 pairs its StartSubItem with the EndSubItem that closes field 26.
        if (object_internal_instance.daily_mission_record != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, dest_internal);
            global::ProtoBuf.SubItemToken token26 = global::ProtoBuf.ProtoWriter.StartSubItem(object_internal_instance.daily_mission_record, dest_internal);
            Write(object_internal_instance.daily_mission_record, dest_internal);
            global::ProtoBuf.ProtoWriter.EndSubItem(token26, dest_internal);
        }
        // Extension data is appended last, after field 26, just as in every other Write here.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(object_internal_instance, dest_internal);
    }
}
