#pragma warning disable CS1591
#pragma warning disable CS0612
#pragma warning disable CS3021
#pragma warning disable IDE1006
public sealed partial class PrpgSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a RankingInfo from fields 1 (user_info, nested message), 2 (rank), 3 (score) and 4
    /// (is_friend). Absent fields leave whatever value obj or a new instance already holds.
    /// </summary>
    private static global::Protocol.RankingInfo Read(global::Protocol.RankingInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
        // ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    global::Protocol.UserSimpleInfo value1;
                    // The object is created on the first field, not up front. It is registered
                    // with NoteObject before any field data or sub-item is applied to it.
                    if (obj == null)
                    {
                        global::Protocol.RankingInfo tmp2 = new global::Protocol.RankingInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
                        obj = tmp2;
                    }
                    // Passing the current user_info lets a repeated field 1 merge into the
                    // existing instance instead of replacing it.
                    global::Protocol.UserSimpleInfo tmp = obj.user_info;
                    // StartSubItem and EndSubItem must pair. EndSubItem checks that the nested
                    // read stopped exactly where the length prefix said the sub-message ends.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Protocol.UserSimpleInfo tmp4 = Read(tmp, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value1 = tmp4;
                    // A null result leaves the earlier user_info in place.
                    if (value1 is object) obj.user_info = value1;
                    break;
                case 2:
                    int value2;
                    if (obj == null)
                    {
                        global::Protocol.RankingInfo tmp5 = new global::Protocol.RankingInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp5, reader);
                        obj = tmp5;
                    }
                    value2 = reader.ReadInt32();
                    obj.rank = value2;
                    break;
                case 3:
                    int value3;
                    if (obj == null)
                    {
                        global::Protocol.RankingInfo tmp6 = new global::Protocol.RankingInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp6, reader);
                        obj = tmp6;
                    }
                    value3 = reader.ReadInt32();
                    obj.score = value3;
                    break;
                case 4:
                    bool value4;
                    if (obj == null)
                    {
                        global::Protocol.RankingInfo tmp7 = new global::Protocol.RankingInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp7, reader);
                        obj = tmp7;
                    }
                    value4 = reader.ReadBoolean();
                    obj.is_friend = value4;
                    break;
                default:
                    if (obj == null)
                    {
                        global::Protocol.RankingInfo tmp8 = new global::Protocol.RankingInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp8, reader);
                        obj = tmp8;
                    }
                    // Unknown field numbers are kept on the object as extension data, so a Write
                    // that appends it can send them back unchanged.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message has no fields, so the object is created here instead. This method never
        // returns null.
        if (obj == null)
        {
            global::Protocol.RankingInfo tmp9 = new global::Protocol.RankingInfo();
            global::ProtoBuf.ProtoReader.NoteObject(tmp9, reader);
            obj = tmp9;
        }
        return obj;
    }
    /// <summary>
    /// Writes ReqSample as field 101 (int_value, varint), then field 102 (stirng_value,
    /// length-delimited), then any kept extension data.
    /// </summary>
    private static void Write(global::Protocol.ReqSample obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass would carry members this method cannot
        // write, so it throws instead.
        if (obj.GetType() != typeof(global::Protocol.ReqSample))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.ReqSample), obj.GetType());
        }
        int value1 = obj.int_value;
        // int_value is written even when 0, so the field is always on the wire. Its header is (101
        // << 3) | 0 = 808, the two-byte varint A8 06.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
        string value2 = obj.stirng_value;
        // A null stirng_value is left out entirely. An empty string is still written, as field 102
        // with length 0.
        if (value2 is object)
        {
            // Header for field 102 with wire type 2: (102 << 3) | 2 = 818, the two bytes B2 06.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
        }
        // Extension data kept from an earlier read goes after the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ReqSample from fields 101 and 102; every other field number becomes extension data.
    /// </summary>
    private static global::Protocol.ReqSample Read(global::Protocol.ReqSample obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // ReqSample uses 101 and 102 while ResSample uses 1 and 2. Bytes of one read as
                // the other type end up entirely in extension data.
                case 101:
                    int value1;
                    if (obj == null)
                    {
                        global::Protocol.ReqSample tmp2 = new global::Protocol.ReqSample();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
                        obj = tmp2;
                    }
                    value1 = reader.ReadInt32();
                    obj.int_value = value1;
                    break;
                case 102:
                    string value2;
                    if (obj == null)
                    {
                        global::Protocol.ReqSample tmp3 = new global::Protocol.ReqSample();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp3, reader);
                        obj = tmp3;
                    }
                    value2 = reader.ReadString();
                    // Only a present field 102 sets stirng_value. Without it, the value from obj
                    // or the new instance stays.
                    if (value2 is object) obj.stirng_value = value2;
                    break;
                default:
                    if (obj == null)
                    {
                        global::Protocol.ReqSample tmp4 = new global::Protocol.ReqSample();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp4, reader);
                        obj = tmp4;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            global::Protocol.ReqSample tmp5 = new global::Protocol.ReqSample();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, reader);
            obj = tmp5;
        }
        return obj;
    }
    /// <summary>
    /// Writes ResSample as field 1 (int_value) and field 2 (stirng_value), with the same null and
    /// zero rules as ReqSample.
    /// </summary>
    private static void Write(global::Protocol.ResSample obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::Protocol.ResSample))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.ResSample), obj.GetType());
        }
        int value1 = obj.int_value;
        // With field numbers this small, each header is one byte: 08 for field 1 varint and 12 for
        // field 2 length-delimited.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
        string value2 = obj.stirng_value;
        if (value2 is object)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ResSample from fields 1 and 2; every other field number becomes extension data.
    /// </summary>
    private static global::Protocol.ResSample Read(global::Protocol.ResSample obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    int value1;
                    if (obj == null)
                    {
                        global::Protocol.ResSample tmp2 = new global::Protocol.ResSample();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
                        obj = tmp2;
                    }
                    value1 = reader.ReadInt32();
                    obj.int_value = value1;
                    break;
                case 2:
                    string value2;
                    if (obj == null)
                    {
                        global::Protocol.ResSample tmp3 = new global::Protocol.ResSample();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp3, reader);
                        obj = tmp3;
                    }
                    value2 = reader.ReadString();
                    if (value2 is object) obj.stirng_value = value2;
                    break;
                default:
                    if (obj == null)
                    {
                        global::Protocol.ResSample tmp4 = new global::Protocol.ResSample();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp4, reader);
                        obj = tmp4;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            global::Protocol.ResSample tmp5 = new global::Protocol.ResSample();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, reader);
            obj = tmp5;
        }
        return obj;
    }
    /// <summary>
    /// Writes a ResultCode as field 1 with a varint wire number taken from the table below, not
    /// from the enum's own underlying value.
    /// </summary>
    private static void Write(global::Protocol.ResultCode val, global::ProtoBuf.ProtoWriter writer)
    {
        // The enum is framed as field 1, like a message with one varint field.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_PARAM:
                // Negative codes are sent as sign-extended varints, so -1 takes ten bytes (FF FF
                // FF FF FF FF FF FF FF 01) while 0 takes one. Read below must map each number back
                // to the same member.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-1, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-3, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-4, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_UNKNOWN:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-5, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_NPC:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-20, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_NPC:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-21, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_SEQUENCE_NO:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-30, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_CLEAR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-31, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_APPEAR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-32, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_CLEAR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-33, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_APPEAR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-34, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_ALREADY_CLEARED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)35, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-40, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-41, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_LEVEL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-42, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_STAMINA:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-43, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_ITEM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-44, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GOLD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-51, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GEM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-52, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_LEVEL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-53, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_STAMINA:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-54, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_ITEM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-55, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_CURRENCY_MISMATCH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)-60, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_NONE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_MENTENANCE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_EXCEPTION_HANDLER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_USER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_USER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)11, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_USER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)12, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_TIME_OVER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)13, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_TOO_MANY_FRIEND:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)14, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_WAREHOUSE_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)15, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBAG_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)16, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBOX_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)17, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_BLOCK_LIST_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)18, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_APPLY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)21, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_COLLABORATOR_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)19, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_APPLY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)20, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SHOP_TIME_OVER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)50, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SHOP_SHORT_OF_ITEM_COUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)51, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_FACEBOOK_CONNECTED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)52, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)53, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_CODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)54, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_AUTH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)55, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_PAYMENT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)56, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_INVALID:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)57, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_USED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)58, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_JOB_LEVEL_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)59, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_UNDER_INVESTIGATION:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)60, writer);
                break;
            default:
                // A value with no case here throws instead of writing a number. A new ResultCode
                // member needs a case both here and in the matching Read switch, with the same
                // wire number.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                break;
        }
    }
    /// <summary>
    /// Reads the varint wire number and maps it to a ResultCode. Every mapped number replaces the
    /// incoming value.
    /// </summary>
    private static global::Protocol.ResultCode Read(global::Protocol.ResultCode value, global::ProtoBuf.ProtoReader reader)
    {
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case -1: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_PARAM; break;
            case -3: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET; break;
            case -4: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE; break;
            case -5: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_UNKNOWN; break;
            case -20: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_NPC; break;
            case -21: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_NPC; break;
            case -30: value = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_SEQUENCE_NO; break;
            case -31: value = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_CLEAR; break;
            case -32: value = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_APPEAR; break;
            case -33: value = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_CLEAR; break;
            case -34: value = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_APPEAR; break;
            case 35: value = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_ALREADY_CLEARED; break;
            case -40: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD; break;
            case -41: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM; break;
            case -42: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_LEVEL; break;
            case -43: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_STAMINA; break;
            case -44: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_ITEM; break;
            case -51: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GOLD; break;
            case -52: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GEM; break;
            case -53: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_LEVEL; break;
            case -54: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_STAMINA; break;
            case -55: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_ITEM; break;
            case -60: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_CURRENCY_MISMATCH; break;
            case 0: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_NONE; break;
            case 2: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_MENTENANCE; break;
            case 3: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_EXCEPTION_HANDLER; break;
            case 10: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_USER; break;
            case 11: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_USER; break;
            case 12: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_USER; break;
            case 13: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_TIME_OVER; break;
            case 14: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_TOO_MANY_FRIEND; break;
            case 15: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_WAREHOUSE_LIMIT; break;
            case 16: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBAG_LIMIT; break;
            case 17: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBOX_LIMIT; break;
            case 18: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_BLOCK_LIST_LIMIT; break;
            // Case order has no effect; 21 sits before 19 and 20 here and in Write. Only the
            // pairing of wire number and member matters.
            case 21: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_APPLY; break;
            case 19: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_COLLABORATOR_LIMIT; break;
            case 20: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_APPLY; break;
            case 50: value = global::Protocol.ResultCode.RESULT_CODE_SHOP_TIME_OVER; break;
            case 51: value = global::Protocol.ResultCode.RESULT_CODE_SHOP_SHORT_OF_ITEM_COUNT; break;
            case 52: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_FACEBOOK_CONNECTED; break;
            case 53: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND; break;
            case 54: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_CODE; break;
            case 55: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_AUTH; break;
            case 56: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_PAYMENT; break;
            case 57: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_INVALID; break;
            case 58: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_USED; break;
            case 59: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_JOB_LEVEL_LIMIT; break;
            case 60: value = global::Protocol.ResultCode.RESULT_CODE_ERROR_UNDER_INVESTIGATION; break;
            // Wire numbers with no case, such as -2 or 1, throw here instead of being cast into
            // the enum. The read of the enclosing message stops with that exception.
            default: reader.ThrowEnumException(typeof(global::Protocol.ResultCode), raw); break;
        }
        return value;
    }
    /// <summary>
    /// Writes a ResultDungeon as field 1. The wire numbers run from 0 to 140 in steps of 10.
    /// </summary>
    private static void Write(global::Protocol.ResultDungeon val, global::ProtoBuf.ProtoWriter writer)
    {
        // Same field-1 framing as ResultCode.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R000:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R010:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R020:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)20, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R030:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)30, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R040:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)40, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R050:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)50, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R060:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)60, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R070:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)70, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R080:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)80, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R090:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)90, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R100:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)100, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R110:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)110, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R120:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)120, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R130:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)130, writer);
                break;
            case global::Protocol.ResultDungeon.TX_DG_RESULT_R140:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)140, writer);
                break;
            default:
                // Values outside the fifteen listed members throw rather than write.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                break;
        }
    }
    /// <summary>
    /// Reads a ResultDungeon. Only multiples of 10 from 0 to 140 are accepted, so 15 or 150 throws.
    /// </summary>
    private static global::Protocol.ResultDungeon Read(global::Protocol.ResultDungeon value, global::ProtoBuf.ProtoReader reader)
    {
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 0: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R000; break;
            case 10: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R010; break;
            case 20: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R020; break;
            case 30: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R030; break;
            case 40: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R040; break;
            case 50: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R050; break;
            case 60: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R060; break;
            case 70: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R070; break;
            case 80: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R080; break;
            case 90: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R090; break;
            // START_BLOCK_DIE is 100 in ResultDungeon but 70 in ResultDungeonSituation. The two
            // enums share member names, not wire numbers, so values must not be moved from one to
            // the other by number.
            case 100: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R100; break;
            case 110: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R110; break;
            case 120: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R120; break;
            case 130: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R130; break;
            case 140: value = global::Protocol.ResultDungeon.TX_DG_RESULT_R140; break;
            default: reader.ThrowEnumException(typeof(global::Protocol.ResultDungeon), raw); break;
        }
        return value;
    }
    /// <summary>
    /// Writes a ResultDungeonSituation as field 1. The wire numbers run from 0 to 150 in steps of
    /// 10.
    /// </summary>
    private static void Write(global::Protocol.ResultDungeonSituation val, global::ProtoBuf.ProtoWriter writer)
    {
        // Same field-1 framing as the other enums.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S000:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S010:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S020:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)20, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S030:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)30, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S040:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)40, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S050:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)50, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S060:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)60, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S070:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)70, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S080:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)80, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S090:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)90, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S100:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)100, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S110:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)110, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S120:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)120, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S130:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)130, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S140:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)140, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S150:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)150, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                break;
        }
    }
    /// <summary>
    /// Reads a ResultDungeonSituation. Only multiples of 10 from 0 to 150 are accepted; any other
    /// number throws.
    /// </summary>
    private static global::Protocol.ResultDungeonSituation Read(global::Protocol.ResultDungeonSituation value, global::ProtoBuf.ProtoReader reader)
    {
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 0: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S000; break;
            case 10: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S010; break;
            case 20: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S020; break;
            case 30: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S030; break;
            case 40: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S040; break;
            case 50: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S050; break;
            case 60: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S060; break;
            case 70: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S070; break;
            case 80: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S080; break;
            case 90: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S090; break;
            case 100: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S100; break;
            case 110: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S110; break;
            case 120: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S120; break;
            case 130: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S130; break;
            case 140: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S140; break;
            case 150: value = global::Protocol.ResultDungeonSituation.TX_DG_RESULT_S150; break;
            default: reader.ThrowEnumException(typeof(global::Protocol.ResultDungeonSituation), raw); break;
        }
        return value;
    }
    /// <summary>
    /// Writes S2C_AddFriend: an optional nested info as field 1, then extension data.
    /// </summary>
    private static void Write(global::Protocol.S2C_AddFriend obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Exact type only, as in the other message writers.
        if (obj.GetType() != typeof(global::Protocol.S2C_AddFriend))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_AddFriend), obj.GetType());
        }
        global::Protocol.UserSimpleInfo value1 = obj.info;
        // A null info drops field 1 entirely, so a reader keeps whatever info its object already
        // had.
        if (value1 is object)
        {
            // A nested message is length-delimited, so the header uses WireType.String.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // The token must reach EndSubItem after the nested Write, which completes the
            // sub-message's length prefix.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value1, writer);
            Write(value1, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads S2C_AddFriend. Field 1 merges into the existing info; any other field becomes
    /// extension data.
    /// </summary>
    private static global::Protocol.S2C_AddFriend Read(global::Protocol.S2C_AddFriend obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    global::Protocol.UserSimpleInfo value1;
                    if (obj == null)
                    {
                        global::Protocol.S2C_AddFriend tmp2 = new global::Protocol.S2C_AddFriend();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
                        obj = tmp2;
                    }
                    // As in RankingInfo, the existing info is passed in, so a repeated field 1
                    // merges into it.
                    global::Protocol.UserSimpleInfo tmp = obj.info;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Protocol.UserSimpleInfo tmp4 = Read(tmp, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value1 = tmp4;
                    // A null result keeps the earlier info.
                    if (value1 is object) obj.info = value1;
                    break;
                default:
                    if (obj == null)
                    {
                        global::Protocol.S2C_AddFriend tmp5 = new global::Protocol.S2C_AddFriend();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp5, reader);
                        obj = tmp5;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still yields a new S2C_AddFriend, never null.
        if (obj == null)
        {
            global::Protocol.S2C_AddFriend tmp6 = new global::Protocol.S2C_AddFriend();
            global::ProtoBuf.ProtoReader.NoteObject(tmp6, reader);
            obj = tmp6;
        }
        return obj;
    }
}
#pragma warning restore CS1591
#pragma warning restore CS0612
#pragma warning restore CS3021
#pragma warning restore IDE1006
