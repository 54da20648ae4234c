/*
 * Converts client-to-server request messages to and from protocol-buffer wire format as static
 * Read and Write overloads on a partial TypeModel. Each Write checks that the instance is exactly
 * its declared type, emits the known fields in field-number order, then appends any unknown fields
 * held in the instance's extension data. Each Read loops over field headers until the reader
 * returns zero, creates the instance only when the first field arrives or at the end, and routes
 * unrecognised field numbers into extension data so a later Write re-emits them. Nested messages
 * and packed lists are framed by paired StartSubItem/EndSubItem calls around the inner Write or
 * Read.
 */
using System.Collections.Generic;
using Protocol;

#pragma warning disable 1591

public sealed partial class PrpgSerializer : global::ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Reads field 1 as a 64-bit user_id and field 2 as a 32-bit map_id into the passed instance, or
  /// into a new one when null. Fields absent from the stream keep whatever value the passed
  /// instance already had.
  /// </summary>
  private static C2S_GetUserStageStar Read(C2S_GetUserStageStar instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which ends
    // the loop. A field number that appears twice is simply assigned again, so the last occurrence
    // wins.
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          // The instance is created lazily on the first field, and NoteObject registers it with
          // the reader before any value is assigned to it.
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_GetUserStageStar(), reader);
          instance.user_id = reader.ReadInt64();
          break;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_GetUserStageStar(), reader);
          instance.map_id = reader.ReadInt32();
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_GetUserStageStar(), reader);
          // An unrecognised field number is copied into the instance's extension data instead of
          // being dropped, so the matching Write can emit it again after the known fields.
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    // An empty message, where the first header read is already 0, still yields a new default
    // instance rather than null.
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_GetUserStageStar(), reader);
    return instance;
  }

  /// <summary>
  /// Writes user_id as field 1 and map_id as field 2, both as varints and both unconditionally: a
  /// user_id of 0 still costs a header byte plus a single zero byte.
  /// </summary>
  private static void Write(C2S_GetUserStarList instance, global::ProtoBuf.ProtoWriter writer)
  {
    // Only the exact type is accepted; a subclass instance makes ThrowUnexpectedSubtype throw
    // before anything is written.
    if ((object) instance.GetType() != typeof (C2S_GetUserStarList))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_GetUserStarList), instance.GetType());
    long user_id = instance.user_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(user_id, writer);
    int map_id = instance.map_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(map_id, writer);
    // Runs after the known fields, so unknown fields kept by Read come out after fields 1 and 2.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Uses the same field layout as the C2S_GetUserStageStar reader: field 1 is read as Int64, field
  /// 2 as Int32, and everything else goes to extension data.
  /// </summary>
  private static C2S_GetUserStarList Read(C2S_GetUserStarList instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_GetUserStarList(), reader);
          instance.user_id = reader.ReadInt64();
          break;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_GetUserStarList(), reader);
          instance.map_id = reader.ReadInt32();
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_GetUserStarList(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_GetUserStarList(), reader);
    return instance;
  }

  /// <summary>
  /// Emits acc_id, platform_type, onetime_auth_ticket and the nested interrupt_stage_data as fields
  /// 1 to 4, with different skip rules per field.
  /// </summary>
  private static void Write(C2S_Login instance, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object) instance.GetType() != typeof (C2S_Login))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_Login), instance.GetType());
    string acc_id = instance.acc_id;
    // Only null suppresses acc_id; an empty string is still written as a zero-length field 1.
    // Field 3 below differs because it skips empty strings too.
    if (acc_id != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(acc_id, writer);
    }
    PlatformType platform_type = instance.platform_type;
    // The field 2 header is written before the value is checked, so an unmapped enum value throws
    // after the header is already in the output.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    // Maps each enum member to its wire number: NONE 0, ANDROID 1, IOS 2, WEBPLAYER 3. Any other
    // value, such as a cast from 7, reaches ThrowEnumException.
    switch (platform_type)
    {
      case PlatformType.PLATFORM_TYPE_NONE:
        global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        break;
      case PlatformType.PLATFORM_TYPE_ANDROID:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      case PlatformType.PLATFORM_TYPE_IOS:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      case PlatformType.PLATFORM_TYPE_WEBPLAYER:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) platform_type);
        break;
    }
    string onetime_auth_ticket = instance.onetime_auth_ticket;
    // Skips both null and "", so an empty onetime_auth_ticket leaves no field 3 in the output.
    if (onetime_auth_ticket != null && !(onetime_auth_ticket == ""))
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(onetime_auth_ticket, writer);
    }
    // A null interrupt_stage_data writes nothing. Otherwise it goes out as length-delimited field
    // 4, and the token from StartSubItem must reach EndSubItem so the sub-message length can be
    // completed.
    if (instance.interrupt_stage_data != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(instance.interrupt_stage_data, writer);
        // The overload is picked by the declared type of interrupt_stage_data, so the nested
        // message's own Write produces the inner bytes.
        Write(instance.interrupt_stage_data, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads the fields that Write emits, including the nested field 4. It accepts platform numbers 0
  /// to 3 and rejects any other number.
  /// </summary>
  private static C2S_Login Read(C2S_Login instance, global::ProtoBuf.ProtoReader reader)
  {
    // Holds the decoded platform and starts at NONE. Only field 2 changes it, and only field 2
    // copies it to the instance.
    PlatformType platformType = PlatformType.PLATFORM_TYPE_NONE;
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      // Field 4 is handled in this separate switch before the main one. The continue skips the
      // main switch, which has no case 4 and would otherwise send field 4 to extension data.
      switch (num) {
          case 4: {
              // Creates and registers the instance in the same way as the other cases, so a
              // message that begins with field 4 still has an owner for the nested value.
              if (instance == null) { instance = new global::Protocol.C2S_Login(); global::ProtoBuf.ProtoReader.NoteObject(instance, reader); }
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // Passes the current interrupt_stage_data into the nested Read, so an object
              // produced by an earlier field 4 is handed in rather than null. The bracketing
              // tokens limit the nested Read to this field's length.
              instance.interrupt_stage_data = Read(instance.interrupt_stage_data, reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              continue;
          }
      }
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_Login(), reader);
          string str1 = reader.ReadString();
          // acc_id is assigned only when ReadString returns non-null; both branches then leave the
          // switch.
          if (str1 != null)
          {
            instance.acc_id = str1;
            break;
          }
          break;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_Login(), reader);
          // For example, wire value 2 selects PLATFORM_TYPE_IOS, while 9 reaches
          // ThrowEnumException.
          int value = reader.ReadInt32();
          switch (value)
          {
            case 0:
              platformType = PlatformType.PLATFORM_TYPE_NONE;
              break;
            case 1:
              platformType = PlatformType.PLATFORM_TYPE_ANDROID;
              break;
            case 2:
              platformType = PlatformType.PLATFORM_TYPE_IOS;
              break;
            case 3:
              platformType = PlatformType.PLATFORM_TYPE_WEBPLAYER;
              break;
            default:
              reader.ThrowEnumException(typeof (PlatformType), value);
              break;
          }
          // Assigns whatever the switch left in platformType. With repeated field 2 entries, the
          // last one read decides the value.
          instance.platform_type = (PlatformType) platformType;
          break;
        case 3:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_Login(), reader);
          // The reader takes an empty string as written, even though Write never emits an empty
          // onetime_auth_ticket.
          string str2 = reader.ReadString();
          if (str2 != null)
          {
            instance.onetime_auth_ticket = str2;
            break;
          }
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_Login(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_Login(), reader);
    return instance;
  }

  /// <summary>
  /// Writes only user_id as field 1, unconditionally, followed by any extension data.
  /// </summary>
  private static void Write(C2S_Logout instance, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object) instance.GetType() != typeof (C2S_Logout))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_Logout), instance.GetType());
    long user_id = instance.user_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(user_id, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads field 1 as Int64 into user_id; every other field number is kept as extension data.
  /// </summary>
  private static C2S_Logout Read(C2S_Logout instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_Logout(), reader);
          instance.user_id = reader.ReadInt64();
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_Logout(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_Logout(), reader);
    return instance;
  }

  /// <summary>
  /// Writes each entry of item_box_id_list as its own field 1 varint, unpacked. For [10, 20] that
  /// is header, 10, header, 20. A null or empty list writes no field 1 at all.
  /// </summary>
  private static void Write(C2S_OpenUserItemBox instance, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object) instance.GetType() != typeof (C2S_OpenUserItemBox))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_OpenUserItemBox), instance.GetType());
    List<long> item_box_idList = instance.item_box_id_list;
    if (item_box_idList != null)
    {
      foreach (long current in item_box_idList)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(current, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Accepts field 1 in both unpacked form, with one header per value, and packed form, with one
  /// length-delimited block of varints.
  /// </summary>
  private static C2S_OpenUserItemBox Read(C2S_OpenUserItemBox instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_OpenUserItemBox(), reader);
          List<long> item_box_id_list = instance.item_box_id_list;
          if (item_box_id_list == null)
            item_box_id_list = new List<long>();
          // A non-String wire type means a single unpacked value. Any other wire type, String, is
          // taken as a packed block.
          if (reader.WireType != global::ProtoBuf.WireType.String)
          {
            // Remembers the field number so TryReadFieldHeader consumes the next header only if it
            // repeats field 1. A run such as field 1, field 1, field 2 adds two values here and
            // leaves field 2 to the outer loop.
            int fieldNumber = reader.FieldNumber;
            do
              item_box_id_list.Add(reader.ReadInt64());
            while (reader.TryReadFieldHeader(fieldNumber));
            break;
          }
          // The sub-item bounds the packed block. HasSubValue reports true while varints remain
          // inside it, so three packed values add three entries, and EndSubItem returns the reader
          // to the outer message.
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
            item_box_id_list.Add(reader.ReadInt64());
          global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_OpenUserItemBox(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_OpenUserItemBox(), reader);
    return instance;
  }

  /// <summary>
  /// Writes current_gem as field 1 and current_gold as field 2, each only when non-zero. A value of
  /// 0 leaves no field, and reading such a message leaves the receiving instance's value unchanged.
  /// </summary>
  private static void Write(C2S_PlayAbilityGacha instance, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object) instance.GetType() != typeof (C2S_PlayAbilityGacha))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_PlayAbilityGacha), instance.GetType());
    int current_gem = instance.current_gem;
    if (current_gem != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(current_gem, writer);
    }
    int current_gold = instance.current_gold;
    if (current_gold != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(current_gold, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads field 1 into current_gem and field 2 into current_gold as Int32; a missing field keeps
  /// the instance's existing value.
  /// </summary>
  private static C2S_PlayAbilityGacha Read(C2S_PlayAbilityGacha instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_PlayAbilityGacha(), reader);
          instance.current_gem = reader.ReadInt32();
          break;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_PlayAbilityGacha(), reader);
          instance.current_gold = reader.ReadInt32();
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_PlayAbilityGacha(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_PlayAbilityGacha(), reader);
    return instance;
  }

  /// <summary>
  /// job_gacha_id is always written as field 1, even when 0, while current_gem and current_gold
  /// follow as fields 2 and 3 only when non-zero.
  /// </summary>
  private static void Write(C2S_PlayJobGacha instance, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object) instance.GetType() != typeof (C2S_PlayJobGacha))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_PlayJobGacha), instance.GetType());
    int job_gacha_id = instance.job_gacha_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(job_gacha_id, writer);
    int current_gem = instance.current_gem;
    if (current_gem != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(current_gem, writer);
    }
    int current_gold = instance.current_gold;
    if (current_gold != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(current_gold, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads fields 1 to 3 as Int32 into job_gacha_id, current_gem and current_gold. Any other field
  /// goes to extension data.
  /// </summary>
  private static C2S_PlayJobGacha Read(C2S_PlayJobGacha instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_PlayJobGacha(), reader);
          instance.job_gacha_id = reader.ReadInt32();
          break;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_PlayJobGacha(), reader);
          instance.current_gem = reader.ReadInt32();
          break;
        case 3:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_PlayJobGacha(), reader);
          instance.current_gold = reader.ReadInt32();
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_PlayJobGacha(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_PlayJobGacha(), reader);
    return instance;
  }

  /// <summary>
  /// Writes user_id unconditionally as field 1. shop_key_name is written as field 2 only when
  /// non-null, so an empty name is still sent as a zero-length string.
  /// </summary>
  private static void Write(C2S_RecoverUserStamina instance, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object) instance.GetType() != typeof (C2S_RecoverUserStamina))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_RecoverUserStamina), instance.GetType());
    long user_id = instance.user_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(user_id, writer);
    string shop_key_name = instance.shop_key_name;
    if (shop_key_name != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(shop_key_name, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads field 1 as Int64 and field 2 as a string. shop_key_name is assigned only for a non-null
  /// read result.
  /// </summary>
  private static C2S_RecoverUserStamina Read(C2S_RecoverUserStamina instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RecoverUserStamina(), reader);
          instance.user_id = reader.ReadInt64();
          break;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RecoverUserStamina(), reader);
          string str = reader.ReadString();
          if (str != null)
          {
            instance.shop_key_name = str;
            break;
          }
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RecoverUserStamina(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RecoverUserStamina(), reader);
    return instance;
  }

  /// <summary>
  /// Writes user_id unconditionally as field 1 and then the extension data; no other known field is
  /// written.
  /// </summary>
  private static void Write(C2S_RemoveFacebookId instance, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object) instance.GetType() != typeof (C2S_RemoveFacebookId))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_RemoveFacebookId), instance.GetType());
    long user_id = instance.user_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(user_id, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads field 1 into user_id; other field numbers are preserved through extension data.
  /// </summary>
  private static C2S_RemoveFacebookId Read(C2S_RemoveFacebookId instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RemoveFacebookId(), reader);
          instance.user_id = reader.ReadInt64();
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RemoveFacebookId(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RemoveFacebookId(), reader);
    return instance;
  }

  /// <summary>
  /// Writes user_id as field 1 and target_user_id as field 2, both as unconditional 64-bit varints.
  /// </summary>
  private static void Write(C2S_RemoveUserFriendList instance, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object) instance.GetType() != typeof (C2S_RemoveUserFriendList))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_RemoveUserFriendList), instance.GetType());
    long user_id = instance.user_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(user_id, writer);
    long target_user_id = instance.target_user_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(target_user_id, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads fields 1 and 2 as Int64 into user_id and target_user_id. A later duplicate of either
  /// field overwrites the earlier value.
  /// </summary>
  private static C2S_RemoveUserFriendList Read(C2S_RemoveUserFriendList instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RemoveUserFriendList(), reader);
          instance.user_id = reader.ReadInt64();
          break;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RemoveUserFriendList(), reader);
          instance.target_user_id = reader.ReadInt64();
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RemoveUserFriendList(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_RemoveUserFriendList(), reader);
    return instance;
  }

  /// <summary>
  /// Writes user_id as field 1, then reset_all as field 2, always written so false becomes a varint
  /// 0, then each sequence_id entry as its own field 3 varint.
  /// </summary>
  private static void Write(C2S_ResetUserSequenceList instance, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object) instance.GetType() != typeof (C2S_ResetUserSequenceList))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_ResetUserSequenceList), instance.GetType());
    long user_id = instance.user_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(user_id, writer);
    bool reset_all = instance.reset_all;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(reset_all, writer);
    List<int> sequence_id = instance.sequence_id;
    if (sequence_id != null)
    {
      // The entries are unpacked: one header per value. For [4, 9] the output is header 3, 4,
      // header 3, 9, and a null list adds nothing.
      foreach (int current in sequence_id)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(current, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads user_id and reset_all as plain varints. Field 3 is accepted both unpacked and packed, as
  /// in the item box id reader.
  /// </summary>
  private static C2S_ResetUserSequenceList Read(C2S_ResetUserSequenceList instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_ResetUserSequenceList(), reader);
          instance.user_id = reader.ReadInt64();
          break;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_ResetUserSequenceList(), reader);
          instance.reset_all = reader.ReadBoolean();
          break;
        case 3:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_ResetUserSequenceList(), reader);
          List<int> sequence_id = instance.sequence_id;
          if (sequence_id == null)
            sequence_id = new List<int>();
          // A non-String wire type means unpacked entries. Consecutive field 3 headers are
          // consumed in this inner loop until a different field number appears.
          if (reader.WireType != global::ProtoBuf.WireType.String)
          {
            int fieldNumber = reader.FieldNumber;
            do
              sequence_id.Add(reader.ReadInt32());
            while (reader.TryReadFieldHeader(fieldNumber));
            break;
          }
          // A packed field 3 is one length-delimited block; every varint inside it is read until
          // HasSubValue reports the end of the block.
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
            sequence_id.Add(reader.ReadInt32());
          global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_ResetUserSequenceList(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_ResetUserSequenceList(), reader);
    return instance;
  }

  /// <summary>
  /// Writes user_id as field 1, then each ItemInfo in item_info as a separate length-delimited
  /// field 2 sub-message, in list order.
  /// </summary>
  private static void Write(C2S_SaleUserItem instance, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object) instance.GetType() != typeof (C2S_SaleUserItem))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (C2S_SaleUserItem), instance.GetType());
    long user_id = instance.user_id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(user_id, writer);
    List<ItemInfo> item_info = instance.item_info;
    if (item_info != null)
    {
      foreach (ItemInfo current in item_info)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        // Each element gets its own StartSubItem/EndSubItem pair, so every ItemInfo carries its
        // own length prefix; the ItemInfo Write fills in the body.
        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
        Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads field 1 into user_id. Field 2 is read as a run of nested ItemInfo messages, each with
  /// its own length prefix.
  /// </summary>
  private static C2S_SaleUserItem Read(C2S_SaleUserItem instance, global::ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_SaleUserItem(), reader);
          instance.user_id = reader.ReadInt64();
          break;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_SaleUserItem(), reader);
          List<ItemInfo> item_info = instance.item_info;
          if (item_info == null)
            item_info = new List<ItemInfo>();
          // Saves the field number so the do-while keeps reading ItemInfo elements only while the
          // next header is also field 2. Unlike the integer lists, there is no packed branch,
          // because each element is a length-delimited sub-message.
          int fieldNumber = reader.FieldNumber;
          do
          {
            List<ItemInfo> list = item_info;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing null makes the ItemInfo Read build a fresh object for each element, so
            // elements never share an instance. StartSubItem and EndSubItem keep that Read within
            // the element's length.
            ItemInfo serialize = Read((ItemInfo) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // Each element is added in the order it appears, so two field 2 entries produce two
            // list items in stream order.
            list.Add(serialize);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          break;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_SaleUserItem(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          break;
      }
    // As in every Read here, a message with no fields still returns a new instance, never null.
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new C2S_SaleUserItem(), reader);
    return instance;
  }
}

#pragma warning restore 1591
