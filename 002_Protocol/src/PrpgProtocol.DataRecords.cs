/*
 * Defines protobuf-net message contracts for a user summary, sequence and quest progress, item-box
 * entries, stage and chapter progress, shop entries, a session score report and a handling log.
 * Each class pairs private backing fields with public properties. The ProtoMember tag numbers, not
 * the property names or their order, identify fields on the wire, so both ends must agree on every
 * tag. Required members are always written. Optional members with a DefaultValue are skipped when
 * they equal it, and their field initializers supply that same value when the field is absent on
 * read. StageData and ChapterData add bit-mask helpers over an int flag, and every class keeps an
 * extension store for fields it does not map.
 */
namespace Protocol
{
  /// <summary>
  /// Tags run 1–3 and 5–11 with no member on tag 4, so data arriving under tag 4 goes to the
  /// extension store rather than to any property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSimpleInfo")]
  public class UserSimpleInfo : global::ProtoBuf.IExtensible
  {
    private long _user_id;
    private string _name;
    private string _comment;
    private long _facebook_id;
    private int _last_login_date;
    private int _total_floor_count;
    private Protocol.JobInfo _job_info;
    /// <summary>
    /// These null initializers match the DefaultValue(null) on weapon_info and shield_info. A
    /// message without tag 9 or 10 therefore leaves the property null, and readers must check for
    /// null before using it.
    /// </summary>
    private Protocol.ItemInfo _weapon_info = null;
    private Protocol.ItemInfo _shield_info = null;
    /// <summary>
    /// TwosComplement writes the 64-bit value as a varint, so small positive ids take few bytes
    /// while any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Required, so the string goes out on every message as length-prefixed UTF-8, even when it
    /// holds a default value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string comment
    {
      get { return _comment; }
      set { _comment = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"facebook_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long facebook_id
    {
      get { return _facebook_id; }
      set { _facebook_id = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"last_login_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int last_login_date
    {
      get { return _last_login_date; }
      set { _last_login_date = value; }
    }
    /// <summary>
    /// Required int counter. A zero count is still written explicitly, so a receiver can tell it
    /// apart from a missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"total_floor_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int total_floor_count
    {
      get { return _total_floor_count; }
      set { _total_floor_count = value; }
    }
    /// <summary>
    /// Required nested message, written as a length-prefixed sub-message. Callers are expected to
    /// assign it before sending.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Protocol.JobInfo job_info
    {
      get { return _job_info; }
      set { _job_info = value; }
    }
    /// <summary>
    /// Optional. While null it is not written, and on read an absent tag 9 keeps the initializer's
    /// null.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"weapon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Protocol.ItemInfo weapon_info
    {
      get { return _weapon_info; }
      set { _weapon_info = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"shield_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo shield_info
    {
      get { return _shield_info; }
      set { _shield_info = value; }
    }
    /// <summary>
    /// protobuf-net writes members in tag order, so declaring this field apart from the others has
    /// no effect on the encoding. Being required, it is written even at zero.
    /// </summary>
    private int _stamina;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    /// <summary>
    /// Lazily created holder for fields whose tags this contract does not map. protobuf-net fills
    /// it on read and writes it out again, so unknown data survives a read-modify-write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject, which creates the holder through the ref field
    /// only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both members are required, so a zero sequence or phase id is sent explicitly rather than
  /// omitted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SequenceData")]
  public class SequenceData : global::ProtoBuf.IExtensible
  {
    private int _sequence_id;
    private int _phase_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sequence_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sequence_id
    {
      get { return _sequence_id; }
      set { _sequence_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"phase_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int phase_id
    {
      get { return _phase_id; }
      set { _phase_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The enum goes out as a varint of its integer value. Renumbering QuestStatusType members
  /// changes what peers decode for already-encoded data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestData")]
  public class QuestData : global::ProtoBuf.IExtensible
  {
    private int _quest_id;
    private Protocol.QuestStatusType _quest_status_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quest_id
    {
      get { return _quest_id; }
      set { _quest_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"quest_status_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.QuestStatusType quest_status_type
    {
      get { return _quest_status_type; }
      set { _quest_status_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Six members are required (id, type, send_time, limit_time, is_new, inventory_type). The rest
  /// are optional payload members, and an entry may carry any subset of them. Unset optional
  /// members cost no bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemBoxInfo")]
  public class ItemBoxInfo : global::ProtoBuf.IExtensible
  {
    private long _id;
    private Protocol.ItemBoxType _type;
    private int _send_time;
    /// <summary>
    /// Each optional field's initializer equals its DefaultValue attribute. If the two differed, an
    /// absent field would read back as the initializer while a value equal to the attribute would
    /// still be skipped on write.
    /// </summary>
    private long _sender_id = default(long);
    private string _sender_name = "";
    private int _limit_time;
    private bool _is_new;
    private Protocol.InventoryType _inventory_type;
    /// <summary>
    /// With DefaultValue 0, a zero amount is not written and reads back as 0, so the receiver
    /// cannot tell zero from absent for gem, gold and stamina.
    /// </summary>
    private int _gem = default(int);
    private int _gold = default(int);
    private int _stamina = default(int);
    private Protocol.ItemInfo _item_info = null;
    private Protocol.JobInfo _job_info = null;
    private string _key_str = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.ItemBoxType type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"send_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int send_time
    {
      get { return _send_time; }
      set { _send_time = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long sender_id
    {
      get { return _sender_id; }
      set { _sender_id = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sender_name
    {
      get { return _sender_name; }
      set { _sender_name = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"limit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit_time
    {
      get { return _limit_time; }
      set { _limit_time = value; }
    }
    /// <summary>
    /// A bool with DataFormat.Default is encoded as a varint 0 or 1. Because it is required, false
    /// is written too.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"is_new", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_new
    {
      get { return _is_new; }
      set { _is_new = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"inventory_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.InventoryType inventory_type
    {
      get { return _inventory_type; }
      set { _inventory_type = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    /// <summary>
    /// key_str (tag 13) and job_info (tag 14) appear in a different order than their backing
    /// fields. Only the tag numbers matter on the wire.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"key_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key_str
    {
      get { return _key_str; }
      set { _key_str = value; }
    }
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Protocol.JobInfo job_info
    {
      get { return _job_info; }
      set { _job_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The state enum and the flag bit mask are separate members, so changing one never alters the
  /// other. No member uses tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StageData")]
  public class StageData : global::ProtoBuf.IExtensible
  {
    private int _map_id;
    private int _stage_id;
    private Protocol.MapState _state;
    private int _flag;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_id
    {
      get { return _stage_id; }
      set { _stage_id = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.MapState state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// flag holds bits from MapFlag values and is written whole as a varint. Assigning it directly
    /// replaces every bit the helpers below manage.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int flag
    {
      get { return _flag; }
      set { _flag = value; }
    }

    #region methods for operating flag
    /// <summary>
    /// Clears every bit at once, the lock bit included.
    /// </summary>
    public void FlagReset()
    {
        flag = 0;
    }

    /// <summary>
    /// ORs the mask in, so setting an already-set bit is harmless. For example, flag 0b0001 with
    /// FlagOn(0b0100) gives 0b0101.
    /// </summary>
    public void FlagOn(int aFlag)
    {
        flag |= aFlag;
    }

    /// <summary>
    /// The enum overload casts to int so both overloads share one implementation. A combined
    /// MapFlag value acts as a multi-bit mask.
    /// </summary>
    public void FlagOn(MapFlag aFlag)
    {
        FlagOn((int)aFlag);
    }


    /// <summary>
    /// Clears only the bits in the mask. For example, 0b0101 with FlagOff(0b0100) leaves 0b0001,
    /// and a mask of 0 changes nothing.
    /// </summary>
    public void FlagOff(int aFlag)
    {
        flag &= ~aFlag;
    }

    public void FlagOff(MapFlag aFlag)
    {
        FlagOff((int)aFlag);
    }


    /// <summary>
    /// Returns true when any bit of the mask is set, not only when all are. With flag 0b0001,
    /// FlagCheck(0b0101) is true, and a zero mask always gives false.
    /// </summary>
    public bool FlagCheck(int aFlag)
    {
        return (flag & aFlag) != 0;
    }

    public bool FlagCheck(MapFlag aFlag)
    {
        return FlagCheck((int)aFlag);
    }

    #endregion
        
        
    #region methods for operating lock on the stage
    /// <summary>
    /// The lock helpers touch only the MAP_FLAG_LOCK bit, leaving state and other bits as they are.
    /// </summary>
    public void StageLock()
    {
        FlagOn(MapFlag.MAP_FLAG_LOCK);
    }

    public void StageUnlock()
    {
        FlagOff(MapFlag.MAP_FLAG_LOCK);
    }

    /// <summary>
    /// Reads the same bit that StageLock sets and StageUnlock clears, so it reflects the flag as
    /// last received or changed.
    /// </summary>
    public bool IsStageLock()
    {
        return FlagCheck(MapFlag.MAP_FLAG_LOCK);
    }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Chapter counterpart of StageData. It repeats the same flag helpers rather than sharing a base
  /// class, so a change to one copy must be made in the other. It adds a hide bit, and tag 2 is
  /// unused here as well.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChapterData")]
  public class ChapterData : global::ProtoBuf.IExtensible
  {
    private int _map_id;
    private Protocol.MapState _state;
    private int _flag;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.MapState state
    {
      get { return _state; }
      set { _state = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
  
    #region methods for operating flag
    /// <summary>
    /// Clears lock and hide together, so a reset chapter reads as unlocked and shown.
    /// </summary>
    public void FlagReset()
    {
        flag = 0;
    }

    public void FlagOn(int aFlag)
    {
        flag |= aFlag;
    }

    public void FlagOn(MapFlag aFlag)
    {
        FlagOn((int)aFlag);
    }


    public void FlagOff(int aFlag)
    {
        flag &= ~aFlag;
    }

    public void FlagOff(MapFlag aFlag)
    {
        FlagOff((int)aFlag);
    }


    /// <summary>
    /// Same any-bit rule as StageData.FlagCheck: the result is true if the flag and the mask share
    /// at least one bit.
    /// </summary>
    public bool FlagCheck(int aFlag)
    {
        return (flag & aFlag) != 0;
    }

    public bool FlagCheck(MapFlag aFlag)
    {
        return FlagCheck((int)aFlag);
    }

    #endregion

    #region methods for operating lock on the chapter

    /// <summary>
    /// Sets only MAP_FLAG_LOCK. Calling it on an already-locked chapter changes nothing.
    /// </summary>
    public void ChapterLock()
    {
        FlagOn(MapFlag.MAP_FLAG_LOCK);
    }

    public void ChapterUnlock()
    {
        FlagOff(MapFlag.MAP_FLAG_LOCK);
    }

    public bool IsChapterLock()
    {
        return FlagCheck(MapFlag.MAP_FLAG_LOCK);
    }

    #endregion

    #region methods for operating hide on the chapter

    /// <summary>
    /// Hide and lock are separate bits in one int, so a chapter can be hidden and locked at once.
    /// ChapterShow clears only the hide bit.
    /// </summary>
    public void ChapterHide()
    {
        FlagOn(MapFlag.MAP_FLAG_HIDE);
    }

    public void ChapterShow()
    {
        FlagOff(MapFlag.MAP_FLAG_HIDE);
    }

    /// <summary>
    /// True while the hide bit is set, whatever the lock bit or state holds.
    /// </summary>
    public bool IsChapterHide()
    {
        return FlagCheck(MapFlag.MAP_FLAG_HIDE);
    }
    #endregion

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The id, item and gold price are required. The gem price, delivery count and sale limit are
  /// optional and are omitted when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopItemData")]
  public class ShopItemData : global::ProtoBuf.IExtensible
  {
    private int _shop_list_id;
    private Protocol.ItemInfo _item_info;
    private int _gold_sale_value;
    private int _gem_sale_value = default(int);
    private int _delivery_count = default(int);
    private int _sale_limit_date = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_list_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_list_id
    {
      get { return _shop_list_id; }
      set { _shop_list_id = value; }
    }
    /// <summary>
    /// Required nested item, written as a length-prefixed sub-message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Protocol.ItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gold_sale_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold_sale_value
    {
      get { return _gold_sale_value; }
      set { _gold_sale_value = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gem_sale_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem_sale_value
    {
      get { return _gem_sale_value; }
      set { _gem_sale_value = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"delivery_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int delivery_count
    {
      get { return _delivery_count; }
      set { _delivery_count = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sale_limit_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sale_limit_date
    {
      get { return _sale_limit_date; }
      set { _sale_limit_date = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Five required header values, four repeated lists of item and spell records, optional counters
  /// skipped at zero, and a required float declared last.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScoreDetail")]
  public class ScoreDetail : global::ProtoBuf.IExtensible
  {
    private int _play_second;
    private Protocol.GameProgressStatusType _game_status;
    private int _billing_value;
    private int _floor_type;
    private int _warp_floor_id;
    private int _continue_count = default(int);
    private int _death_count = default(int);
    private int _stage_count = default(int);
    private int _gain_gold = default(int);
    private int _rescue_coffin_count = default(int);
    private int _max_level = default(int);
    private int _max_atk = default(int);
    private int _max_hp = default(int);

    /// <summary>
    /// The list fields are readonly and created up front, so their getters never return null. With
    /// no setters, callers and protobuf-net both add items to the existing list instead of
    /// assigning a new one.
    /// </summary>
    private readonly System.Collections.Generic.List<Protocol.ItemInfo> _use_item_info = new System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"play_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int play_second
    {
      get { return _play_second; }
      set { _play_second = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"game_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.GameProgressStatusType game_status
    {
      get { return _game_status; }
      set { _game_status = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"billing_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int billing_value
    {
      get { return _billing_value; }
      set { _billing_value = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"floor_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int floor_type
    {
      get { return _floor_type; }
      set { _floor_type = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"warp_floor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warp_floor_id
    {
      get { return _warp_floor_id; }
      set { _warp_floor_id = value; }
    }
    /// <summary>
    /// Repeated field: each element is written as its own tag-6 entry, and an empty list writes
    /// nothing. Reading into an instance that already holds items appends to them rather than
    /// replacing them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"use_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<Protocol.ItemInfo> use_item_info
    {
      get { return _use_item_info; }
    }
  
    /// <summary>
    /// Same repeated-field rules as use_item_info, under tag 7.
    /// </summary>
    private readonly System.Collections.Generic.List<Protocol.ItemInfo> _get_item_info = new System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(7, Name=@"get_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<Protocol.ItemInfo> get_item_info
    {
      get { return _get_item_info; }
    }
  
    /// <summary>
    /// Same repeated-field rules as use_item_info, under tag 8.
    /// </summary>
    private readonly System.Collections.Generic.List<Protocol.ItemInfo> _trash_item_info = new System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(8, Name=@"trash_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<Protocol.ItemInfo> trash_item_info
    {
      get { return _trash_item_info; }
    }
  
    /// <summary>
    /// Repeated SpellData entries under tag 9, appended on read like the item lists.
    /// </summary>
    private readonly System.Collections.Generic.List<Protocol.SpellData> _spell_data = new System.Collections.Generic.List<Protocol.SpellData>();
    [global::ProtoBuf.ProtoMember(9, Name=@"spell_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<Protocol.SpellData> spell_data
    {
      get { return _spell_data; }
    }
  
    /// <summary>
    /// Optional counters from here through max_hp default to 0 and are left off the wire at 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"continue_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int continue_count
    {
      get { return _continue_count; }
      set { _continue_count = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"death_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int death_count
    {
      get { return _death_count; }
      set { _death_count = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"stage_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_count
    {
      get { return _stage_count; }
      set { _stage_count = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"gain_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gain_gold
    {
      get { return _gain_gold; }
      set { _gain_gold = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"rescue_coffin_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rescue_coffin_count
    {
      get { return _rescue_coffin_count; }
      set { _rescue_coffin_count = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"max_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_level
    {
      get { return _max_level; }
      set { _max_level = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"max_atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_atk
    {
      get { return _max_atk; }
      set { _max_atk = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_hp
    {
      get { return _max_hp; }
      set { _max_hp = value; }
    }
    /// <summary>
    /// FixedSize writes the float as four bytes whatever its value. Being required, it is sent even
    /// at 0.
    /// </summary>
    private float _max_agility;
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"max_agility", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float max_agility
    {
      get { return _max_agility; }
      set { _max_agility = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Every member is required, so all nine are written even when zero. The default(...)
  /// initializers only set the starting values of a fresh instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HandlingLog")]
  public class HandlingLog : global::ProtoBuf.IExtensible
  {
    private int _move_camera_count = default(int);
    private int _cancel_attack_count = default(int);
    /// <summary>
    /// The float members use FixedSize, so each costs four bytes on every message, while the int
    /// members are varints.
    /// </summary>
    private float _recover_hungry_turn = default(float);
    private float _recover_hp_turn = default(float);
    private float _use_skill_turn = default(float);
    private int _floor_window_count = default(int);
    private float _over_draw_line_count = default(float);
    private int _non_operation_sec = default(int);
    private bool _is_kill_all = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"move_camera_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int move_camera_count
    {
      get { return _move_camera_count; }
      set { _move_camera_count = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cancel_attack_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cancel_attack_count
    {
      get { return _cancel_attack_count; }
      set { _cancel_attack_count = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"recover_hungry_turn", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float recover_hungry_turn
    {
      get { return _recover_hungry_turn; }
      set { _recover_hungry_turn = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"recover_hp_turn", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float recover_hp_turn
    {
      get { return _recover_hp_turn; }
      set { _recover_hp_turn = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"use_skill_turn", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float use_skill_turn
    {
      get { return _use_skill_turn; }
      set { _use_skill_turn = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"floor_window_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int floor_window_count
    {
      get { return _floor_window_count; }
      set { _floor_window_count = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"over_draw_line_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float over_draw_line_count
    {
      get { return _over_draw_line_count; }
      set { _over_draw_line_count = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"non_operation_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int non_operation_sec
    {
      get { return _non_operation_sec; }
      set { _non_operation_sec = value; }
    }
    /// <summary>
    /// A required bool, so false is sent explicitly as a varint 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"is_kill_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_kill_all
    {
      get { return _is_kill_all; }
      set { _is_kill_all = value; }
    }
    /// <summary>
    /// Holds fields with unmapped tags so they survive a round trip, as in the other contracts
    /// here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
