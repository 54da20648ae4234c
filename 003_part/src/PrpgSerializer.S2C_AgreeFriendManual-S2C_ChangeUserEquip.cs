/*
 * Converts server-to-client protocol messages to and from the protobuf wire format, with one
 * static Write overload and one Read overload per message type, chosen by the argument's static
 * type. Each Write rejects subclasses, writes its fields in ascending field-number order through
 * the shared ProtoWriter, and ends by writing back any unknown fields kept from an earlier read.
 * Each Read loops over field headers, creates the message on the first field it meets, registers
 * it with the reader, and stores fields it has no case for as extension data. Nested ItemInfo,
 * JobInfo and DailyMissionInfo values are framed as length-delimited sub-messages between paired
 * StartSubItem and EndSubItem calls, and are handed to their own Write and Read overloads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Protocol;
public sealed partial class PrpgSerializer : TypeModel {
    /// <summary>
    /// Both counts are written even when zero, so each always costs at least two bytes. For
    /// friend_count 3 the bytes are the header 0x08, which is (1 &lt;&lt; 3) | 0 for a varint,
    /// followed by 0x03. apply_count uses the header 0x10.
    /// </summary>
    private static void Write(S2C_AgreeFriendManual message, ProtoWriter writer) {
        // The exact-type comparison rejects a derived instance instead of writing it with only the
        // base fields and losing the derived data.
        if (message.GetType() != typeof(S2C_AgreeFriendManual)) ThrowUnexpectedSubtype(typeof(S2C_AgreeFriendManual), message.GetType());
        {
            int value = message.friend_count;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // WriteInt32 follows the protobuf int32 rules, so a negative count is sign-extended
            // and takes ten bytes on the wire.
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.apply_count;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        // Fields that an earlier Read stored because it had no case for them are written last, so
        // a message that passes through this serializer keeps them.
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Fills the message passed in, or builds a new one when given null, and returns that instance;
    /// a caller that passes an instance gets the same object back.
    /// </summary>
    private static S2C_AgreeFriendManual Read(S2C_AgreeFriendManual message, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    // The instance is created only when a field arrives and is registered with the
                    // reader right after it is constructed, before any value is stored on it.
                    if (message == null) { message = new S2C_AgreeFriendManual(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    // A second field-1 record simply overwrites this value, so the last occurrence
                    // wins, as protobuf expects for scalar fields.
                    message.friend_count = value;
                    continue;
                }
                case 2: {
                    if (message == null) { message = new S2C_AgreeFriendManual(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.apply_count = value;
                    continue;
                }
            }
            // Only field numbers with no case reach this point; the raw field is kept on the
            // message instead of being dropped.
            if (message == null) { message = new S2C_AgreeFriendManual(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        // An empty payload still yields a new message with zero counts, so this method never
        // returns null.
        if (message == null) { message = new S2C_AgreeFriendManual(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// Uses the same layout as the agree-friend response: friend_count as field 1 and apply_count
    /// as field 2, both always present.
    /// </summary>
    private static void Write(S2C_ApplyFriendManual message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_ApplyFriendManual)) ThrowUnexpectedSubtype(typeof(S2C_ApplyFriendManual), message.GetType());
        {
            int value = message.friend_count;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.apply_count;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Mirrors the agree-friend reader. Any field other than 1 or 2 is kept as extension data
    /// instead of being rejected.
    /// </summary>
    private static S2C_ApplyFriendManual Read(S2C_ApplyFriendManual message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (message == null) { message = new S2C_ApplyFriendManual(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.friend_count = value;
                    continue;
                }
                case 2: {
                    if (message == null) { message = new S2C_ApplyFriendManual(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.apply_count = value;
                    continue;
                }
            }
            if (message == null) { message = new S2C_ApplyFriendManual(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_ApplyFriendManual(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// gem and gem_art are written as varint fields 1 and 2 even when zero. For example, gem 120
    /// fits in one varint byte, 0x78, after the header 0x08.
    /// </summary>
    private static void Write(S2C_BuyGem message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_BuyGem)) ThrowUnexpectedSubtype(typeof(S2C_BuyGem), message.GetType());
        {
            int value = message.gem;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.gem_art;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// A field missing from the payload leaves the matching property as it was on the passed-in
    /// message, or 0 on a new one.
    /// </summary>
    private static S2C_BuyGem Read(S2C_BuyGem message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (message == null) { message = new S2C_BuyGem(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gem = value;
                    continue;
                }
                case 2: {
                    if (message == null) { message = new S2C_BuyGem(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gem_art = value;
                    continue;
                }
            }
            if (message == null) { message = new S2C_BuyGem(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_BuyGem(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// Writes four varint fields in order 1 to 4. Unlike the item-purchase response, zero values
    /// are not skipped, so the encoded message is never shorter than eight bytes.
    /// </summary>
    private static void Write(S2C_BuyUserGold message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_BuyUserGold)) ThrowUnexpectedSubtype(typeof(S2C_BuyUserGold), message.GetType());
        {
            int value = message.gem;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.gem_art;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.gold;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.gold_art;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Fields may arrive in any order because each case stores its own value. The order of the
    /// cases does not matter, only the field number each one matches.
    /// </summary>
    private static S2C_BuyUserGold Read(S2C_BuyUserGold message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (message == null) { message = new S2C_BuyUserGold(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gem = value;
                    continue;
                }
                case 2: {
                    if (message == null) { message = new S2C_BuyUserGold(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gem_art = value;
                    continue;
                }
                case 3: {
                    if (message == null) { message = new S2C_BuyUserGold(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gold = value;
                    continue;
                }
                case 4: {
                    if (message == null) { message = new S2C_BuyUserGold(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gold_art = value;
                    continue;
                }
            }
            if (message == null) { message = new S2C_BuyUserGold(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_BuyUserGold(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// Only gold and the item list are written unconditionally. The three currency fields after
    /// item_info are written only when non-zero.
    /// </summary>
    private static void Write(S2C_BuyUserItem message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_BuyUserItem)) ThrowUnexpectedSubtype(typeof(S2C_BuyUserItem), message.GetType());
        {
            int value = message.gold;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            ItemInfo item = message.item_info;
            // A null item_info writes nothing for field 2, and a later Read then leaves item_info
            // as it finds it.
            if (item != null) {
                // WireType.String marks a length-delimited field. The header for field 2 is (2 <<
                // 3) | 2 = 0x12, and it is followed by the byte length and the bytes of the nested
                // ItemInfo.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // The token from StartSubItem ties this nested Write to the EndSubItem call below,
                // which closes the sub-message's length-delimited frame.
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // A zero gem is left out of the message. This still round-trips because a new message
            // reads an absent field as 0. For example, gem 0 with gem_art 5 writes field 5 (header
            // 0x28, value 0x05) and nothing for field 3.
            int value = message.gem;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = message.gold_art;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = message.gem_art;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Each list element becomes its own field-6 record with the header 0x32, which is (6 << 3)
        // | 2. An empty list adds no bytes.
        foreach (var element in message.update_daily_mission) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(element, writer);
            Write(element, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Two switches run in turn. The first handles the repeated daily-mission field. Any other
    /// number falls through to the second switch, which handles the scalars and item_info. Numbers
    /// that match neither end up as extension data.
    /// </summary>
    private static S2C_BuyUserItem Read(S2C_BuyUserItem message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 6: {
                    if (message == null) { message = new global::Protocol.S2C_BuyUserItem(); global::ProtoBuf.ProtoReader.NoteObject(message, reader); }
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null gives a new DailyMissionInfo for each record. Each one is
                    // appended, so the list grows by one per occurrence in input order, and
                    // entries already in the list are kept.
                    message.update_daily_mission.Add(Read((global::Protocol.DailyMissionInfo)null, reader));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    continue;
                }
            }
            int value;
            switch (field) {
                case 1: {
                    if (message == null) { message = new S2C_BuyUserItem(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gold = value;
                    continue;
                }
                case 2: {
                    if (message == null) { message = new S2C_BuyUserItem(); ProtoReader.NoteObject(message, reader); }
                    // The current item_info is handed to the nested reader, so a second field-2
                    // record is merged into the same object instead of replacing it, as protobuf
                    // does for embedded messages.
                    ItemInfo existing = message.item_info;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ItemInfo result = Read(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // item_info is replaced only by a non-null result from the nested read.
                    if (result != null) message.item_info = result;
                    continue;
                }
                case 3: {
                    if (message == null) { message = new S2C_BuyUserItem(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gem = value;
                    continue;
                }
                case 4: {
                    if (message == null) { message = new S2C_BuyUserItem(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gold_art = value;
                    continue;
                }
                case 5: {
                    if (message == null) { message = new S2C_BuyUserItem(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gem_art = value;
                    continue;
                }
            }
            if (message == null) { message = new S2C_BuyUserItem(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_BuyUserItem(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// gem, buy_spell_type and have_spell_count are always written. Only gem_art is skipped when
    /// zero.
    /// </summary>
    private static void Write(S2C_BuyUserSpell message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_BuyUserSpell)) ThrowUnexpectedSubtype(typeof(S2C_BuyUserSpell), message.GetType());
        {
            int value = message.gem;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            global::Protocol.BuySpellType spellType = message.buy_spell_type;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // The enum is mapped member by member to fixed wire numbers 0 to 3 instead of being
            // cast. For example, BUY_SPELL_TYPE_ESCAPE is always written as 2, whatever its
            // underlying value is.
            switch (spellType) {
                case global::Protocol.BuySpellType.BUY_SPELL_TYPE_NONE: { ProtoWriter.WriteInt32(0, writer); break; }
                case global::Protocol.BuySpellType.BUY_SPELL_TYPE_RECOVER: { ProtoWriter.WriteInt32(1, writer); break; }
                case global::Protocol.BuySpellType.BUY_SPELL_TYPE_ESCAPE: { ProtoWriter.WriteInt32(2, writer); break; }
                case global::Protocol.BuySpellType.BUY_SPELL_TYPE_DESTORY: { ProtoWriter.WriteInt32(3, writer); break; }
                // Any other value, such as an integer cast to the enum that matches no member,
                // raises an enum exception from the library after the field header has already
                // been written.
                default: ProtoWriter.ThrowEnumException(writer, spellType); break;
            }
        }
        {
            int value = message.have_spell_count;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.gem_art;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    private static S2C_BuyUserSpell Read(S2C_BuyUserSpell message, ProtoReader reader) {
        // The initializer only satisfies definite assignment. Each accepted wire value overwrites
        // it before it is stored on the message.
        global::Protocol.BuySpellType spellType = default(global::Protocol.BuySpellType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1: {
                    if (message == null) { message = new S2C_BuyUserSpell(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gem = value;
                    continue;
                }
                case 2: {
                    if (message == null) { message = new S2C_BuyUserSpell(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    // Wire value 3 becomes BUY_SPELL_TYPE_DESTORY. A value such as 7 has no case
                    // and raises an enum exception instead of storing an undefined member.
                    switch (value) {
                        case 0: { spellType = global::Protocol.BuySpellType.BUY_SPELL_TYPE_NONE; break; }
                        case 1: { spellType = global::Protocol.BuySpellType.BUY_SPELL_TYPE_RECOVER; break; }
                        case 2: { spellType = global::Protocol.BuySpellType.BUY_SPELL_TYPE_ESCAPE; break; }
                        case 3: { spellType = global::Protocol.BuySpellType.BUY_SPELL_TYPE_DESTORY; break; }
                        default: reader.ThrowEnumException(typeof(global::Protocol.BuySpellType), value); break;
                    }
                    message.buy_spell_type = spellType;
                    continue;
                }
                case 3: {
                    if (message == null) { message = new S2C_BuyUserSpell(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.have_spell_count = value;
                    continue;
                }
                case 4: {
                    if (message == null) { message = new S2C_BuyUserSpell(); ProtoReader.NoteObject(message, reader); }
                    value = reader.ReadInt32();
                    message.gem_art = value;
                    continue;
                }
            }
            if (message == null) { message = new S2C_BuyUserSpell(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_BuyUserSpell(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// S2C_CancelUserBlockList declares no fields, so only stored unknown fields are written, and
    /// an instance without any encodes to zero bytes.
    /// </summary>
    private static void Write(S2C_CancelUserBlockList message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_CancelUserBlockList)) ThrowUnexpectedSubtype(typeof(S2C_CancelUserBlockList), message.GetType());
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Every incoming field is treated as unknown and stored as extension data. An empty payload
    /// still returns a new instance.
    /// </summary>
    private static S2C_CancelUserBlockList Read(S2C_CancelUserBlockList message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) { message = new S2C_CancelUserBlockList(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_CancelUserBlockList(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// Has the same field-less shape as the block-list cancel response: the output is exactly the
    /// stored extension data.
    /// </summary>
    private static void Write(S2C_CancelUserNpc message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_CancelUserNpc)) ThrowUnexpectedSubtype(typeof(S2C_CancelUserNpc), message.GetType());
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Any field numbers present are kept verbatim as extension data, so none are lost even though
    /// none are interpreted.
    /// </summary>
    private static S2C_CancelUserNpc Read(S2C_CancelUserNpc message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) { message = new S2C_CancelUserNpc(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_CancelUserNpc(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// Another field-less response, encoded the same way as the other cancel messages.
    /// </summary>
    private static void Write(S2C_CancelUserPartnership message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_CancelUserPartnership)) ThrowUnexpectedSubtype(typeof(S2C_CancelUserPartnership), message.GetType());
        ProtoWriter.AppendExtensionData(message, writer);
    }
    private static S2C_CancelUserPartnership Read(S2C_CancelUserPartnership message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) { message = new S2C_CancelUserPartnership(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_CancelUserPartnership(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// Holds a single optional nested JobInfo as field 1. A null job_info produces a message with
    /// no declared fields.
    /// </summary>
    private static void Write(S2C_ChangeGender message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_ChangeGender)) ThrowUnexpectedSubtype(typeof(S2C_ChangeGender), message.GetType());
        {
            JobInfo jobInfo = message.job_info;
            if (jobInfo != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(jobInfo, writer);
                Write(jobInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    private static S2C_ChangeGender Read(S2C_ChangeGender message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if (message == null) { message = new S2C_ChangeGender(); ProtoReader.NoteObject(message, reader); }
                    // Passing the existing JobInfo lets repeated field-1 records merge into one
                    // object. job_info is replaced only when the nested read returns a result.
                    JobInfo existing = message.job_info;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    JobInfo result = Read(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (result != null) message.job_info = result;
                    continue;
                }
            }
            if (message == null) { message = new S2C_ChangeGender(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_ChangeGender(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// Writes the same JobInfo in field 1 as the gender change, plus the repeated DailyMissionInfo
    /// list in field 2, with the header 0x12 before each element.
    /// </summary>
    private static void Write(S2C_ChangeJob message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_ChangeJob)) ThrowUnexpectedSubtype(typeof(S2C_ChangeJob), message.GetType());
        {
            JobInfo jobInfo = message.job_info;
            if (jobInfo != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(jobInfo, writer);
                Write(jobInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        foreach (var element in message.update_daily_mission) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(element, writer);
            Write(element, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    private static S2C_ChangeJob Read(S2C_ChangeJob message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Field 2 is checked first, and other numbers fall through to the JobInfo switch and
            // then to extension data. The two switches have no cases in common, so their order
            // does not change the result.
            switch (field) {
                case 2: {
                    if (message == null) { message = new global::Protocol.S2C_ChangeJob(); global::ProtoBuf.ProtoReader.NoteObject(message, reader); }
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each field-2 record adds a new DailyMissionInfo to the end of the list, and
                    // existing entries stay in place.
                    message.update_daily_mission.Add(Read((global::Protocol.DailyMissionInfo)null, reader));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    continue;
                }
            }
            switch (field) {
                case 1: {
                    if (message == null) { message = new S2C_ChangeJob(); ProtoReader.NoteObject(message, reader); }
                    JobInfo existing = message.job_info;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    JobInfo result = Read(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (result != null) message.job_info = result;
                    continue;
                }
            }
            if (message == null) { message = new S2C_ChangeJob(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_ChangeJob(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// Field-less like the cancel responses: writing it emits only whatever extension data the
    /// instance holds.
    /// </summary>
    private static void Write(S2C_ChangeUserAvatar message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_ChangeUserAvatar)) ThrowUnexpectedSubtype(typeof(S2C_ChangeUserAvatar), message.GetType());
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Stores all fields it finds as extension data and never returns null.
    /// </summary>
    private static S2C_ChangeUserAvatar Read(S2C_ChangeUserAvatar message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) { message = new S2C_ChangeUserAvatar(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_ChangeUserAvatar(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// Field-less as well; a fresh instance with no stored extension data encodes to an empty
    /// message.
    /// </summary>
    private static void Write(S2C_ChangeUserCurrentChapter message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_ChangeUserCurrentChapter)) ThrowUnexpectedSubtype(typeof(S2C_ChangeUserCurrentChapter), message.GetType());
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Every field is routed to extension data; the loop has no case for any field number.
    /// </summary>
    private static S2C_ChangeUserCurrentChapter Read(S2C_ChangeUserCurrentChapter message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) { message = new S2C_ChangeUserCurrentChapter(); ProtoReader.NoteObject(message, reader); }
            reader.AppendExtensionData(message);
        }
        if (message == null) { message = new S2C_ChangeUserCurrentChapter(); ProtoReader.NoteObject(message, reader); }
        return message;
    }
    /// <summary>
    /// Writes the equipment list as repeated field 1, one length-delimited ItemInfo record per
    /// element in list order. A null list and an empty list both write nothing, so a reader of the
    /// bytes cannot tell them apart.
    /// </summary>
    private static void Write(S2C_ChangeUserEquip message, ProtoWriter writer) {
        if (message.GetType() != typeof(S2C_ChangeUserEquip)) ThrowUnexpectedSubtype(typeof(S2C_ChangeUserEquip), message.GetType());
        {
            List<ItemInfo> items = message.item_info;
            if (items != null) {
                {
                    List<ItemInfo> list = items;
                    // The elements are not packed: each item repeats the header 0x0A, which is (1
                    // << 3) | 2, before its own length prefix. Three items therefore carry three
                    // headers.
                    foreach (ItemInfo item in list) {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        // Unknown fields are written after the list, so they always follow the last ItemInfo
        // record.
        ProtoWriter.AppendExtensionData(message, writer);
    }
}
