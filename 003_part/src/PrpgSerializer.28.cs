public sealed partial class PrpgSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads an S2C_GetUserStageScore and merges into obj when one is passed in; obj may also be
    /// null. Only field numbers 1, 3 and 4 are mapped to members. Every other number, 2 included,
    /// is kept as extension data rather than dropped.
    /// </summary>
    private static global::Protocol.S2C_GetUserStageScore Read(global::Protocol.S2C_GetUserStageScore obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            switch (field)
            {
            case 1:
                // The object is created on the first field that arrives and registered with
                // NoteObject before any value is stored. This keeps the reader's object tracking
                // on the same instance this method returns.
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageScore()), reader);
                value = reader.ReadInt32();
                obj.map_id = value;
                continue;
            case 3:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageScore()), reader);
                value = reader.ReadInt32();
                obj.stage_id = value;
                continue;
            case 4:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageScore()), reader);
                {
                    // Passing the current stageScore lets the nested read merge into it instead of
                    // replacing it. If field 4 appears more than once, every occurrence updates
                    // the same instance.
                    global::Protocol.StageScore existing = obj.stageScore;
                    // StartSubItem and EndSubItem bracket the length-prefixed sub-message, and the
                    // nested read has to stop exactly at its end. Keep the two calls paired around
                    // the nested Read.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Protocol.StageScore item = Read(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::Protocol.StageScore score = item;
                    // Only a non-null result replaces the member, so an existing score is never
                    // cleared by this step.
                    if ((object)score != null)
                    {
                        obj.stageScore = score;
                    }
                    continue;
                }
            }
            // Any field number without a case lands here. AppendExtensionData stores the raw field
            // on obj so that Write can emit it again and unknown fields survive a round trip.
            if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageScore()), reader);
            reader.AppendExtensionData(obj);
        }
        // An empty payload has no field headers, so the object is created here instead. Callers
        // always get a non-null result, even for zero bytes of input.
        if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageScore()), reader);
        return obj;
    }
    /// <summary>
    /// Writes S2C_GetUserStageStar. star_count is emitted on every call, zero included, so a reader
    /// always sees field 1.
    /// </summary>
    private static void Write(global::Protocol.S2C_GetUserStageStar obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass could carry members this writer does not
        // emit, so it throws rather than writing a partial message.
        if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.S2C_GetUserStageStar))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_GetUserStageStar), ((object)obj).GetType());
        int starCount = obj.star_count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(starCount, writer);
        // Extension data gathered by Read is written after the known fields, which keeps unknown
        // fields on a round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads S2C_GetUserStageStar. When field 1 is absent, star_count keeps whatever value the
    /// object already holds.
    /// </summary>
    private static global::Protocol.S2C_GetUserStageStar Read(global::Protocol.S2C_GetUserStageStar obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            switch (field)
            {
            case 1:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageStar()), reader);
                value = reader.ReadInt32();
                obj.star_count = value;
                continue;
            }
            if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageStar()), reader);
            reader.AppendExtensionData(obj);
        }
        if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStageStar()), reader);
        return obj;
    }
    /// <summary>
    /// Writes each StarData entry as its own length-prefixed field 1 item. A null list and an empty
    /// list both write nothing, so a reader cannot tell them apart.
    /// </summary>
    private static void Write(global::Protocol.S2C_GetUserStarList obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.S2C_GetUserStarList))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_GetUserStarList), ((object)obj).GetType());
        {
            global::System.Collections.Generic.List<global::Protocol.StarData> starData = obj.star_data;
            if (starData != null) { global::System.Collections.Generic.List<global::Protocol.StarData> list = starData; { foreach (var item in list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer); Write(item, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token, writer); } } }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the star list. Entries are appended after whatever star_data already holds, so merging
    /// into an existing object adds to the list rather than replacing it.
    /// </summary>
    private static global::Protocol.S2C_GetUserStarList Read(global::Protocol.S2C_GetUserStarList obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int fieldNumber;
            switch (field)
            {
            case 1:
                {
                    if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStarList()), reader);
                    global::System.Collections.Generic.List<global::Protocol.StarData> starData = obj.star_data;
                    if (starData == null) starData = new global::System.Collections.Generic.List<global::Protocol.StarData>();
                    // The field number is captured so that TryReadFieldHeader can take consecutive
                    // entries of the same number in one pass. Entries separated by other fields
                    // come back through the outer loop and are still appended in arrival order.
                    fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::Protocol.StarData> list = starData;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each entry is read into a fresh instance because null is passed in, so
                        // list items never share state. List order matches wire order, and
                        // duplicates are kept as separate items.
                        global::Protocol.StarData item = Read((global::Protocol.StarData)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
            }
            if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStarList()), reader);
            reader.AppendExtensionData(obj);
        }
        if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_GetUserStarList()), reader);
        return obj;
    }
    /// <summary>
    /// Writes the common reply header. result_code is always written. critical_code is skipped when
    /// NONE, stack_trace when null or empty, and result_message only when null.
    /// </summary>
    private static void Write(global::Protocol.S2C_Header obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.S2C_Header))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_Header), ((object)obj).GetType());
        {
            global::Protocol.ResultCode resultCode = obj.result_code;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Each known ResultCode has its own case. A value outside this list, such as an
            // integer cast to the enum, throws instead of being written. A new enum member needs a
            // case both here and in Read, or writing it fails.
            switch (resultCode)
            {
            case global::Protocol.ResultCode.VERSION_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.VERSION_ERROR, writer);
                break;
            case global::Protocol.ResultCode.CLIENT_VERSION_UPDATE_EXIST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.CLIENT_VERSION_UPDATE_EXIST, writer);
                break;
            case global::Protocol.ResultCode.VERSION_UNKNOWN_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.VERSION_UNKNOWN_ERROR, writer);
                break;
            case global::Protocol.ResultCode.REQUIRE_RELOGIN_WITH_SESSION_TIMEOUT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.REQUIRE_RELOGIN_WITH_SESSION_TIMEOUT, writer);
                break;
            case global::Protocol.ResultCode.SEVERE_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.SEVERE_ERROR, writer);
                break;
            case global::Protocol.ResultCode.REQUIRE_RELOGIN_SEVERE_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.REQUIRE_RELOGIN_SEVERE_ERROR, writer);
                break;
            case global::Protocol.ResultCode.RECEIPT_DUPLICATE_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.RECEIPT_DUPLICATE_ERROR, writer);
                break;
            case global::Protocol.ResultCode.REQUIRE_RELOGIN_THAT_NOT_PUB_COUNTRY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.REQUIRE_RELOGIN_THAT_NOT_PUB_COUNTRY, writer);
                break;
            case global::Protocol.ResultCode.REQUIRE_RELOGIN_REVIEW_TROUBLE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.REQUIRE_RELOGIN_REVIEW_TROUBLE, writer);
                break;
            case global::Protocol.ResultCode.IS_NOT_ENABLED_ANDROID_TOKEN_KEY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.IS_NOT_ENABLED_ANDROID_TOKEN_KEY, writer);
                break;
            case global::Protocol.ResultCode.REQUIRE_RELOGIN_FBID_NOT_ENABLED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.REQUIRE_RELOGIN_FBID_NOT_ENABLED, writer);
                break;
            case global::Protocol.ResultCode.REQUIRE_RELOGIN_UUID_NOT_ENABLED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.REQUIRE_RELOGIN_UUID_NOT_ENABLED, writer);
                break;
            case global::Protocol.ResultCode.REQUIRE_RELOGIN_ERROR_B:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.REQUIRE_RELOGIN_ERROR_B, writer);
                break;
            case global::Protocol.ResultCode.ANDROID_LICENSE_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.ANDROID_LICENSE_ERROR, writer);
                break;
            case global::Protocol.ResultCode.AUTOMATION_REGIST_IS_INVALID:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.AUTOMATION_REGIST_IS_INVALID, writer);
                break;
            case global::Protocol.ResultCode.USER_TERMINATE_BY_BAN:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.USER_TERMINATE_BY_BAN, writer);
                break;
            case global::Protocol.ResultCode.WEB_PARSE_FAIL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.WEB_PARSE_FAIL, writer);
                break;
            case global::Protocol.ResultCode.WEB_CONNECT_FAIL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.WEB_CONNECT_FAIL, writer);
                break;
            case global::Protocol.ResultCode.WEB_HTTP_RESULT_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.WEB_HTTP_RESULT_ERROR, writer);
                break;
            case global::Protocol.ResultCode.MASTERDATA_USER_MISSING:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.MASTERDATA_USER_MISSING, writer);
                break;
            case global::Protocol.ResultCode.SOCIAL_DATA_ACCESS_FAILED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.SOCIAL_DATA_ACCESS_FAILED, writer);
                break;
            case global::Protocol.ResultCode.SUCCESS_OR_INDIVISUAL_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.SUCCESS_OR_INDIVISUAL_ERROR, writer);
                break;
            case global::Protocol.ResultCode.ID_NUMBER_IS_INCONSISTENCY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.ID_NUMBER_IS_INCONSISTENCY, writer);
                break;
            case global::Protocol.ResultCode.HOUSE_ITEM_EMPTY:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.HOUSE_ITEM_EMPTY, writer);
                break;
            case global::Protocol.ResultCode.GIFT_KEY_OVER_USE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.GIFT_KEY_OVER_USE, writer);
                break;
            case global::Protocol.ResultCode.GIFT_KEY_NOT_USE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.GIFT_KEY_NOT_USE, writer);
                break;
            case global::Protocol.ResultCode.CARD_MASTER_DATA_NOT_EXIST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.CARD_MASTER_DATA_NOT_EXIST, writer);
                break;
            case global::Protocol.ResultCode.BOSS_SPEED_VICTORY_DATA_NOT_EXIST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.BOSS_SPEED_VICTORY_DATA_NOT_EXIST, writer);
                break;
            case global::Protocol.ResultCode.FRIEND_ALREADY_HELPNATED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.FRIEND_ALREADY_HELPNATED, writer);
                break;
            case global::Protocol.ResultCode.FRIEND_INVITATABLE_OVERED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.FRIEND_INVITATABLE_OVERED, writer);
                break;
            case global::Protocol.ResultCode.FRIEND_MAXED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.FRIEND_MAXED, writer);
                break;
            case global::Protocol.ResultCode.FRIEND_INVITATABLE_NOT_OVERED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.FRIEND_INVITATABLE_NOT_OVERED, writer);
                break;
            case global::Protocol.ResultCode.DISCOVER_HELPENABLE_NUM_ERROR:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.DISCOVER_HELPENABLE_NUM_ERROR, writer);
                break;
            case global::Protocol.ResultCode.DISCOVER_ALREADY_HELPED:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.DISCOVER_ALREADY_HELPED, writer);
                break;
            case global::Protocol.ResultCode.DISCOVER_HELPENABLE_ALREADY_HAVE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.DISCOVER_HELPENABLE_ALREADY_HAVE, writer);
                break;
            case global::Protocol.ResultCode.PARTY_ALREADY_JOIN:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.PARTY_ALREADY_JOIN, writer);
                break;
            case global::Protocol.ResultCode.SKILL_COST_OVER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.SKILL_COST_OVER, writer);
                break;
            case global::Protocol.ResultCode.HONOR_NOT_ENOUGH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.HONOR_NOT_ENOUGH, writer);
                break;
            case global::Protocol.ResultCode.GOLD_NOT_ENOUGH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.GOLD_NOT_ENOUGH, writer);
                break;
            case global::Protocol.ResultCode.GEMSTONE_NOT_ENOUGH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.GEMSTONE_NOT_ENOUGH, writer);
                break;
            case global::Protocol.ResultCode.ITEM_NOT_ENOUGH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.ITEM_NOT_ENOUGH, writer);
                break;
            case global::Protocol.ResultCode.STAMINA_NOT_ENOUGH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.STAMINA_NOT_ENOUGH, writer);
                break;
            case global::Protocol.ResultCode.GIFT_KEY_OVER_TIME_LIMIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.GIFT_KEY_OVER_TIME_LIMIT, writer);
                break;
            case global::Protocol.ResultCode.NONE_EQUIPMENTS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.NONE_EQUIPMENTS, writer);
                break;
            case global::Protocol.ResultCode.NONE_STAGE_RECORD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.NONE_STAGE_RECORD, writer);
                break;
            case global::Protocol.ResultCode.NONE_STAMINA_SHOP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.NONE_STAMINA_SHOP, writer);
                break;
            case global::Protocol.ResultCode.NONE_SKILL_COST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.NONE_SKILL_COST, writer);
                break;
            case global::Protocol.ResultCode.NONE_LIMITED_SHOP_STOCK:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.NONE_LIMITED_SHOP_STOCK, writer);
                break;
            case global::Protocol.ResultCode.CARD_NOT_FOUND:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.ResultCode.CARD_NOT_FOUND, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, resultCode);
                break;
            }
        }
        {
            string resultMessage = obj.result_message;
            if (resultMessage != null)
            {
                // Only null is skipped, so an empty message is still sent as field 2. stack_trace
                // is handled differently and drops empty strings too.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(resultMessage, writer);
            }
        }
        {
            global::Protocol.CriticalCode criticalCode = obj.critical_code;
            // NONE is the skip value and is never put on the wire. On read, a missing field 3
            // leaves critical_code as the object already holds it, so a round trip returns NONE
            // only when that is the object's starting value.
            if (criticalCode != global::Protocol.CriticalCode.NONE)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                switch (criticalCode)
                {
                case global::Protocol.CriticalCode.NONE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.NONE, writer);
                    break;
                case global::Protocol.CriticalCode.FORCE_TERMINATE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.FORCE_TERMINATE, writer);
                    break;
                case global::Protocol.CriticalCode.VERSION_ERROR:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.VERSION_ERROR, writer);
                    break;
                case global::Protocol.CriticalCode.BEFORE_USE_TOOL:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.BEFORE_USE_TOOL, writer);
                    break;
                case global::Protocol.CriticalCode.USE_TOOL:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.USE_TOOL, writer);
                    break;
                case global::Protocol.CriticalCode.WAIT_REVERT:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.WAIT_REVERT, writer);
                    break;
                case global::Protocol.CriticalCode.TIMING_ERROR:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.TIMING_ERROR, writer);
                    break;
                case global::Protocol.CriticalCode.ATE_ERROR:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.ATE_ERROR, writer);
                    break;
                case global::Protocol.CriticalCode.BATTLE_INTERCEPT:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.BATTLE_INTERCEPT, writer);
                    break;
                case global::Protocol.CriticalCode.VALIDATION_ERROR:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.VALIDATION_ERROR, writer);
                    break;
                case global::Protocol.CriticalCode.MAINTENANCE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.CriticalCode.MAINTENANCE, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, criticalCode);
                    break;
                }
            }
        }
        {
            string stackTrace = obj.stack_trace;
            if (stackTrace != null)
            {
                // Both null and empty strings are omitted. After a round trip, stack_trace holds
                // the object's initial value in either case, so the two are not distinguished.
                if (stackTrace != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(stackTrace, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the header and merges into obj when one is given. Fields absent from the stream leave
    /// their members untouched. This includes result_code, even though Write always sends it.
    /// </summary>
    private static global::Protocol.S2C_Header Read(global::Protocol.S2C_Header obj, global::ProtoBuf.ProtoReader reader)
    {
        // These locals carry the decoded enum from the switch to the assignment. They reach obj
        // only when their field is present in the stream.
        global::Protocol.ResultCode resultCode = default(global::Protocol.ResultCode);
        global::Protocol.CriticalCode criticalCode = default(global::Protocol.CriticalCode);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            string text;
            switch (field)
            {
            case 1:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
                value = reader.ReadInt32();
                // Only listed numbers are accepted. Any other value reaches ThrowEnumException,
                // which throws, so an unknown code aborts the whole read instead of being stored.
                // Both ends must share the same ResultCode list.
                switch (value)
                {
                case (int)global::Protocol.ResultCode.VERSION_ERROR:
                    resultCode = global::Protocol.ResultCode.VERSION_ERROR;
                    break;
                case (int)global::Protocol.ResultCode.CLIENT_VERSION_UPDATE_EXIST:
                    resultCode = global::Protocol.ResultCode.CLIENT_VERSION_UPDATE_EXIST;
                    break;
                case (int)global::Protocol.ResultCode.VERSION_UNKNOWN_ERROR:
                    resultCode = global::Protocol.ResultCode.VERSION_UNKNOWN_ERROR;
                    break;
                case (int)global::Protocol.ResultCode.REQUIRE_RELOGIN_WITH_SESSION_TIMEOUT:
                    resultCode = global::Protocol.ResultCode.REQUIRE_RELOGIN_WITH_SESSION_TIMEOUT;
                    break;
                case (int)global::Protocol.ResultCode.SEVERE_ERROR:
                    resultCode = global::Protocol.ResultCode.SEVERE_ERROR;
                    break;
                case (int)global::Protocol.ResultCode.REQUIRE_RELOGIN_SEVERE_ERROR:
                    resultCode = global::Protocol.ResultCode.REQUIRE_RELOGIN_SEVERE_ERROR;
                    break;
                case (int)global::Protocol.ResultCode.RECEIPT_DUPLICATE_ERROR:
                    resultCode = global::Protocol.ResultCode.RECEIPT_DUPLICATE_ERROR;
                    break;
                case (int)global::Protocol.ResultCode.REQUIRE_RELOGIN_THAT_NOT_PUB_COUNTRY:
                    resultCode = global::Protocol.ResultCode.REQUIRE_RELOGIN_THAT_NOT_PUB_COUNTRY;
                    break;
                case (int)global::Protocol.ResultCode.REQUIRE_RELOGIN_REVIEW_TROUBLE:
                    resultCode = global::Protocol.ResultCode.REQUIRE_RELOGIN_REVIEW_TROUBLE;
                    break;
                case (int)global::Protocol.ResultCode.IS_NOT_ENABLED_ANDROID_TOKEN_KEY:
                    resultCode = global::Protocol.ResultCode.IS_NOT_ENABLED_ANDROID_TOKEN_KEY;
                    break;
                case (int)global::Protocol.ResultCode.REQUIRE_RELOGIN_FBID_NOT_ENABLED:
                    resultCode = global::Protocol.ResultCode.REQUIRE_RELOGIN_FBID_NOT_ENABLED;
                    break;
                case (int)global::Protocol.ResultCode.REQUIRE_RELOGIN_UUID_NOT_ENABLED:
                    resultCode = global::Protocol.ResultCode.REQUIRE_RELOGIN_UUID_NOT_ENABLED;
                    break;
                case (int)global::Protocol.ResultCode.REQUIRE_RELOGIN_ERROR_B:
                    resultCode = global::Protocol.ResultCode.REQUIRE_RELOGIN_ERROR_B;
                    break;
                case (int)global::Protocol.ResultCode.ANDROID_LICENSE_ERROR:
                    resultCode = global::Protocol.ResultCode.ANDROID_LICENSE_ERROR;
                    break;
                case (int)global::Protocol.ResultCode.AUTOMATION_REGIST_IS_INVALID:
                    resultCode = global::Protocol.ResultCode.AUTOMATION_REGIST_IS_INVALID;
                    break;
                case (int)global::Protocol.ResultCode.USER_TERMINATE_BY_BAN:
                    resultCode = global::Protocol.ResultCode.USER_TERMINATE_BY_BAN;
                    break;
                case (int)global::Protocol.ResultCode.WEB_PARSE_FAIL:
                    resultCode = global::Protocol.ResultCode.WEB_PARSE_FAIL;
                    break;
                case (int)global::Protocol.ResultCode.WEB_CONNECT_FAIL:
                    resultCode = global::Protocol.ResultCode.WEB_CONNECT_FAIL;
                    break;
                case (int)global::Protocol.ResultCode.WEB_HTTP_RESULT_ERROR:
                    resultCode = global::Protocol.ResultCode.WEB_HTTP_RESULT_ERROR;
                    break;
                case (int)global::Protocol.ResultCode.MASTERDATA_USER_MISSING:
                    resultCode = global::Protocol.ResultCode.MASTERDATA_USER_MISSING;
                    break;
                case (int)global::Protocol.ResultCode.SOCIAL_DATA_ACCESS_FAILED:
                    resultCode = global::Protocol.ResultCode.SOCIAL_DATA_ACCESS_FAILED;
                    break;
                case (int)global::Protocol.ResultCode.SUCCESS_OR_INDIVISUAL_ERROR:
                    resultCode = global::Protocol.ResultCode.SUCCESS_OR_INDIVISUAL_ERROR;
                    break;
                case (int)global::Protocol.ResultCode.ID_NUMBER_IS_INCONSISTENCY:
                    resultCode = global::Protocol.ResultCode.ID_NUMBER_IS_INCONSISTENCY;
                    break;
                case (int)global::Protocol.ResultCode.HOUSE_ITEM_EMPTY:
                    resultCode = global::Protocol.ResultCode.HOUSE_ITEM_EMPTY;
                    break;
                case (int)global::Protocol.ResultCode.GIFT_KEY_OVER_USE:
                    resultCode = global::Protocol.ResultCode.GIFT_KEY_OVER_USE;
                    break;
                case (int)global::Protocol.ResultCode.GIFT_KEY_NOT_USE:
                    resultCode = global::Protocol.ResultCode.GIFT_KEY_NOT_USE;
                    break;
                case (int)global::Protocol.ResultCode.CARD_MASTER_DATA_NOT_EXIST:
                    resultCode = global::Protocol.ResultCode.CARD_MASTER_DATA_NOT_EXIST;
                    break;
                case (int)global::Protocol.ResultCode.BOSS_SPEED_VICTORY_DATA_NOT_EXIST:
                    resultCode = global::Protocol.ResultCode.BOSS_SPEED_VICTORY_DATA_NOT_EXIST;
                    break;
                case (int)global::Protocol.ResultCode.FRIEND_ALREADY_HELPNATED:
                    resultCode = global::Protocol.ResultCode.FRIEND_ALREADY_HELPNATED;
                    break;
                case (int)global::Protocol.ResultCode.FRIEND_INVITATABLE_OVERED:
                    resultCode = global::Protocol.ResultCode.FRIEND_INVITATABLE_OVERED;
                    break;
                case (int)global::Protocol.ResultCode.FRIEND_MAXED:
                    resultCode = global::Protocol.ResultCode.FRIEND_MAXED;
                    break;
                case (int)global::Protocol.ResultCode.FRIEND_INVITATABLE_NOT_OVERED:
                    resultCode = global::Protocol.ResultCode.FRIEND_INVITATABLE_NOT_OVERED;
                    break;
                case (int)global::Protocol.ResultCode.DISCOVER_HELPENABLE_NUM_ERROR:
                    resultCode = global::Protocol.ResultCode.DISCOVER_HELPENABLE_NUM_ERROR;
                    break;
                case (int)global::Protocol.ResultCode.DISCOVER_ALREADY_HELPED:
                    resultCode = global::Protocol.ResultCode.DISCOVER_ALREADY_HELPED;
                    break;
                case (int)global::Protocol.ResultCode.DISCOVER_HELPENABLE_ALREADY_HAVE:
                    resultCode = global::Protocol.ResultCode.DISCOVER_HELPENABLE_ALREADY_HAVE;
                    break;
                case (int)global::Protocol.ResultCode.PARTY_ALREADY_JOIN:
                    resultCode = global::Protocol.ResultCode.PARTY_ALREADY_JOIN;
                    break;
                case (int)global::Protocol.ResultCode.SKILL_COST_OVER:
                    resultCode = global::Protocol.ResultCode.SKILL_COST_OVER;
                    break;
                case (int)global::Protocol.ResultCode.HONOR_NOT_ENOUGH:
                    resultCode = global::Protocol.ResultCode.HONOR_NOT_ENOUGH;
                    break;
                case (int)global::Protocol.ResultCode.GOLD_NOT_ENOUGH:
                    resultCode = global::Protocol.ResultCode.GOLD_NOT_ENOUGH;
                    break;
                case (int)global::Protocol.ResultCode.GEMSTONE_NOT_ENOUGH:
                    resultCode = global::Protocol.ResultCode.GEMSTONE_NOT_ENOUGH;
                    break;
                case (int)global::Protocol.ResultCode.ITEM_NOT_ENOUGH:
                    resultCode = global::Protocol.ResultCode.ITEM_NOT_ENOUGH;
                    break;
                case (int)global::Protocol.ResultCode.STAMINA_NOT_ENOUGH:
                    resultCode = global::Protocol.ResultCode.STAMINA_NOT_ENOUGH;
                    break;
                case (int)global::Protocol.ResultCode.GIFT_KEY_OVER_TIME_LIMIT:
                    resultCode = global::Protocol.ResultCode.GIFT_KEY_OVER_TIME_LIMIT;
                    break;
                case (int)global::Protocol.ResultCode.NONE_EQUIPMENTS:
                    resultCode = global::Protocol.ResultCode.NONE_EQUIPMENTS;
                    break;
                case (int)global::Protocol.ResultCode.NONE_STAGE_RECORD:
                    resultCode = global::Protocol.ResultCode.NONE_STAGE_RECORD;
                    break;
                case (int)global::Protocol.ResultCode.NONE_STAMINA_SHOP:
                    resultCode = global::Protocol.ResultCode.NONE_STAMINA_SHOP;
                    break;
                case (int)global::Protocol.ResultCode.NONE_SKILL_COST:
                    resultCode = global::Protocol.ResultCode.NONE_SKILL_COST;
                    break;
                case (int)global::Protocol.ResultCode.NONE_LIMITED_SHOP_STOCK:
                    resultCode = global::Protocol.ResultCode.NONE_LIMITED_SHOP_STOCK;
                    break;
                case (int)global::Protocol.ResultCode.CARD_NOT_FOUND:
                    resultCode = global::Protocol.ResultCode.CARD_NOT_FOUND;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Protocol.ResultCode), value);
                    break;
                }
                obj.result_code = resultCode;
                continue;
            case 2:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
                text = reader.ReadString();
                // A null string leaves any existing result_message in place rather than clearing
                // it.
                if (text != null)
                {
                    obj.result_message = text;
                }
                continue;
            case 3:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
                value = reader.ReadInt32();
                // The same strict mapping applies to CriticalCode. An unlisted number throws, and
                // NONE arriving explicitly is accepted even though Write never sends it.
                switch (value)
                {
                case (int)global::Protocol.CriticalCode.NONE:
                    criticalCode = global::Protocol.CriticalCode.NONE;
                    break;
                case (int)global::Protocol.CriticalCode.FORCE_TERMINATE:
                    criticalCode = global::Protocol.CriticalCode.FORCE_TERMINATE;
                    break;
                case (int)global::Protocol.CriticalCode.VERSION_ERROR:
                    criticalCode = global::Protocol.CriticalCode.VERSION_ERROR;
                    break;
                case (int)global::Protocol.CriticalCode.BEFORE_USE_TOOL:
                    criticalCode = global::Protocol.CriticalCode.BEFORE_USE_TOOL;
                    break;
                case (int)global::Protocol.CriticalCode.USE_TOOL:
                    criticalCode = global::Protocol.CriticalCode.USE_TOOL;
                    break;
                case (int)global::Protocol.CriticalCode.WAIT_REVERT:
                    criticalCode = global::Protocol.CriticalCode.WAIT_REVERT;
                    break;
                case (int)global::Protocol.CriticalCode.TIMING_ERROR:
                    criticalCode = global::Protocol.CriticalCode.TIMING_ERROR;
                    break;
                case (int)global::Protocol.CriticalCode.ATE_ERROR:
                    criticalCode = global::Protocol.CriticalCode.ATE_ERROR;
                    break;
                case (int)global::Protocol.CriticalCode.BATTLE_INTERCEPT:
                    criticalCode = global::Protocol.CriticalCode.BATTLE_INTERCEPT;
                    break;
                case (int)global::Protocol.CriticalCode.VALIDATION_ERROR:
                    criticalCode = global::Protocol.CriticalCode.VALIDATION_ERROR;
                    break;
                case (int)global::Protocol.CriticalCode.MAINTENANCE:
                    criticalCode = global::Protocol.CriticalCode.MAINTENANCE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Protocol.CriticalCode), value);
                    break;
                }
                obj.critical_code = criticalCode;
                continue;
            case 4:
                if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
                // Like result_message, stack_trace is only overwritten when a string comes back.
                text = reader.ReadString();
                if (text != null)
                {
                    obj.stack_trace = text;
                }
                continue;
            }
            if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
            reader.AppendExtensionData(obj);
        }
        if ((object)obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::Protocol.S2C_Header()), reader);
        return obj;
    }
    /// <summary>
    /// Writes the login reply, with fields in number order from 1 to 13 followed by extension data.
    /// user_id and server_unix_time are always written. Each other field is skipped when it holds
    /// its skip value (null, empty, false or Japanese, depending on the field).
    /// </summary>
    private static void Write(global::Protocol.S2C_Login obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.S2C_Login))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.S2C_Login), ((object)obj).GetType());


        {
            global::Protocol.UserFacilities facilities;
            {
                long userId = obj.user_id;
                // user_id goes out as a 64-bit variant even when it is zero, so a reader always
                // receives field 1.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
            }
            {
                string authTicket = obj.auth_ticket;
                if (authTicket != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(authTicket, writer);
                }
            }
            {
                // A null user_facilities omits field 3 entirely. Otherwise it is nested with the
                // same sub-item bracketing used for other messages.
                facilities = obj.user_facilities;
                if ((object)facilities != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(facilities, writer);
                    Write(facilities, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            global::System.Collections.Generic.List<int> readHelpIds = obj.read_help_id;
            if (readHelpIds != null)
            {
                // Each id gets its own field 4 header rather than one packed block. An empty or
                // null list writes nothing, and order and duplicates are kept exactly as given.
                foreach (int id in readHelpIds) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(id, writer); }
            }
        }
        {
            global::System.Collections.Generic.List<int> messageFlagIds = obj.message_flg_id;
            if (messageFlagIds != null)
            {
                // message_flg_id uses the same unpacked layout on field 5. Each element carries
                // its own header.
                foreach (int id in messageFlagIds) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(id, writer); }
            }
        }
        {
            bool updateFbFriend = obj.update_fb_friend;
            // Only true is written. A reader infers false from the field's absence, so the member
            // must start as false for a round trip to hold.
            if (updateFbFriend)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(updateFbFriend, writer);
            }
        }
        {
            int serverUnixTime = obj.server_unix_time;
            // server_unix_time is always written, zero included. Its value is passed through as a
            // signed 32-bit integer without conversion.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(serverUnixTime, writer);
        }
        {
            string serverIp = obj.server_ip;
            // Only null is skipped, so an empty server_ip is still sent.
            if (serverIp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(serverIp, writer);
            }
        }
        {
            string serverVersion = obj.server_version;
            // As with server_ip, an empty server_version is still written as field 9.
            if (serverVersion != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(serverVersion, writer);
            }
        }
        {
            global::System.Collections.Generic.List<int> randomMessageSerialIds = obj.randam_msg_serial_id;
            if (randomMessageSerialIds != null)
            {
                // randam_msg_serial_id uses the same one-header-per-element layout on field 10,
                // keeping order and duplicates.
                foreach (int id in randomMessageSerialIds) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(id, writer); }
            }
        }
        {
            string countryCode = obj.country_code;
            if (countryCode != null)
            {
                // An empty country code is omitted just like null, so a reader keeps the object's
                // initial value for field 11.
                if (countryCode != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(countryCode, writer);
                }
            }
        }
        {
            global::Protocol.LanguageType languageType = obj.language_type;
            // Japanese is the skip value, so in practice only English reaches the switch. Any
            // value other than Japanese or English throws instead of being written.
            if (languageType != global::Protocol.LanguageType.Japanese)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                switch (languageType)
                {
                case global::Protocol.LanguageType.Japanese:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.LanguageType.Japanese, writer);
                    break;
                case global::Protocol.LanguageType.English:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Protocol.LanguageType.English, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, languageType);
                    break;
                }
            }
        }
        {
            string helpId = obj.help_id;
            if (helpId != null)
            {
                // An empty help_id is omitted like null. A reader cannot tell an empty id from one
                // that was never set.
                if (helpId != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(helpId, writer);
                }
            }
        }
        // Unknown fields captured on read are written last, after field 13, so they survive a
        // round trip through this type.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
