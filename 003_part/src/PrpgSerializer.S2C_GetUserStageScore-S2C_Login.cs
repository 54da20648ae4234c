public sealed partial class PrpgSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes one S2C_GetUserStageScore message from the reader, merging into obj when the caller
    /// supplies one. Otherwise it creates a new instance the first time any field arrives. Fields
    /// are taken in whatever order they appear on the wire. A repeated scalar field overwrites the
    /// earlier value, so the last occurrence wins.
    /// </summary>
    private static global::Protocol.S2C_GetUserStageScore Read(global::Protocol.S2C_GetUserStageScore obj, global::ProtoBuf.ProtoReader reader)
    {
        // Holds the field number of the current header. ReadFieldHeader returns 0 at the end of
        // the message or sub-message, which ends the loop.
        int field;
        // Each pass consumes one header and then either its payload or an unknown-field copy. A
        // handled case continues straight to the next header and skips the extension fallback
        // below the switch.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            switch (field)
            {
            // Field 1 is a varint. The raw bytes 08 2A, for example, decode as header (1<<3)|0 = 8
            // and value 42, which is stored in map_id.
            case 1:
                // Creates the instance only when no existing object was passed in, and registers
                // it with the reader before its members are filled. Every case repeats this guard
                // because any field may be the first one seen.
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageScore()), reader);
                value = reader.ReadInt32();
                obj.map_id = value;
                continue;
            // Field 3 goes to stage_id. No case handles field 2, so a field 2 on the wire falls
            // through to the extension path and is kept as unknown data instead of being dropped.
            case 3:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageScore()), reader);
                value = reader.ReadInt32();
                obj.stage_id = value;
                continue;
            // Field 4 is a length-delimited nested StageScore, read by the StageScore overload of
            // Read through the same pattern.
            case 4:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageScore()), reader);
                {
                    // The current stageScore is passed down so that a second field-4 occurrence,
                    // or a caller-supplied object, merges into the existing nested object rather
                    // than replacing it.
                    global::Protocol.StageScore existing = obj.stageScore;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. EndSubItem must be called with the same token afterwards to restore
                    // the outer limit, and that pairing must stay balanced for the outer loop to
                    // resume at the right position.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Protocol.StageScore item = Read(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::Protocol.StageScore score = item;
                    // A null result leaves the previous stageScore in place instead of clearing
                    // it.
                    if ((object)score != null)
                    {
                        obj.stageScore = score;
                    }
                    continue;
                }
            }
            // Reached only for field numbers no case handles. The object is created first because
            // the unknown bytes are attached to it.
            if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageScore()), reader);
            // Copies the unknown field's raw bytes into the object's extension storage, so a later
            // Write can emit them again through AppendExtensionData.
            reader.AppendExtensionData(obj);
        }
        // An empty message with no fields still yields a fresh non-null instance, so callers never
        // receive null from this method.
        if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageScore()), reader);
        return obj;
    }
    /// <summary>
    /// Encodes an S2C_GetUserStageStar. star_count is written unconditionally, even when it is 0,
    /// so every output carries field 1.
    /// </summary>
    private static void Write(global::Protocol.S2C_GetUserStageStar obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Requires the exact runtime type. A subclass instance is rejected through
        // ThrowUnexpectedSubtype rather than being written with only the base members. A null obj
        // fails here on the GetType call.
        if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.S2C_GetUserStageStar))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_GetUserStageStar), ((object)obj).GetType());
        int starCount = obj.star_count;
        // Varint header for field 1 is the single byte 0x08, so a star_count of 5 encodes as 08
        // 05. WriteInt32 follows the protobuf int32 rule, which sign-extends negative values to a
        // ten-byte varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(starCount, writer);
        // Writes any unknown fields captured on read after the known ones, so data this model does
        // not recognise survives a read–write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes S2C_GetUserStageStar using the same lazy-create and merge pattern as the other Read
    /// overloads. Field 1 is its only known field.
    /// </summary>
    private static global::Protocol.S2C_GetUserStageStar Read(global::Protocol.S2C_GetUserStageStar obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            switch (field)
            {
            // Each occurrence of field 1 overwrites star_count, so duplicates resolve to the last
            // value read.
            case 1:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageStar()), reader);
                value = reader.ReadInt32();
                obj.star_count = value;
                continue;
            }
            // Every field other than 1 is kept as extension data on the object.
            if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageStar()), reader);
            reader.AppendExtensionData(obj);
        }
        // Guarantees a non-null result even when the input held no fields at all.
        if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageStar()), reader);
        return obj;
    }
    /// <summary>
    /// Encodes S2C_GetUserStarList. Its only member is a list emitted as repeated field 1, one
    /// length-delimited StarData sub-message per element.
    /// </summary>
    private static void Write(global::Protocol.S2C_GetUserStarList obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Same exact-type check as the other Write overloads. Derived types are refused before any
        // bytes are written.
        if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.S2C_GetUserStarList))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_GetUserStarList), ((object)obj).GetType());
        {
            // A null list writes nothing at all for field 1. An empty list also writes nothing,
            // because the foreach body never runs.
            global::System.Collections.Generic.List<global::Protocol.StarData> starData = obj.star_data;
            // Each element gets its own header, (1<<3)|2 = 0x0A, followed by a length-prefixed
            // body. StartSubItem and EndSubItem bracket the nested Write so the length can be
            // emitted around the element's bytes. For three StarData items, three separate
            // 0x0A-headed records appear, in list order.
            if (starData != null) { global::System.Collections.Generic.List<global::Protocol.StarData> list = starData; { foreach (var item in list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer); Write(item, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token, writer); } } }
        }
        // Unknown fields retained from an earlier read are appended after the list.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes S2C_GetUserStarList. Consecutive field-1 records are read in a tight inner loop
    /// rather than one per outer iteration.
    /// </summary>
    private static global::Protocol.S2C_GetUserStarList Read(global::Protocol.S2C_GetUserStarList obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int fieldNumber;
            switch (field)
            {
            // Field 1 is the repeated StarData entry. Its first record has already had its header
            // consumed by the outer loop.
            case 1:
                {
                    if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStarList()), reader);
                    // Starts from the object's current list, if any, so new entries are appended
                    // after existing ones.
                    global::System.Collections.Generic.List<global::Protocol.StarData> starData = obj.star_data;
                    // Supplies a list to collect into when the object had none.
                    if (starData == null) starData = new global::System.Collections.Generic.List<global::Protocol.StarData>();
                    // Remembers the field number so the inner loop can recognise further records
                    // of the same field.
                    fieldNumber = reader.FieldNumber;
                    // Uses do/while because one header has already been read: at least one element
                    // is always decoded before the next header is checked.
                    do
                    {
                        global::System.Collections.Generic.List<global::Protocol.StarData> list = starData;
                        // Limits the reader to this element's length prefix. The matching
                        // EndSubItem below restores the outer limit before the next element is
                        // read.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passes null so every element is a fresh StarData. Existing list entries
                        // are never merged into; new ones are added beside them.
                        global::Protocol.StarData item = Read((global::Protocol.StarData)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Elements are added in wire order, so list order matches the order the
                        // writer emitted them.
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // Leaving the case goes back to the outer loop. TryReadFieldHeader has already
                    // peeked and declined any header whose number differs from 1, so that header
                    // is still there to be read.
                    continue;
                }
            }
            // Unrecognised field numbers are preserved as extension data.
            if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStarList()), reader);
            reader.AppendExtensionData(obj);
        }
        // Ensures an empty message still produces an instance.
        if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStarList()), reader);
        return obj;
    }
    /// <summary>
    /// Encodes S2C_Header. result_code is always emitted. The other three fields are emitted only
    /// when they differ from an empty or default state, each in its own way.
    /// </summary>
    private static void Write(global::Protocol.S2C_Header obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Rejects any runtime type other than S2C_Header itself.
        if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.S2C_Header))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_Header), ((object)obj).GetType());
        {
            // result_code has no default-value guard, so field 1 is written even when it holds the
            // first enum member.
            global::Protocol.ResultCode resultCode = obj.result_code;
            // Header byte for field 1 varint is 0x08. The value that follows is the enum's
            // integer, taken from whichever case below matches.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Every named ResultCode member maps to its own integer value. The switch exists so
            // that a value outside the named members is caught before anything is written for it.
            switch (resultCode)
            {
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_PARAM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_PARAM, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_UNKNOWN:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_UNKNOWN, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_NPC:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_NPC, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_NPC:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_NPC, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_SEQUENCE_NO:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_SEQUENCE_NO, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_CLEAR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_CLEAR, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_APPEAR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_APPEAR, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_CLEAR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_CLEAR, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_APPEAR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_APPEAR, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_ALREADY_CLEARED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_ALREADY_CLEARED, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_LEVEL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_LEVEL, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_STAMINA:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_STAMINA, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_ITEM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_ITEM, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GOLD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GOLD, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GEM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GEM, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_LEVEL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_LEVEL, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_STAMINA:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_STAMINA, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_ITEM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_ITEM, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_CURRENCY_MISMATCH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_CURRENCY_MISMATCH, writer);
                break;
            case global::Protocol.ResultCode.SUCCESS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.SUCCESS, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_MENTENANCE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_MENTENANCE, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_EXCEPTION_HANDLER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_EXCEPTION_HANDLER, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_USER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_USER, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_USER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_USER, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_USER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_USER, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_TIME_OVER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_TIME_OVER, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_TOO_MANY_FRIEND:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_TOO_MANY_FRIEND, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_WAREHOUSE_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_WAREHOUSE_LIMIT, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBAG_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBAG_LIMIT, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBOX_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBOX_LIMIT, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_BLOCK_LIST_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_BLOCK_LIST_LIMIT, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_COLLABORATOR_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_COLLABORATOR_LIMIT, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_APPLY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_APPLY, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_APPLY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_APPLY, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SHOP_TIME_OVER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_SHOP_TIME_OVER, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_SHOP_SHORT_OF_ITEM_COUNT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_SHOP_SHORT_OF_ITEM_COUNT, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_FACEBOOK_CONNECTED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_FACEBOOK_CONNECTED, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_CODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_CODE, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_AUTH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_AUTH, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_PAYMENT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_PAYMENT, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_INVALID:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_INVALID, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_USED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_USED, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_JOB_LEVEL_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_JOB_LEVEL_LIMIT, writer);
                break;
            case global::Protocol.ResultCode.RESULT_CODE_ERROR_UNDER_INVESTIGATION:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RESULT_CODE_ERROR_UNDER_INVESTIGATION, writer);
                break;
            case global::Protocol.ResultCode.DB_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.DB_ERROR, writer);
                break;
            case global::Protocol.ResultCode.NOT_UPDATE_DATA:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.NOT_UPDATE_DATA, writer);
                break;
            // A numeric value cast into ResultCode that matches no named member lands here.
            // ThrowEnumException raises rather than writing it, leaving the field header already
            // written and the output incomplete.
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, resultCode);
                break;
            }
        }
        {
            // result_message is skipped only when null. An empty string is still written as field
            // 2 with a zero-length body.
            string resultMessage = obj.result_message;
            if (resultMessage != null)
            {
                // Field 2 header is (2<<3)|2 = 0x12, followed by the UTF-8 byte length and the
                // bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(resultMessage, writer);
            }
        }
        {
            // Field 3 carries critical_code as a varint.
            global::Protocol.CriticalCode criticalCode = obj.critical_code;
            // RESULT_CODE_SUCCESS is treated as the default and not written. A reader that finds
            // no field 3 therefore leaves critical_code at whatever value the S2C_Header
            // constructor gives it.
            if (criticalCode != global::Protocol.CriticalCode.RESULT_CODE_SUCCESS)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                // Maps each named CriticalCode member to its integer value. Any other value throws
                // below.
                switch (criticalCode)
                {
                case global::Protocol.CriticalCode.RESULT_CODE_SUCCESS:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_SUCCESS, writer);
                    break;
                case global::Protocol.CriticalCode.RESULT_CODE_ERROR_PROTBUF:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_PROTBUF, writer);
                    break;
                case global::Protocol.CriticalCode.RESULT_CODE_ERROR_CRYPT:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_CRYPT, writer);
                    break;
                case global::Protocol.CriticalCode.RESULT_CODE_ERROR_NO_REQUEST:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_NO_REQUEST, writer);
                    break;
                case global::Protocol.CriticalCode.RESULT_CODE_ERROR_NO_HANDLER:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_NO_HANDLER, writer);
                    break;
                case global::Protocol.CriticalCode.RESULT_CODE_ERROR_EXCEPTION:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_EXCEPTION, writer);
                    break;
                case global::Protocol.CriticalCode.RESULT_CODE_ERROR_NOT_INITIALIZED:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_NOT_INITIALIZED, writer);
                    break;
                case global::Protocol.CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_CRITICAL:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_CRITICAL, writer);
                    break;
                case global::Protocol.CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE_CRITICAL:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE_CRITICAL, writer);
                    break;
                case global::Protocol.CriticalCode.RESULT_CODE_ERROR_M_VERSION:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_M_VERSION, writer);
                    break;
                case global::Protocol.CriticalCode.RESULT_CODE_ERROR_ILLEGAL_REQ_ORDER:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_ILLEGAL_REQ_ORDER, writer);
                    break;
                default:
                    // A CriticalCode value with no named member throws through ThrowEnumException
                    // after the field-3 header has been emitted.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, criticalCode);
                    break;
                }
            }
        }
        {
            // stack_trace is written only when it is both non-null and non-empty. This differs
            // from result_message, for which only null is skipped.
            string stackTrace = obj.stack_trace;
            if (stackTrace != null)
            {
                if (stackTrace != "")
                {
                    // Field 4 header is (4<<3)|2 = 0x22.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(stackTrace, writer);
                }
            }
        }
        // Round-trips any unknown fields that were captured when this header was read.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes S2C_Header, validating both enum fields against their named members. An integer with
    /// no matching member throws instead of being stored.
    /// </summary>
    private static global::Protocol.S2C_Header Read(global::Protocol.S2C_Header obj, global::ProtoBuf.ProtoReader reader)
    {
        // Scratch variable reused across iterations. It is overwritten on every field-1 read, and
        // every branch of the inner switch either assigns it or throws, so a stale value is never
        // stored.
        global::Protocol.ResultCode resultCode = default(global::Protocol.ResultCode);
        // Scratch variable for field 3, following the same assign-or-throw rule as resultCode.
        global::Protocol.CriticalCode criticalCode = default(global::Protocol.CriticalCode);
        int field;
        // Fields are processed in wire order, and a repeated field overwrites its previous value.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            string text;
            switch (field)
            {
            // Field 1 holds result_code as a varint int32.
            case 1:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
                value = reader.ReadInt32();
                // Translates the raw integer back to a ResultCode by matching each named member.
                // If 0x08 0x00 is read, for example, the case whose member has integer 0 is
                // selected, whichever name that is.
                switch (value)
                {
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_PARAM:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_PARAM;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_UNKNOWN:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_UNKNOWN;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_NPC:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_NPC;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_NPC:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_NPC;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_SEQUENCE_NO:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_SEQUENCE_NO;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_CLEAR:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_CLEAR;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_APPEAR:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_NOT_APPEAR;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_CLEAR:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_CLEAR;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_APPEAR:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_PHASE_ALREADY_APPEAR;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_ALREADY_CLEARED:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_SEQUENCE_ALREADY_CLEARED;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_LEVEL:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_LEVEL;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_STAMINA:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_STAMINA;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_ITEM:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_ITEM;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GOLD:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GOLD;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GEM:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_GEM;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_LEVEL:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_LEVEL;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_STAMINA:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_STAMINA;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_ITEM:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_OVER_ITEM;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_CURRENCY_MISMATCH:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_CURRENCY_MISMATCH;
                    break;
                case (int)global::Protocol.ResultCode.SUCCESS:
                    resultCode = global::Protocol.ResultCode.SUCCESS;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_MENTENANCE:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_MENTENANCE;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_EXCEPTION_HANDLER:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_EXCEPTION_HANDLER;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_USER:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_NOT_EXIST_USER;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_USER:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_EXIST_USER;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_USER:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_USER;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_TIME_OVER:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_TIME_OVER;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_TOO_MANY_FRIEND:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_TOO_MANY_FRIEND;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_WAREHOUSE_LIMIT:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_WAREHOUSE_LIMIT;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBAG_LIMIT:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBAG_LIMIT;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBOX_LIMIT:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_ITEMBOX_LIMIT;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_BLOCK_LIST_LIMIT:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_BLOCK_LIST_LIMIT;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_COLLABORATOR_LIMIT:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_COLLABORATOR_LIMIT;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_APPLY:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_PROHIBIT_APPLY;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_APPLY:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_APPLY;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_SHOP_TIME_OVER:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_SHOP_TIME_OVER;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_SHOP_SHORT_OF_ITEM_COUNT:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_SHOP_SHORT_OF_ITEM_COUNT;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_FACEBOOK_CONNECTED:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_FACEBOOK_CONNECTED;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_CODE:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_INVALID_CODE;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_AUTH:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_AUTH;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_PAYMENT:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_HSP_PAYMENT;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_INVALID:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_INVALID;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_USED:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_USED;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_JOB_LEVEL_LIMIT:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_JOB_LEVEL_LIMIT;
                    break;
                case (int)global::Protocol.ResultCode.RESULT_CODE_ERROR_UNDER_INVESTIGATION:
                    resultCode = global::Protocol.ResultCode.RESULT_CODE_ERROR_UNDER_INVESTIGATION;
                    break;
                case (int)global::Protocol.ResultCode.DB_ERROR:
                    resultCode = global::Protocol.ResultCode.DB_ERROR;
                    break;
                case (int)global::Protocol.ResultCode.NOT_UPDATE_DATA:
                    resultCode = global::Protocol.ResultCode.NOT_UPDATE_DATA;
                    break;
                default:
                    // An integer that matches no ResultCode member raises through the reader. The
                    // object is left with whatever fields were read before this one.
                    reader.ThrowEnumException(typeof(global::Protocol.ResultCode), value);
                    break;
                }
                // Reached only after a successful match, so result_code always holds a named
                // member when assigned here.
                obj.result_code = resultCode;
                continue;
            // Field 2, result_message, is a length-delimited UTF-8 string.
            case 2:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
                text = reader.ReadString();
                // A null read result leaves the existing result_message unchanged. An empty string
                // does replace it.
                if (text != null)
                {
                    obj.result_message = text;
                }
                continue;
            // Field 3 carries critical_code. When the writer skipped it for RESULT_CODE_SUCCESS,
            // this case simply never runs.
            case 3:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
                value = reader.ReadInt32();
                // Matches the raw integer against each named CriticalCode member. There is no
                // fallback value for unknown integers.
                switch (value)
                {
                case (int)global::Protocol.CriticalCode.RESULT_CODE_SUCCESS:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_SUCCESS;
                    break;
                case (int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_PROTBUF:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_ERROR_PROTBUF;
                    break;
                case (int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_CRYPT:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_ERROR_CRYPT;
                    break;
                case (int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_NO_REQUEST:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_ERROR_NO_REQUEST;
                    break;
                case (int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_NO_HANDLER:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_ERROR_NO_HANDLER;
                    break;
                case (int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_EXCEPTION:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_ERROR_EXCEPTION;
                    break;
                case (int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_NOT_INITIALIZED:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_ERROR_NOT_INITIALIZED;
                    break;
                case (int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_CRITICAL:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_CRITICAL;
                    break;
                case (int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE_CRITICAL:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE_CRITICAL;
                    break;
                case (int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_M_VERSION:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_ERROR_M_VERSION;
                    break;
                case (int)global::Protocol.CriticalCode.RESULT_CODE_ERROR_ILLEGAL_REQ_ORDER:
                    criticalCode = global::Protocol.CriticalCode.RESULT_CODE_ERROR_ILLEGAL_REQ_ORDER;
                    break;
                default:
                    // Unknown CriticalCode integers throw here, and obj.critical_code keeps its
                    // previous value.
                    reader.ThrowEnumException(typeof(global::Protocol.CriticalCode), value);
                    break;
                }
                // Stores the validated code. A later field-3 occurrence in the same message would
                // overwrite it.
                obj.critical_code = criticalCode;
                continue;
            // Field 4, stack_trace. It arrives only when the writer had a non-empty string.
            case 4:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
                text = reader.ReadString();
                // As with field 2, only a null result keeps the old value.
                if (text != null)
                {
                    obj.stack_trace = text;
                }
                continue;
            }
            // Field numbers outside 1–4 are copied into extension data so they can be written back
            // unchanged.
            if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
            reader.AppendExtensionData(obj);
        }
        // An input with no fields still returns a new S2C_Header, in which every field is left at
        // its constructor value.
        if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
        return obj;
    }
    /// <summary>
    /// Encodes S2C_Login as up to sixteen numbered fields in ascending order, followed by any
    /// retained unknown fields. Some fields are always written. Others are skipped for null, empty,
    /// false, zero or a default enum value, as noted at each block.
    /// </summary>
    private static void Write(global::Protocol.S2C_Login obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard. A subclass of S2C_Login is rejected before any output.
        if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.S2C_Login))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_Login), ((object)obj).GetType());


        {
            // Declared in the outer block and assigned in field 3's block. Its scope covers fields
            // 1 to 3.
            global::Protocol.UserFacilities facilities;
            {
                // user_id is written even when it is 0. A reader therefore always sees field 1
                // from this writer.
                long userId = obj.user_id;
                // Field 1 uses a 64-bit varint, so ids up to long.MaxValue fit. Header byte 0x08.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
            }
            {
                // auth_ticket is omitted only when null. An empty string still produces field 2
                // with length 0.
                string authTicket = obj.auth_ticket;
                if (authTicket != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(authTicket, writer);
                }
            }
            {
                // A null user_facilities omits field 3 entirely.
                facilities = obj.user_facilities;
                if ((object)facilities != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // The nested UserFacilities is written between StartSubItem and EndSubItem so
                    // its byte length can precede it, under header (3<<3)|2 = 0x1A.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(facilities, writer);
                    Write(facilities, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            // read_help_id is written unpacked, with one field-4 header per element. A list [7, 9]
            // becomes 20 07 20 09. A null or empty list writes nothing.
            global::System.Collections.Generic.List<int> readHelpIds = obj.read_help_id;
            if (readHelpIds != null)
            {
                // Header 0x20 is (4<<3)|0. Each element is an int32 varint in list order.
                foreach (int id in readHelpIds) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(id, writer); }
            }
        }
        {
            // message_flg_id follows the same unpacked layout under field 5, header 0x28, one
            // record per element.
            global::System.Collections.Generic.List<int> messageFlagIds = obj.message_flg_id;
            if (messageFlagIds != null)
            {
                foreach (int id in messageFlagIds) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(id, writer); }
            }
        }
        {
            // update_fb_friend is emitted only when true. False is represented by absence of field
            // 6.
            bool updateFbFriend = obj.update_fb_friend;
            if (updateFbFriend)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(updateFbFriend, writer);
            }
        }
        {
            // server_unix_time has no zero check, so field 7 (header 0x38) appears in every
            // message. It is an int32 varint.
            int serverUnixTime = obj.server_unix_time;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(serverUnixTime, writer);
        }
        {
            // server_ip is skipped only when null. An empty value is still written as field 8.
            string serverIp = obj.server_ip;
            if (serverIp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(serverIp, writer);
            }
        }
        {
            // server_version follows the same null-only rule, under field 9.
            string serverVersion = obj.server_version;
            if (serverVersion != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(serverVersion, writer);
            }
        }
        {
            // randam_msg_serial_id is written unpacked as field 10, header (10<<3)|0 = 0x50, one
            // record per element.
            global::System.Collections.Generic.List<int> randomMessageSerialIds = obj.randam_msg_serial_id;
            if (randomMessageSerialIds != null)
            {
                foreach (int id in randomMessageSerialIds) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(id, writer); }
            }
        }
        {
            // country_code is skipped when null or empty. Both cases read back identically, as an
            // absent field 11.
            string countryCode = obj.country_code;
            if (countryCode != null)
            {
                if (countryCode != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(countryCode, writer);
                }
            }
        }
        {
            // LANGUAGE_TYPE_ENGLISH is treated as the default and omitted. Only other values
            // produce field 12.
            global::Protocol.LanguageType languageType = obj.language_type;
            if (languageType != global::Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                // Only the two named members are accepted. Any other value cast into LanguageType
                // throws after the field-12 header is written.
                switch (languageType)
                {
                case global::Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH, writer);
                    break;
                case global::Protocol.LanguageType.LANGUAGE_TYPE_JAPANESE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.LanguageType.LANGUAGE_TYPE_JAPANESE, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, languageType);
                    break;
                }
            }
        }
        {
            // help_id, like country_code, is omitted when null or empty. Otherwise it is written
            // as field 13, header 0x6A.
            string helpId = obj.help_id;
            if (helpId != null)
            {
                if (helpId != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(helpId, writer);
                }
            }
        }
        // Skips field 14 when interrupt_stage_status equals the enum's default value, which is
        // whichever member has integer 0.
        if (obj.interrupt_stage_status != default(global::Protocol.InterruptStageStatusType)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            // The two named members are written as the literal integers 0 and 1, not through
            // casts. Any other value throws.
            switch (obj.interrupt_stage_status) {
                case global::Protocol.InterruptStageStatusType.INTERRUPT_STAGE_NONE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::Protocol.InterruptStageStatusType.INTERRUPT_STAGE_EXIST:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj.interrupt_stage_status);
                    break;
            }
        }
        // dungeon_start_status is omitted when 0. Field 15 has header (15<<3)|0 = 120 = 0x78,
        // still a single byte.
        if (obj.dungeon_start_status != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.dungeon_start_status, writer);
        }
        // Field 16 is the first one whose header needs two bytes: (16<<3)|0 = 128 encodes as 80
        // 01. It is omitted when dungeon_floor_id is 0.
        if (obj.dungeon_floor_id != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.dungeon_floor_id, writer);
        }
        // Unknown fields captured on an earlier read are appended last, after field 16.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
