/*
 * Converts the protocol's item, job, linked-user and monster-attack messages, and several of its
 * enums, to and from the protobuf wire format by working directly against ProtoWriter and
 * ProtoReader. Each message type has a Write that emits numbered fields in a fixed order and then
 * any retained unknown fields. Its matching Read loops over field headers until the reader reports
 * the end, merging values into the instance it is given or creating one when that is null. Each
 * enum Write emits the value as field 1, and each enum Read maps the raw integer back and rejects
 * values outside its known set. LinkUserInfo nests three sub-messages, framed with sub-item tokens
 * and handed to the matching overloads of this class.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Windows.Input;
using global::System.Collections.Generic;
using global::System.Collections;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.Serialization;
using global::System.Collections.ObjectModel;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using global::System.Threading.Tasks;
using global::ProtoBuf.ServiceModel;
using global::System.IO;
using global::System.Net;
using global::Protocol;

public sealed partial class PrpgSerializer : TypeModel
{
  /// <summary>
  /// Maps a raw varint from the reader onto ItemCategory. The incoming x0 is ignored, so the result
  /// depends only on the wire value: for example, 4 gives ITEM_CATEGORY_AXE and 10 falls to the
  /// default branch.
  /// </summary>
  private static ItemCategory Read(ItemCategory x0, global::ProtoBuf.ProtoReader x1)
  {
    ItemCategory x;
    int x2 = x1.ReadInt32();
    switch (x2) {
      // Values outside 0 to 9 go to ThrowEnumException. The assignment of default only keeps x
      // definitely assigned so the method compiles.
      default: x1.ThrowEnumException(typeof(ItemCategory), x2); x = default;
      break;
      case 0: x = ItemCategory.ITEM_CATEGORY_NONE;
      break;
      case 1: x = ItemCategory.ITEM_CATEGORY_KNIFE;
      break;
      case 2: x = ItemCategory.ITEM_CATEGORY_SWORD;
      break;
      case 3: x = ItemCategory.ITEM_CATEGORY_HAMMER;
      break;
      case 4: x = ItemCategory.ITEM_CATEGORY_AXE;
      break;
      case 5: x = ItemCategory.ITEM_CATEGORY_LANCE;
      break;
      case 6: x = ItemCategory.ITEM_CATEGORY_CLAW;
      break;
      case 7: x = ItemCategory.ITEM_CATEGORY_WAND;
      break;
      case 8: x = ItemCategory.ITEM_CATEGORY_SHIELD;
      break;
      case 9: x = ItemCategory.ITEM_CATEGORY_ACCESSORY;
      break;
    }

    return x;
  }

  /// <summary>
  /// Serializes an ItemInfo body. Fields 1 to 4 are always written, even when zero, while fields 5
  /// to 11 are skipped at their default value. So an item with skill1 = 0 and is_equip = false
  /// emits no field 5 and no field 10.
  /// </summary>
  private static void Write(ItemInfo x0, global::ProtoBuf.ProtoWriter x1)
  {
    // Only exact ItemInfo instances are accepted; a derived type is reported through
    // ThrowUnexpectedSubtype before anything is written.
    if (x0.GetType() != typeof(ItemInfo))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ItemInfo), x0.GetType());
    // unique_item_id is written as a 64-bit varint while the other numeric fields use 32-bit
    // writes, and the reader uses ReadInt64 for field 1 to match.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt64(x0.unique_item_id, x1);
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt32(x0.item_id, x1);
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt32(x0.item_level, x1);
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt32(x0.count, x1);
    // A zero skill is omitted. On read, a missing field leaves the target's existing value
    // untouched.
    if (x0.skill1 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, x1);
      global::ProtoBuf.ProtoWriter.WriteInt32(x0.skill1, x1);
    }
    if (x0.skill2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, x1);
      global::ProtoBuf.ProtoWriter.WriteInt32(x0.skill2, x1);
    }
    if (x0.skill3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, x1);
      global::ProtoBuf.ProtoWriter.WriteInt32(x0.skill3, x1);
    }
    if (x0.skill4 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, x1);
      global::ProtoBuf.ProtoWriter.WriteInt32(x0.skill4, x1);
    }
    if (x0.skill5 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, x1);
      global::ProtoBuf.ProtoWriter.WriteInt32(x0.skill5, x1);
    }
    // Booleans follow the same rule: only true is written, through WriteBoolean.
    if (x0.is_equip != false)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, x1);
      global::ProtoBuf.ProtoWriter.WriteBoolean(x0.is_equip, x1);
    }
    if (x0.in_bag_flg != false)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, x1);
      global::ProtoBuf.ProtoWriter.WriteBoolean(x0.in_bag_flg, x1);
    }
    // Unknown fields captured when this object was read are appended after the known ones, so a
    // message passed through this code keeps fields this layout does not name.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(x0, x1);
  }

  /// <summary>
  /// Merges fields into x0 or, when x0 is null, into a new ItemInfo created on the first field, so
  /// a caller can pass an existing instance to overlay partial data. Fields may arrive in any
  /// order, and a repeated number overwrites the earlier value.
  /// </summary>
  private static ItemInfo Read(ItemInfo x0, global::ProtoBuf.ProtoReader x1)
  {
    int x2;
    // ReadFieldHeader returns the next field number; zero or less ends the loop at the end of the
    // message or the current sub-item.
    while ((x2 = x1.ReadFieldHeader()) > 0)
    {
      switch (x2)
      {
        case 1: {
          // The instance is created lazily and registered with the reader through NoteObject.
          // Every case repeats this check because any field may be the first one present.
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.unique_item_id = x1.ReadInt64();
          break;
        }
        case 2: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.item_id = x1.ReadInt32();
          break;
        }
        case 3: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.item_level = x1.ReadInt32();
          break;
        }
        case 4: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.count = x1.ReadInt32();
          break;
        }
        case 5: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.skill1 = x1.ReadInt32();
          break;
        }
        case 6: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.skill2 = x1.ReadInt32();
          break;
        }
        case 7: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.skill3 = x1.ReadInt32();
          break;
        }
        case 8: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.skill4 = x1.ReadInt32();
          break;
        }
        case 9: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.skill5 = x1.ReadInt32();
          break;
        }
        case 10: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.is_equip = x1.ReadBoolean();
          break;
        }
        case 11: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x0.in_bag_flg = x1.ReadBoolean();
          break;
        }
        // Unrecognised field numbers are not dropped but stored on the object through
        // AppendExtensionData, which the matching Write later re-emits.
        default: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
          x1.AppendExtensionData(x0);
          break;
        }
      }
    }

    // An empty message still yields a new ItemInfo, so this method never returns null, even when
    // called with null and no fields arrive.
    if (x0 == null)
      global::ProtoBuf.ProtoReader.NoteObject(x0 = new ItemInfo(), x1);
    return x0;
  }

  /// <summary>
  /// Emits an ItemType as field 1 with a fixed integer per member. The header is written before the
  /// switch, so an unlisted value reaches ThrowEnumException after the header is already on the
  /// writer.
  /// </summary>
  private static void Write(ItemType x0, global::ProtoBuf.ProtoWriter x1)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, x1);
    switch (x0)
    {
      default: global::ProtoBuf.ProtoWriter.ThrowEnumException(x1, x0); break;
      case ItemType.ITEM_TYPE_NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, x1);
      break;
      case ItemType.ITEM_TYPE_NORMAL: global::ProtoBuf.ProtoWriter.WriteInt32(1, x1);
      break;
      case ItemType.ITEM_TYPE_EQUIP: global::ProtoBuf.ProtoWriter.WriteInt32(2, x1);
      break;
      case ItemType.ITEM_TYPE_SKILL: global::ProtoBuf.ProtoWriter.WriteInt32(3, x1);
      break;
      case ItemType.ITEM_TYPE_KEY: global::ProtoBuf.ProtoWriter.WriteInt32(4, x1);
      break;
    }
  }

  /// <summary>
  /// Inverse of the ItemType writer: 0 to 4 map back to the five members, and anything else goes to
  /// ThrowEnumException.
  /// </summary>
  private static ItemType Read(ItemType x0, global::ProtoBuf.ProtoReader x1)
  {
    ItemType x;
    int x2 = x1.ReadInt32();
    switch (x2) {
      default: x1.ThrowEnumException(typeof(ItemType), x2); x = default;
      break;
      case 0: x = ItemType.ITEM_TYPE_NONE;
      break;
      case 1: x = ItemType.ITEM_TYPE_NORMAL;
      break;
      case 2: x = ItemType.ITEM_TYPE_EQUIP;
      break;
      case 3: x = ItemType.ITEM_TYPE_SKILL;
      break;
      case 4: x = ItemType.ITEM_TYPE_KEY;
      break;
    }

    return x;
  }

  /// <summary>
  /// Serializes JobInfo with all seven fields written unconditionally, unlike ItemInfo's optional
  /// skills. A zero level or exp still costs a header and a one-byte value.
  /// </summary>
  private static void Write(JobInfo x0, global::ProtoBuf.ProtoWriter x1)
  {
    if (x0.GetType() != typeof(JobInfo))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(JobInfo), x0.GetType());
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt32(x0.job_id, x1);
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, x1);
    // gender_type is translated through an explicit member-to-integer table rather than cast, so a
    // GenderType value outside NONE, MALE and FEMALE is rejected instead of written.
    switch (x0.gender_type)
    {
      default: global::ProtoBuf.ProtoWriter.ThrowEnumException(x1, x0.gender_type); break;
      case GenderType.GENDER_TYPE_NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, x1);
      break;
      case GenderType.GENDER_TYPE_MALE: global::ProtoBuf.ProtoWriter.WriteInt32(1, x1);
      break;
      case GenderType.GENDER_TYPE_FEMALE: global::ProtoBuf.ProtoWriter.WriteInt32(2, x1);
      break;
    }
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt32(x0.level, x1);
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt32(x0.exp, x1);
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt64(x0.weapon_unique_id, x1);
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt64(x0.shield_unique_id, x1);
    // color_no is field 7. The reader handles this number in a separate switch ahead of the
    // others, so both sides must keep the same number.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt32(x0.color_no, x1);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(x0, x1);
  }

  /// <summary>
  /// Reads JobInfo fields in a loop with two switches per header. The first handles field 7 and
  /// continues to the next header; every other number falls through to the second switch.
  /// </summary>
  private static JobInfo Read(JobInfo x0, global::ProtoBuf.ProtoReader x1)
  {
    // Holds the decoded gender between the raw read and the assignment to gender_type. It is
    // declared outside the loop but reassigned on every field 2, including the default branch.
    GenderType x3 = default;
    int x2;
    while ((x2 = x1.ReadFieldHeader()) > 0)
    {
      switch (x2) {
          case 7: {
              if (x0 == null) { x0 = new global::Protocol.JobInfo(); global::ProtoBuf.ProtoReader.NoteObject(x0, x1); }
              x0.color_no = x1.ReadInt32();
              // continue skips the second switch; without it, field 7 would also hit that switch's
              // default and be stored a second time as extension data.
              continue;
          }
      }
      switch (x2)
      {
        case 1: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new JobInfo(), x1);
          x0.job_id = x1.ReadInt32();
          break;
        }
        // Gender arrives as a raw varint and is mapped by value: for example, 2 becomes
        // GENDER_TYPE_FEMALE while 3 goes to ThrowEnumException.
        case 2: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new JobInfo(), x1);
          int x4 = x1.ReadInt32();
          switch (x4) {
            default: x1.ThrowEnumException(typeof(GenderType), x4); x3 = default;
            break;
            case 0: x3 = GenderType.GENDER_TYPE_NONE;
            break;
            case 1: x3 = GenderType.GENDER_TYPE_MALE;
            break;
            case 2: x3 = GenderType.GENDER_TYPE_FEMALE;
            break;
          }
          x0.gender_type = x3;
          break;
        }
        case 3: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new JobInfo(), x1);
          x0.level = x1.ReadInt32();
          break;
        }
        case 4: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new JobInfo(), x1);
          x0.exp = x1.ReadInt32();
          break;
        }
        case 5: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new JobInfo(), x1);
          x0.weapon_unique_id = x1.ReadInt64();
          break;
        }
        case 6: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new JobInfo(), x1);
          x0.shield_unique_id = x1.ReadInt64();
          break;
        }
        default: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new JobInfo(), x1);
          x1.AppendExtensionData(x0);
          break;
        }
      }
    }

    if (x0 == null)
      global::ProtoBuf.ProtoReader.NoteObject(x0 = new JobInfo(), x1);
    return x0;
  }

  /// <summary>
  /// Writes LanguageType as field 1, using 0 for English and 1 for Japanese; any other value goes
  /// to ThrowEnumException.
  /// </summary>
  private static void Write(LanguageType x0, global::ProtoBuf.ProtoWriter x1)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, x1);
    switch (x0)
    {
      default: global::ProtoBuf.ProtoWriter.ThrowEnumException(x1, x0); break;
      case LanguageType.LANGUAGE_TYPE_ENGLISH: global::ProtoBuf.ProtoWriter.WriteInt32(0, x1);
      break;
      case LanguageType.LANGUAGE_TYPE_JAPANESE: global::ProtoBuf.ProtoWriter.WriteInt32(1, x1);
      break;
    }
  }

  /// <summary>
  /// Reads a LanguageType back using the same two values, ignoring x0.
  /// </summary>
  private static LanguageType Read(LanguageType x0, global::ProtoBuf.ProtoReader x1)
  {
    LanguageType x;
    int x2 = x1.ReadInt32();
    switch (x2) {
      default: x1.ThrowEnumException(typeof(LanguageType), x2); x = default;
      break;
      case 0: x = LanguageType.LANGUAGE_TYPE_ENGLISH;
      break;
      case 1: x = LanguageType.LANGUAGE_TYPE_JAPANESE;
      break;
    }

    return x;
  }

  /// <summary>
  /// Serializes LinkUserInfo as up to three length-prefixed sub-messages. Each null member is left
  /// out entirely, so an instance with all three null emits only its extension data.
  /// </summary>
  private static void Write(LinkUserInfo x0, global::ProtoBuf.ProtoWriter x1)
  {
    if (x0.GetType() != typeof(LinkUserInfo))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LinkUserInfo), x0.GetType());
    if (x0.user_simple_info != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, x1);
      // StartSubItem returns a token that EndSubItem needs to close the length-delimited block.
      // The nested Write must run between the two calls so its bytes fall inside that block.
      global::ProtoBuf.SubItemToken x3 = global::ProtoBuf.ProtoWriter.StartSubItem(x0.user_simple_info, x1);
      Write(x0.user_simple_info, x1);
      global::ProtoBuf.ProtoWriter.EndSubItem(x3, x1);
    }
    if (x0.user_dungeon_status != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, x1);
      global::ProtoBuf.SubItemToken x6 = global::ProtoBuf.ProtoWriter.StartSubItem(x0.user_dungeon_status, x1);
      Write(x0.user_dungeon_status, x1);
      global::ProtoBuf.ProtoWriter.EndSubItem(x6, x1);
    }
    if (x0.user_receive_stamina_status != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, x1);
      global::ProtoBuf.SubItemToken x9 = global::ProtoBuf.ProtoWriter.StartSubItem(x0.user_receive_stamina_status, x1);
      Write(x0.user_receive_stamina_status, x1);
      global::ProtoBuf.ProtoWriter.EndSubItem(x9, x1);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(x0, x1);
  }

  /// <summary>
  /// Reads LinkUserInfo by descending into each length-delimited field with the matching Read
  /// overload. It passes the current member, so a repeated field merges into the existing
  /// sub-object instead of starting from nothing.
  /// </summary>
  private static LinkUserInfo Read(LinkUserInfo x0, global::ProtoBuf.ProtoReader x1)
  {
    int x2;
    while ((x2 = x1.ReadFieldHeader()) > 0)
    {
      switch (x2)
      {
        case 1: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new LinkUserInfo(), x1);
          // StartSubItem limits the reader to this field's length, so the nested Read loop stops
          // at the sub-message boundary; EndSubItem then returns to the outer message.
          global::ProtoBuf.SubItemToken x20 = global::ProtoBuf.ProtoReader.StartSubItem(x1);
          UserSimpleInfo x21 = Read(x0.user_simple_info, x1);
          global::ProtoBuf.ProtoReader.EndSubItem(x20, x1);
          UserSimpleInfo x22 = x21;
          // The member is only overwritten when the nested Read gives a non-null object; otherwise
          // the existing value is kept.
          if (x22 != null)
          {
            x0.user_simple_info = x22;
          }
          break;
        }
        case 2: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new LinkUserInfo(), x1);
          global::ProtoBuf.SubItemToken x24 = global::ProtoBuf.ProtoReader.StartSubItem(x1);
          UserDungeonStatus x25 = Read(x0.user_dungeon_status, x1);
          global::ProtoBuf.ProtoReader.EndSubItem(x24, x1);
          UserDungeonStatus x26 = x25;
          if (x26 != null)
          {
            x0.user_dungeon_status = x26;
          }
          break;
        }
        case 3: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new LinkUserInfo(), x1);
          global::ProtoBuf.SubItemToken x28 = global::ProtoBuf.ProtoReader.StartSubItem(x1);
          UserReceiveStaminaStatus x29 = Read(x0.user_receive_stamina_status, x1);
          global::ProtoBuf.ProtoReader.EndSubItem(x28, x1);
          UserReceiveStaminaStatus x30 = x29;
          if (x30 != null)
          {
            x0.user_receive_stamina_status = x30;
          }
          break;
        }
        default: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new LinkUserInfo(), x1);
          x1.AppendExtensionData(x0);
          break;
        }
      }
    }

    if (x0 == null)
      global::ProtoBuf.ProtoReader.NoteObject(x0 = new LinkUserInfo(), x1);
    return x0;
  }

  /// <summary>
  /// Writes MapFlag as field 1. The listed values are 0, 1, 2 and 4, and no member is written as 3.
  /// </summary>
  private static void Write(MapFlag x0, global::ProtoBuf.ProtoWriter x1)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, x1);
    switch (x0)
    {
      default: global::ProtoBuf.ProtoWriter.ThrowEnumException(x1, x0); break;
      case MapFlag.MAP_FLAG_NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, x1);
      break;
      case MapFlag.MAP_FLAG_LOCK: global::ProtoBuf.ProtoWriter.WriteInt32(1, x1);
      break;
      case MapFlag.MAP_FLAG_NEW: global::ProtoBuf.ProtoWriter.WriteInt32(2, x1);
      break;
      case MapFlag.MAP_FLAG_HIDE: global::ProtoBuf.ProtoWriter.WriteInt32(4, x1);
      break;
    }
  }

  /// <summary>
  /// Reads a MapFlag by exact value rather than as a bit set, so a value such as 3 or 6, the OR of
  /// two listed values, is not accepted and goes to ThrowEnumException.
  /// </summary>
  private static MapFlag Read(MapFlag x0, global::ProtoBuf.ProtoReader x1)
  {
    MapFlag x;
    int x2 = x1.ReadInt32();
    switch (x2) {
      default: x1.ThrowEnumException(typeof(MapFlag), x2); x = default;
      break;
      case 0: x = MapFlag.MAP_FLAG_NONE;
      break;
      case 1: x = MapFlag.MAP_FLAG_LOCK;
      break;
      case 2: x = MapFlag.MAP_FLAG_NEW;
      break;
      case 4: x = MapFlag.MAP_FLAG_HIDE;
      break;
    }

    return x;
  }

  /// <summary>
  /// MapState has a single listed member, written as 0; every other value reaches
  /// ThrowEnumException.
  /// </summary>
  private static void Write(MapState x0, global::ProtoBuf.ProtoWriter x1)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, x1);
    switch (x0)
    {
      default: global::ProtoBuf.ProtoWriter.ThrowEnumException(x1, x0); break;
      case MapState.MAP_STATE_NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, x1);
      break;
    }
  }

  /// <summary>
  /// Only 0 is accepted on read; any other integer goes to ThrowEnumException.
  /// </summary>
  private static MapState Read(MapState x0, global::ProtoBuf.ProtoReader x1)
  {
    MapState x;
    int x2 = x1.ReadInt32();
    switch (x2) {
      default: x1.ThrowEnumException(typeof(MapState), x2); x = default;
      break;
      case 0: x = MapState.MAP_STATE_NONE;
      break;
    }

    return x;
  }

  /// <summary>
  /// Rejects derived types, writes both MonsterAttackData fields unconditionally, then appends any
  /// retained unknown fields.
  /// </summary>
  private static void Write(MonsterAttackData x0, global::ProtoBuf.ProtoWriter x1)
  {
    if (x0.GetType() != typeof(MonsterAttackData))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MonsterAttackData), x0.GetType());
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt32(x0.monster_id, x1);
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, x1);
    global::ProtoBuf.ProtoWriter.WriteInt32(x0.count, x1);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(x0, x1);
  }

  /// <summary>
  /// Uses the same lazy-create and merge pattern as the ItemInfo reader, for two int fields;
  /// unknown numbers are kept as extension data.
  /// </summary>
  private static MonsterAttackData Read(MonsterAttackData x0, global::ProtoBuf.ProtoReader x1)
  {
    int x2;
    while ((x2 = x1.ReadFieldHeader()) > 0)
    {
      switch (x2)
      {
        case 1: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new MonsterAttackData(), x1);
          x0.monster_id = x1.ReadInt32();
          break;
        }
        case 2: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new MonsterAttackData(), x1);
          x0.count = x1.ReadInt32();
          break;
        }
        default: {
          if (x0 == null)
            global::ProtoBuf.ProtoReader.NoteObject(x0 = new MonsterAttackData(), x1);
          x1.AppendExtensionData(x0);
          break;
        }
      }
    }

    if (x0 == null)
      global::ProtoBuf.ProtoReader.NoteObject(x0 = new MonsterAttackData(), x1);
    return x0;
  }

  /// <summary>
  /// Writes PartnerSelectType as field 1 with values 0 to 2; anything else goes to
  /// ThrowEnumException.
  /// </summary>
  private static void Write(PartnerSelectType x0, global::ProtoBuf.ProtoWriter x1)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, x1);
    switch (x0)
    {
      default: global::ProtoBuf.ProtoWriter.ThrowEnumException(x1, x0); break;
      case PartnerSelectType.PARTNER_SELECT_TYPE_NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, x1);
      break;
      case PartnerSelectType.PARTNER_SELECT_TYPE_FACEBOOK: global::ProtoBuf.ProtoWriter.WriteInt32(1, x1);
      break;
      case PartnerSelectType.PARTNER_SELECT_TYPE_RANDOM: global::ProtoBuf.ProtoWriter.WriteInt32(2, x1);
      break;
    }
  }

  /// <summary>
  /// Maps 0, 1 and 2 back to PartnerSelectType; anything else goes to ThrowEnumException.
  /// </summary>
  private static PartnerSelectType Read(PartnerSelectType x0, global::ProtoBuf.ProtoReader x1)
  {
    PartnerSelectType x;
    int x2 = x1.ReadInt32();
    switch (x2) {
      default: x1.ThrowEnumException(typeof(PartnerSelectType), x2); x = default;
      break;
      case 0: x = PartnerSelectType.PARTNER_SELECT_TYPE_NONE;
      break;
      case 1: x = PartnerSelectType.PARTNER_SELECT_TYPE_FACEBOOK;
      break;
      case 2: x = PartnerSelectType.PARTNER_SELECT_TYPE_RANDOM;
      break;
    }

    return x;
  }

  /// <summary>
  /// Writes PayType with GEM as 0 and GOLD as 1. The integers are fixed in this switch, so changing
  /// the enum's underlying values does not change what goes on the wire.
  /// </summary>
  private static void Write(PayType x0, global::ProtoBuf.ProtoWriter x1)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, x1);
    switch (x0)
    {
      default: global::ProtoBuf.ProtoWriter.ThrowEnumException(x1, x0); break;
      case PayType.PAY_TYPE_GEM: global::ProtoBuf.ProtoWriter.WriteInt32(0, x1);
      break;
      case PayType.PAY_TYPE_GOLD: global::ProtoBuf.ProtoWriter.WriteInt32(1, x1);
      break;
    }
  }

  /// <summary>
  /// Reads PayType back from 0 or 1; any other integer goes to ThrowEnumException.
  /// </summary>
  private static PayType Read(PayType x0, global::ProtoBuf.ProtoReader x1)
  {
    PayType x;
    int x2 = x1.ReadInt32();
    switch (x2) {
      default: x1.ThrowEnumException(typeof(PayType), x2); x = default;
      break;
      case 0: x = PayType.PAY_TYPE_GEM;
      break;
      case 1: x = PayType.PAY_TYPE_GOLD;
      break;
    }

    return x;
  }

  /// <summary>
  /// Writes PlatformType as field 1 with values 0 to 3; an unlisted member goes to
  /// ThrowEnumException.
  /// </summary>
  private static void Write(PlatformType x0, global::ProtoBuf.ProtoWriter x1)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, x1);
    switch (x0)
    {
      default: global::ProtoBuf.ProtoWriter.ThrowEnumException(x1, x0); break;
      case PlatformType.PLATFORM_TYPE_NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, x1);
      break;
      case PlatformType.PLATFORM_TYPE_ANDROID: global::ProtoBuf.ProtoWriter.WriteInt32(1, x1);
      break;
      case PlatformType.PLATFORM_TYPE_IOS: global::ProtoBuf.ProtoWriter.WriteInt32(2, x1);
      break;
      case PlatformType.PLATFORM_TYPE_WEBPLAYER: global::ProtoBuf.ProtoWriter.WriteInt32(3, x1);
      break;
    }
  }

  /// <summary>
  /// Maps 0 to 3 back to PlatformType; an unlisted integer such as 4 goes to ThrowEnumException.
  /// </summary>
  private static PlatformType Read(PlatformType x0, global::ProtoBuf.ProtoReader x1)
  {
    PlatformType x;
    int x2 = x1.ReadInt32();
    switch (x2) {
      default: x1.ThrowEnumException(typeof(PlatformType), x2); x = default;
      break;
      case 0: x = PlatformType.PLATFORM_TYPE_NONE;
      break;
      case 1: x = PlatformType.PLATFORM_TYPE_ANDROID;
      break;
      case 2: x = PlatformType.PLATFORM_TYPE_IOS;
      break;
      case 3: x = PlatformType.PLATFORM_TYPE_WEBPLAYER;
      break;
    }

    return x;
  }
}
