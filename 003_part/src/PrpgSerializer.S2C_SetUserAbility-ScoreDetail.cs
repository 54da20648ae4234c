/*
 * Encodes and decodes several server-to-client protocol messages in the protobuf wire format,
 * using a hand-written TypeModel whose overloaded Write and Read methods call each other for
 * nested messages. Each Write rejects subtypes, emits each field as a tag followed by its value,
 * writes nested messages as length-prefixed sub-items, and ends by writing out any extension data
 * kept on the object. Each Read loops over field headers until the reader reports none, creates
 * the target object lazily, merges nested messages into the existing instance and stores
 * unrecognised fields as extension data. StartSubItem and EndSubItem calls must stay paired around
 * each nested Write or Read, because the token ties the length prefix or read limit to its
 * matching end.
 */
using System;
                    using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel
{

    #region Read/Write methods

    #region Protocol.S2C_SetUserAbility
    /// <summary>
    /// Serialises the single nested field; a null info writes nothing for field 1, so the output
    /// then holds only the retained extension data.
    /// </summary>
    private static void Write(Protocol.S2C_SetUserAbility obj, ProtoBuf.ProtoWriter writer)
    {
        // Compares the exact runtime type rather than assignability, so a subclass instance throws
        // instead of being encoded with only the base fields; the same check opens each Write
        // here.
        if (((object)obj).GetType() != typeof(Protocol.S2C_SetUserAbility)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_SetUserAbility), ((object)obj).GetType());
        Protocol.UserAbilityInfo tmp;
        tmp = obj.info;
        // Skipping a null info leaves field 1 absent from the output, and the reader then keeps
        // whatever info its target object already had.
        if (tmp!= null)
        {
            // Field 1 with the length-delimited wire type encodes as the single tag byte 0x0A,
            // that is (1 << 3) | 2.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem reserves room for the length prefix and EndSubItem fills it in after
            // the nested Write, so only the nested message may be written between the two calls.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
            Write(tmp, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Writes back fields that an earlier Read could not map and stored on the object, so
        // unknown fields survive a read/write round trip; it comes last so they follow the known
        // fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields into obj, which may be null; a caller's instance is filled in place, and a new
    /// instance is created only when the first field arrives, or at the end if the input has no
    /// fields.
    /// </summary>
    private static Protocol.S2C_SetUserAbility Read(Protocol.S2C_SetUserAbility obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns the next tag's field number, or zero or less at the end of the
        // current message or sub-item, which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // The object is created inside each case and registered with the reader
                    // through NoteObject, so the same lazy construction applies whichever field
                    // arrives first.
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SetUserAbility(), reader);
                    Protocol.UserAbilityInfo tmp;
                    tmp = obj.info;
                    ProtoBuf.SubItemToken token53 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current info is passed in, so a second occurrence of field 1 merges into
                    // the object built by the first instead of replacing it, as protobuf requires
                    // for embedded messages.
                    Protocol.UserAbilityInfo val53 = Read(tmp, reader);
ProtoBuf.ProtoReader.EndSubItem(token53, reader);
Protocol.UserAbilityInfo tmp53 = val53;
                    // The null test keeps the existing info in place if the nested Read returns
                    // null.
                    if (tmp53 != null) obj.info = tmp53;
                    break;
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SetUserAbility(), reader);
                    // Any field number other than 1 is stored as raw extension data on the object
                    // rather than dropped, so a later Write can emit it again.
                    reader.AppendExtensionData(obj);
                    break;
            }
        // An input with no fields still yields a fresh, registered instance instead of null when
        // no object was passed in.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SetUserAbility(), reader);
        return obj;
    }

    #endregion

    #region Protocol.S2C_SetUserChapterData
    /// <summary>
    /// Same shape as the S2C_SetUserAbility writer, with chapter_data as the only sub-message under
    /// field 1.
    /// </summary>
    private static void Write(Protocol.S2C_SetUserChapterData obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Protocol.S2C_SetUserChapterData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_SetUserChapterData), ((object)obj).GetType());
        Protocol.ChapterData tmp;
        tmp = obj.chapter_data;
        if (tmp!= null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
            Write(tmp, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges field 1 into any existing chapter_data and keeps every other field as extension data,
    /// following the same lazy-creation pattern as the other readers.
    /// </summary>
    private static Protocol.S2C_SetUserChapterData Read(Protocol.S2C_SetUserChapterData obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SetUserChapterData(), reader);
                    Protocol.ChapterData tmp;
                    tmp = obj.chapter_data;
                    ProtoBuf.SubItemToken token54 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Protocol.ChapterData val54 = Read(tmp, reader);
ProtoBuf.ProtoReader.EndSubItem(token54, reader);
Protocol.ChapterData tmp54 = val54;
                    if (tmp54 != null) obj.chapter_data = tmp54;
                    break;
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SetUserChapterData(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SetUserChapterData(), reader);
        return obj;
    }

    #endregion

    #region Protocol.S2C_SetUserStageData
    /// <summary>
    /// Writes stage_data as a length-prefixed field 1 when it is not null; otherwise only extension
    /// data is emitted.
    /// </summary>
    private static void Write(Protocol.S2C_SetUserStageData obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Protocol.S2C_SetUserStageData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_SetUserStageData), ((object)obj).GetType());
        Protocol.StageData tmp;
        tmp = obj.stage_data;
        if (tmp!= null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
            Write(tmp, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reader counterpart: field 1 is merged into the current stage_data, and other fields are kept
    /// as extension data.
    /// </summary>
    private static Protocol.S2C_SetUserStageData Read(Protocol.S2C_SetUserStageData obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SetUserStageData(), reader);
                    Protocol.StageData tmp;
                    tmp = obj.stage_data;
                    ProtoBuf.SubItemToken token55 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Protocol.StageData val55 = Read(tmp, reader);
ProtoBuf.ProtoReader.EndSubItem(token55, reader);
Protocol.StageData tmp55 = val55;
                    if (tmp55 != null) obj.stage_data = tmp55;
                    break;
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SetUserStageData(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SetUserStageData(), reader);
        return obj;
    }

    #endregion

    #region Protocol.S2C_StartStage
    /// <summary>
    /// Mixes scalar, nested and repeated fields; stamina and floor_start_date are written even when
    /// zero, while recover_stamina_sec is dropped at zero.
    /// </summary>
    private static void Write(Protocol.S2C_StartStage obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Protocol.S2C_StartStage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_StartStage), ((object)obj).GetType());
        int val;
        val = obj.stamina;
        // Variant wire type: field 1 gets tag byte 0x08 and the int is varint-encoded, so 300
        // becomes 0xAC 0x02 and a negative value takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        int val1;
        val1 = obj.recover_stamina_sec;
        // Zero is the protobuf default and is skipped; recover_stamina_sec = 0 adds no bytes,
        // while 45 adds 0x10 0x2D.
        if (val1 != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        Protocol.UserAbilityInfo tmp;
        tmp = obj.ability_info;
        if (tmp!= null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
            Write(tmp, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Repeated messages are written unpacked: each element gets its own field 4 header and
        // length prefix, so a list of three items produces three entries tagged 0x22; a null list
        // writes nothing.
        List<Protocol.ItemInfo> vals;
        vals = obj.start_use_item_info;
        if (vals!= null)
        {foreach (var vale in vals)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(vale, writer);
                Write(vale, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // floor_start_date is written on every call under tag 0x28, including when it is zero.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.floor_start_date, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field 5 is handled by a first switch that continues the loop directly; every other number
    /// falls through to the second switch, so each field is handled by exactly one of them.
    /// </summary>
    private static Protocol.S2C_StartStage Read(Protocol.S2C_StartStage obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 5: {
                    if (obj == null) { obj = new global::Protocol.S2C_StartStage(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Read as a varint int32, overwriting any value from an earlier field 5.
                    obj.floor_start_date = reader.ReadInt32();
                    continue;
                }
            }
            // Fields 1 and 2 overwrite on each occurrence, so if a field appears twice the last
            // value wins.
            switch (num)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_StartStage(), reader);
                    int val;
                    val = reader.ReadInt32();
                    obj.stamina = val;
                    break;
                case 2:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_StartStage(), reader);
                    int val1;
                    val1 = reader.ReadInt32();
                    obj.recover_stamina_sec = val1;
                    break;
                case 3:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_StartStage(), reader);
                    Protocol.UserAbilityInfo tmp;
                    tmp = obj.ability_info;
                    ProtoBuf.SubItemToken token56 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // ability_info is merged like the nested fields above: the existing value is
                    // the starting point and is replaced only by a non-null result.
                    Protocol.UserAbilityInfo val56 = Read(tmp, reader);
ProtoBuf.ProtoReader.EndSubItem(token56, reader);
Protocol.UserAbilityInfo tmp56 = val56;
                    if (tmp56 != null) obj.ability_info = tmp56;
                    break;
                case 4:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_StartStage(), reader);
                    List<Protocol.ItemInfo> vals;
                    vals = obj.start_use_item_info;
                    // Elements are appended to the list held in vals; a new list is made when
                    // start_use_item_info is null.
                    if (vals == null)
                    {
                        vals = new List<Protocol.ItemInfo>();
                    }
                    // The do/while reads the element under the header already consumed, then
                    // TryReadFieldHeader takes further headers only while they carry the same
                    // field number, so a run of consecutive field 4 entries is read in one pass
                    // and any other header is left for the outer loop.
                    int field = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read from a null start, so every entry is a fresh
                        // ItemInfo added in wire order rather than a merge into an earlier one.
                        Protocol.ItemInfo val57 = Read((Protocol.ItemInfo)null, reader);
ProtoBuf.ProtoReader.EndSubItem(token, reader);
vals.Add(val57);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_StartStage(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_StartStage(), reader);
        return obj;
    }

    #endregion

    #region Protocol.S2C_SynthesisUserEquip
    /// <summary>
    /// item_info is optional, but great_success, gem and gem_art are written on every call, so
    /// false and zero values still take bytes on the wire.
    /// </summary>
    private static void Write(Protocol.S2C_SynthesisUserEquip obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Protocol.S2C_SynthesisUserEquip)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_SynthesisUserEquip), ((object)obj).GetType());
        Protocol.ItemInfo tmp;
        tmp = obj.item_info;
        if (tmp!= null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
            Write(tmp, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        bool val;
        val = obj.great_success;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // A bool goes out as a one-byte varint, 0 or 1, after tag 0x10.
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.gem, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.gem_art, writer);
        // Each update_daily_mission entry becomes its own length-prefixed field 5 record, in list
        // order.
        foreach (var element in obj.update_daily_mission) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(element, writer);
            Write(element, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields 3, 4 and 5 are taken by the first switch and continue the loop; fields 1, 2 and
    /// unknown numbers reach the second switch.
    /// </summary>
    private static Protocol.S2C_SynthesisUserEquip Read(Protocol.S2C_SynthesisUserEquip obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 3: {
                    if (obj == null) { obj = new global::Protocol.S2C_SynthesisUserEquip(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.gem = reader.ReadInt32();
                    continue;
                }
                case 4: {
                    if (obj == null) { obj = new global::Protocol.S2C_SynthesisUserEquip(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    obj.gem_art = reader.ReadInt32();
                    continue;
                }
                case 5: {
                    if (obj == null) { obj = new global::Protocol.S2C_SynthesisUserEquip(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each field 5 header adds one DailyMissionInfo, read from a null start, to
                    // the existing update_daily_mission collection; consecutive entries are not
                    // grouped, so each one passes through the outer loop.
                    obj.update_daily_mission.Add(Read((global::Protocol.DailyMissionInfo)null, reader));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    continue;
                }
            }
            switch (num)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SynthesisUserEquip(), reader);
                    Protocol.ItemInfo tmp;
                    tmp = obj.item_info;
                    ProtoBuf.SubItemToken token58 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // item_info merges like the other nested fields, keeping the earlier object
                    // when the nested read yields null.
                    Protocol.ItemInfo val58 = Read(tmp, reader);
ProtoBuf.ProtoReader.EndSubItem(token58, reader);
Protocol.ItemInfo tmp58 = val58;
                    if (tmp58 != null) obj.item_info = tmp58;
                    break;
                case 2:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SynthesisUserEquip(), reader);
                    bool val;
                    val = reader.ReadBoolean();
                    obj.great_success = val;
                    break;
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SynthesisUserEquip(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SynthesisUserEquip(), reader);
        return obj;
    }

    #endregion

    #region Protocol.S2C_SynthesisUserItem
    /// <summary>
    /// Writes item_info as an optional sub-message under field 1, followed by the retained
    /// extension data.
    /// </summary>
    private static void Write(Protocol.S2C_SynthesisUserItem obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Protocol.S2C_SynthesisUserItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_SynthesisUserItem), ((object)obj).GetType());
        Protocol.ItemInfo tmp;
        tmp = obj.item_info;
        if (tmp!= null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
            Write(tmp, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the writer: field 1 is merged into any existing item_info, and every other field is
    /// kept as extension data.
    /// </summary>
    private static Protocol.S2C_SynthesisUserItem Read(Protocol.S2C_SynthesisUserItem obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SynthesisUserItem(), reader);
                    Protocol.ItemInfo tmp;
                    tmp = obj.item_info;
                    ProtoBuf.SubItemToken token59 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Protocol.ItemInfo val59 = Read(tmp, reader);
ProtoBuf.ProtoReader.EndSubItem(token59, reader);
Protocol.ItemInfo tmp59 = val59;
                    if (tmp59 != null) obj.item_info = tmp59;
                    break;
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SynthesisUserItem(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_SynthesisUserItem(), reader);
        return obj;
    }

    #endregion

    #region Protocol.S2C_UpdateUserFacebookFriend
    /// <summary>
    /// The message has no known fields, so its encoding is only the extension data the object
    /// carries; an object with none writes zero bytes.
    /// </summary>
    private static void Write(Protocol.S2C_UpdateUserFacebookFriend obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Protocol.S2C_UpdateUserFacebookFriend)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_UpdateUserFacebookFriend), ((object)obj).GetType());

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// With no known fields, every header goes to the default case and is stored as extension data,
    /// which lets the writer reproduce the input fields.
    /// </summary>
    private static Protocol.S2C_UpdateUserFacebookFriend Read(Protocol.S2C_UpdateUserFacebookFriend obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_UpdateUserFacebookFriend(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_UpdateUserFacebookFriend(), reader);
        return obj;
    }

    #endregion

    #region Protocol.S2C_UpdateUserItem
    /// <summary>
    /// Writes item_info as repeated field 1, one length-prefixed record tagged 0x0A per element; a
    /// null or empty list emits nothing before the extension data.
    /// </summary>
    private static void Write(Protocol.S2C_UpdateUserItem obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Protocol.S2C_UpdateUserItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_UpdateUserItem), ((object)obj).GetType());
        List<Protocol.ItemInfo> vals;
        vals = obj.item_info;
        if (vals!= null)
        {foreach (var vali in vals)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(vali, writer);
                Write(vali, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static Protocol.S2C_UpdateUserItem Read(Protocol.S2C_UpdateUserItem obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_UpdateUserItem(), reader);
                    List<Protocol.ItemInfo> vals;
                    vals = obj.item_info;
                    if (vals == null)
                    {
                        vals = new List<Protocol.ItemInfo>();
                    }
                    // Consecutive field 1 headers are consumed by the inner loop; a field 1 that
                    // appears again after some other field re-enters this case.
                    int field = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        Protocol.ItemInfo val60 = Read((Protocol.ItemInfo)null, reader);
ProtoBuf.ProtoReader.EndSubItem(token, reader);
vals.Add(val60);
                    } while (reader.TryReadFieldHeader(field));
                    break;
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_UpdateUserItem(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_UpdateUserItem(), reader);
        return obj;
    }

    #endregion

    #region Protocol.S2C_UseUserGem
    /// <summary>
    /// gem is written even at zero, while gem_art is omitted when zero, so a decoder that finds no
    /// field 2 falls back to a default of zero.
    /// </summary>
    private static void Write(Protocol.S2C_UseUserGem obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Protocol.S2C_UseUserGem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_UseUserGem), ((object)obj).GetType());
        int val;
        val = obj.gem;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        int val1;
        val1 = obj.gem_art;
        if (val1 != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads gem and gem_art as plain int32 varints, with the last occurrence of each winning;
    /// other fields are kept as extension data.
    /// </summary>
    private static Protocol.S2C_UseUserGem Read(Protocol.S2C_UseUserGem obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_UseUserGem(), reader);
                    int val;
                    val = reader.ReadInt32();
                    obj.gem = val;
                    break;
                case 2:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_UseUserGem(), reader);
                    int val1;
                    val1 = reader.ReadInt32();
                    obj.gem_art = val1;
                    break;
                default:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_UseUserGem(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Protocol.S2C_UseUserGem(), reader);
        return obj;
    }

    #endregion

    #region Protocol.ScoreDetail
    /// <summary>
    /// Encodes eighteen fields in ascending field-number order: fields 1 to 5 and 18 are written on
    /// every call, the lists in fields 6 to 9 are skipped when null, and the counters in fields 10
    /// to 17 are skipped when zero.
    /// </summary>
    private static void Write(Protocol.ScoreDetail obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Protocol.ScoreDetail)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.ScoreDetail), ((object)obj).GetType());
        int val;
        val = obj.play_second;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        Protocol.GameProgressStatusType sub;
        sub = obj.game_status;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        // The header is already written when the switch runs, and only the eleven listed enum
        // members are encoded; any other numeric value reaches the default case and calls
        // ThrowEnumException, so an out-of-range status aborts the write instead of being sent as
        // a raw number.
        switch (sub)
        {
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NONE: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NONE, writer); break;
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_FORCE_END: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_FORCE_END, writer); break;
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_END: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_END, writer); break;
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RETIRE_END: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RETIRE_END, writer); break;
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_DEATH_END: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_DEATH_END, writer); break;
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NORMAL_MOVE: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NORMAL_MOVE, writer); break;
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_WARP_MOVE: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_WARP_MOVE, writer); break;
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_PAY_MOVE: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_PAY_MOVE, writer); break;
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RESTART_END: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RESTART_END, writer); break;
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART, writer); break;
            case Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART_TOO_OLD: ProtoBuf.ProtoWriter.WriteInt32((int)Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART_TOO_OLD, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer , sub); break;
        }
        int val1;
        val1 = obj.billing_value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        // floor_type and warp_floor_id are written even when zero, unlike the counters from field
        // 10 onward.
        int val2;
        val2 = obj.floor_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        int val3;
        val3 = obj.warp_floor_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        // Fields 6 to 9 each write one length-prefixed record per element with its own tag, for
        // example 0x32 for use_item_info and 0x4A for spell_data; null lists are skipped.
        List<Protocol.ItemInfo> vals;
        vals = obj.use_item_info;
        if (vals!= null)
        {foreach (var vale in vals)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(vale, writer);
                Write(vale, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<Protocol.ItemInfo> vals1;
        vals1 = obj.get_item_info;
        if (vals1!= null)
        {foreach (var vale1 in vals1)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(vale1, writer);
                Write(vale1, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<Protocol.ItemInfo> vals2;
        vals2 = obj.trash_item_info;
        if (vals2!= null)
        {foreach (var vale2 in vals2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(vale2, writer);
                Write(vale2, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<Protocol.SpellData> vals3;
        vals3 = obj.spell_data;
        if (vals3!= null)
        {foreach (var vale3 in vals3)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(vale3, writer);
                Write(vale3, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        int val4;
        val4 = obj.continue_count;
        // Counters from here through max_hp are skipped at zero; field 10 uses tag byte 0x50.
        if (val4 != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
        }
        int val5;
        val5 = obj.death_count;
        if (val5 != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
        }
        int val6;
        val6 = obj.stage_count;
        if (val6 != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val6, writer);
        }
        int val7;
        val7 = obj.gain_gold;
        if (val7 != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val7, writer);
        }
        int val8;
        val8 = obj.rescue_coffin_count;
        if (val8 != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val8, writer);
        }
        int val9;
        val9 = obj.max_level;
        if (val9 != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val9, writer);
        }
        int val10;
        val10 = obj.max_atk;
        // From field 16 the tag no longer fits in one byte: (16 << 3) | 0 = 128 is encoded as the
        // two-byte varint 0x80 0x01.
        if (val10 != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val10, writer);
        }
        int val11;
        val11 = obj.max_hp;
        if (val11 != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val11, writer);
        }
        // max_agility is written on every call as a four-byte little-endian IEEE float with wire
        // type Fixed32; its tag (18 << 3) | 5 = 149 takes two bytes, 0x95 0x01, so the field costs
        // six bytes even when the value is zero.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(obj.max_agility, writer);
        // Extension data again follows all known fields, so retained unknown fields end up at the
        // end of the encoded ScoreDetail.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    #endregion

    #endregion

}
