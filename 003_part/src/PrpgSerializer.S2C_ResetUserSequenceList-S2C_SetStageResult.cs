/*
 * Encodes and decodes a set of server-to-client protocol messages with protobuf-net, as one part
 * of a partial TypeModel that pairs a static Write and a static Read for each message type. Each
 * Write rejects derived types, emits the declared fields in ascending field-number order, hands
 * nested messages to another Write overload inside a sub-item bracket, and ends by re-emitting
 * extension data. Each Read loops over field headers until the reader returns a non-positive
 * number, dispatches on the field number, and stores unrecognized fields as extension data so a
 * later Write can emit them again. The message object is created lazily and registered with
 * NoteObject, and an input with no fields still yields a new instance instead of null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Protocol;

public sealed partial class PrpgSerializer : TypeModel {
    /// <summary>
    /// The message declares no fields, so writing it consists only of the exact-type check and
    /// re-emitting whatever extension data the instance holds.
    /// </summary>
    private static void Write(S2C_ResetUserSequenceList instance, ProtoWriter dest) {
        // Only the exact message type is accepted, because this writer knows only that type's
        // fields; an instance of a derived class makes ThrowUnexpectedSubtype throw before
        // anything is written.
        if (instance.GetType() != typeof (global::Protocol.S2C_ResetUserSequenceList))
            TypeModel.ThrowUnexpectedSubtype(typeof (global::Protocol.S2C_ResetUserSequenceList), instance.GetType());
        // Writes back the fields that Read stored through AppendExtensionData, so fields this
        // serializer does not declare are carried through a read-then-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Every field is unknown to this message, so each header goes straight to extension storage
    /// and the field number itself is never inspected.
    /// </summary>
    private static global::Protocol.S2C_ResetUserSequenceList Read(
        global::Protocol.S2C_ResetUserSequenceList instance,
        ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            // The instance is created on the first field and not before the loop, so a
            // caller-supplied instance is reused as-is and NoteObject is called only for objects
            // created here.
            if (instance == null)
                ProtoReader.NoteObject((object) (instance = new global::Protocol.S2C_ResetUserSequenceList()), source);
            // Consuming the current field's payload into extension storage is what moves the
            // reader past it, so the next ReadFieldHeader starts at a real header.
            source.AppendExtensionData((IExtensible) instance);
        }
        // Reached with a null instance only when the input held no fields, for example a
        // zero-length payload, so an empty message still produces a default object.
        if (instance == null)
            ProtoReader.NoteObject((object) (instance = new global::Protocol.S2C_ResetUserSequenceList()), source);
        return instance;
    }

    /// <summary>
    /// Writes gold unconditionally, the item list element by element, and gem, gold_art and gem_art
    /// only when they are non-zero.
    /// </summary>
    private static void Write(S2C_SaleUserItem instance, ProtoWriter dest) {
        if (instance.GetType() != typeof (S2C_SaleUserItem))
            ThrowUnexpectedSubtype(typeof (S2C_SaleUserItem), instance.GetType());
        int num1;
        // Because gold has no zero check, a gold of 0 still costs two bytes, the header byte 0x08
        // (field 1 shifted left by 3, wire type 0) and a one-byte varint 0; a negative value takes
        // ten bytes, as protobuf does for negative int32.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1 = instance.gold, dest);
        // A null item_info writes nothing, and otherwise each element gets its own field-2 header,
        // so the list is not packed and an empty list gives the same bytes as a null one.
        List<ItemInfo> item_info = instance.item_info;
        if (item_info != null)
            foreach (ItemInfo item in item_info) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // The token brackets the nested ItemInfo write so the writer can produce the
                // length prefix that the length-delimited wire type requires.
                SubItemToken token = ProtoWriter.StartSubItem((object) item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        // A zero here writes nothing at all; on read, an absent field leaves that property at
        // whatever value the receiving object already had.
        int num2 = instance.gem;
        if (num2 != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        int num3 = instance.gold_art;
        if (num3 != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num3, dest);
        }
        int num4 = instance.gem_art;
        if (num4 != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num4, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Fields 1 to 5 map to gold, item_info, gem, gold_art and gem_art; scalar cases overwrite the
    /// property, so a field that appears twice keeps its last value.
    /// </summary>
    private static S2C_SaleUserItem Read(S2C_SaleUserItem instance, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field - 1) {
                case 0:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SaleUserItem()), source);
                    instance.gold = source.ReadInt32();
                    break;
                case 1:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SaleUserItem()), source);
                    List<ItemInfo> itemInfoList = instance.item_info ?? new List<ItemInfo>();
                    // Consecutive field-2 elements are read in this inner loop without going back
                    // through the outer switch, one ItemInfo per pass.
                    do {
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that span; EndSubItem returns it to the outer message's bounds.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read allocate a fresh ItemInfo for every
                        // element, so no two entries share an object.
                        ItemInfo item = Read((ItemInfo) null, source);
                        ProtoReader.EndSubItem(token, source);
                        itemInfoList.Add(item);
                    } while (source.TryReadFieldHeader(field));
                    break;
                case 2:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SaleUserItem()), source);
                    instance.gem = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SaleUserItem()), source);
                    instance.gold_art = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SaleUserItem()), source);
                    instance.gem_art = source.ReadInt32();
                    break;
                // Any field number other than 1 to 5 is kept as extension data and is not dropped.
                default:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SaleUserItem()), source);
                    source.AppendExtensionData((IExtensible) instance);
                    break;
            }
        // Covers input with none of the five fields, returning a default S2C_SaleUserItem.
        if (instance == null)
            ProtoReader.NoteObject((object) (instance = new S2C_SaleUserItem()), source);
        return instance;
    }

    /// <summary>
    /// int_value is always written, zero included; stirng_value is written only when non-null, and
    /// an empty string is still written as a header plus a zero length.
    /// </summary>
    private static void Write(global::Protocol.S2C_Sample instance, ProtoWriter dest) {
        if (instance.GetType() != typeof (global::Protocol.S2C_Sample))
            ThrowUnexpectedSubtype(typeof (global::Protocol.S2C_Sample), instance.GetType());
        int num;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num = instance.int_value, dest);
        string stirng_value = instance.stirng_value;
        if (stirng_value != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(stirng_value, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Field 1 fills int_value, field 2 fills stirng_value, and every other field number goes to
    /// extension storage.
    /// </summary>
    private static global::Protocol.S2C_Sample Read(global::Protocol.S2C_Sample instance,
        ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field - 1) {
                case 0:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (object) (instance = new global::Protocol.S2C_Sample()), source);
                    instance.int_value = source.ReadInt32();
                    break;
                case 1:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (object) (instance = new global::Protocol.S2C_Sample()), source);
                    // The guard assigns only a non-null result, so a null from ReadString would
                    // leave any existing stirng_value in place, while an empty string does
                    // overwrite it.
                    string str = source.ReadString();
                    if (str != null)
                        instance.stirng_value = str;
                    break;
                default:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (object) (instance = new global::Protocol.S2C_Sample()), source);
                    source.AppendExtensionData((IExtensible) instance);
                    break;
            }
        if (instance == null)
            ProtoReader.NoteObject(
                (object) (instance = new global::Protocol.S2C_Sample()), source);
        return instance;
    }

    /// <summary>
    /// The only declared field is a repeated UserSimpleInfo at number 1; a null or empty list
    /// writes nothing beyond the extension data.
    /// </summary>
    private static void Write(S2C_SearchUserData instance, ProtoWriter dest) {
        if (instance.GetType() != typeof (S2C_SearchUserData))
            ThrowUnexpectedSubtype(typeof (S2C_SearchUserData), instance.GetType());
        List<UserSimpleInfo> user_simple_info = instance.user_simple_info;
        if (user_simple_info != null)
            foreach (UserSimpleInfo info in user_simple_info) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem((object) info, dest);
                Write(info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// A message without any field-1 entries reads back with no UserSimpleInfo elements added.
    /// </summary>
    private static S2C_SearchUserData Read(S2C_SearchUserData instance,
        ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field - 1) {
                case 0:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SearchUserData()), source);
                    List<UserSimpleInfo> userSimpleInfoList = instance.user_simple_info ??
                                                              new List<UserSimpleInfo>();
                    // Each pass reads one length-delimited UserSimpleInfo into a newly created
                    // object, continuing while the next header is again field 1.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        UserSimpleInfo info = Read((UserSimpleInfo) null, source);
                        ProtoReader.EndSubItem(token, source);
                        userSimpleInfoList.Add(info);
                    } while (source.TryReadFieldHeader(field));
                    break;
                default:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (object) (instance = new S2C_SearchUserData()), source);
                    source.AppendExtensionData((IExtensible) instance);
                    break;
            }
        if (instance == null)
            ProtoReader.NoteObject((object) (instance = new S2C_SearchUserData()), source);
        return instance;
    }

    /// <summary>
    /// Same shape as the S2C_ResetUserSequenceList writer: no declared fields, so the output is
    /// only the extension data.
    /// </summary>
    private static void Write(global::Protocol.S2C_SendCoffinItem instance, ProtoWriter dest) {
        if (instance.GetType() != typeof (global::Protocol.S2C_SendCoffinItem))
            TypeModel.ThrowUnexpectedSubtype(typeof (global::Protocol.S2C_SendCoffinItem),
                instance.GetType());
        ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// As with S2C_ResetUserSequenceList, each field present is stored as extension data and an
    /// empty input returns a default instance.
    /// </summary>
    private static global::Protocol.S2C_SendCoffinItem Read(
        global::Protocol.S2C_SendCoffinItem instance,
        ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            if (instance == null)
                ProtoReader.NoteObject(
                    (object) (instance = new global::Protocol.S2C_SendCoffinItem()), source);
            source.AppendExtensionData((IExtensible) instance);
        }
        if (instance == null)
            ProtoReader.NoteObject(
                (object) (instance = new global::Protocol.S2C_SendCoffinItem()), source);
        return instance;
    }

    /// <summary>
    /// All seven int fields are written with no zero check, so the output always has seven
    /// header/value pairs; with every field 0 that is 14 bytes, one header byte and one value byte
    /// each, before any extension data.
    /// </summary>
    private static void Write(S2C_SendInvitationReward instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(global::Protocol.S2C_SendInvitationReward))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_SendInvitationReward),
                instance.GetType());
        int num1;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1 = instance.get_gem, dest);
        int num2;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2 = instance.get_stamina, dest);
        int num3;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3 = instance.have_gem, dest);
        int num4;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4 = instance.have_gem_art, dest);
        int num5;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5 = instance.have_stamina, dest);
        int num6;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num6 = instance.recover_stamina_sec, dest);
        int num7;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num7 = instance.invited_count, dest);
        ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Fields 1 to 7 map to cases 0 to 6 in the order the writer emits them; each case overwrites
    /// its property, so a repeated field keeps its last value.
    /// </summary>
    private static S2C_SendInvitationReward Read(S2C_SendInvitationReward instance,
        ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field - 1) {
                case 0:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SendInvitationReward()), source);
                    instance.get_gem = source.ReadInt32();
                    break;
                case 1:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SendInvitationReward()), source);
                    instance.get_stamina = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SendInvitationReward()), source);
                    instance.have_gem = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SendInvitationReward()), source);
                    instance.have_gem_art = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SendInvitationReward()), source);
                    instance.have_stamina = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SendInvitationReward()), source);
                    instance.recover_stamina_sec = source.ReadInt32();
                    break;
                case 6:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SendInvitationReward()), source);
                    instance.invited_count = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SendInvitationReward()), source);
                    // Any field number above 7 is kept as extension data.
                    source.AppendExtensionData((IExtensible) instance);
                    break;
            }
        if (instance == null)
            ProtoReader.NoteObject((object) (instance = new S2C_SendInvitationReward()), source);
        return instance;
    }

    /// <summary>
    /// Writes three scalar ints, then the repeated field-4 statuses and the repeated field-5 daily
    /// mission entries, then extension data.
    /// </summary>
    private static void Write(global::Protocol.S2C_SendUserStamina instance, ProtoWriter dest) {
        if (instance.GetType() != typeof (global::Protocol.S2C_SendUserStamina))
            TypeModel.ThrowUnexpectedSubtype(typeof (global::Protocol.S2C_SendUserStamina),
                instance.GetType());
        // stamina, recover_stamina_sec and recovered_bonus_stamina are written even when zero.
        int num1;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1 = instance.stamina, dest);
        int num2;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2 = instance.recover_stamina_sec, dest);
        int num3;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3 = instance.recovered_bonus_stamina, dest);
        List<global::Protocol.UserReceiveStaminaStatus> received_users_stamina_status =
            instance.received_users_stamina_status;
        // A null received_users_stamina_status list is skipped; each element otherwise becomes its
        // own length-delimited field-4 entry.
        if (received_users_stamina_status != null)
            foreach (global::Protocol.UserReceiveStaminaStatus status in received_users_stamina_status) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem((object) status, dest);
                Write(status, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        // This loop has no null check, so update_daily_mission must be non-null whenever the
        // message is written; each DailyMissionInfo becomes its own field-5 sub-message.
        foreach (var element in instance.update_daily_mission) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(element, dest);
            Write(element, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Field 5 is handled by a first switch on the raw field number, and fields 1 to 4 by a second,
    /// zero-based switch.
    /// </summary>
    private static global::Protocol.S2C_SendUserStamina Read(
        global::Protocol.S2C_SendUserStamina instance,
        ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            // Field 5 is caught here before the zero-based switch, and the continue skips that
            // switch, so its case 4 position is never reached for this field and it cannot fall
            // into default.
            switch (field) {
                case 5: {
                    // Creating the instance first and then registering it has the same effect as
                    // the assign-inside-the-argument form used in the other cases.
                    if (instance == null) { instance = new global::Protocol.S2C_SendUserStamina(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Reads one DailyMissionInfo per header and appends it to the instance's own
                    // list, which must already exist; further elements arrive through later passes
                    // of the outer loop, not a TryReadFieldHeader loop.
                    instance.update_daily_mission.Add(Read((global::Protocol.DailyMissionInfo)null, source));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    continue;
                }
            }
            // Fields 1 to 3 are scalars that overwrite their property; field 4 is a repeated
            // sub-message.
            switch (field - 1) {
                case 0:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (object) (instance = new global::Protocol.S2C_SendUserStamina()), source);
                    instance.stamina = source.ReadInt32();
                    break;
                case 1:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (object) (instance = new global::Protocol.S2C_SendUserStamina()), source);
                    instance.recover_stamina_sec = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (object) (instance = new global::Protocol.S2C_SendUserStamina()), source);
                    instance.recovered_bonus_stamina = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (object) (instance = new global::Protocol.S2C_SendUserStamina()), source);
                    List<global::Protocol.UserReceiveStaminaStatus> receiveStaminaStatusList =
                        instance.received_users_stamina_status ??
                        new List<global::Protocol.UserReceiveStaminaStatus>();
                    // Consecutive field-4 entries are read in one go; with headers 4, 4, 5 this
                    // loop reads two statuses, and the outer loop then hands field 5 to the first
                    // switch.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::Protocol.UserReceiveStaminaStatus status = Read(
                            (global::Protocol.UserReceiveStaminaStatus) null, source);
                        ProtoReader.EndSubItem(token, source);
                        receiveStaminaStatusList.Add(status);
                    } while (source.TryReadFieldHeader(field));
                    break;
                default:
                    // Field numbers above 5 are kept as extension data.
                    if (instance == null)
                        ProtoReader.NoteObject(
                            (object) (instance = new global::Protocol.S2C_SendUserStamina()), source);
                    source.AppendExtensionData((IExtensible) instance);
                    break;
            }
        }
        if (instance == null)
            ProtoReader.NoteObject(
                (object) (instance = new global::Protocol.S2C_SendUserStamina()), source);
        return instance;
    }

    /// <summary>
    /// Fields 1 to 4 are always written, lists 5, 6 and 12 are written element by element, and
    /// fields 7 to 11 only when non-zero.
    /// </summary>
    private static void Write(S2C_SetStageResult instance, ProtoWriter dest) {
        if (instance.GetType() != typeof (S2C_SetStageResult))
            ThrowUnexpectedSubtype(typeof (S2C_SetStageResult), instance.GetType());
        int num1;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1 = instance.next_floor_id, dest);
        bool num2;
        // WriteBoolean uses the varint wire type, so a false flag still produces a header and a
        // single 0 byte.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(num2 = instance.limit_clear_flg, dest);
        bool num3;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(num3 = instance.update_best_flg, dest);
        int num4;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4 = instance.gold, dest);
        // A null item_bag_data is skipped, and each ItemInfo otherwise becomes its own
        // length-delimited field-5 entry.
        List<ItemInfo> item_bag_data = instance.item_bag_data;
        if (item_bag_data != null) {
            foreach (ItemInfo item in item_bag_data) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem((object) item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // spell_data follows the same pattern with field 6 and the SpellData writer.
        List<SpellData> spell_data = instance.spell_data;
        if (spell_data != null) {
            foreach (SpellData spell in spell_data) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem((object) spell, dest);
                Write(spell, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // With stamina 0 and stamina_max 120, only field 8 appears among these two, and the reader
        // then leaves stamina at the receiving object's own value.
        int num5 = instance.stamina;
        if (num5 != 0) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num5, dest);
        }
        int num6 = instance.stamina_max;
        if (num6 != 0) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num6, dest);
        }
        int num7 = instance.recover_stamina_sec;
        if (num7 != 0) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num7, dest);
        }
        int num8 = instance.recover_coffin_stamina;
        if (num8 != 0) {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num8, dest);
        }
        int num9 = instance.gold_art;
        if (num9 != 0) {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num9, dest);
        }
        // As with S2C_SendUserStamina, update_daily_mission is iterated without a null check and
        // must be non-null here; its elements use field 12.
        foreach (var element in instance.update_daily_mission) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(element, dest);
            Write(element, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Field 12 goes through a first switch on the raw number, and fields 1 to 11 through a
    /// zero-based switch; the writer's field order matches these cases.
    /// </summary>
    private static S2C_SetStageResult Read(S2C_SetStageResult instance,
        ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            // Only field 12 matches here; continue bypasses the second switch, where it would
            // otherwise have no case and fall into default.
            switch (field) {
                case 12: {
                    if (instance == null) { instance = new global::Protocol.S2C_SetStageResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    instance.update_daily_mission.Add(Read((global::Protocol.DailyMissionInfo)null, source));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    continue;
                }
            }
            switch (field - 1) {
                case 0:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    instance.next_floor_id = source.ReadInt32();
                    break;
                case 1:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    // Booleans are read back from the varint that WriteBoolean produced.
                    instance.limit_clear_flg = source.ReadBoolean();
                    break;
                case 2:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    instance.update_best_flg = source.ReadBoolean();
                    break;
                case 3:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    instance.gold = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    List<ItemInfo> itemInfoList = instance.item_bag_data ?? new List<ItemInfo>();
                    // Consecutive field-5 headers are consumed in this loop, one newly created
                    // ItemInfo per pass.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        ItemInfo item = Read((ItemInfo) null, source);
                        ProtoReader.EndSubItem(token, source);
                        itemInfoList.Add(item);
                    } while (source.TryReadFieldHeader(field));
                    break;
                case 5:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    List<SpellData> spellDataList = instance.spell_data ?? new List<SpellData>();
                    // Consecutive field-6 headers are consumed the same way, one newly created
                    // SpellData per pass.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        SpellData spell = Read((SpellData) null, source);
                        ProtoReader.EndSubItem(token, source);
                        spellDataList.Add(spell);
                    } while (source.TryReadFieldHeader(field));
                    break;
                case 6:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    // Fields 7 to 11 are present only when the writer saw a non-zero value, so
                    // these cases may not run at all for a given message.
                    instance.stamina = source.ReadInt32();
                    break;
                case 7:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    instance.stamina_max = source.ReadInt32();
                    break;
                case 8:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    instance.recover_stamina_sec = source.ReadInt32();
                    break;
                case 9:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    instance.recover_coffin_stamina = source.ReadInt32();
                    break;
                case 10:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    instance.gold_art = source.ReadInt32();
                    break;
                // Any field number above 12 is kept as extension data instead of being dropped.
                default:
                    if (instance == null)
                        ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
                    source.AppendExtensionData((IExtensible) instance);
                    break;
            }
        }
        // Returns a default S2C_SetStageResult when the input held no fields at all.
        if (instance == null)
            ProtoReader.NoteObject((object) (instance = new S2C_SetStageResult()), source);
        return instance;
    }
}
