/*
 * Converts the Protocol messages FailedData, ForgeItemInfo, HandlingLog and HspItemInfo, and the
 * enums ForgingType, FriendType, GameProgressStatusType and GenderType, to and from protobuf-net's
 * wire format, giving each field an explicit field number and wire type. Message Write methods
 * reject subclasses, emit fields in ascending field-number order, turn each enum member into a
 * fixed integer code and finish by appending stored extension data. Message Read methods loop over
 * field headers, create and register the target object on the first field or at the end, and keep
 * unrecognised fields as extension data so that a later Write puts them back. Enum overloads
 * handle a single varint, and the enum Write overloads emit field header 1 themselves; both
 * directions throw on any code or member they do not list. ForgeItemInfo nests an ItemInfo by
 * calling the ItemInfo overloads of Write and Read inside a length-delimited sub-item.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrpgSerializer : TypeModel {
    /// <summary>
    /// Fields 1 to 4 are written on every call, so a FailedData holding the zero-coded members
    /// FLOOR_BOSS and NORMAL and zero positions still produces four fields; fields 5 and 6 appear
    /// only when nonzero.
    /// </summary>
    private static void Write(Protocol.FailedData value, ProtoWriter writer) {
        // message 'FailedData' with 6 fields
        if (value.GetType() != typeof(Protocol.FailedData)) {
            // The exact-type comparison means a subclass instance throws here instead of being
            // written with only the FailedData fields.
            TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.FailedData), value.GetType());
        }
        // The header for field 1 goes out before the value is checked, so when the default case
        // throws, the writer already holds a header with no value after it.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Codes are not enum positions: they rise in steps of 10 from FLOOR_BOSS at 0 to BOSS_WAIT
        // at 150, then by 1 from BOSS_RESIGN at 151 to RESUME_DEAD at 172. A new member needs the
        // same code here and in the case 1 switch of Read, or a value written here cannot be read
        // back.
        switch (value.result_dungeon) {
            // FLOOR_BOSS has code 0, yet because field 1 is always written it still costs two
            // bytes, one for the header and one for the value.
            case Protocol.ResultDungeon.FLOOR_BOSS:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case Protocol.ResultDungeon.ITEM_RETURN_PORTAL:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case Protocol.ResultDungeon.ITEM_TIME_BOMB:
                ProtoWriter.WriteInt32(20, writer);
                break;
            case Protocol.ResultDungeon.ITEM_ENERGY_SOURCE:
                ProtoWriter.WriteInt32(30, writer);
                break;
            case Protocol.ResultDungeon.DEAD:
                ProtoWriter.WriteInt32(40, writer);
                break;
            case Protocol.ResultDungeon.DEAD_MONSTER_TRAP:
                ProtoWriter.WriteInt32(50, writer);
                break;
            case Protocol.ResultDungeon.DEAD_BOMB_EXPLOSION:
                ProtoWriter.WriteInt32(60, writer);
                break;
            case Protocol.ResultDungeon.DEAD_ENERGY_DRAIN:
                ProtoWriter.WriteInt32(70, writer);
                break;
            case Protocol.ResultDungeon.WIPEOUT_WITHDRAW_WARP:
                ProtoWriter.WriteInt32(80, writer);
                break;
            case Protocol.ResultDungeon.WIPEOUT_WITHDRAW:
                ProtoWriter.WriteInt32(90, writer);
                break;
            case Protocol.ResultDungeon.WIPEOUT_FLOOR_MOVE:
                ProtoWriter.WriteInt32(100, writer);
                break;
            case Protocol.ResultDungeon.WIPEOUT_GIVE_UP:
                ProtoWriter.WriteInt32(110, writer);
                break;
            case Protocol.ResultDungeon.WIPEOUT_BACK_TOWN:
                ProtoWriter.WriteInt32(120, writer);
                break;
            case Protocol.ResultDungeon.WIPEOUT_BACK_HOME:
                ProtoWriter.WriteInt32(130, writer);
                break;
            case Protocol.ResultDungeon.RANKING_CLOSE:
                ProtoWriter.WriteInt32(140, writer);
                break;
            case Protocol.ResultDungeon.BOSS_WAIT:
                ProtoWriter.WriteInt32(150, writer);
                break;
            case Protocol.ResultDungeon.BOSS_RESIGN:
                ProtoWriter.WriteInt32(151, writer);
                break;
            case Protocol.ResultDungeon.AUTO_SANCTUARY_CONDITION:
                ProtoWriter.WriteInt32(152, writer);
                break;
            case Protocol.ResultDungeon.DEAD_MONSTER_HIGH:
                ProtoWriter.WriteInt32(153, writer);
                break;
            case Protocol.ResultDungeon.DEAD_BATTLE_HIGH:
                ProtoWriter.WriteInt32(154, writer);
                break;
            case Protocol.ResultDungeon.DEAD_MONSTER_LOW:
                ProtoWriter.WriteInt32(155, writer);
                break;
            case Protocol.ResultDungeon.DEAD_BREAD:
                ProtoWriter.WriteInt32(156, writer);
                break;
            case Protocol.ResultDungeon.DEAD_GIMMICK_BOMB:
                ProtoWriter.WriteInt32(157, writer);
                break;
            case Protocol.ResultDungeon.DEAD_GIMMICK_FIRE:
                ProtoWriter.WriteInt32(158, writer);
                break;
            case Protocol.ResultDungeon.DEAD_GIMMICK_LIFT_UP:
                ProtoWriter.WriteInt32(159, writer);
                break;
            case Protocol.ResultDungeon.DEAD_GIMMICK_LIFT:
                ProtoWriter.WriteInt32(160, writer);
                break;
            case Protocol.ResultDungeon.DEAD_GIMMICK_PUSH:
                ProtoWriter.WriteInt32(161, writer);
                break;
            case Protocol.ResultDungeon.DEAD_SATAN:
                ProtoWriter.WriteInt32(162, writer);
                break;
            case Protocol.ResultDungeon.DEAD_FALL_CEILING:
                ProtoWriter.WriteInt32(163, writer);
                break;
            case Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_LAVA:
                ProtoWriter.WriteInt32(164, writer);
                break;
            case Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON:
                ProtoWriter.WriteInt32(165, writer);
                break;
            case Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON_DRIP:
                ProtoWriter.WriteInt32(166, writer);
                break;
            case Protocol.ResultDungeon.ERR_NOT_NORMAL_TERM:
                ProtoWriter.WriteInt32(167, writer);
                break;
            case Protocol.ResultDungeon.ESCAPE:
                ProtoWriter.WriteInt32(168, writer);
                break;
            case Protocol.ResultDungeon.EXIT:
                ProtoWriter.WriteInt32(169, writer);
                break;
            case Protocol.ResultDungeon.INVALID_PERIOD:
                ProtoWriter.WriteInt32(170, writer);
                break;
            case Protocol.ResultDungeon.LOSE_HOME:
                ProtoWriter.WriteInt32(171, writer);
                break;
            case Protocol.ResultDungeon.RESUME_DEAD:
                ProtoWriter.WriteInt32(172, writer);
                break;
            default:
                // A result_dungeon value outside the listed cases, such as an integer cast into
                // the enum, throws instead of being written as an arbitrary number.
                ProtoWriter.ThrowEnumException(writer, value.result_dungeon);
                break;
        }
        // Field 2 uses steps of 10 throughout, from NORMAL at 0 to MONSTER at 160, and like field
        // 1 it is written even when its code is 0.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        switch (value.result_dungeon_situation) {
            case Protocol.ResultDungeonSituation.NORMAL:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case Protocol.ResultDungeonSituation.NEW_RECORD:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case Protocol.ResultDungeonSituation.TEST_PLAY:
                ProtoWriter.WriteInt32(20, writer);
                break;
            case Protocol.ResultDungeonSituation.RESCUE_VICTIM:
                ProtoWriter.WriteInt32(30, writer);
                break;
            case Protocol.ResultDungeonSituation.TREASURE:
                ProtoWriter.WriteInt32(40, writer);
                break;
            case Protocol.ResultDungeonSituation.GET_ITEM:
                ProtoWriter.WriteInt32(50, writer);
                break;
            case Protocol.ResultDungeonSituation.MAP_CLEAR:
                ProtoWriter.WriteInt32(60, writer);
                break;
            case Protocol.ResultDungeonSituation.MAKE_SOUL:
                ProtoWriter.WriteInt32(70, writer);
                break;
            case Protocol.ResultDungeonSituation.SANCTUARY_T2:
                ProtoWriter.WriteInt32(80, writer);
                break;
            case Protocol.ResultDungeonSituation.SANCTUARY_TE:
                ProtoWriter.WriteInt32(90, writer);
                break;
            case Protocol.ResultDungeonSituation.CRYSTAL_HUGE:
                ProtoWriter.WriteInt32(100, writer);
                break;
            case Protocol.ResultDungeonSituation.STAIR:
                ProtoWriter.WriteInt32(110, writer);
                break;
            case Protocol.ResultDungeonSituation.MAGIC_SEAL:
                ProtoWriter.WriteInt32(120, writer);
                break;
            case Protocol.ResultDungeonSituation.BARGAIN_SYOP:
                ProtoWriter.WriteInt32(130, writer);
                break;
            case Protocol.ResultDungeonSituation.TREASURE_CHEST:
                ProtoWriter.WriteInt32(140, writer);
                break;
            case Protocol.ResultDungeonSituation.GIVE:
                ProtoWriter.WriteInt32(150, writer);
                break;
            case Protocol.ResultDungeonSituation.MONSTER:
                ProtoWriter.WriteInt32(160, writer);
                break;
            default:
                // As for field 1, a result_dungeon_situation outside the seventeen listed members
                // throws rather than writing its raw number.
                ProtoWriter.ThrowEnumException(writer, value.result_dungeon_situation);
                break;
        }
        // The death coordinates are always written; because they go through WriteInt32, a negative
        // coordinate such as -1 takes a ten-byte varint, while 0 to 127 take one byte.
        int num = value.death_position_x;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(num, writer);
        num = value.death_position_y;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(num, writer);
        num = value.result_dungeon_param;
        // Zero is left out for fields 5 and 6, so on the wire a value of 0 and an absent field
        // look the same; a reader that sees neither field keeps whatever those members already
        // held.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(num, writer);
        }
        num = value.result_dungeon_situation_param;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(num, writer);
        }
        // Replays the unknown fields that Read stored on this object, after all known fields, so
        // data from a peer with more fields survives a read-and-write round trip.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// The value argument may be null or an existing instance to fill; fields present in the stream
    /// overwrite its members and absent ones leave them untouched. ReadFieldHeader returns 0 at the
    /// end of the message, which ends the loop.
    /// </summary>
    private static Protocol.FailedData Read(Protocol.FailedData value, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int raw;
            switch (num) {
                case 1:
                    // The object is created only when the first field arrives and is registered
                    // with the reader through NoteObject before any member is set.
                    if (value == null) { Protocol.FailedData obj = new Protocol.FailedData(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    // The integer is kept in raw so that the default case can hand the exact
                    // unrecognised number to ThrowEnumException.
                    switch (raw = reader.ReadInt32()) {
                        case 0: value.result_dungeon = Protocol.ResultDungeon.FLOOR_BOSS; break;
                        case 10: value.result_dungeon = Protocol.ResultDungeon.ITEM_RETURN_PORTAL; break;
                        case 20: value.result_dungeon = Protocol.ResultDungeon.ITEM_TIME_BOMB; break;
                        case 30: value.result_dungeon = Protocol.ResultDungeon.ITEM_ENERGY_SOURCE; break;
                        case 40: value.result_dungeon = Protocol.ResultDungeon.DEAD; break;
                        case 50: value.result_dungeon = Protocol.ResultDungeon.DEAD_MONSTER_TRAP; break;
                        case 60: value.result_dungeon = Protocol.ResultDungeon.DEAD_BOMB_EXPLOSION; break;
                        case 70: value.result_dungeon = Protocol.ResultDungeon.DEAD_ENERGY_DRAIN; break;
                        case 80: value.result_dungeon = Protocol.ResultDungeon.WIPEOUT_WITHDRAW_WARP; break;
                        case 90: value.result_dungeon = Protocol.ResultDungeon.WIPEOUT_WITHDRAW; break;
                        case 100: value.result_dungeon = Protocol.ResultDungeon.WIPEOUT_FLOOR_MOVE; break;
                        case 110: value.result_dungeon = Protocol.ResultDungeon.WIPEOUT_GIVE_UP; break;
                        case 120: value.result_dungeon = Protocol.ResultDungeon.WIPEOUT_BACK_TOWN; break;
                        case 130: value.result_dungeon = Protocol.ResultDungeon.WIPEOUT_BACK_HOME; break;
                        case 140: value.result_dungeon = Protocol.ResultDungeon.RANKING_CLOSE; break;
                        case 150: value.result_dungeon = Protocol.ResultDungeon.BOSS_WAIT; break;
                        case 151: value.result_dungeon = Protocol.ResultDungeon.BOSS_RESIGN; break;
                        case 152: value.result_dungeon = Protocol.ResultDungeon.AUTO_SANCTUARY_CONDITION; break;
                        case 153: value.result_dungeon = Protocol.ResultDungeon.DEAD_MONSTER_HIGH; break;
                        case 154: value.result_dungeon = Protocol.ResultDungeon.DEAD_BATTLE_HIGH; break;
                        case 155: value.result_dungeon = Protocol.ResultDungeon.DEAD_MONSTER_LOW; break;
                        case 156: value.result_dungeon = Protocol.ResultDungeon.DEAD_BREAD; break;
                        case 157: value.result_dungeon = Protocol.ResultDungeon.DEAD_GIMMICK_BOMB; break;
                        case 158: value.result_dungeon = Protocol.ResultDungeon.DEAD_GIMMICK_FIRE; break;
                        case 159: value.result_dungeon = Protocol.ResultDungeon.DEAD_GIMMICK_LIFT_UP; break;
                        case 160: value.result_dungeon = Protocol.ResultDungeon.DEAD_GIMMICK_LIFT; break;
                        case 161: value.result_dungeon = Protocol.ResultDungeon.DEAD_GIMMICK_PUSH; break;
                        case 162: value.result_dungeon = Protocol.ResultDungeon.DEAD_SATAN; break;
                        case 163: value.result_dungeon = Protocol.ResultDungeon.DEAD_FALL_CEILING; break;
                        case 164: value.result_dungeon = Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_LAVA; break;
                        case 165: value.result_dungeon = Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON; break;
                        case 166: value.result_dungeon = Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON_DRIP; break;
                        case 167: value.result_dungeon = Protocol.ResultDungeon.ERR_NOT_NORMAL_TERM; break;
                        case 168: value.result_dungeon = Protocol.ResultDungeon.ESCAPE; break;
                        case 169: value.result_dungeon = Protocol.ResultDungeon.EXIT; break;
                        case 170: value.result_dungeon = Protocol.ResultDungeon.INVALID_PERIOD; break;
                        case 171: value.result_dungeon = Protocol.ResultDungeon.LOSE_HOME; break;
                        case 172: value.result_dungeon = Protocol.ResultDungeon.RESUME_DEAD; break;
                        // An unknown wire code throws instead of being kept as a raw value. A peer
                        // sending a newer code, such as 180 for field 1, makes the whole message
                        // fail to read.
                        default: reader.ThrowEnumException(typeof(Protocol.ResultDungeon), raw); break;
                    }
                    break;
                case 2:
                    if (value == null) { Protocol.FailedData obj = new Protocol.FailedData(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    // Field 2 mirrors the Write table: 60 becomes MAP_CLEAR, while a value between
                    // listed codes, such as 65, goes to the default case and throws, stopping the
                    // read of the whole message.
                    switch (raw = reader.ReadInt32()) {
                        case 0: value.result_dungeon_situation = Protocol.ResultDungeonSituation.NORMAL; break;
                        case 10: value.result_dungeon_situation = Protocol.ResultDungeonSituation.NEW_RECORD; break;
                        case 20: value.result_dungeon_situation = Protocol.ResultDungeonSituation.TEST_PLAY; break;
                        case 30: value.result_dungeon_situation = Protocol.ResultDungeonSituation.RESCUE_VICTIM; break;
                        case 40: value.result_dungeon_situation = Protocol.ResultDungeonSituation.TREASURE; break;
                        case 50: value.result_dungeon_situation = Protocol.ResultDungeonSituation.GET_ITEM; break;
                        case 60: value.result_dungeon_situation = Protocol.ResultDungeonSituation.MAP_CLEAR; break;
                        case 70: value.result_dungeon_situation = Protocol.ResultDungeonSituation.MAKE_SOUL; break;
                        case 80: value.result_dungeon_situation = Protocol.ResultDungeonSituation.SANCTUARY_T2; break;
                        case 90: value.result_dungeon_situation = Protocol.ResultDungeonSituation.SANCTUARY_TE; break;
                        case 100: value.result_dungeon_situation = Protocol.ResultDungeonSituation.CRYSTAL_HUGE; break;
                        case 110: value.result_dungeon_situation = Protocol.ResultDungeonSituation.STAIR; break;
                        case 120: value.result_dungeon_situation = Protocol.ResultDungeonSituation.MAGIC_SEAL; break;
                        case 130: value.result_dungeon_situation = Protocol.ResultDungeonSituation.BARGAIN_SYOP; break;
                        case 140: value.result_dungeon_situation = Protocol.ResultDungeonSituation.TREASURE_CHEST; break;
                        case 150: value.result_dungeon_situation = Protocol.ResultDungeonSituation.GIVE; break;
                        case 160: value.result_dungeon_situation = Protocol.ResultDungeonSituation.MONSTER; break;
                        default: reader.ThrowEnumException(typeof(Protocol.ResultDungeonSituation), raw); break;
                    }
                    break;
                case 3:
                    if (value == null) { Protocol.FailedData obj = new Protocol.FailedData(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    // Each scalar case assigns directly, so if the same field number appears twice
                    // in the stream, the later value wins.
                    value.death_position_x = reader.ReadInt32();
                    break;
                case 4:
                    if (value == null) { Protocol.FailedData obj = new Protocol.FailedData(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    value.death_position_y = reader.ReadInt32();
                    break;
                case 5:
                    if (value == null) { Protocol.FailedData obj = new Protocol.FailedData(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    value.result_dungeon_param = reader.ReadInt32();
                    break;
                case 6:
                    if (value == null) { Protocol.FailedData obj = new Protocol.FailedData(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    value.result_dungeon_situation_param = reader.ReadInt32();
                    break;
                // Any field number other than 1 to 6 is captured as extension data on the object
                // rather than skipped; Write replays it through AppendExtensionData.
                default:
                    if (value == null) { Protocol.FailedData obj = new Protocol.FailedData(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // When the stream holds no fields at all, such as a zero-length sub-message, the loop
        // never runs and this line still returns a new registered FailedData instead of null.
        if (value == null) { Protocol.FailedData obj = new Protocol.FailedData(); ProtoReader.NoteObject(obj, reader); value = obj; }
        return value;
    }

    /// <summary>
    /// item_info travels as a length-delimited nested message under field 1 and is left out when
    /// null; rate goes as a 4-byte little-endian float under field 2 and is left out when it equals
    /// 0.
    /// </summary>
    private static void Write(Protocol.ForgeItemInfo value, ProtoWriter writer) {
        // message ForgeItemInfo with 2 fields
        if (value.GetType() != typeof(Protocol.ForgeItemInfo)) {
            // As with FailedData, only an exact ForgeItemInfo is accepted; a subclass throws
            // before any field is written.
            TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.ForgeItemInfo), value.GetType());
        }
        var field = value.item_info;
        if (field != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The nested ItemInfo is written between StartSubItem and EndSubItem, which together
            // produce its length prefix; the token returned here must be the one handed to
            // EndSubItem.
            SubItemToken token = ProtoWriter.StartSubItem(field, writer);
            Write(field, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        float rate = value.rate;
        // The test is a float comparison, so -0.0 also counts as zero and is skipped, while NaN
        // compares unequal to 0 and is written.
        if (rate != 0F)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer); ProtoWriter.WriteSingle(rate, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Uses the same create-on-first-field pattern as the FailedData reader; the loop stops when
    /// ReadFieldHeader returns 0.
    /// </summary>
    private static Protocol.ForgeItemInfo Read(Protocol.ForgeItemInfo value, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (value == null) { Protocol.ForgeItemInfo obj = new Protocol.ForgeItemInfo(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    // The current item_info, possibly null, is passed to the ItemInfo Read
                    // overload, so when field 1 arrives more than once that overload receives the
                    // instance built from the earlier occurrence.
                    var field = value.item_info;
                    // StartSubItem bounds the reader to the nested message's length, so the
                    // ItemInfo read ends there instead of running on into ForgeItemInfo's field 2;
                    // EndSubItem must receive the same token.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Protocol.ItemInfo newItem = Read(field, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The member is replaced only by a non-null result, so this case never clears
                    // an existing item_info.
                    if (newItem != null) { value.item_info = newItem; }
                    break;
                case 2:
                    if (value == null) { Protocol.ForgeItemInfo obj = new Protocol.ForgeItemInfo(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    // rate is read as the 4-byte float that Write emits for field 2, overwriting
                    // any earlier value.
                    value.rate = reader.ReadSingle();
                    break;
                default:
                    if (value == null) { Protocol.ForgeItemInfo obj = new Protocol.ForgeItemInfo(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    // Unknown field numbers are kept as extension data, as in the FailedData
                    // reader.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty ForgeItemInfo message still returns a new registered instance, with item_info
        // and rate left as the constructor set them.
        if (value == null) { Protocol.ForgeItemInfo obj = new Protocol.ForgeItemInfo(); ProtoReader.NoteObject(obj, reader); value = obj; }
        return value;
    }

    private static void Write(Protocol.ForgingType value, ProtoWriter writer) {
        // enum type with 3 values
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The field 1 header is already written; the three members map to 0, 1 and 2 in declared
        // order, and any other value throws.
        switch (value) {
            case Protocol.ForgingType.FORGING_TYPE_NONE:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case Protocol.ForgingType.FORGING_TYPE_NORMAL:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case Protocol.ForgingType.FORGING_TYPE_PREMIOR:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// The value parameter is not consulted: the method reads one int32 and returns the member for
    /// that code. The return after ThrowEnumException only gives every path a result.
    /// </summary>
    private static Protocol.ForgingType Read(Protocol.ForgingType value, ProtoReader reader) {
        int raw = reader.ReadInt32();
        switch (raw) {
            case 0: return Protocol.ForgingType.FORGING_TYPE_NONE;
            case 1: return Protocol.ForgingType.FORGING_TYPE_NORMAL;
            case 2: return Protocol.ForgingType.FORGING_TYPE_PREMIOR;
            default: reader.ThrowEnumException(typeof(Protocol.ForgingType), raw); return default(Protocol.ForgingType);
        }
    }

    private static void Write(Protocol.FriendType value, ProtoWriter writer) {
        // enum type with 4 values
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // FriendType codes run 0 to 3 in declared order with FACEBOOK first; a cast value such as
        // 4 reaches the default case and throws.
        switch (value) {
            case Protocol.FriendType.FRIEND_TYPE_FACEBOOK:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case Protocol.FriendType.FRIEND_TYPE_CODE:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case Protocol.FriendType.FRIEND_TYPE_APPLE:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case Protocol.FriendType.FRIEND_TYPE_GOOGLE:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Mirrors Write: 0 to 3 give the four members, and anything else, negative numbers included,
    /// throws.
    /// </summary>
    private static Protocol.FriendType Read(Protocol.FriendType value, ProtoReader reader) {
        int raw = reader.ReadInt32();
        switch (raw) {
            case 0: return Protocol.FriendType.FRIEND_TYPE_FACEBOOK;
            case 1: return Protocol.FriendType.FRIEND_TYPE_CODE;
            case 2: return Protocol.FriendType.FRIEND_TYPE_APPLE;
            case 3: return Protocol.FriendType.FRIEND_TYPE_GOOGLE;
            default: reader.ThrowEnumException(typeof(Protocol.FriendType), raw); return default(Protocol.FriendType);
        }
    }

    private static void Write(Protocol.GameProgressStatusType value, ProtoWriter writer) {
        // enum type with 11 values
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // An if-else chain does the job of a switch here: the eleven members map to 0 through 10,
        // and anything else reaches the final else and throws. A new member must be added both to
        // this chain and to the Read switch.
        if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NONE)
        {
            ProtoWriter.WriteInt32(0, writer);
        }
        else if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_FORCE_END)
        {
            ProtoWriter.WriteInt32(1, writer);
        }
        else if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_END)
        {
            ProtoWriter.WriteInt32(2, writer);
        }
        else if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RETIRE_END)
        {
            ProtoWriter.WriteInt32(3, writer);
        }
        else if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_DEATH_END)
        {
            ProtoWriter.WriteInt32(4, writer);
        }
        else if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NORMAL_MOVE)
        {
            ProtoWriter.WriteInt32(5, writer);
        }
        else if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_WARP_MOVE)
        {
            ProtoWriter.WriteInt32(6, writer);
        }
        else if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_PAY_MOVE)
        {
            ProtoWriter.WriteInt32(7, writer);
        }
        else if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RESTART_END)
        {
            ProtoWriter.WriteInt32(8, writer);
        }
        else if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART)
        {
            ProtoWriter.WriteInt32(9, writer);
        }
        else if (value == Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART_TOO_OLD)
        {
            ProtoWriter.WriteInt32(10, writer);
        }
        else
        {
            ProtoWriter.ThrowEnumException(writer, value);
        }
    }
    /// <summary>
    /// Code 10 returns CANCEL_RESTART_TOO_OLD; 11 or higher goes to the default branch and throws.
    /// </summary>
    private static Protocol.GameProgressStatusType Read(Protocol.GameProgressStatusType value, ProtoReader reader) {
        int raw = reader.ReadInt32();
        switch (raw) {
            case 0: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NONE;
            case 1: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_FORCE_END;
            case 2: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_END;
            case 3: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RETIRE_END;
            case 4: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_DEATH_END;
            case 5: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NORMAL_MOVE;
            case 6: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_WARP_MOVE;
            case 7: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_PAY_MOVE;
            case 8: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RESTART_END;
            case 9: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART;
            case 10: return Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART_TOO_OLD;
            default: reader.ThrowEnumException(typeof(Protocol.GameProgressStatusType), raw); return default(Protocol.GameProgressStatusType);
        }
    }

    private static void Write(Protocol.GenderType value, ProtoWriter writer) {
        // enum type with 3 values
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Same if-else form for three members, NONE at 0, MALE at 1 and FEMALE at 2; the field 1
        // header comes before the check, so a bad value throws with the header already written.
        if (value == Protocol.GenderType.GENDER_TYPE_NONE)
        {
            ProtoWriter.WriteInt32(0, writer);
        }
        else if (value == Protocol.GenderType.GENDER_TYPE_MALE)
        {
            ProtoWriter.WriteInt32(1, writer);
        }
        else if (value == Protocol.GenderType.GENDER_TYPE_FEMALE)
        {
            ProtoWriter.WriteInt32(2, writer);
        }
        else
        {
            ProtoWriter.ThrowEnumException(writer, value);
        }
    }
    /// <summary>
    /// Returns a member only for 0, 1 or 2; the value argument is ignored.
    /// </summary>
    private static Protocol.GenderType Read(Protocol.GenderType value, ProtoReader reader) {
        int raw = reader.ReadInt32();
        switch (raw) {
            case 0: return Protocol.GenderType.GENDER_TYPE_NONE;
            case 1: return Protocol.GenderType.GENDER_TYPE_MALE;
            case 2: return Protocol.GenderType.GENDER_TYPE_FEMALE;
            default: reader.ThrowEnumException(typeof(Protocol.GenderType), raw); return default(Protocol.GenderType);
        }
    }

    /// <summary>
    /// All nine fields are written unconditionally, zeros and false included. Every field number is
    /// below 16, so each header is one byte, and a HandlingLog with all-zero members still takes 30
    /// bytes: four int fields at 2 bytes, four float fields at 5 bytes and the boolean at 2.
    /// </summary>
    private static void Write(Protocol.HandlingLog value, ProtoWriter writer) {
        // message HandlingLog with 9 fields
        if (value.GetType() != typeof(Protocol.HandlingLog)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.HandlingLog), value.GetType());
        }
        // One int local and one float local are reused as int and float fields alternate; each
        // header's wire type must match the call after it, Variant with WriteInt32 and Fixed32
        // with WriteSingle.
        int num = value.move_camera_count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(num, writer);
        num = value.cancel_attack_count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(num, writer);
        float num2 = value.recover_hungry_turn;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer); ProtoWriter.WriteSingle(num2, writer);
        num2 = value.recover_hp_turn;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer); ProtoWriter.WriteSingle(num2, writer);
        num2 = value.use_skill_turn;
        ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer); ProtoWriter.WriteSingle(num2, writer);
        num = value.floor_window_count;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteInt32(num, writer);
        num2 = value.over_draw_line_count;
        ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer); ProtoWriter.WriteSingle(num2, writer);
        num = value.non_operation_sec;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteInt32(num, writer);
        // The boolean goes out as a varint, 1 for true and 0 for false.
        bool flag = value.is_kill_all;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer); ProtoWriter.WriteBoolean(flag, writer);
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Each known field passes through tmp, tmp2 or tmp3 of matching type before it is assigned,
    /// and a field missing from the stream leaves its member unchanged.
    /// </summary>
    private static Protocol.HandlingLog Read(Protocol.HandlingLog value, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int tmp;
            float tmp2;
            switch (num) {
                case 1:
                    if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    tmp = reader.ReadInt32();
                    value.move_camera_count = tmp;
                    break;
                case 2:
                    if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    tmp = reader.ReadInt32();
                    value.cancel_attack_count = tmp;
                    break;
                case 3:
                    if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    // Fields 3, 4, 5 and 7 are read with ReadSingle because Write sends them as
                    // Fixed32; reading them as int32 would misread the four bytes.
                    tmp2 = reader.ReadSingle();
                    value.recover_hungry_turn = tmp2;
                    break;
                case 4:
                    if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    tmp2 = reader.ReadSingle();
                    value.recover_hp_turn = tmp2;
                    break;
                case 5:
                    if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    tmp2 = reader.ReadSingle();
                    value.use_skill_turn = tmp2;
                    break;
                case 6:
                    if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    tmp = reader.ReadInt32();
                    value.floor_window_count = tmp;
                    break;
                case 7:
                    if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    tmp2 = reader.ReadSingle();
                    value.over_draw_line_count = tmp2;
                    break;
                case 8:
                    if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    tmp = reader.ReadInt32();
                    value.non_operation_sec = tmp;
                    break;
                case 9:
                    if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    bool tmp3 = reader.ReadBoolean();
                    value.is_kill_all = tmp3;
                    break;
                default:
                    if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
                    // Unknown field numbers, for example a field 10 from a peer with a larger
                    // message, are kept as extension data and replayed by Write.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty HandlingLog message still yields a fresh registered instance rather than null.
        if (value == null) { Protocol.HandlingLog obj = new Protocol.HandlingLog(); ProtoReader.NoteObject(obj, reader); value = obj; }
        return value;
    }

    /// <summary>
    /// item_id is written only when non-null, as a length-prefixed string under field 1; sequence
    /// and quantity are always written, as a 64-bit and a 32-bit varint.
    /// </summary>
    private static void Write(Protocol.HspItemInfo value, ProtoWriter writer) {
        // message HspItemInfo with 3 fields
        if (value.GetType() != typeof(Protocol.HspItemInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.HspItemInfo), value.GetType());
        }
        string item_id = value.item_id;
        if (item_id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(item_id, writer);
        }
        // WriteInt64 lets sequence hold values beyond the int range; a negative sequence takes ten
        // bytes, the same as a negative int32.
        long num2 = value.sequence;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(num2, writer);
        int num = value.quantity;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(num, writer);
        // As in the other messages, extension data comes last, after all known fields.
        ProtoWriter.AppendExtensionData(value, writer);
    }
}
