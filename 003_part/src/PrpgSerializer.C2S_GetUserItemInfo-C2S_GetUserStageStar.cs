/*
 * Converts a group of client-to-server request messages to and from the protocol buffers wire
 * format, one hand-written Read and Write per message type inside the partial serializer model.
 * Each Write checks that the object is exactly the expected type, emits the known fields in
 * ascending field-number order, and then appends any unknown fields the object kept from an
 * earlier read. Each Read loops over field headers until the reader reports the end, creates the
 * target object lazily on the first field, and routes field numbers it does not handle into
 * extension data so they survive a later Write. The only state shared between calls is the
 * reader's object list, which NoteObject feeds.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using Protocol;

public sealed partial class PrpgSerializer : TypeModel
{
    /// <summary>
    /// Fills obj from source, or builds a new C2S_GetUserItemInfo when obj is null; a non-null obj
    /// is merged into, so fields missing from the input keep their old values and a field that
    /// appears twice ends with its last value.
    /// </summary>
    private static C2S_GetUserItemInfo Read(C2S_GetUserItemInfo obj, ProtoReader source)
    {
        // Declared outside the loop so the enum branch can assign it; it only reaches obj through
        // the assignment in case 2, so it never affects obj when field 2 is absent.
        ItemType item_type = default(ItemType);
        int num;
        // ReadFieldHeader yields the next field number and 0 once the message or stream ends, so
        // an input with no fields skips the loop and falls through to the creation step below.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Each case repeats this lazy creation, so obj is built by whichever field
                        // comes first on the wire, whatever its number.
                        if (obj == null)
                        {
                            obj = new C2S_GetUserItemInfo();
                            // NoteObject records the new instance with the reader straight after
                            // construction, before any field is filled in.
                            ProtoReader.NoteObject(obj, source);
                        }

                        // The field is a varint bool on the wire; any non-zero value reads as
                        // true.
                        obj.in_bag = source.ReadBoolean();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            obj = new C2S_GetUserItemInfo();
                            ProtoReader.NoteObject(obj, source);
                        }

                        // The wire value is checked against 0 through 4 and mapped to the matching
                        // ItemType member, so a value of 2 stores ITEM_TYPE_EQUIP and 4 stores
                        // ITEM_TYPE_KEY. Reading with ReadInt32 keeps the comparison on plain
                        // integers, so the mapping does not depend on how the enum members are
                        // numbered in C#.
                        int item_type_value = source.ReadInt32();
                        bool flag = item_type_value == 0 ? true : false;
                        if (flag)
                        {
                            item_type = ItemType.ITEM_TYPE_NONE;
                        }
                        else
                        {
                            bool flag2 = item_type_value == 1 ? true : false;
                            if (flag2)
                            {
                                item_type = ItemType.ITEM_TYPE_NORMAL;
                            }
                            else
                            {
                                bool flag3 = item_type_value == 2 ? true : false;
                                if (flag3)
                                {
                                    item_type = ItemType.ITEM_TYPE_EQUIP;
                                }
                                else
                                {
                                    bool flag4 = item_type_value == 3 ? true : false;
                                    if (flag4)
                                    {
                                        item_type = ItemType.ITEM_TYPE_SKILL;
                                    }
                                    else
                                    {
                                        bool flag5 = item_type_value == 4 ? true : false;
                                        if (flag5)
                                        {
                                            item_type = ItemType.ITEM_TYPE_KEY;
                                        }
                                        else
                                        {
                                            // Any other value, for example 7 or -1, goes to
                                            // ThrowEnumException with the enum type and the raw
                                            // number; nothing is stored, so item_type keeps its
                                            // earlier value.
                                            source.ThrowEnumException(typeof(ItemType), item_type_value);
                                        }
                                    }
                                }
                            }
                        }

                        // Only reached when the value matched one of the five cases, because the
                        // exception path leaves the method.
                        obj.item_type = item_type;
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            obj = new C2S_GetUserItemInfo();
                            ProtoReader.NoteObject(obj, source);
                        }

                        // offset and limit arrive as plain int32 varints with no range check here;
                        // a negative value is accepted as read.
                        int offset = source.ReadInt32();
                        obj.offset = offset;
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            obj = new C2S_GetUserItemInfo();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int limit = source.ReadInt32();
                        obj.limit = limit;
                        break;
                    }
                // Every field number not listed above, including 5 and higher, lands here instead
                // of being dropped.
                default:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserItemInfo();
                            ProtoReader.NoteObject(obj, source);
                        }

                        // The raw field is copied into obj's extension storage, which is why obj
                        // must exist first; a later Write puts it back on the wire through
                        // ProtoWriter.AppendExtensionData.
                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        // Covers an empty message: the method never returns null, handing back a fresh, registered
        // object with all fields at their initial values.
        bool flag7 = obj == null;
        if (flag7)
        {
            obj = new C2S_GetUserItemInfo();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// The message has no fields of its own, so the output consists only of whatever extension data
    /// obj is carrying; an object read from an empty input writes zero bytes.
    /// </summary>
    private static void Write(C2S_GetUserJobList obj, ProtoWriter dest)
    {
        // The check compares exact runtime types, so an instance of a subclass is rejected rather
        // than written as its base type. obj must be non-null, because GetType on null throws
        // before this check can run.
        bool flag = obj.GetType() != typeof(C2S_GetUserJobList);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserJobList), obj.GetType());
        }

        // Writes back the unknown fields kept from a previous Read, after the known fields, so a
        // message passed through this code does not lose data it does not understand.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// With no known fields there is no switch: every field header found goes straight into
    /// extension data, and the loop still creates obj on the first one.
    /// </summary>
    private static C2S_GetUserJobList Read(C2S_GetUserJobList obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            bool flag = obj == null;
            if (flag)
            {
                obj = new C2S_GetUserJobList();
                ProtoReader.NoteObject(obj, source);
            }

            source.AppendExtensionData(obj);
        }

        bool flag2 = obj == null;
        if (flag2)
        {
            obj = new C2S_GetUserJobList();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Writes user_id as field 1 and npc_id as field 2 unconditionally, even when they are zero, so
    /// each output starts with the header bytes 8 and 16 in that order. For example, user_id 300
    /// becomes byte 8 followed by the varint bytes 0xAC 0x02.
    /// </summary>
    private static void Write(C2S_GetUserNpcData obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserNpcData);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserNpcData), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        int npc_id = obj.npc_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(npc_id, dest);
        int map_id = obj.map_id;
        // map_id is optional on the wire: a zero value is left out entirely, and a reader that
        // sees no field 3 leaves map_id at whatever the target object already holds.
        bool flag2 = map_id != 0;
        if (flag2)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(map_id, dest);
        }

        // Any unknown fields are placed after field 3, keeping the known fields in ascending
        // order.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Accepts fields 1 to 3 in any order on the wire, even though Write emits them in ascending
    /// order.
    /// </summary>
    private static C2S_GetUserNpcData Read(C2S_GetUserNpcData obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserNpcData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        // user_id is a 64-bit varint; npc_id and map_id below use ReadInt32 to
                        // match the WriteInt32 calls in the writer.
                        long user_id = source.ReadInt64();
                        obj.user_id = user_id;
                        break;
                    }
                case 2:
                    {
                        bool flag3 = obj == null;
                        if (flag3)
                        {
                            obj = new C2S_GetUserNpcData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int npc_id = source.ReadInt32();
                        obj.npc_id = npc_id;
                        break;
                    }
                case 3:
                    {
                        bool flag5 = obj == null;
                        if (flag5)
                        {
                            obj = new C2S_GetUserNpcData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int map_id = source.ReadInt32();
                        obj.map_id = map_id;
                        break;
                    }
                default:
                    {
                        bool flag7 = obj == null;
                        if (flag7)
                        {
                            obj = new C2S_GetUserNpcData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        bool flag8 = obj == null;
        if (flag8)
        {
            obj = new C2S_GetUserNpcData();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Sends only user_id as field 1, written even when it is zero, followed by any carried
    /// extension data.
    /// </summary>
    private static void Write(C2S_GetUserPartnershipData obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserPartnershipData);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserPartnershipData), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Field 1 is the only known field; any other field number, such as a field 2 from a newer
    /// sender, is kept as extension data instead of failing the read.
    /// </summary>
    private static C2S_GetUserPartnershipData Read(C2S_GetUserPartnershipData obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserPartnershipData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        long user_id = source.ReadInt64();
                        obj.user_id = user_id;
                        break;
                    }
                default:
                    {
                        bool flag2 = obj == null;
                        if (flag2)
                        {
                            obj = new C2S_GetUserPartnershipData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        bool flag4 = obj == null;
        if (flag4)
        {
            obj = new C2S_GetUserPartnershipData();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// The layout matches the partnership request: one unconditional int64 user_id under tag byte
    /// 8, followed by extension data.
    /// </summary>
    private static void Write(C2S_GetUserQuestList obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserQuestList);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserQuestList), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges into a supplied obj in the same way as the other readers; a missing field 1 leaves
    /// user_id unchanged.
    /// </summary>
    private static C2S_GetUserQuestList Read(C2S_GetUserQuestList obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserQuestList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        long user_id = source.ReadInt64();
                        obj.user_id = user_id;
                        break;
                    }
                default:
                    {
                        bool flag2 = obj == null;
                        if (flag2)
                        {
                            obj = new C2S_GetUserQuestList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        bool flag4 = obj == null;
        if (flag4)
        {
            obj = new C2S_GetUserQuestList();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Fields 1, 2, 4 and 5 are written unconditionally, with header bytes 8, 16, 32 and 40. Field
    /// number 3 is not used by this message, so the numbering jumps from map_id to stage_id.
    /// </summary>
    private static void Write(C2S_GetUserRanking obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserRanking);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserRanking), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        int map_id = obj.map_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(map_id, dest);
        int stage_id = obj.stage_id;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(stage_id, dest);
        int dungeon_id = obj.dungeon_id;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(dungeon_id, dest);
        // ranking_type, offset and limit are written as fields 6, 7 and 8 only when non-zero. For
        // example, with offset 0 and limit 20 the output holds header 64 and the byte 20, and no
        // field 7 at all.
        int ranking_type = obj.ranking_type;
        bool flag2 = ranking_type != 0;
        if (flag2)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(ranking_type, dest);
        }

        int offset = obj.offset;
        bool flag3 = offset != 0;
        if (flag3)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(offset, dest);
        }

        int limit = obj.limit;
        bool flag4 = limit != 0;
        if (flag4)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(limit, dest);
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// A field 3 on the input is not mapped to any member and goes through the default branch into
    /// extension data, so Write later sends it back out after field 8.
    /// </summary>
    private static C2S_GetUserRanking Read(C2S_GetUserRanking obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserRanking();
                            ProtoReader.NoteObject(obj, source);
                        }

                        long user_id = source.ReadInt64();
                        obj.user_id = user_id;
                        break;
                    }
                case 2:
                    {
                        bool flag3 = obj == null;
                        if (flag3)
                        {
                            obj = new C2S_GetUserRanking();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int map_id = source.ReadInt32();
                        obj.map_id = map_id;
                        break;
                    }
                case 4:
                    {
                        bool flag5 = obj == null;
                        if (flag5)
                        {
                            obj = new C2S_GetUserRanking();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int stage_id = source.ReadInt32();
                        obj.stage_id = stage_id;
                        break;
                    }
                case 5:
                    {
                        bool flag7 = obj == null;
                        if (flag7)
                        {
                            obj = new C2S_GetUserRanking();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int dungeon_id = source.ReadInt32();
                        obj.dungeon_id = dungeon_id;
                        break;
                    }
                case 6:
                    {
                        bool flag9 = obj == null;
                        if (flag9)
                        {
                            obj = new C2S_GetUserRanking();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int ranking_type = source.ReadInt32();
                        obj.ranking_type = ranking_type;
                        break;
                    }
                case 7:
                    {
                        bool flag11 = obj == null;
                        if (flag11)
                        {
                            obj = new C2S_GetUserRanking();
                            ProtoReader.NoteObject(obj, source);
                        }

                        // offset and limit are taken as read; no check ties them together or
                        // rejects negative numbers.
                        int offset = source.ReadInt32();
                        obj.offset = offset;
                        break;
                    }
                case 8:
                    {
                        bool flag13 = obj == null;
                        if (flag13)
                        {
                            obj = new C2S_GetUserRanking();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int limit = source.ReadInt32();
                        obj.limit = limit;
                        break;
                    }
                default:
                    {
                        bool flag14 = obj == null;
                        if (flag14)
                        {
                            obj = new C2S_GetUserRanking();
                            ProtoReader.NoteObject(obj, source);
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        bool flag15 = obj == null;
        if (flag15)
        {
            obj = new C2S_GetUserRanking();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Another one-field request: user_id as field 1 with tag byte 8, written even when it is zero,
    /// then extension data.
    /// </summary>
    private static void Write(C2S_GetUserSequenceList obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserSequenceList);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserSequenceList), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Same read pattern as the other single-field requests; input containing only unknown fields
    /// still returns an object whose user_id is untouched.
    /// </summary>
    private static C2S_GetUserSequenceList Read(C2S_GetUserSequenceList obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserSequenceList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        long user_id = source.ReadInt64();
                        obj.user_id = user_id;
                        break;
                    }
                default:
                    {
                        bool flag2 = obj == null;
                        if (flag2)
                        {
                            obj = new C2S_GetUserSequenceList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        bool flag4 = obj == null;
        if (flag4)
        {
            obj = new C2S_GetUserSequenceList();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Both ids are written unconditionally as int64 fields 1 and 2. shop_type is added as field 3
    /// only when it is non-zero.
    /// </summary>
    private static void Write(C2S_GetUserShopItemList obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserShopItemList);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserShopItemList), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        long seller_user_id = obj.seller_user_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(seller_user_id, dest);
        int shop_type = obj.shop_type;
        bool flag2 = shop_type != 0;
        if (flag2)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(shop_type, dest);
        }

        // The flag is written only when true, as header byte 32 followed by the byte 1; false
        // produces no field 4, and readers leave the member unchanged.
        bool base_shop_flg = obj.base_shop_flg;
        if (base_shop_flg)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(base_shop_flg, dest);
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Fields 1 to 4 map onto the four members; any other number is kept as extension data.
    /// </summary>
    private static C2S_GetUserShopItemList Read(C2S_GetUserShopItemList obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserShopItemList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        long user_id = source.ReadInt64();
                        obj.user_id = user_id;
                        break;
                    }
                case 2:
                    {
                        bool flag3 = obj == null;
                        if (flag3)
                        {
                            obj = new C2S_GetUserShopItemList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        long seller_user_id = source.ReadInt64();
                        obj.seller_user_id = seller_user_id;
                        break;
                    }
                case 3:
                    {
                        bool flag5 = obj == null;
                        if (flag5)
                        {
                            obj = new C2S_GetUserShopItemList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int shop_type = source.ReadInt32();
                        obj.shop_type = shop_type;
                        break;
                    }
                case 4:
                    {
                        bool flag7 = obj == null;
                        if (flag7)
                        {
                            obj = new C2S_GetUserShopItemList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        // Any non-zero varint reads as true, so a sender writing 2 still sets the
                        // flag.
                        bool base_shop_flg = source.ReadBoolean();
                        obj.base_shop_flg = base_shop_flg;
                        break;
                    }
                default:
                    {
                        bool flag9 = obj == null;
                        if (flag9)
                        {
                            obj = new C2S_GetUserShopItemList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        bool flag10 = obj == null;
        if (flag10)
        {
            obj = new C2S_GetUserShopItemList();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Writes only user_id as field 1, unconditionally, then extension data; an object holding
    /// user_id 0 still produces the two bytes 8 and 0.
    /// </summary>
    private static void Write(C2S_GetUserSimpleData obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserSimpleData);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserSimpleData), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Field 1 fills user_id; all other fields are kept for later writing, and empty input yields a
    /// fresh object.
    /// </summary>
    private static C2S_GetUserSimpleData Read(C2S_GetUserSimpleData obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserSimpleData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        long user_id = source.ReadInt64();
                        obj.user_id = user_id;
                        break;
                    }
                default:
                    {
                        bool flag2 = obj == null;
                        if (flag2)
                        {
                            obj = new C2S_GetUserSimpleData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        bool flag4 = obj == null;
        if (flag4)
        {
            obj = new C2S_GetUserSimpleData();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Same single-field layout: int64 user_id as field 1, then any carried extension data.
    /// </summary>
    private static void Write(C2S_GetUserSpellList obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserSpellList);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserSpellList), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// As with the other single-field readers, a repeated field 1 keeps only the last value read.
    /// </summary>
    private static C2S_GetUserSpellList Read(C2S_GetUserSpellList obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserSpellList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        long user_id = source.ReadInt64();
                        obj.user_id = user_id;
                        break;
                    }
                default:
                    {
                        bool flag2 = obj == null;
                        if (flag2)
                        {
                            obj = new C2S_GetUserSpellList();
                            ProtoReader.NoteObject(obj, source);
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        bool flag4 = obj == null;
        if (flag4)
        {
            obj = new C2S_GetUserSpellList();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// map_id uses field number 3 here, not 2 as in the NPC and ranking requests, and is written
    /// only when non-zero; field 2 is never emitted.
    /// </summary>
    private static void Write(C2S_GetUserStageData obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserStageData);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserStageData), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        int map_id = obj.map_id;
        bool flag2 = map_id != 0;
        if (flag2)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(map_id, dest);
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// A field 2 arriving on the input has no case of its own, so it is stored as extension data
    /// rather than being read as map_id.
    /// </summary>
    private static C2S_GetUserStageData Read(C2S_GetUserStageData obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserStageData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        long user_id = source.ReadInt64();
                        obj.user_id = user_id;
                        break;
                    }
                case 3:
                    {
                        bool flag3 = obj == null;
                        if (flag3)
                        {
                            obj = new C2S_GetUserStageData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int map_id = source.ReadInt32();
                        obj.map_id = map_id;
                        break;
                    }
                default:
                    {
                        bool flag5 = obj == null;
                        if (flag5)
                        {
                            obj = new C2S_GetUserStageData();
                            ProtoReader.NoteObject(obj, source);
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        bool flag6 = obj == null;
        if (flag6)
        {
            obj = new C2S_GetUserStageData();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Uses the same numbering as the ranking request, with fields 1, 2, 4 and 5 written
    /// unconditionally and number 3 skipped, but has none of the optional paging or type fields.
    /// </summary>
    private static void Write(C2S_GetUserStageScore obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserStageScore);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserStageScore), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        int map_id = obj.map_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(map_id, dest);
        int stage_id = obj.stage_id;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(stage_id, dest);
        int dungeon_id = obj.dungeon_id;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(dungeon_id, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Field 3 or anything above 5 falls into the default branch and is kept as extension data.
    /// </summary>
    private static C2S_GetUserStageScore Read(C2S_GetUserStageScore obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        bool flag = obj == null;
                        if (flag)
                        {
                            obj = new C2S_GetUserStageScore();
                            ProtoReader.NoteObject(obj, source);
                        }

                        long user_id = source.ReadInt64();
                        obj.user_id = user_id;
                        break;
                    }
                case 2:
                    {
                        bool flag3 = obj == null;
                        if (flag3)
                        {
                            obj = new C2S_GetUserStageScore();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int map_id = source.ReadInt32();
                        obj.map_id = map_id;
                        break;
                    }
                case 4:
                    {
                        bool flag5 = obj == null;
                        if (flag5)
                        {
                            obj = new C2S_GetUserStageScore();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int stage_id = source.ReadInt32();
                        obj.stage_id = stage_id;
                        break;
                    }
                case 5:
                    {
                        bool flag7 = obj == null;
                        if (flag7)
                        {
                            obj = new C2S_GetUserStageScore();
                            ProtoReader.NoteObject(obj, source);
                        }

                        int dungeon_id = source.ReadInt32();
                        obj.dungeon_id = dungeon_id;
                        break;
                    }
                default:
                    {
                        bool flag9 = obj == null;
                        if (flag9)
                        {
                            obj = new C2S_GetUserStageScore();
                            ProtoReader.NoteObject(obj, source);
                        }

                        source.AppendExtensionData(obj);
                        break;
                    }
            }
        }

        bool flag10 = obj == null;
        if (flag10)
        {
            obj = new C2S_GetUserStageScore();
            ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Writes user_id as field 1 and map_id as field 2, both unconditionally, so map_id 0 still
    /// emits header 16 and a zero byte.
    /// </summary>
    private static void Write(C2S_GetUserStageStar obj, ProtoWriter dest)
    {
        bool flag = obj.GetType() != typeof(C2S_GetUserStageStar);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(C2S_GetUserStageStar), obj.GetType());
        }

        long user_id = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(user_id, dest);
        int map_id = obj.map_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(map_id, dest);
        // Unknown fields kept from an earlier read follow field 2.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
