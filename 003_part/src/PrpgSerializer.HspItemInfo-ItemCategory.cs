/*
 * Serializes and deserializes a set of protocol messages and enums for protobuf-net, as static
 * Write and Read overloads on a partial TypeModel subclass. Each message Read runs a field-header
 * loop on a ProtoReader. It creates the target object only when it first needs one and registers
 * it with NoteObject. It assigns each known field by number and sends unmatched field numbers to
 * the object's extension data. Each message Write checks the exact runtime type, emits fields in
 * ascending number order, omits some default values, and appends any stored extension data last.
 * Enum overloads map each member to a fixed integer and throw on any other value.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class PrpgSerializer : TypeModel
{
  /// <summary>
  /// Fills instance from the reader, or a new HspItemInfo when instance is null, and returns it:
  /// field 1 is item_id as a string, 2 is sequence as Int64, 3 is quantity as Int32; any other
  /// field number goes to extension data.
  /// </summary>
  private static Protocol.HspItemInfo Read(global::Protocol.HspItemInfo instance, ProtoBuf.ProtoReader source)
  {
    int field;
    // ReadFieldHeader yields 0 when the current message or sub-item has no more fields, which ends
    // the loop; each positive value is a field number to dispatch on.
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          // The object is created on first use, so a caller-supplied instance is updated in place
          // and keeps any fields the stream does not mention. NoteObject registers the new object
          // with the reader right after construction, before any field is assigned.
          if (instance == null)
          {
            instance = new global::Protocol.HspItemInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          string text = source.ReadString();
          // A null string leaves the existing item_id untouched rather than clearing it.
          if (text != null)
          {
            instance.item_id = text;
          }
          // continue jumps back to the loop head, so only field numbers that no case matched fall
          // through to the extension-data step below; a break here would also store a known field
          // as extension data.
          continue;
        case 2:
          if (instance == null)
          {
            instance = new global::Protocol.HspItemInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          long longValue = source.ReadInt64();
          instance.sequence = longValue;
          continue;
        case 3:
          if (instance == null)
          {
            instance = new global::Protocol.HspItemInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          int intValue = source.ReadInt32();
          instance.quantity = intValue;
          continue;
      }

      // Reached for unmatched field numbers, for example a field 4 in an HspItemInfo message: the
      // object is created if needed and the raw field is kept through AppendExtensionData instead
      // of being dropped.
      if (instance == null)
      {
        instance = new global::Protocol.HspItemInfo();
        ProtoBuf.ProtoReader.NoteObject(instance, source);
      }

      source.AppendExtensionData(instance);
    }

    // A message with zero fields never enters the loop body, so the object is created here; the
    // method therefore never returns null.
    if (instance == null)
    {
      instance = new global::Protocol.HspItemInfo();
      ProtoBuf.ProtoReader.NoteObject(instance, source);
    }

    return instance;
  }

  /// <summary>
  /// Writes an InfomationData. Fields 1 (id), 4 (is_limit) and 5 (rest_second) are always written,
  /// even as 0 or false. Fields 2 and 3 are written only when non-null, and fields 6 to 10 only
  /// when non-zero.
  /// </summary>
  private static void Write(global::Protocol.InfomationData instance, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted; a subclass instance throws instead of being written as the
    // base type and losing its extra state.
    if (instance.GetType() != typeof(Protocol.InfomationData))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.InfomationData), instance.GetType());
    }

    int id = instance.id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(id, dest);
    string text = instance.banner_url;
    // Only null is skipped here, so an empty banner_url is still written as field 2 with zero
    // length, unlike the string fields in the ItemBoxInfo writer, which also skip "".
    if (text != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(text, dest);
    }

    string text2 = instance.text;
    if (text2 != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(text2, dest);
    }

    bool is_limit = instance.is_limit;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteBoolean(is_limit, dest);
    int rest_second = instance.rest_second;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(rest_second, dest);

    int move_position = instance.move_position;
    // Zero is omitted: with move_position 0, field 6 is absent from the output, and a reader that
    // starts from an existing object keeps that object's move_position.
    if (move_position != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(move_position, dest);
    }

    int start_date = instance.start_date;
    if (start_date != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(start_date, dest);
    }

    int end_date = instance.end_date;
    if (end_date != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(end_date, dest);
    }

    int list_order = instance.list_order;
    if (list_order != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(list_order, dest);
    }

    int banner_rotation_order = instance.banner_rotation_order;
    if (banner_rotation_order != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(banner_rotation_order, dest);
    }

    // Extension data goes after all known fields, so unknown fields captured by the matching Read
    // are written back after fields 1 to 10.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Reads an InfomationData with the same create-on-first-field pattern. Fields 1 and 5 to 10
  /// share the intValue local, and fields 2 and 3 share text, because each case assigns before use.
  /// </summary>
  private static global::Protocol.InfomationData Read(global::Protocol.InfomationData instance,
    ProtoBuf.ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::Protocol.InfomationData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          int intValue = source.ReadInt32();
          instance.id = intValue;
          continue;
        case 2:
          if (instance == null)
          {
            instance = new global::Protocol.InfomationData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          string text = source.ReadString();
          if (text != null)
          {
            instance.banner_url = text;
          }
          continue;
        case 3:
          if (instance == null)
          {
            instance = new global::Protocol.InfomationData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          // text is the local declared in case 2; reassigning it here is valid because every path
          // into case 3 assigns it first.
          text = source.ReadString();
          if (text != null)
          {
            instance.text = text;
          }
          continue;
        case 4:
          if (instance == null)
          {
            instance = new global::Protocol.InfomationData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          // protobuf-net decodes the varint as a boolean here, matching the WriteBoolean used for
          // field 4 in the writer above.
          bool is_limit = source.ReadBoolean();
          instance.is_limit = is_limit;
          continue;
        case 5:
          if (instance == null)
          {
            instance = new global::Protocol.InfomationData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          intValue = source.ReadInt32();
          instance.rest_second = intValue;
          continue;
        case 6:
          if (instance == null)
          {
            instance = new global::Protocol.InfomationData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          intValue = source.ReadInt32();
          instance.move_position = intValue;
          continue;
        case 7:
          if (instance == null)
          {
            instance = new global::Protocol.InfomationData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          intValue = source.ReadInt32();
          instance.start_date = intValue;
          continue;
        case 8:
          if (instance == null)
          {
            instance = new global::Protocol.InfomationData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          intValue = source.ReadInt32();
          instance.end_date = intValue;
          continue;
        case 9:
          if (instance == null)
          {
            instance = new global::Protocol.InfomationData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          intValue = source.ReadInt32();
          instance.list_order = intValue;
          continue;
        case 10:
          if (instance == null)
          {
            instance = new global::Protocol.InfomationData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          intValue = source.ReadInt32();
          instance.banner_rotation_order = intValue;
          continue;
      }

      if (instance == null)
      {
        instance = new global::Protocol.InfomationData();
        ProtoBuf.ProtoReader.NoteObject(instance, source);
      }

      source.AppendExtensionData(instance);
    }

    if (instance == null)
    {
      instance = new global::Protocol.InfomationData();
      ProtoBuf.ProtoReader.NoteObject(instance, source);
    }

    return instance;
  }

  /// <summary>
  /// Writes the enum as field 1 in varint form, with explicit numbers: NONE 0, ALL 1, INFO_LIST 2,
  /// ROTATION_BANNAR 3.
  /// </summary>
  private static void Write(global::Protocol.InfomationType instance, ProtoBuf.ProtoWriter dest)
  {
    // The header is written before the switch, so when an out-of-range value such as
    // (InfomationType)7 reaches the default case, field 1's header is already in dest when
    // ThrowEnumException runs.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    switch (instance)
    {
      case Protocol.InfomationType.INFOMATION_TYPE_NONE:
        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case Protocol.InfomationType.INFOMATION_TYPE_ALL:
        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case Protocol.InfomationType.INFOMATION_TYPE_INFO_LIST:
        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case Protocol.InfomationType.INFOMATION_TYPE_ROTATION_BANNAR:
        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
        break;
    }
  }

  /// <summary>
  /// Reads one Int32 straight from the reader, with no field header read here, and maps it back
  /// through the same table as the writer: 2 becomes INFO_LIST. Any number outside 0 to 3 goes to
  /// ThrowEnumException.
  /// </summary>
  private static global::Protocol.InfomationType Read(global::Protocol.InfomationType instance,
    ProtoBuf.ProtoReader source)
  {
    global::Protocol.InfomationType result = default(Protocol.InfomationType);
    int value = source.ReadInt32();
    switch (value)
    {
      case 0:
        result = Protocol.InfomationType.INFOMATION_TYPE_NONE;
        break;
      case 1:
        result = Protocol.InfomationType.INFOMATION_TYPE_ALL;
        break;
      case 2:
        result = Protocol.InfomationType.INFOMATION_TYPE_INFO_LIST;
        break;
      case 3:
        result = Protocol.InfomationType.INFOMATION_TYPE_ROTATION_BANNAR;
        break;
      default:
        source.ThrowEnumException(typeof(Protocol.InfomationType), value);
        break;
    }

    return result;
  }

  /// <summary>
  /// Maps InventoryType to wire numbers NONE 0, GEM 1, GOLD 2, STAMINA 3, ITEM 4, JOB 5 under field
  /// 1; any other value goes to ThrowEnumException.
  /// </summary>
  private static void Write(global::Protocol.InventoryType instance, ProtoBuf.ProtoWriter dest)
  {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    switch (instance)
    {
      case Protocol.InventoryType.INVENTORY_TYPE_NONE:
        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case Protocol.InventoryType.INVENTORY_TYPE_GEM:
        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case Protocol.InventoryType.INVENTORY_TYPE_GOLD:
        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case Protocol.InventoryType.INVENTORY_TYPE_STAMINA:
        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      case Protocol.InventoryType.INVENTORY_TYPE_ITEM:
        ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        break;
      case Protocol.InventoryType.INVENTORY_TYPE_JOB:
        ProtoBuf.ProtoWriter.WriteInt32(5, dest);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
        break;
    }
  }

  /// <summary>
  /// Inverse of the InventoryType writer: reads one Int32 and maps 0 to 5 back to the members, so 4
  /// yields INVENTORY_TYPE_ITEM. Other numbers go to ThrowEnumException.
  /// </summary>
  private static global::Protocol.InventoryType Read(global::Protocol.InventoryType instance,
    ProtoBuf.ProtoReader source)
  {
    global::Protocol.InventoryType result = default(Protocol.InventoryType);
    int value = source.ReadInt32();
    switch (value)
    {
      case 0:
        result = Protocol.InventoryType.INVENTORY_TYPE_NONE;
        break;
      case 1:
        result = Protocol.InventoryType.INVENTORY_TYPE_GEM;
        break;
      case 2:
        result = Protocol.InventoryType.INVENTORY_TYPE_GOLD;
        break;
      case 3:
        result = Protocol.InventoryType.INVENTORY_TYPE_STAMINA;
        break;
      case 4:
        result = Protocol.InventoryType.INVENTORY_TYPE_ITEM;
        break;
      case 5:
        result = Protocol.InventoryType.INVENTORY_TYPE_JOB;
        break;
      default:
        source.ThrowEnumException(typeof(Protocol.InventoryType), value);
        break;
    }

    return result;
  }

  /// <summary>
  /// Maps InvitationStatusType to wire numbers NONE 0, GEM 1, STAMINA 2, WAIT 3, STOP 4 under field
  /// 1; any other value goes to ThrowEnumException.
  /// </summary>
  private static void Write(global::Protocol.InvitationStatusType instance, ProtoBuf.ProtoWriter dest)
  {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    switch (instance)
    {
      case Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_NONE:
        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_GEM:
        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_STAMINA:
        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_WAIT:
        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      case Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_STOP:
        ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
        break;
    }
  }

  /// <summary>
  /// Inverse of the InvitationStatusType writer: 3 read from the stream becomes
  /// INVITATION_STATUS_TYPE_WAIT, and numbers outside 0 to 4 go to ThrowEnumException.
  /// </summary>
  private static global::Protocol.InvitationStatusType Read(global::Protocol.InvitationStatusType instance,
    ProtoBuf.ProtoReader source)
  {
    global::Protocol.InvitationStatusType result = default(Protocol.InvitationStatusType);
    int value = source.ReadInt32();
    switch (value)
    {
      case 0:
        result = Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_NONE;
        break;
      case 1:
        result = Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_GEM;
        break;
      case 2:
        result = Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_STAMINA;
        break;
      case 3:
        result = Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_WAIT;
        break;
      case 4:
        result = Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_STOP;
        break;
      default:
        source.ThrowEnumException(typeof(Protocol.InvitationStatusType), value);
        break;
    }

    return result;
  }

  /// <summary>
  /// Writes an ItemBoxInfo. Fields 1 to 3 and 6 to 8 are always written. sender_id, gem, gold and
  /// stamina are skipped when zero. sender_name and key_str are skipped when null or empty.
  /// item_info and job_info are nested as sub-messages only when non-null.
  /// </summary>
  private static void Write(global::Protocol.ItemBoxInfo instance, ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof(Protocol.ItemBoxInfo))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.ItemBoxInfo), instance.GetType());
    }

    long id = instance.id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(id, dest);
    global::Protocol.ItemBoxType type = instance.type;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    // This repeats the ItemBoxType mapping inline instead of calling that overload, because the
    // overload writes its own field-1 header and the value here must go under field 2.
    switch (type)
    {
      case Protocol.ItemBoxType.ITEM_BOX_TYPE_GAME:
        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case Protocol.ItemBoxType.ITEM_BOX_TYPE_FRIEND:
        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case Protocol.ItemBoxType.ITEM_BOX_TYPE_FRIEND_RES:
        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case Protocol.ItemBoxType.ITEM_BOX_TYPE_COFFIN:
        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
        break;
    }

    int send_time = instance.send_time;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(send_time, dest);

    long sender_id = instance.sender_id;
    // A sender_id of 0 writes nothing for field 4; reading back then leaves sender_id at its
    // existing or default value.
    if (sender_id != 0L)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt64(sender_id, dest);
    }

    string text = instance.sender_name;
    // Both null and "" are omitted here, so an empty sender_name and a missing one produce the
    // same bytes.
    if (text != null && text != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(text, dest);
    }

    int limit_time = instance.limit_time;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(limit_time, dest);
    bool is_new = instance.is_new;
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteBoolean(is_new, dest);
    global::Protocol.InventoryType inventory_type = instance.inventory_type;
    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
    // Same mapping as the InventoryType overload, written inline under field 8 for the same header
    // reason as field 2.
    switch (inventory_type)
    {
      case Protocol.InventoryType.INVENTORY_TYPE_NONE:
        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case Protocol.InventoryType.INVENTORY_TYPE_GEM:
        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case Protocol.InventoryType.INVENTORY_TYPE_GOLD:
        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case Protocol.InventoryType.INVENTORY_TYPE_STAMINA:
        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      case Protocol.InventoryType.INVENTORY_TYPE_ITEM:
        ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        break;
      case Protocol.InventoryType.INVENTORY_TYPE_JOB:
        ProtoBuf.ProtoWriter.WriteInt32(5, dest);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, inventory_type);
        break;
    }

    int gem = instance.gem;
    if (gem != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(gem, dest);
    }

    int gold = instance.gold;
    if (gold != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(gold, dest);
    }

    int stamina = instance.stamina;
    if (stamina != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(stamina, dest);
    }

    global::Protocol.ItemInfo item_info = instance.item_info;
    if (item_info != null)
    {
      // A nested message uses the length-delimited wire type. StartSubItem and EndSubItem bracket
      // the nested body so the writer can record its length. The token must go back to the
      // matching EndSubItem, and the pairs must close in reverse order of opening.
      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item_info, dest);
      Write(item_info, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }

    string key_str = instance.key_str;
    if (key_str != null && key_str != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(key_str, dest);
    }

    global::Protocol.JobInfo job_info = instance.job_info;
    if (job_info != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(job_info, dest);
      Write(job_info, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
    }

    // Unknown fields kept from an earlier Read are written after field 14.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Reads an ItemBoxInfo. It follows the same create-on-first-field loop as the other message
  /// readers, decodes two enum fields inline, and merges nested ItemInfo and JobInfo messages
  /// through sub-item tokens.
  /// </summary>
  private static global::Protocol.ItemBoxInfo Read(global::Protocol.ItemBoxInfo instance,
    ProtoBuf.ProtoReader source)
  {
    // These locals live outside the loop and hold the last decoded enum value; each is assigned in
    // its case before it is copied into the instance.
    var itemBoxType = default(Protocol.ItemBoxType);
    var inventoryType = default(Protocol.InventoryType);
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      // longValue is shared by field 1 (id) and field 4 (sender_id), both read as Int64.
      long longValue;
      switch (field)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          longValue = source.ReadInt64();
          instance.id = longValue;
          continue;
        // The braces give this case its own scope, so case 8 can declare another enumValue without
        // a name clash.
        case 2:
        {
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          int enumValue = source.ReadInt32();
          // Same table as the ItemBoxType reader: 3 becomes ITEM_BOX_TYPE_COFFIN, and 4 or any
          // other unknown number goes to ThrowEnumException.
          switch (enumValue)
          {
            case 0:
              itemBoxType = Protocol.ItemBoxType.ITEM_BOX_TYPE_GAME;
              break;
            case 1:
              itemBoxType = Protocol.ItemBoxType.ITEM_BOX_TYPE_FRIEND;
              break;
            case 2:
              itemBoxType = Protocol.ItemBoxType.ITEM_BOX_TYPE_FRIEND_RES;
              break;
            case 3:
              itemBoxType = Protocol.ItemBoxType.ITEM_BOX_TYPE_COFFIN;
              break;
            default:
              source.ThrowEnumException(typeof(Protocol.ItemBoxType), enumValue);
              break;
          }

          instance.type = itemBoxType;
          continue;
        }
        case 3:
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          int intValue = source.ReadInt32();
          instance.send_time = intValue;
          continue;
        case 4:
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          longValue = source.ReadInt64();
          instance.sender_id = longValue;
          continue;
        case 5:
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          string text = source.ReadString();
          if (text != null)
          {
            instance.sender_name = text;
          }

          continue;
        case 6:
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          intValue = source.ReadInt32();
          instance.limit_time = intValue;
          continue;
        case 7:
        {
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          bool is_new = source.ReadBoolean();
          instance.is_new = is_new;
          continue;
        }
        case 8:
        {
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          int enumValue = source.ReadInt32();
          // Same table as the InventoryType reader: 5 becomes INVENTORY_TYPE_JOB, and 6 or higher
          // goes to ThrowEnumException.
          switch (enumValue)
          {
            case 0:
              inventoryType = Protocol.InventoryType.INVENTORY_TYPE_NONE;
              break;
            case 1:
              inventoryType = Protocol.InventoryType.INVENTORY_TYPE_GEM;
              break;
            case 2:
              inventoryType = Protocol.InventoryType.INVENTORY_TYPE_GOLD;
              break;
            case 3:
              inventoryType = Protocol.InventoryType.INVENTORY_TYPE_STAMINA;
              break;
            case 4:
              inventoryType = Protocol.InventoryType.INVENTORY_TYPE_ITEM;
              break;
            case 5:
              inventoryType = Protocol.InventoryType.INVENTORY_TYPE_JOB;
              break;
            default:
              source.ThrowEnumException(typeof(Protocol.InventoryType), enumValue);
              break;
          }

          instance.inventory_type = inventoryType;
          continue;
        }
        case 9:
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          intValue = source.ReadInt32();
          instance.gem = intValue;
          continue;
        case 10:
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          intValue = source.ReadInt32();
          instance.gold = intValue;
          continue;
        case 11:
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          intValue = source.ReadInt32();
          instance.stamina = intValue;
          continue;
        case 12:
        {
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          // The current item_info is passed in so the nested fields merge into it. When it is
          // null, the nested Read receives null and builds the object.
          global::Protocol.ItemInfo item_info = instance.item_info;
          // StartSubItem limits the reader to the nested message's length, so the nested loop's
          // ReadFieldHeader returns 0 at its end. EndSubItem restores the outer limit, and it must
          // run before the outer loop reads its next header.
          ProtoBuf.SubItemToken token =
            ProtoBuf.ProtoReader.StartSubItem(source);
          global::Protocol.ItemInfo itemInfo =
            Read(item_info, source);
          ProtoBuf.ProtoReader.EndSubItem(token, source);
          global::Protocol.ItemInfo value = itemInfo;
          // Only a non-null result replaces item_info. A second field 12 in the same stream merges
          // into the object the first one produced, because item_info is already set by then.
          if (value != null)
          {
            instance.item_info = value;
          }

          continue;
        }
        case 13:
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          text = source.ReadString();
          if (text != null)
          {
            instance.key_str = text;
          }

          continue;
        case 14:
        {
          if (instance == null)
          {
            instance = new global::Protocol.ItemBoxInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
          }

          // Same merge as field 12: an existing job_info is updated in place by the nested Read
          // instead of being replaced.
          global::Protocol.JobInfo job_info = instance.job_info;
          // The token from StartSubItem must be the one passed to EndSubItem below; this pairing
          // keeps the reader's position aligned with the end of the nested JobInfo.
          ProtoBuf.SubItemToken token2 =
            ProtoBuf.ProtoReader.StartSubItem(source);
          global::Protocol.JobInfo jobInfo =
            Read(job_info, source);
          ProtoBuf.ProtoReader.EndSubItem(token2, source);
          global::Protocol.JobInfo value2 = jobInfo;
          if (value2 != null)
          {
            instance.job_info = value2;
          }

          continue;
        }
      }

      if (instance == null)
      {
        instance = new global::Protocol.ItemBoxInfo();
        ProtoBuf.ProtoReader.NoteObject(instance, source);
      }

      source.AppendExtensionData(instance);
    }

    if (instance == null)
    {
      instance = new global::Protocol.ItemBoxInfo();
      ProtoBuf.ProtoReader.NoteObject(instance, source);
    }

    return instance;
  }

  /// <summary>
  /// Maps ItemBoxType to wire numbers GAME 0, FRIEND 1, FRIEND_RES 2, COFFIN 3 under field 1; the
  /// ItemBoxInfo writer repeats this table inline for its field 2.
  /// </summary>
  private static void Write(global::Protocol.ItemBoxType instance, ProtoBuf.ProtoWriter dest)
  {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    switch (instance)
    {
      case Protocol.ItemBoxType.ITEM_BOX_TYPE_GAME:
        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case Protocol.ItemBoxType.ITEM_BOX_TYPE_FRIEND:
        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case Protocol.ItemBoxType.ITEM_BOX_TYPE_FRIEND_RES:
        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case Protocol.ItemBoxType.ITEM_BOX_TYPE_COFFIN:
        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
        break;
    }
  }

  /// <summary>
  /// Inverse of the ItemBoxType writer: reads one Int32 and maps 1 to ITEM_BOX_TYPE_FRIEND. Numbers
  /// outside 0 to 3 go to ThrowEnumException.
  /// </summary>
  private static global::Protocol.ItemBoxType Read(global::Protocol.ItemBoxType instance, ProtoBuf.ProtoReader source)
  {
    global::Protocol.ItemBoxType result = default(Protocol.ItemBoxType);
    int value = source.ReadInt32();
    switch (value)
    {
      case 0:
        result = Protocol.ItemBoxType.ITEM_BOX_TYPE_GAME;
        break;
      case 1:
        result = Protocol.ItemBoxType.ITEM_BOX_TYPE_FRIEND;
        break;
      case 2:
        result = Protocol.ItemBoxType.ITEM_BOX_TYPE_FRIEND_RES;
        break;
      case 3:
        result = Protocol.ItemBoxType.ITEM_BOX_TYPE_COFFIN;
        break;
      default:
        source.ThrowEnumException(typeof(Protocol.ItemBoxType), value);
        break;
    }

    return result;
  }

  /// <summary>
  /// Maps ItemCategory to wire numbers NONE 0, KNIFE 1, SWORD 2, HAMMER 3, AXE 4, LANCE 5, CLAW 6,
  /// WAND 7, SHIELD 8, ACCESSORY 9 under field 1. The field header is written first, and any value
  /// outside these ten members goes to ThrowEnumException.
  /// </summary>
  private static void Write(global::Protocol.ItemCategory instance, ProtoBuf.ProtoWriter dest)
  {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    switch (instance)
    {
      case Protocol.ItemCategory.ITEM_CATEGORY_NONE:
        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        break;
      case Protocol.ItemCategory.ITEM_CATEGORY_KNIFE:
        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        break;
      case Protocol.ItemCategory.ITEM_CATEGORY_SWORD:
        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        break;
      case Protocol.ItemCategory.ITEM_CATEGORY_HAMMER:
        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        break;
      case Protocol.ItemCategory.ITEM_CATEGORY_AXE:
        ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        break;
      case Protocol.ItemCategory.ITEM_CATEGORY_LANCE:
        ProtoBuf.ProtoWriter.WriteInt32(5, dest);
        break;
      case Protocol.ItemCategory.ITEM_CATEGORY_CLAW:
        ProtoBuf.ProtoWriter.WriteInt32(6, dest);
        break;
      case Protocol.ItemCategory.ITEM_CATEGORY_WAND:
        ProtoBuf.ProtoWriter.WriteInt32(7, dest);
        break;
      case Protocol.ItemCategory.ITEM_CATEGORY_SHIELD:
        ProtoBuf.ProtoWriter.WriteInt32(8, dest);
        break;
      case Protocol.ItemCategory.ITEM_CATEGORY_ACCESSORY:
        ProtoBuf.ProtoWriter.WriteInt32(9, dest);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
        break;
    }
  }
}
