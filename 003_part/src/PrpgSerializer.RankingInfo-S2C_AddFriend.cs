/*
 * Converts several protocol messages and enums to and from the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter, as static Read/Write overload pairs on the
 * PrpgSerializer type model. Message readers loop over field headers, create the target object on
 * first need and register it with the reader, then copy each known field into it; unknown fields
 * are kept as extension data. Message writers reject subclasses, emit known fields with fixed
 * field numbers and wire types, and then append any stored extension data so that unknown fields
 * survive a round trip. Enum writers and readers translate each member through an explicit integer
 * table and throw on any value outside it. Nested messages are framed with StartSubItem/EndSubItem
 * and handed to the matching overload, so this code and the other overloads on the class form one
 * recursive dispatch.
 */
#pragma warning disable CS1591
#pragma warning disable CS0612
#pragma warning disable CS3021
#pragma warning disable IDE1006
public sealed partial class PrpgSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills a RankingInfo from the current message. A caller may pass an existing
    /// instance to merge into it, or null to get a new one; either way the result is never null,
    /// because an empty message still reaches the creation step after the loop. Field 1 is a nested
    /// UserSimpleInfo, fields 2 and 3 are int32 values and field 4 is a bool.
    /// </summary>
    private static global::Protocol.RankingInfo Read(global::Protocol.RankingInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
        // ends the loop; each positive value is the field number of the next field, and the
        // matching case must consume that field's payload.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 carries a length-delimited UserSimpleInfo that is decoded by the
                // UserSimpleInfo overload of Read.
                case 1:
                    global::Protocol.UserSimpleInfo value1;
                    // The object is created lazily inside each case so that a null argument
                    // becomes a real instance before any assignment; every case repeats this guard
                    // because any field can arrive first.
                    if (obj == null)
                    {
                        global::Protocol.RankingInfo tmp2 = new global::Protocol.RankingInfo();
                        // Registering the new instance with the reader happens before any of its
                        // fields are read, so the reader already knows the parent object while
                        // nested items are being decoded.
                        global::ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
                        obj = tmp2;
                    }
                    // The current user_info, possibly null, is passed in so that a repeated field
                    // 1 merges into the existing sub-object rather than replacing it with an empty
                    // one.
                    global::Protocol.UserSimpleInfo tmp = obj.user_info;
                    // StartSubItem limits the reader to the length of this nested message; the
                    // nested Read stops when ReadFieldHeader returns 0 at that boundary, not at
                    // the end of the outer message.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Overload resolution on the static type of tmp picks the UserSimpleInfo
                    // reader, which returns either the merged instance or a new one.
                    global::Protocol.UserSimpleInfo tmp4 = Read(tmp, reader);
                    // EndSubItem must receive the same token that StartSubItem returned, so that
                    // the reader moves back out to the outer message and the outer loop can
                    // continue with the next field.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value1 = tmp4;
                    // The property is only set when the nested reader returned an object, so an
                    // existing value is never overwritten with null.
                    if (value1 is object) obj.user_info = value1;
                    break;
                // Field 2 is read as a plain int32 varint and stored in rank; a later occurrence
                // of the same field replaces the earlier value.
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
                    // Field 3 is read the same way into score; a negative score on the wire is a
                    // ten-byte varint under standard protobuf int32 encoding, which ReadInt32
                    // decodes back to the negative value.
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
                    // Field 4 is decoded as a boolean and stored in is_friend.
                    value4 = reader.ReadBoolean();
                    obj.is_friend = value4;
                    break;
                // Any field number other than 1 to 4 is not dropped but preserved with the object,
                // so a newer sender's fields are not lost when this side re-serializes.
                default:
                    if (obj == null)
                    {
                        global::Protocol.RankingInfo tmp8 = new global::Protocol.RankingInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp8, reader);
                        obj = tmp8;
                    }
                    // AppendExtensionData copies the raw bytes of the unknown field into the
                    // object's extension store, so the object must exist first, which is why the
                    // null guard precedes it.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Reached with obj still null only when the caller passed null and the message contained
        // no fields at all, for example a zero-length sub-item; a fresh default instance is
        // returned then.
        if (obj == null)
        {
            global::Protocol.RankingInfo tmp9 = new global::Protocol.RankingInfo();
            global::ProtoBuf.ProtoReader.NoteObject(tmp9, reader);
            obj = tmp9;
        }
        return obj;
    }
    /// <summary>
    /// Writes a ReqSample as field 101 (int_value, always) and field 102 (stirng_value, when not
    /// null), followed by any extension data read earlier.
    /// </summary>
    private static void Write(global::Protocol.ReqSample obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact ReqSample type is accepted; a derived instance makes
        // ThrowUnexpectedSubtype throw, because this writer knows no subtype fields and would
        // otherwise silently lose them.
        if (obj.GetType() != typeof(global::Protocol.ReqSample))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.ReqSample), obj.GetType());
        }
        // int_value is written even when it is 0, so a zero still produces a field on the wire;
        // with int_value 5 the output is the tag for field 101 with wire type 0, which is 101*8+0
        // = 808 and encodes as the varint bytes A8 06, then the byte 05.
        int value1 = obj.int_value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
        string value2 = obj.stirng_value;
        // A null string writes nothing, so the reader leaves its own stirng_value untouched; an
        // empty string is not null and is written as a zero-length field.
        if (value2 is object)
        {
            // The tag for field 102 with wire type 2 is 102*8+2 = 818, which encodes as the varint
            // bytes B2 06, followed by the UTF-8 length and bytes of the string.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
        }
        // Extension data is appended last, after the known fields, so any unknown fields stored
        // during an earlier read are written back unchanged.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a ReqSample using the same field numbers that its writer uses, 101 and 102; the null
    /// handling, extension handling and never-null result follow the RankingInfo reader above.
    /// </summary>
    private static global::Protocol.ReqSample Read(global::Protocol.ReqSample obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 101 maps to int_value; this number must stay equal to the one used when
                // writing ReqSample, or the value would land in extension data instead.
                case 101:
                    int value1;
                    if (obj == null)
                    {
                        global::Protocol.ReqSample tmp2 = new global::Protocol.ReqSample();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
                        obj = tmp2;
                    }
                    // ReadInt32 consumes the varint payload; a value that came from a negative int
                    // is restored as negative.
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
                    // ReadString consumes the length prefix and the UTF-8 bytes of field 102.
                    value2 = reader.ReadString();
                    // The null check keeps a previously set value if the reader produced no
                    // string.
                    if (value2 is object) obj.stirng_value = value2;
                    break;
                // Field numbers other than 101 and 102, including 1 and 2 used by ResSample, are
                // kept as extension data on a ReqSample.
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
        // An empty ReqSample message with a null argument still yields a new default object.
        if (obj == null)
        {
            global::Protocol.ReqSample tmp5 = new global::Protocol.ReqSample();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, reader);
            obj = tmp5;
        }
        return obj;
    }
    /// <summary>
    /// Writes a ResSample with the same C# members as ReqSample but under field numbers 1 and 2, so
    /// bytes of one type are not read as the other's known fields.
    /// </summary>
    private static void Write(global::Protocol.ResSample obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::Protocol.ResSample))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.ResSample), obj.GetType());
        }
        // int_value is always emitted; with value 5 the output is the tag byte 08, which is 1*8+0,
        // followed by 05.
        int value1 = obj.int_value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
        string value2 = obj.stirng_value;
        // stirng_value is skipped when null; otherwise the tag byte is 12, which is 2*8+2, then
        // the length and bytes.
        if (value2 is object)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
        }
        // Unknown fields stored on the object are replayed after fields 1 and 2.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a ResSample with field 1 into int_value and field 2 into stirng_value, keeping other
    /// fields as extension data and never returning null.
    /// </summary>
    private static global::Protocol.ResSample Read(global::Protocol.ResSample obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 must match the number used by the ResSample writer for int_value.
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
                    // ReadString consumes field 2 as a length-delimited UTF-8 string.
                    value2 = reader.ReadString();
                    if (value2 is object) obj.stirng_value = value2;
                    break;
                // Unknown fields, including 101 and 102 from a ReqSample, are kept as extension
                // data.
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
        // Covers a null argument combined with a message that has no fields.
        if (obj == null)
        {
            global::Protocol.ResSample tmp5 = new global::Protocol.ResSample();
            global::ProtoBuf.ProtoReader.NoteObject(tmp5, reader);
            obj = tmp5;
        }
        return obj;
    }
    /// <summary>
    /// Writes a ResultCode as field 1 with wire type 0, translating each named member to a fixed
    /// wire integer through the switch rather than through the enum's underlying value.
    /// </summary>
    private static void Write(global::Protocol.ResultCode val, global::ProtoBuf.ProtoWriter writer)
    {
        // The field header is written before the switch, so it is already in the output even when
        // the default case throws for an unlisted value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Each case hard-codes the wire number; the same pairs must appear in the ResultCode
        // reader below, or a written value would come back as a different member or throw.
        switch (val)
        {
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_PARAM:
                // -1 is written as a varint int32; under standard protobuf encoding a negative
                // int32 is sign-extended to 64 bits and takes ten bytes, so every negative code
                // here costs ten bytes on the wire.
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
                // This member is written as positive 35, and the reader maps 35 back to it, so the
                // two tables agree on this value.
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
            case global::Protocol.ResultCode.SUCCESS:
                // SUCCESS is written as 0, still with an explicit field header.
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
                // Case order in a switch has no effect: 21 is listed before 19 and 20, and the
                // reader uses the same order.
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
            case global::Protocol.ResultCode.DB_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)61, writer);
                break;
            case global::Protocol.ResultCode.NOT_UPDATE_DATA:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)62, writer);
                break;
            default:
                // Any value that is not one of the listed members, such as an integer cast to
                // ResultCode, throws rather than writes a number.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                break;
        }
    }
    /// <summary>
    /// Reads a ResultCode from a varint the reader is already positioned on; no field header is
    /// read here, so the caller must have consumed it.
    /// </summary>
    private static global::Protocol.ResultCode Read(global::Protocol.ResultCode value, global::ProtoBuf.ProtoReader reader)
    {
        // The raw int32 is read first and then matched; with bytes FF FF FF FF FF FF FF FF FF 01
        // the raw value is -1 and the result is RESULT_CODE_ERROR_INVALID_PARAM.
        int raw = reader.ReadInt32();
        // The incoming value is overwritten on every path that returns, so the caller's previous
        // value never survives a read.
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
            // Wire value 0 becomes SUCCESS, the one result in the table whose number is zero.
            case 0: value = global::Protocol.ResultCode.SUCCESS; break;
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
            case 61: value = global::Protocol.ResultCode.DB_ERROR; break;
            case 62: value = global::Protocol.ResultCode.NOT_UPDATE_DATA; break;
            // A raw number missing from the table, such as -2 or 1, throws with the enum type and
            // the raw value instead of returning an unnamed enum value.
            default: reader.ThrowEnumException(typeof(global::Protocol.ResultCode), raw); break;
        }
        // Only reached after a listed case assigned value.
        return value;
    }
    /// <summary>
    /// Writes a ResultDungeon as field 1 with wire type 0, mapping each listed member to its fixed
    /// wire number; the reader below must use the same pairs.
    /// </summary>
    private static void Write(global::Protocol.ResultDungeon val, global::ProtoBuf.ProtoWriter writer)
    {
        // As with ResultCode, the field header is written before the value is validated.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case global::Protocol.ResultDungeon.FLOOR_BOSS:
                // FLOOR_BOSS is written as 0; the values then rise in steps of ten up to 140.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::Protocol.ResultDungeon.ITEM_RETURN_PORTAL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
            case global::Protocol.ResultDungeon.ITEM_TIME_BOMB:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)20, writer);
                break;
            case global::Protocol.ResultDungeon.ITEM_ENERGY_SOURCE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)30, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)40, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_MONSTER_TRAP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)50, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_BOMB_EXPLOSION:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)60, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_ENERGY_DRAIN:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)70, writer);
                break;
            case global::Protocol.ResultDungeon.WIPEOUT_WITHDRAW_WARP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)80, writer);
                break;
            case global::Protocol.ResultDungeon.WIPEOUT_WITHDRAW:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)90, writer);
                break;
            case global::Protocol.ResultDungeon.WIPEOUT_FLOOR_MOVE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)100, writer);
                break;
            case global::Protocol.ResultDungeon.WIPEOUT_GIVE_UP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)110, writer);
                break;
            case global::Protocol.ResultDungeon.WIPEOUT_BACK_TOWN:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)120, writer);
                break;
            case global::Protocol.ResultDungeon.WIPEOUT_BACK_HOME:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)130, writer);
                break;
            case global::Protocol.ResultDungeon.RANKING_CLOSE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)140, writer);
                break;
            case global::Protocol.ResultDungeon.BOSS_WAIT:
                // From BOSS_WAIT on, the wire numbers are consecutive, 150 through 172, one per
                // member.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)150, writer);
                break;
            case global::Protocol.ResultDungeon.BOSS_RESIGN:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)151, writer);
                break;
            case global::Protocol.ResultDungeon.AUTO_SANCTUARY_CONDITION:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)152, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_MONSTER_HIGH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)153, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_BATTLE_HIGH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)154, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_MONSTER_LOW:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)155, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_BREAD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)156, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_GIMMICK_BOMB:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)157, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_GIMMICK_FIRE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)158, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_GIMMICK_LIFT_UP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)159, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_GIMMICK_LIFT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)160, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_GIMMICK_PUSH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)161, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_SATAN:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)162, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_FALL_CEILING:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)163, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_LAVA:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)164, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)165, writer);
                break;
            case global::Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON_DRIP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)166, writer);
                break;
            case global::Protocol.ResultDungeon.ERR_NOT_NORMAL_TERM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)167, writer);
                break;
            case global::Protocol.ResultDungeon.ESCAPE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)168, writer);
                break;
            case global::Protocol.ResultDungeon.EXIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)169, writer);
                break;
            case global::Protocol.ResultDungeon.INVALID_PERIOD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)170, writer);
                break;
            case global::Protocol.ResultDungeon.LOSE_HOME:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)171, writer);
                break;
            case global::Protocol.ResultDungeon.RESUME_DEAD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)172, writer);
                break;
            default:
                // Values outside the listed members throw rather than write.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                break;
        }
    }
    /// <summary>
    /// Reads a ResultDungeon from an already positioned varint without reading a field header, and
    /// throws for any number outside the table.
    /// </summary>
    private static global::Protocol.ResultDungeon Read(global::Protocol.ResultDungeon value, global::ProtoBuf.ProtoReader reader)
    {
        // Wire values are non-negative here, from 0 to 172, so each fits in one or two varint
        // bytes; for example 150 arrives as 96 01.
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 0: value = global::Protocol.ResultDungeon.FLOOR_BOSS; break;
            case 10: value = global::Protocol.ResultDungeon.ITEM_RETURN_PORTAL; break;
            case 20: value = global::Protocol.ResultDungeon.ITEM_TIME_BOMB; break;
            case 30: value = global::Protocol.ResultDungeon.ITEM_ENERGY_SOURCE; break;
            case 40: value = global::Protocol.ResultDungeon.DEAD; break;
            case 50: value = global::Protocol.ResultDungeon.DEAD_MONSTER_TRAP; break;
            case 60: value = global::Protocol.ResultDungeon.DEAD_BOMB_EXPLOSION; break;
            case 70: value = global::Protocol.ResultDungeon.DEAD_ENERGY_DRAIN; break;
            case 80: value = global::Protocol.ResultDungeon.WIPEOUT_WITHDRAW_WARP; break;
            case 90: value = global::Protocol.ResultDungeon.WIPEOUT_WITHDRAW; break;
            case 100: value = global::Protocol.ResultDungeon.WIPEOUT_FLOOR_MOVE; break;
            case 110: value = global::Protocol.ResultDungeon.WIPEOUT_GIVE_UP; break;
            case 120: value = global::Protocol.ResultDungeon.WIPEOUT_BACK_TOWN; break;
            case 130: value = global::Protocol.ResultDungeon.WIPEOUT_BACK_HOME; break;
            case 140: value = global::Protocol.ResultDungeon.RANKING_CLOSE; break;
            case 150: value = global::Protocol.ResultDungeon.BOSS_WAIT; break;
            case 151: value = global::Protocol.ResultDungeon.BOSS_RESIGN; break;
            case 152: value = global::Protocol.ResultDungeon.AUTO_SANCTUARY_CONDITION; break;
            case 153: value = global::Protocol.ResultDungeon.DEAD_MONSTER_HIGH; break;
            case 154: value = global::Protocol.ResultDungeon.DEAD_BATTLE_HIGH; break;
            case 155: value = global::Protocol.ResultDungeon.DEAD_MONSTER_LOW; break;
            case 156: value = global::Protocol.ResultDungeon.DEAD_BREAD; break;
            case 157: value = global::Protocol.ResultDungeon.DEAD_GIMMICK_BOMB; break;
            case 158: value = global::Protocol.ResultDungeon.DEAD_GIMMICK_FIRE; break;
            case 159: value = global::Protocol.ResultDungeon.DEAD_GIMMICK_LIFT_UP; break;
            case 160: value = global::Protocol.ResultDungeon.DEAD_GIMMICK_LIFT; break;
            case 161: value = global::Protocol.ResultDungeon.DEAD_GIMMICK_PUSH; break;
            case 162: value = global::Protocol.ResultDungeon.DEAD_SATAN; break;
            case 163: value = global::Protocol.ResultDungeon.DEAD_FALL_CEILING; break;
            case 164: value = global::Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_LAVA; break;
            case 165: value = global::Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON; break;
            case 166: value = global::Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON_DRIP; break;
            case 167: value = global::Protocol.ResultDungeon.ERR_NOT_NORMAL_TERM; break;
            case 168: value = global::Protocol.ResultDungeon.ESCAPE; break;
            case 169: value = global::Protocol.ResultDungeon.EXIT; break;
            case 170: value = global::Protocol.ResultDungeon.INVALID_PERIOD; break;
            case 171: value = global::Protocol.ResultDungeon.LOSE_HOME; break;
            case 172: value = global::Protocol.ResultDungeon.RESUME_DEAD; break;
            // Numbers between the steps, such as 5 or 145, or above 172, are not members and
            // throw.
            default: reader.ThrowEnumException(typeof(global::Protocol.ResultDungeon), raw); break;
        }
        return value;
    }
    /// <summary>
    /// Writes a ResultDungeonSituation as field 1 with wire type 0; its wire numbers are 0 to 160
    /// in steps of ten, one per member.
    /// </summary>
    private static void Write(global::Protocol.ResultDungeonSituation val, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (val)
        {
            case global::Protocol.ResultDungeonSituation.NORMAL:
                // NORMAL maps to 0.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::Protocol.ResultDungeonSituation.NEW_RECORD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TEST_PLAY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)20, writer);
                break;
            case global::Protocol.ResultDungeonSituation.RESCUE_VICTIM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)30, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TREASURE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)40, writer);
                break;
            case global::Protocol.ResultDungeonSituation.GET_ITEM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)50, writer);
                break;
            case global::Protocol.ResultDungeonSituation.MAP_CLEAR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)60, writer);
                break;
            case global::Protocol.ResultDungeonSituation.MAKE_SOUL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)70, writer);
                break;
            case global::Protocol.ResultDungeonSituation.SANCTUARY_T2:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)80, writer);
                break;
            case global::Protocol.ResultDungeonSituation.SANCTUARY_TE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)90, writer);
                break;
            case global::Protocol.ResultDungeonSituation.CRYSTAL_HUGE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)100, writer);
                break;
            case global::Protocol.ResultDungeonSituation.STAIR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)110, writer);
                break;
            case global::Protocol.ResultDungeonSituation.MAGIC_SEAL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)120, writer);
                break;
            case global::Protocol.ResultDungeonSituation.BARGAIN_SYOP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)130, writer);
                break;
            case global::Protocol.ResultDungeonSituation.TREASURE_CHEST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)140, writer);
                break;
            case global::Protocol.ResultDungeonSituation.GIVE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)150, writer);
                break;
            case global::Protocol.ResultDungeonSituation.MONSTER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)160, writer);
                break;
            default:
                // Any value that is not a listed member throws after the header has been written.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                break;
        }
    }
    /// <summary>
    /// Reads a ResultDungeonSituation from a varint that is already positioned, mapping each
    /// multiple of ten from 0 to 160 to its member.
    /// </summary>
    private static global::Protocol.ResultDungeonSituation Read(global::Protocol.ResultDungeonSituation value, global::ProtoBuf.ProtoReader reader)
    {
        // As with the other enum readers, no field header is consumed here.
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 0: value = global::Protocol.ResultDungeonSituation.NORMAL; break;
            case 10: value = global::Protocol.ResultDungeonSituation.NEW_RECORD; break;
            case 20: value = global::Protocol.ResultDungeonSituation.TEST_PLAY; break;
            case 30: value = global::Protocol.ResultDungeonSituation.RESCUE_VICTIM; break;
            case 40: value = global::Protocol.ResultDungeonSituation.TREASURE; break;
            case 50: value = global::Protocol.ResultDungeonSituation.GET_ITEM; break;
            case 60: value = global::Protocol.ResultDungeonSituation.MAP_CLEAR; break;
            case 70: value = global::Protocol.ResultDungeonSituation.MAKE_SOUL; break;
            case 80: value = global::Protocol.ResultDungeonSituation.SANCTUARY_T2; break;
            case 90: value = global::Protocol.ResultDungeonSituation.SANCTUARY_TE; break;
            case 100: value = global::Protocol.ResultDungeonSituation.CRYSTAL_HUGE; break;
            case 110: value = global::Protocol.ResultDungeonSituation.STAIR; break;
            case 120: value = global::Protocol.ResultDungeonSituation.MAGIC_SEAL; break;
            case 130: value = global::Protocol.ResultDungeonSituation.BARGAIN_SYOP; break;
            case 140: value = global::Protocol.ResultDungeonSituation.TREASURE_CHEST; break;
            case 150: value = global::Protocol.ResultDungeonSituation.GIVE; break;
            case 160: value = global::Protocol.ResultDungeonSituation.MONSTER; break;
            // A raw number outside the table, such as 15 or 170, throws with the enum type and the
            // raw value.
            default: reader.ThrowEnumException(typeof(global::Protocol.ResultDungeonSituation), raw); break;
        }
        return value;
    }
    /// <summary>
    /// Writes an S2C_AddFriend, whose only known field is a nested UserSimpleInfo under field 1,
    /// followed by stored extension data.
    /// </summary>
    private static void Write(global::Protocol.S2C_AddFriend obj, global::ProtoBuf.ProtoWriter writer)
    {
        // A derived instance is rejected with ThrowUnexpectedSubtype, since this writer only knows
        // the fields of S2C_AddFriend itself.
        if (obj.GetType() != typeof(global::Protocol.S2C_AddFriend))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_AddFriend), obj.GetType());
        }
        global::Protocol.UserSimpleInfo value1 = obj.info;
        // A null info writes no field at all; the reader then leaves info at whatever value its
        // object already has.
        if (value1 is object)
        {
            // The tag byte for field 1 with wire type 2 is 0A, which is 1*8+2, marking a
            // length-delimited nested message.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens the length-prefixed region; everything written until the matching
            // EndSubItem counts toward the nested message's length.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value1, writer);
            // Overload resolution on UserSimpleInfo sends the nested object to its own writer,
            // which writes only that object's fields.
            Write(value1, writer);
            // Closing with the same token completes the length prefix, so the nested writer's
            // output must not be interleaved with other fields.
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Extension data from an earlier read is written after field 1.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads an S2C_AddFriend, merging field 1 into the existing info when there is one, storing
    /// any other field as extension data and never returning null.
    /// </summary>
    private static global::Protocol.S2C_AddFriend Read(global::Protocol.S2C_AddFriend obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 must carry a length-delimited UserSimpleInfo, matching the wire type 2
                // header used by the writer.
                case 1:
                    global::Protocol.UserSimpleInfo value1;
                    if (obj == null)
                    {
                        global::Protocol.S2C_AddFriend tmp2 = new global::Protocol.S2C_AddFriend();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
                        obj = tmp2;
                    }
                    // Passing the current info lets a repeated field 1 merge into the same
                    // sub-object instead of starting again from empty.
                    global::Protocol.UserSimpleInfo tmp = obj.info;
                    // The reader is limited to the nested message's length until EndSubItem, so
                    // the nested Read cannot consume fields that belong to S2C_AddFriend.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The UserSimpleInfo reader returns either the merged object or a new one.
                    global::Protocol.UserSimpleInfo tmp4 = Read(tmp, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value1 = tmp4;
                    // info is only replaced when a non-null object came back.
                    if (value1 is object) obj.info = value1;
                    break;
                // Any field number other than 1 is preserved as extension data on the message.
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
        // An empty message, such as a zero-length sub-item, with a null argument still yields a
        // default S2C_AddFriend.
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
