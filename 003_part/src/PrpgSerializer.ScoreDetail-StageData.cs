	/*
	 * Converts six Protocol message types (ScoreDetail, SequenceData, SessionInfo, ShopItemData,
	 * SpellData and StageData) to and from protobuf wire format, as static Read and Write
	 * overloads on the PrpgSerializer type model. Each Read loops over field headers until
	 * ReadFieldHeader returns zero or less. It creates the target object only when first needed,
	 * registers it with NoteObject, and keeps unknown field numbers as extension data. Each Write
	 * rejects subtypes, emits its known fields in ascending field-number order, then appends the
	 * stored extension data, so unknown fields survive a read-then-write round trip. Nested
	 * messages and list entries are wrapped in StartSubItem/EndSubItem and passed to the overload
	 * matching their static type.
	 */
	using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class PrpgSerializer : TypeModel 
{
    #region Read ScoreDetail
    /// <summary>
    /// Decodes a ScoreDetail from the reader's current message. If instance is non-null, fields are
    /// merged into it; otherwise a new object is created the first time any field arrives, or at
    /// the end for an empty message. The caller receives the filled object, and nested ItemInfo and
    /// SpellData entries are decoded through their own Read overloads.
    /// </summary>
    private static Protocol.ScoreDetail Read(Protocol.ScoreDetail instance, ProtoReader __reader)
    {
        // Holds the most recent decoded GameProgressStatusType. It is declared outside the loop,
        // so a repeated field 2 simply overwrites it with the later value.
        Protocol.GameProgressStatusType obj = default(Protocol.GameProgressStatusType);
        int num;
        // ReadFieldHeader returns the next field number, or zero or less once the message or
        // sub-item limit is reached, which ends the loop.
        while ((num = __reader.ReadFieldHeader()) > 0)
        {
            switch (num) {
                // Field 18 is handled in its own switch before the main one. Its continue skips
                // the main switch, so the main switch's default branch never also stores 18 as
                // extension data.
                case 18: {
                    if (instance == null) { instance = new global::Protocol.ScoreDetail(); global::ProtoBuf.ProtoReader.NoteObject(instance, __reader); }
                    // max_agility is the only float field here. ReadSingle reads it as a 32-bit
                    // value.
                    instance.max_agility = __reader.ReadSingle();
                    continue;
                }
            }
            switch(num)
            {
                default:
                    // Any field number not listed below, such as 19, is kept as extension data on
                    // the instance rather than dropped. Another serializer's AppendExtensionData
                    // can then write it back out.
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    __reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.play_second = __reader.ReadInt32();
                    break;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    // The wire integer is mapped case by case onto GameProgressStatusType. For
                    // example, wire value 4 becomes GAME_PROGRESS_STATUS_TYPE_DEATH_END, while 11
                    // or -1 reaches the default branch.
                    int statusValue = __reader.ReadInt32();
                    switch(statusValue)
                    {
                        case 0: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NONE; break;
                        case 1: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_FORCE_END; break;
                        case 2: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_END; break;
                        case 3: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RETIRE_END; break;
                        case 4: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_DEATH_END; break;
                        case 5: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NORMAL_MOVE; break;
                        case 6: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_WARP_MOVE; break;
                        case 7: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_PAY_MOVE; break;
                        case 8: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RESTART_END; break;
                        case 9: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART; break;
                        case 10: obj = Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_CANCEL_RESTART_TOO_OLD; break;
                        // Values outside 0 through 10 are reported through ThrowEnumException
                        // together with the enum type and the raw value.
                        default: __reader.ThrowEnumException(typeof(Protocol.GameProgressStatusType), statusValue); break;
                    }
                    // The decoded status is stored only after the mapping switch, so game_status
                    // is always set from obj.
                    instance.game_status = obj;
                    break;
                case 3:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.billing_value = __reader.ReadInt32();
                    break;
                case 4:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.floor_type = __reader.ReadInt32();
                    break;
                case 5:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.warp_floor_id = __reader.ReadInt32();
                    break;
                case 6:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    // use_item_info is a repeated sub-message field: the current list is reused
                    // when present, and a new list is made when it is null.
                    var use_item_info = instance.use_item_info ?? new List<Protocol.ItemInfo>();
                    // The field number is saved so the do-while keeps consuming entries only while
                    // the next header carries the same number.
                    int field1 = __reader.FieldNumber;
                    do
                    {
                        // StartSubItem reads the entry's length prefix and limits the reader to
                        // that entry until EndSubItem restores the outer limit.
                        SubItemToken token = ProtoReader.StartSubItem(__reader);
                        // Passing null makes the ItemInfo reader build a fresh object for each
                        // list entry, so entries are never merged into one another.
                        Protocol.ItemInfo item = Read((Protocol.ItemInfo)null, __reader);
                        ProtoReader.EndSubItem(token, __reader);
                        use_item_info.Add(item);
                    } while(__reader.TryReadFieldHeader(field1));
                    break;
                case 7:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    // Same repeated-entry pattern as field 6, here collecting get_item_info
                    // entries for field 7.
                    var get_item_info = instance.get_item_info ?? new List<Protocol.ItemInfo>();
                    int field2 = __reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(__reader);
                        Protocol.ItemInfo item = Read((Protocol.ItemInfo)null, __reader);
                        ProtoReader.EndSubItem(token, __reader);
                        get_item_info.Add(item);
                    } while(__reader.TryReadFieldHeader(field2));
                    break;
                case 8:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    // Same repeated-entry pattern, collecting trash_item_info entries for field 8.
                    var trash_item_info = instance.trash_item_info ?? new List<Protocol.ItemInfo>();
                    int field3 = __reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(__reader);
                        Protocol.ItemInfo item = Read((Protocol.ItemInfo)null, __reader);
                        ProtoReader.EndSubItem(token, __reader);
                        trash_item_info.Add(item);
                    } while(__reader.TryReadFieldHeader(field3));
                    break;
                case 9:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    // Same repeated-entry pattern, but each field-9 entry is decoded by the
                    // SpellData reader further down.
                    var spell_data = instance.spell_data ?? new List<Protocol.SpellData>();
                    int field4 = __reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(__reader);
                        Protocol.SpellData spell = Read((Protocol.SpellData)null, __reader);
                        ProtoReader.EndSubItem(token, __reader);
                        spell_data.Add(spell);
                    } while(__reader.TryReadFieldHeader(field4));
                    break;
                case 10:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.continue_count = __reader.ReadInt32();
                    break;
                case 11:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.death_count = __reader.ReadInt32();
                    break;
                case 12:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.stage_count = __reader.ReadInt32();
                    break;
                case 13:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.gain_gold = __reader.ReadInt32();
                    break;
                case 14:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.rescue_coffin_count = __reader.ReadInt32();
                    break;
                case 15:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.max_level = __reader.ReadInt32();
                    break;
                case 16:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.max_atk = __reader.ReadInt32();
                    break;
                case 17:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
                    instance.max_hp = __reader.ReadInt32();
                    break;
            }
        }
        // A message with no fields at all still yields a registered, default-valued ScoreDetail,
        // so the method never returns null.
        if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ScoreDetail(), __reader);
        return instance;
    }
    #endregion
    #region Write SequenceData
    /// <summary>
    /// Encodes a SequenceData. Both fields are written unconditionally, even when they are zero.
    /// </summary>
    private static void Write(Protocol.SequenceData instance, ProtoWriter __writer)
    {
        // Only the exact SequenceData type is accepted, and a derived type triggers
        // ThrowUnexpectedSubtype. The GetType call also means instance must be non-null.
        if(instance.GetType() != typeof(Protocol.SequenceData)) TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.SequenceData), instance.GetType());
        int num = instance.sequence_id;
        // The field header is the tag varint (field << 3) | wire type. For field 1 as Variant that
        // is 8, so sequence_id 0 is written as the two bytes 0x08 0x00.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __writer);
        ProtoWriter.WriteInt32(num, __writer);
        int num1 = instance.phase_id;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, __writer);
        ProtoWriter.WriteInt32(num1, __writer);
        // Unknown fields captured by the matching Read are re-emitted after the known ones.
        ProtoWriter.AppendExtensionData(instance, __writer);
    }
    #endregion
    #region Read SequenceData
    /// <summary>
    /// Decodes a SequenceData. Field 1 goes to sequence_id, field 2 to phase_id, and all other
    /// field numbers go to extension data.
    /// </summary>
    private static Protocol.SequenceData Read(Protocol.SequenceData instance, ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SequenceData(), __reader);
                    __reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SequenceData(), __reader);
                    instance.sequence_id = __reader.ReadInt32();
                    break;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SequenceData(), __reader);
                    instance.phase_id = __reader.ReadInt32();
                    break;
            }
        }
        // An empty message still returns a new, registered SequenceData.
        if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SequenceData(), __reader);
        return instance;
    }
    #endregion
    #region Write SessionInfo
    /// <summary>
    /// Encodes a SessionInfo, omitting every field that holds its default value. A fully default
    /// SessionInfo therefore produces no bytes of its own, only any extension data.
    /// </summary>
    private static void Write(Protocol.SessionInfo instance, ProtoWriter __writer)
    {
        if(instance.GetType() != typeof(Protocol.SessionInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.SessionInfo), instance.GetType());
        // With user_id 0 nothing is written for field 1, so a reader leaves user_id at its default
        // rather than assigning 0 explicitly.
        if (instance.user_id != (ulong)0)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __writer);
            ulong num = instance.user_id;
            ProtoWriter.WriteUInt64(num, __writer);
        }
        if (instance.request_id != (int)0)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, __writer);
            int num1 = instance.request_id;
            ProtoWriter.WriteInt32(num1, __writer);
        }
        string strRef = instance.authTicket;
        // Null and empty strings are both omitted, so the reader cannot tell them apart.
        if (strRef != null && strRef != "")
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, __writer);
            ProtoWriter.WriteString(strRef, __writer);
        }
        if (instance.server_id != (int)0)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, __writer);
            int num2 = instance.server_id;
            ProtoWriter.WriteInt32(num2, __writer);
        }
        Protocol.S2C_Header val = instance.header;
        if (val != null)
        {
            // The header sub-message uses WireType.String, which is protobuf's length-delimited
            // type, not text.
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, __writer);
            // The token returned by StartSubItem lets EndSubItem complete the length prefix once
            // the nested bytes are written.
            var token = ProtoWriter.StartSubItem(val, __writer);
            // Overload resolution on the S2C_Header type sends this call to that type's writer.
            Write(val, __writer);
            ProtoWriter.EndSubItem(token, __writer);
        }
        if (instance.m_version != (int)0)
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, __writer);
            int num3 = instance.m_version;
            ProtoWriter.WriteInt32(num3, __writer);
        }
        ProtoWriter.AppendExtensionData(instance, __writer);
    }
    #endregion
    #region Read SessionInfo
    /// <summary>
    /// Decodes a SessionInfo field by field. Unknown numbers are stored as extension data, and the
    /// object is created on demand as in the other readers.
    /// </summary>
    private static Protocol.SessionInfo Read(Protocol.SessionInfo instance, ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SessionInfo(), __reader);
                    __reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SessionInfo(), __reader);
                    ulong num1 = __reader.ReadUInt64();
                    instance.user_id = num1;
                    break;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SessionInfo(), __reader);
                    int num2 = __reader.ReadInt32();
                    instance.request_id = num2;
                    break;
                case 3:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SessionInfo(), __reader);
                    string str = __reader.ReadString();
                    // authTicket is overwritten only by a non-null result, so a null from
                    // ReadString leaves any existing value in place.
                    if (str != null)
                    {
                        instance.authTicket = str;
                    }
                    break;
                case 4:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SessionInfo(), __reader);
                    int num3 = __reader.ReadInt32();
                    instance.server_id = num3;
                    break;
                case 5:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SessionInfo(), __reader);
                    Protocol.S2C_Header header;
                    // The current header is handed to the S2C_Header reader, so a second field-5
                    // occurrence merges into the header read earlier instead of replacing it.
                    Protocol.S2C_Header existingHeader = instance.header;
                    // The nested header is read inside its own length limit, and EndSubItem must
                    // follow so that reading resumes at the outer message.
                    SubItemToken headerToken = ProtoReader.StartSubItem(__reader);
                    Protocol.S2C_Header readHeader = Read(existingHeader, __reader);
                    ProtoReader.EndSubItem(headerToken, __reader);
                    header = readHeader;
                    // The header is assigned only when the nested read produced an object, so an
                    // existing header is never cleared here.
                    if (header != null)
                    {
                        instance.header = header;
                    }
                    break;
                case 6:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SessionInfo(), __reader);
                    int num4 = __reader.ReadInt32();
                    instance.m_version = num4;
                    break;
            }
        }
        if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SessionInfo(), __reader);
        return instance;
    }
    #endregion
    #region Write ShopItemData
    /// <summary>
    /// Encodes a ShopItemData. Fields 1 and 3 are always written; field 2 is written only when
    /// item_info is non-null, and fields 4 to 6 only when non-zero.
    /// </summary>
    private static void Write(Protocol.ShopItemData instance, ProtoWriter __writer)
    {
        if(instance.GetType() != typeof(Protocol.ShopItemData)) TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.ShopItemData), instance.GetType());
        // shop_list_id is written even when zero. A value of 0 becomes the bytes 0x08 0x00.
        int num = instance.shop_list_id;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __writer);
        ProtoWriter.WriteInt32(num, __writer);
        Protocol.ItemInfo val = instance.item_info;
        if (val != null)
        {
            // item_info is framed as a length-delimited sub-message and passed to the ItemInfo
            // writer.
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, __writer);
            var token = ProtoWriter.StartSubItem(val, __writer);
            Write(val, __writer);
            ProtoWriter.EndSubItem(token, __writer);
        }
        // gold_sale_value is always emitted, unlike gem_sale_value below, which is skipped when
        // zero.
        int num1 = instance.gold_sale_value;
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, __writer);
        ProtoWriter.WriteInt32(num1, __writer);
        // A gem_sale_value of 0 writes nothing, so a later Read leaves the field at its default.
        if (instance.gem_sale_value != (int)0)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, __writer);
            int num2 = instance.gem_sale_value;
            ProtoWriter.WriteInt32(num2, __writer);
        }
        if (instance.delivery_count != (int)0)
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, __writer);
            int num3 = instance.delivery_count;
            ProtoWriter.WriteInt32(num3, __writer);
        }
        if (instance.sale_limit_date != (int)0)
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, __writer);
            int num4 = instance.sale_limit_date;
            ProtoWriter.WriteInt32(num4, __writer);
        }
        ProtoWriter.AppendExtensionData(instance, __writer);
    }
    #endregion
    #region Read ShopItemData
    /// <summary>
    /// Decodes a ShopItemData. The nested item_info reuses any existing object, and the integer
    /// fields are plain overwrites.
    /// </summary>
    private static Protocol.ShopItemData Read(Protocol.ShopItemData instance, ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ShopItemData(), __reader);
                    __reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ShopItemData(), __reader);
                    int num1 = __reader.ReadInt32();
                    instance.shop_list_id = num1;
                    break;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ShopItemData(), __reader);
                    Protocol.ItemInfo itemInfo;
                    // The existing item_info is passed in, so a repeated field 2 merges into it
                    // rather than replacing it.
                    Protocol.ItemInfo existingItemInfo = instance.item_info;
                    SubItemToken itemToken = ProtoReader.StartSubItem(__reader);
                    Protocol.ItemInfo readItemInfo = Read(existingItemInfo, __reader);
                    ProtoReader.EndSubItem(itemToken, __reader);
                    itemInfo = readItemInfo;
                    // item_info is assigned only when the nested read returned an object.
                    if (itemInfo != null)
                    {
                        instance.item_info = itemInfo;
                    }
                    break;
                case 3:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ShopItemData(), __reader);
                    int num2 = __reader.ReadInt32();
                    instance.gold_sale_value = num2;
                    break;
                case 4:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ShopItemData(), __reader);
                    int num3 = __reader.ReadInt32();
                    instance.gem_sale_value = num3;
                    break;
                case 5:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ShopItemData(), __reader);
                    int num4 = __reader.ReadInt32();
                    instance.delivery_count = num4;
                    break;
                case 6:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ShopItemData(), __reader);
                    int num5 = __reader.ReadInt32();
                    instance.sale_limit_date = num5;
                    break;
            }
        }
        // An empty message still yields a default ShopItemData.
        if(instance == null) ProtoReader.NoteObject(instance = new Protocol.ShopItemData(), __reader);
        return instance;
    }
    #endregion
    #region Write SpellData
    /// <summary>
    /// Encodes a SpellData. buy_spell_type and count are always written, and gem only when
    /// non-zero.
    /// </summary>
    private static void Write(Protocol.SpellData instance, ProtoWriter __writer)
    {
        if(instance.GetType() != typeof(Protocol.SpellData)) TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.SpellData), instance.GetType());
        Protocol.BuySpellType obj = instance.buy_spell_type;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __writer);
        // Each BuySpellType member is written as an explicit wire integer rather than by casting.
        // For example, BUY_SPELL_TYPE_ESCAPE is written as 2.
        switch (obj)
        {
            case Protocol.BuySpellType.BUY_SPELL_TYPE_NONE:
                ProtoWriter.WriteInt32(0, __writer);
                break;
            case Protocol.BuySpellType.BUY_SPELL_TYPE_RECOVER:
                ProtoWriter.WriteInt32(1, __writer);
                break;
            case Protocol.BuySpellType.BUY_SPELL_TYPE_ESCAPE:
                ProtoWriter.WriteInt32(2, __writer);
                break;
            case Protocol.BuySpellType.BUY_SPELL_TYPE_DESTORY:
                ProtoWriter.WriteInt32(3, __writer);
                break;
            // Any value outside the four listed members goes to ThrowEnumException. The header for
            // field 1 has already been written at this point.
            default:
                ProtoWriter.ThrowEnumException(__writer, obj);
                break;
        }
        // count is written unconditionally, so count 0 still produces the bytes 0x10 0x00 (tag (2
        // << 3) | 0 = 16).
        int num = instance.count;
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, __writer);
        ProtoWriter.WriteInt32(num, __writer);
        if (instance.gem != (int)0)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, __writer);
            int num1 = instance.gem;
            ProtoWriter.WriteInt32(num1, __writer);
        }
        ProtoWriter.AppendExtensionData(instance, __writer);
    }
    #endregion
    #region Read SpellData
    /// <summary>
    /// Decodes a SpellData. Wire integers for field 1 are mapped back onto BuySpellType by the same
    /// table the writer uses.
    /// </summary>
    private static Protocol.SpellData Read(Protocol.SpellData instance, ProtoReader __reader)
    {
        // Holds the last decoded BuySpellType, starting at the enum's default value.
        Protocol.BuySpellType obj = default(Protocol.BuySpellType);
        int num;
        while ((num = __reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SpellData(), __reader);
                    __reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SpellData(), __reader);
                    int spellTypeValue = __reader.ReadInt32();
                    // Only wire values 0 to 3 are accepted. For example, 3 maps to
                    // BUY_SPELL_TYPE_DESTORY, and 4 goes to ThrowEnumException.
                    switch(spellTypeValue)
                    {
                        case 0: obj = Protocol.BuySpellType.BUY_SPELL_TYPE_NONE; break;
                        case 1: obj = Protocol.BuySpellType.BUY_SPELL_TYPE_RECOVER; break;
                        case 2: obj = Protocol.BuySpellType.BUY_SPELL_TYPE_ESCAPE; break;
                        case 3: obj = Protocol.BuySpellType.BUY_SPELL_TYPE_DESTORY; break;
                        default: __reader.ThrowEnumException(typeof(Protocol.BuySpellType), spellTypeValue); break;
                    }
                    instance.buy_spell_type = obj;
                    break;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SpellData(), __reader);
                    instance.count = __reader.ReadInt32();
                    break;
                case 3:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SpellData(), __reader);
                    instance.gem = __reader.ReadInt32();
                    break;
            }
        }
        // An empty message still yields a default SpellData.
        if(instance == null) ProtoReader.NoteObject(instance = new Protocol.SpellData(), __reader);
        return instance;
    }
    #endregion
    #region Write StageData
    /// <summary>
    /// Encodes a StageData with field numbers 1, 3, 4 and 5, always written in that order. Field
    /// number 2 is never emitted by this method.
    /// </summary>
    private static void Write(Protocol.StageData instance, ProtoWriter __writer)
    {
        if(instance.GetType() != typeof(Protocol.StageData)) TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.StageData), instance.GetType());
        int num = instance.map_id;
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __writer);
        ProtoWriter.WriteInt32(num, __writer);
        int num1 = instance.stage_id;
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, __writer);
        ProtoWriter.WriteInt32(num1, __writer);
        // state is written as field 4 regardless of value, and the switch below supplies the wire
        // integer.
        Protocol.MapState obj = instance.state;
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, __writer);
        // MAP_STATE_NONE is the only mapped member and is written as 0. Any other MapState value
        // is sent to ThrowEnumException after the field-4 header has been written.
        switch (obj)
        {
            case Protocol.MapState.MAP_STATE_NONE:
                ProtoWriter.WriteInt32(0, __writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(__writer, obj);
                break;
        }
        // flag is always written, even when zero.
        int num2 = instance.flag;
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, __writer);
        ProtoWriter.WriteInt32(num2, __writer);
        ProtoWriter.AppendExtensionData(instance, __writer);
    }
    #endregion
    #region Read StageData
    /// <summary>
    /// Decodes a StageData. Fields 1, 3, 4 and 5 are recognised, so an incoming field 2 falls to
    /// default and is kept as extension data.
    /// </summary>
    private static Protocol.StageData Read(Protocol.StageData instance, ProtoReader __reader)
    {
        Protocol.MapState obj = default(Protocol.MapState);
        int num;
        while ((num = __reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.StageData(), __reader);
                    __reader.AppendExtensionData(instance);
                    break;
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.StageData(), __reader);
                    int num1 = __reader.ReadInt32();
                    instance.map_id = num1;
                    break;
                case 3:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.StageData(), __reader);
                    int num2 = __reader.ReadInt32();
                    instance.stage_id = num2;
                    break;
                case 4:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.StageData(), __reader);
                    int stateValue = __reader.ReadInt32();
                    // Only wire value 0 is accepted, giving MAP_STATE_NONE. Any other value, such
                    // as 1, is reported through ThrowEnumException.
                    switch(stateValue)
                    {
                        case 0: obj = Protocol.MapState.MAP_STATE_NONE; break;
                        default: __reader.ThrowEnumException(typeof(Protocol.MapState), stateValue); break;
                    }
                    instance.state = obj;
                    break;
                case 5:
                    if(instance == null) ProtoReader.NoteObject(instance = new Protocol.StageData(), __reader);
                    int num3 = __reader.ReadInt32();
                    instance.flag = num3;
                    break;
            }
        }
        // An empty message still yields a default, registered StageData, so the method never
        // returns null.
        if(instance == null) ProtoReader.NoteObject(instance = new Protocol.StageData(), __reader);
        return instance;
    }
    #endregion
}
