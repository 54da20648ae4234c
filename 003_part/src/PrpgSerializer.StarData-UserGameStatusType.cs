/*
 * Converts several Protocol message and enum types to and from the protobuf wire format as static
 * Write and Read overloads on the serializer model, chosen by the static type of the first
 * argument. Each message Write accepts only the exact message type, emits the known fields under
 * fixed field numbers, and then appends any stored extension data. Each message Read loops over
 * field headers until the reader reports the end of the current message, creates the target object
 * only when needed, and keeps unknown fields as extension data. Nested messages are bracketed by
 * StartSubItem and EndSubItem so the inner Read or Write sees only its own bytes. Enum members are
 * mapped to wire integers through explicit tables, and a value outside a table raises an enum
 * exception in either direction.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PrpgSerializer : TypeModel
{
    /// <summary>
    /// Fills an existing StarData, or a new one when instance is null, from fields 1 to 4 of the
    /// current message. The caller must already be positioned inside the message, because the loop
    /// stops at the message's end rather than at the end of the whole stream.
    /// </summary>
    private static global::Protocol.StarData Read(global::Protocol.StarData instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message, so the loop ends at the
        // limit set by the caller's StartSubItem or at the end of the stream. Fields may arrive in
        // any order, and a repeated field number overwrites the earlier value.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    // The object is created on the first field only, so an instance passed in by
                    // the caller is reused. NoteObject registers a newly built object with the
                    // reader before any of its fields are read.
                    if ((instance == null)) { instance = new global::Protocol.StarData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.stage_id = source.ReadInt32();
                    continue;
                case 2:
                    if ((instance == null)) { instance = new global::Protocol.StarData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.value = source.ReadInt32();
                    continue;
                case 3:
                    if ((instance == null)) { instance = new global::Protocol.StarData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.best_floor = source.ReadInt32();
                    continue;
                case 4:
                    if ((instance == null)) { instance = new global::Protocol.StarData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Field 4 is read with ReadBoolean rather than ReadInt32, unlike the other
                    // three fields.
                    instance.best_floor_cleared = source.ReadBoolean();
                    continue;
                default:
                    if ((instance == null)) { instance = new global::Protocol.StarData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Unknown field numbers are not dropped. AppendExtensionData stores the raw
                    // field on the instance, so a Write that appends extension data, as the Write
                    // overloads in this class do, can emit it again.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // This line runs when the message had no fields, for example a zero-length sub-item, and
        // no instance was passed in. An empty message therefore gives a freshly constructed
        // StarData, never null.
        if ((instance == null)) { instance = new global::Protocol.StarData(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes the enum as field 1 with the varint wire type. Each member is mapped to an explicit
    /// integer from 0 to 5 instead of a cast. For START_FLOOR_TYPE_3RD the output is the header
    /// byte 0x08 (field 1 shifted left three bits, wire type 0) followed by 0x03.
    /// </summary>
    private static void Write(global::Protocol.StartFloorType value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(value)
        {
            case global::Protocol.StartFloorType.START_FLOOR_TYPE_NONE:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::Protocol.StartFloorType.START_FLOOR_TYPE_1ST:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::Protocol.StartFloorType.START_FLOOR_TYPE_2ND:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::Protocol.StartFloorType.START_FLOOR_TYPE_3RD:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case global::Protocol.StartFloorType.START_FLOOR_TYPE_4TH:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case global::Protocol.StartFloorType.START_FLOOR_TYPE_5TH:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            default:
                // Any value not listed above, such as an out-of-range integer cast to
                // StartFloorType, is rejected rather than written as a raw number.
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    /// <summary>
    /// The incoming value parameter is ignored; the result depends only on the integer read. Any
    /// wire value other than 0 to 5 throws.
    /// </summary>
    private static global::Protocol.StartFloorType Read(global::Protocol.StartFloorType value, ProtoBuf.ProtoReader source)
    {
        // Only the value is read here, so the caller must already have consumed the field header.
        int readValue = source.ReadInt32();
        switch(readValue)
        {
            case 0:
                return global::Protocol.StartFloorType.START_FLOOR_TYPE_NONE;
            case 1:
                return global::Protocol.StartFloorType.START_FLOOR_TYPE_1ST;
            case 2:
                return global::Protocol.StartFloorType.START_FLOOR_TYPE_2ND;
            case 3:
                return global::Protocol.StartFloorType.START_FLOOR_TYPE_3RD;
            case 4:
                return global::Protocol.StartFloorType.START_FLOOR_TYPE_4TH;
            case 5:
                return global::Protocol.StartFloorType.START_FLOOR_TYPE_5TH;
            default:
                source.ThrowEnumException(typeof(global::Protocol.StartFloorType), readValue);
                // This return only satisfies the compiler, which cannot see that
                // ThrowEnumException does not return.
                return global::Protocol.StartFloorType.START_FLOOR_TYPE_NONE;
        }
    }
    /// <summary>
    /// Writes field 1 as a varint holding 0 to 4 for the five members. This table must stay in step
    /// with the Read overload below, or values will not round-trip.
    /// </summary>
    private static void Write(global::Protocol.StartLevelType value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(value)
        {
            case global::Protocol.StartLevelType.START_LEVEL_TYPE_NONE:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::Protocol.StartLevelType.START_LEVEL_TYPE_1ST:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::Protocol.StartLevelType.START_LEVEL_TYPE_2ND:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::Protocol.StartLevelType.START_LEVEL_TYPE_3RD:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case global::Protocol.StartLevelType.START_LEVEL_TYPE_4TH:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    /// <summary>
    /// Ignores the value parameter and maps 0 to 4 back to the members. A wire value of 5 is valid
    /// for StartFloorType but throws here.
    /// </summary>
    private static global::Protocol.StartLevelType Read(global::Protocol.StartLevelType value, ProtoBuf.ProtoReader source)
    {
        int readValue = source.ReadInt32();
        switch(readValue)
        {
            case 0:
                return global::Protocol.StartLevelType.START_LEVEL_TYPE_NONE;
            case 1:
                return global::Protocol.StartLevelType.START_LEVEL_TYPE_1ST;
            case 2:
                return global::Protocol.StartLevelType.START_LEVEL_TYPE_2ND;
            case 3:
                return global::Protocol.StartLevelType.START_LEVEL_TYPE_3RD;
            case 4:
                return global::Protocol.StartLevelType.START_LEVEL_TYPE_4TH;
            default:
                source.ThrowEnumException(typeof(global::Protocol.StartLevelType), readValue);
                // This return is never reached after the throw call and exists only for the
                // compiler.
                return global::Protocol.StartLevelType.START_LEVEL_TYPE_NONE;
        }
    }
    /// <summary>
    /// Maps the three members to 0, 1 and 2 under field 1. For START_OPTION_TYPE_AUTO the emitted
    /// bytes are 0x08 0x02.
    /// </summary>
    private static void Write(global::Protocol.StartOptionType value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(value)
        {
            case global::Protocol.StartOptionType.START_OPTION_TYPE_NONE:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::Protocol.StartOptionType.START_OPTION_TYPE_SATIETY:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::Protocol.StartOptionType.START_OPTION_TYPE_AUTO:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    /// <summary>
    /// Inverse of the Write above: 0, 1 and 2 go back to the three members, and the incoming value
    /// parameter is not consulted.
    /// </summary>
    private static global::Protocol.StartOptionType Read(global::Protocol.StartOptionType value, ProtoBuf.ProtoReader source)
    {
        int readValue = source.ReadInt32();
        switch(readValue)
        {
            case 0:
                return global::Protocol.StartOptionType.START_OPTION_TYPE_NONE;
            case 1:
                return global::Protocol.StartOptionType.START_OPTION_TYPE_SATIETY;
            case 2:
                return global::Protocol.StartOptionType.START_OPTION_TYPE_AUTO;
            default:
                source.ThrowEnumException(typeof(global::Protocol.StartOptionType), readValue);
                return global::Protocol.StartOptionType.START_OPTION_TYPE_NONE;
        }
    }
    /// <summary>
    /// Writes all seven int fields, numbered 1 to 7, without any default check, so zeros are sent
    /// too; each zero costs one header byte and one 0x00 byte. Extension data gathered by Read
    /// follows.
    /// </summary>
    private static void Write(global::Protocol.UserAbilityInfo instance, ProtoBuf.ProtoWriter dest)
    {
        Type pType = (instance).GetType();
        int val0;
        int val1;
        int val2;
        int val3;
        int val4;
        int val5;
        int val6;
        // Only the exact UserAbilityInfo type is accepted, and a derived instance throws, because
        // this method knows no fields beyond the seven below. GetType is called on the instance
        // first, so the caller must pass a non-null instance.
        if ((pType != typeof(global::Protocol.UserAbilityInfo)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.UserAbilityInfo), pType);
        }
        // Values go out as int32 varints. A negative value is sign-extended to 64 bits, so for
        // example -1 takes ten bytes after its header.
        val0 = instance.job_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
        val1 = instance.ability_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        val2 = instance.ability_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        val3 = instance.remaining;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        val4 = instance.tmp_job_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        val5 = instance.tmp_ability_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        val6 = instance.tmp_ability_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        // Extension data is appended after the known fields. Protobuf readers accept fields in any
        // order, so fields kept by Read still decode correctly.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields 1 to 7 into the ability record. A field missing from the message leaves that
    /// property as it was on the passed instance, or as constructed for a new one.
    /// </summary>
    private static global::Protocol.UserAbilityInfo Read(global::Protocol.UserAbilityInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if ((instance == null)) { instance = new global::Protocol.UserAbilityInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.job_id = source.ReadInt32();
                    continue;
                case 2:
                    if ((instance == null)) { instance = new global::Protocol.UserAbilityInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ability_id = source.ReadInt32();
                    continue;
                case 3:
                    if ((instance == null)) { instance = new global::Protocol.UserAbilityInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.ability_level = source.ReadInt32();
                    continue;
                case 4:
                    if ((instance == null)) { instance = new global::Protocol.UserAbilityInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.remaining = source.ReadInt32();
                    continue;
                case 5:
                    if ((instance == null)) { instance = new global::Protocol.UserAbilityInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.tmp_job_id = source.ReadInt32();
                    continue;
                case 6:
                    if ((instance == null)) { instance = new global::Protocol.UserAbilityInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.tmp_ability_id = source.ReadInt32();
                    continue;
                case 7:
                    if ((instance == null)) { instance = new global::Protocol.UserAbilityInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.tmp_ability_level = source.ReadInt32();
                    continue;
                default:
                    if ((instance == null)) { instance = new global::Protocol.UserAbilityInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // As with StarData, an empty message still yields a new object rather than null.
        if ((instance == null)) { instance = new global::Protocol.UserAbilityInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Field 1 is a nested UserSimpleInfo written as a length-delimited sub-message, and field 2 is
    /// a string. Each is skipped when null, and the comment is also skipped when it is empty.
    /// </summary>
    private static void Write(global::Protocol.UserApplication instance, ProtoBuf.ProtoWriter dest)
    {
        Type pType = (instance).GetType();
        global::Protocol.UserSimpleInfo val0;
        SubItemToken val1;
        System.String val2;
        if ((pType != typeof(global::Protocol.UserApplication)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.UserApplication), pType);
        }
        val0 = instance.simple_info;
        if ((val0 != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem returns a token that marks where the nested message begins. EndSubItem
            // uses that token to fill in the length prefix once Write(UserSimpleInfo) has produced
            // its bytes, so the two calls must bracket the inner write exactly.
            val1 = ProtoBuf.ProtoWriter.StartSubItem(val0, dest);
            Write(val0, dest);
            ProtoBuf.ProtoWriter.EndSubItem(val1, dest);
        }
        val2 = instance.comment;
        if ((val2 != null))
        {
            // An empty comment writes nothing, so a reader sees no field 2 and comment keeps the
            // value the new object starts with. UserComment's Write below skips only null strings
            // and still sends empty ones.
            if ((val2 == ""))
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the nested simple_info from field 1 and the comment from field 2. Unknown fields are
    /// kept as extension data.
    /// </summary>
    private static global::Protocol.UserApplication Read(global::Protocol.UserApplication instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if ((instance == null)) { instance = new global::Protocol.UserApplication(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // The current simple_info is passed into the nested Read. If field 1 appears
                    // more than once, later occurrences therefore merge into the same object,
                    // which follows protobuf's rule for repeated embedded messages.
                    global::Protocol.UserSimpleInfo val0 = instance.simple_info;
                    // StartSubItem reads the length prefix and limits the reader to it, so the
                    // nested Read's loop stops at the end of the embedded message instead of
                    // consuming the rest of the outer one. EndSubItem must follow to restore the
                    // outer limit.
                    ProtoBuf.SubItemToken val1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Protocol.UserSimpleInfo val2 = Read(val0, source);
                    ProtoBuf.ProtoReader.EndSubItem(val1, source);
                    global::Protocol.UserSimpleInfo val3 = val2;
                    // A null result from the nested Read leaves the existing simple_info
                    // untouched.
                    if ((val3 != null))
                    {
                        instance.simple_info = val3;
                    }
                    continue;
                case 2:
                    if ((instance == null)) { instance = new global::Protocol.UserApplication(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    System.String val4 = source.ReadString();
                    // The null check keeps comment from being set to null. An empty string that
                    // arrives on the wire is still assigned.
                    if ((val4 != null))
                    {
                        instance.comment = val4;
                    }
                    continue;
                default:
                    if ((instance == null)) { instance = new global::Protocol.UserApplication(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((instance == null)) { instance = new global::Protocol.UserApplication(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes eight string fields, numbered 1 to 8, and each only when it is non-null. An empty
    /// string is still written as a header plus a zero length byte; an empty greeting, for example,
    /// becomes 0x0A 0x00, where 0x0A is field 1 with wire type 2.
    /// </summary>
    private static void Write(global::Protocol.UserComment instance, ProtoBuf.ProtoWriter dest)
    {
        Type pType = (instance).GetType();
        System.String val0;
        System.String val1;
        System.String val2;
        System.String val3;
        System.String val4;
        System.String val5;
        System.String val6;
        System.String val7;
        // This is the same exact-type check as the other message Write overloads, so a subclass
        // instance throws before any field is written.
        if ((pType != typeof(global::Protocol.UserComment)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.UserComment), pType);
        }
        val0 = instance.greeting;
        if ((val0 != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val0, dest);
        }
        val1 = instance.danger;
        if ((val1 != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        val2 = instance.hungry;
        if ((val2 != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val2, dest);
        }
        val3 = instance.use_recover_item;
        if ((val3 != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val3, dest);
        }
        val4 = instance.use_food;
        if ((val4 != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val4, dest);
        }
        val5 = instance.get_coffin;
        if ((val5 != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val5, dest);
        }
        val6 = instance.get_treasure;
        if ((val6 != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val6, dest);
        }
        val7 = instance.wait;
        if ((val7 != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val7, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Assigns each of the eight strings from its field number. Fields absent from the message
    /// leave the matching property unchanged, so reading into an existing instance replaces only
    /// the strings that were sent.
    /// </summary>
    private static global::Protocol.UserComment Read(global::Protocol.UserComment instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if ((instance == null)) { instance = new global::Protocol.UserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // ReadString decodes the length-delimited text. The null guard before each
                    // assignment means a field that is present never clears a property to null.
                    System.String val0 = source.ReadString();
                    if ((val0 != null))
                    {
                        instance.greeting = val0;
                    }
                    continue;
                case 2:
                    if ((instance == null)) { instance = new global::Protocol.UserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    System.String val1 = source.ReadString();
                    if ((val1 != null))
                    {
                        instance.danger = val1;
                    }
                    continue;
                case 3:
                    if ((instance == null)) { instance = new global::Protocol.UserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    System.String val2 = source.ReadString();
                    if ((val2 != null))
                    {
                        instance.hungry = val2;
                    }
                    continue;
                case 4:
                    if ((instance == null)) { instance = new global::Protocol.UserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    System.String val3 = source.ReadString();
                    if ((val3 != null))
                    {
                        instance.use_recover_item = val3;
                    }
                    continue;
                case 5:
                    if ((instance == null)) { instance = new global::Protocol.UserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    System.String val4 = source.ReadString();
                    if ((val4 != null))
                    {
                        instance.use_food = val4;
                    }
                    continue;
                case 6:
                    if ((instance == null)) { instance = new global::Protocol.UserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    System.String val5 = source.ReadString();
                    if ((val5 != null))
                    {
                        instance.get_coffin = val5;
                    }
                    continue;
                case 7:
                    if ((instance == null)) { instance = new global::Protocol.UserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    System.String val6 = source.ReadString();
                    if ((val6 != null))
                    {
                        instance.get_treasure = val6;
                    }
                    continue;
                case 8:
                    if ((instance == null)) { instance = new global::Protocol.UserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    System.String val7 = source.ReadString();
                    if ((val7 != null))
                    {
                        instance.wait = val7;
                    }
                    continue;
                default:
                    if ((instance == null)) { instance = new global::Protocol.UserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((instance == null)) { instance = new global::Protocol.UserComment(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Always writes the game status as field 1. It then writes map_id, stage_id, dungeon_id and
    /// floor_id as fields 2, 4, 5 and 6, each only when nonzero. Field number 3 is used by neither
    /// this Write nor the Read below.
    /// </summary>
    private static void Write(global::Protocol.UserDungeonStatus instance, ProtoBuf.ProtoWriter dest)
    {
        Type pType = (instance).GetType();
        global::Protocol.UserGameStatusType val0;
        int val1;
        int val2;
        int val3;
        int val4;
        if ((pType != typeof(global::Protocol.UserDungeonStatus)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.UserDungeonStatus), pType);
        }
        val0 = instance.user_game_status;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // The status is encoded inline with the same 0/1 mapping as Write(UserGameStatusType).
        // Calling that overload here would write the field-1 header a second time.
        global::Protocol.UserGameStatusType val7 = val0;
        switch(val7)
        {
            case global::Protocol.UserGameStatusType.USER_GAME_STATUS_TYPE_NONE:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::Protocol.UserGameStatusType.USER_GAME_STATUS_TYPE_COFFIN:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, val7);
                break;
        }
        val1 = instance.map_id;
        // A zero is left off the wire. For example, status NONE, map_id 0, stage_id 7 and zeros
        // for dungeon_id and floor_id produce only 0x08 0x00 0x20 0x07: field 1 with value 0, then
        // field 4 (header 4 shifted left 3, which is 0x20) with value 7.
        if ((val1 != (int)0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        }
        val2 = instance.stage_id;
        if ((val2 != (int)0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }
        val3 = instance.dungeon_id;
        if ((val3 != (int)0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        }
        val4 = instance.floor_id;
        if ((val4 != (int)0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the status enum and the four ints. A field that Write skipped because it was zero is
    /// absent, so its property keeps the value from the passed instance or from the new object.
    /// </summary>
    private static global::Protocol.UserDungeonStatus Read(global::Protocol.UserDungeonStatus instance, ProtoBuf.ProtoReader source)
    {
        // val0 is declared outside the loop and holds the most recently decoded status. It is
        // assigned to user_game_status each time field 1 is seen.
        global::Protocol.UserGameStatusType val0 = default(global::Protocol.UserGameStatusType);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if ((instance == null)) { instance = new global::Protocol.UserDungeonStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    int val5 = source.ReadInt32();
                    // Uses the same 0/1 mapping as the standalone enum tables. Any other wire
                    // value throws before user_game_status is assigned.
                    switch(val5)
                    {
                        case 0:
                            val0 = global::Protocol.UserGameStatusType.USER_GAME_STATUS_TYPE_NONE;
                            break;
                        case 1:
                            val0 = global::Protocol.UserGameStatusType.USER_GAME_STATUS_TYPE_COFFIN;
                            break;
                        default:
                            source.ThrowEnumException(typeof(global::Protocol.UserGameStatusType), val5);
                            break;
                    }
                    instance.user_game_status = val0;
                    continue;
                case 2:
                    if ((instance == null)) { instance = new global::Protocol.UserDungeonStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    int val1 = source.ReadInt32();
                    instance.map_id = val1;
                    continue;
                case 4:
                    if ((instance == null)) { instance = new global::Protocol.UserDungeonStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    int val2 = source.ReadInt32();
                    instance.stage_id = val2;
                    continue;
                case 5:
                    if ((instance == null)) { instance = new global::Protocol.UserDungeonStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    int val3 = source.ReadInt32();
                    instance.dungeon_id = val3;
                    continue;
                case 6:
                    if ((instance == null)) { instance = new global::Protocol.UserDungeonStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    int val4 = source.ReadInt32();
                    instance.floor_id = val4;
                    continue;
                // Field 3, which this type does not read, arrives here along with any other
                // unknown number and is kept as extension data.
                default:
                    if ((instance == null)) { instance = new global::Protocol.UserDungeonStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((instance == null)) { instance = new global::Protocol.UserDungeonStatus(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes the nine facility levels as fields 1 to 9 in field-number order, each one even when
    /// it is zero, followed by the extension data.
    /// </summary>
    private static void Write(global::Protocol.UserFacilities instance, ProtoBuf.ProtoWriter dest)
    {
        Type pType = (instance).GetType();
        int val0;
        int val1;
        int val2;
        int val3;
        int val4;
        int val5;
        int val6;
        int val7;
        int val8;
        if ((pType != typeof(global::Protocol.UserFacilities)))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.UserFacilities), pType);
        }
        val0 = instance.shop_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
        val1 = instance.church_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        val2 = instance.black_smith_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        val3 = instance.gacha_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        val4 = instance.pub_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        val5 = instance.park_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        val6 = instance.map_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        val7 = instance.event_d_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        val8 = instance.pot_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirror of the Write above: field numbers 1 to 9 map to the same nine properties. The two
    /// tables must be changed together when a field is added or renumbered.
    /// </summary>
    private static global::Protocol.UserFacilities Read(global::Protocol.UserFacilities instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.shop_level = source.ReadInt32();
                    continue;
                case 2:
                    if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.church_level = source.ReadInt32();
                    continue;
                case 3:
                    if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.black_smith_level = source.ReadInt32();
                    continue;
                case 4:
                    if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.gacha_level = source.ReadInt32();
                    continue;
                case 5:
                    if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.pub_level = source.ReadInt32();
                    continue;
                case 6:
                    if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.park_level = source.ReadInt32();
                    continue;
                case 7:
                    if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.map_level = source.ReadInt32();
                    continue;
                case 8:
                    if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.event_d_level = source.ReadInt32();
                    continue;
                case 9:
                    if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.pot_level = source.ReadInt32();
                    continue;
                default:
                    if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // A message with no fields still produces a new UserFacilities, so callers never receive
        // null.
        if ((instance == null)) { instance = new global::Protocol.UserFacilities(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Standalone form of the status encoding: writes field 1 as a varint with NONE as 0 and COFFIN
    /// as 1, and rejects any other value. The same table is repeated inside Write and Read for
    /// UserDungeonStatus, so a new member has to be added in all three places.
    /// </summary>
    private static void Write(global::Protocol.UserGameStatusType value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(value)
        {
            case global::Protocol.UserGameStatusType.USER_GAME_STATUS_TYPE_NONE:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::Protocol.UserGameStatusType.USER_GAME_STATUS_TYPE_COFFIN:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
}
