/*
 * Defines protobuf-net message contracts: classes whose ProtoMember-tagged properties protobuf-net
 * maps to protocol-buffer fields when it serializes an instance to bytes or reads one back. The
 * classes hold no logic and share no state; each keeps its own private backing fields. Every int
 * and long field uses ZigZag varints. Required fields are always written, optional ones are
 * skipped while they equal their DefaultValue, and repeated fields are getter-only lists that a
 * reader fills by appending. Each class implements IExtensible, so fields with tags it does not
 * declare survive a read-then-write round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Protocol
{
  /// <summary>
  /// The ProtoContract Name is the message name protobuf-net reports for this type, for example in
  /// a generated .proto schema. The wire bytes carry only tag numbers, so renaming a class or
  /// property leaves the encoding unchanged. Renumbering a ProtoMember breaks every peer still
  /// using the old numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ExtendItemBag")]
  public class C2S_ExtendItemBag : IExtensible
  {
    private long _user_id;
    private int _extension_level;
    /// <summary>
    /// Holds any fields read from the wire whose tags this class does not declare. It stays null
    /// until protobuf-net asks for it with createIfMissing true. Whatever it holds is written back
    /// out on serialization.
    /// </summary>
    private IExtension extensionObject;
    
    /// <summary>
    /// Both members are required, so they are written even when zero. For example, user_id 1 and
    /// extension_level 2 serialize as 08 02 10 04, and user_id 0 still emits 08 00. ZigZag maps
    /// signed values to small unsigned ones (0→0, -1→1, 1→2, -2→3), so a small negative costs one
    /// byte instead of the ten a plain varint needs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"extension_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int extension_level
    {
      get { return _extension_level; }
      set { _extension_level = value; }
    }
    
    /// <summary>
    /// protobuf-net calls this explicit implementation to reach the unknown-field store.
    /// Extensible.GetExtensionObject creates the store in extensionObject on first need and returns
    /// the same one afterwards. When createIfMissing is false and nothing was stored, it returns
    /// null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ExtendItemBag")]
  public class S2C_ExtendItemBag : IExtensible
  {
    /// <summary>
    /// Tags 1 to 3 are required and always sent. gem_art alone gets an initializer and a
    /// DefaultValue, which is what makes it optional.
    /// </summary>
    private int _extension_level;
    private int _item_bag_max;
    private int _gem;
    private int _gem_art = default(int);
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"extension_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int extension_level
    {
      get { return _extension_level; }
      set { _extension_level = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_bag_max", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int item_bag_max
    {
      get { return _item_bag_max; }
      set { _item_bag_max = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    /// <summary>
    /// Because gem_art is optional with a DefaultValue of 0, protobuf-net skips it whenever it is
    /// 0, and a reader keeps the initializer's 0. A receiver therefore cannot tell an explicit 0
    /// from an absent field. A value of 5 goes out as key 0x20 (tag 4, varint) followed by ZigZag
    /// 10 (0x0A).
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_PlayJobGacha")]
  public class C2S_PlayJobGacha : IExtensible
  {
    private int _job_gacha_id;
    /// <summary>
    /// Only job_gacha_id is required. current_gem and current_gold start at 0 and are left off the
    /// wire while they stay 0, so a request with just the id encodes as two bytes, for example id 3
    /// as 08 06.
    /// </summary>
    private int _current_gem = default(int);
    private int _current_gold = default(int);
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"job_gacha_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int job_gacha_id
    {
      get { return _job_gacha_id; }
      set { _job_gacha_id = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"current_gem", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int current_gem
    {
      get { return _current_gem; }
      set { _current_gem = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"current_gold", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int current_gold
    {
      get { return _current_gold; }
      set { _current_gold = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_PlayJobGacha")]
  public class S2C_PlayJobGacha : IExtensible
  {
    /// <summary>
    /// All seven scalar tags, 1 to 7, are required, so every reply carries each counter even when
    /// it is zero. That costs at least fourteen bytes (one key byte and one value byte per field)
    /// before any of the lists or bonus fields.
    /// </summary>
    private int _acquired_job_id;
    private int _level;
    private int _exp;
    private int _gem;
    private int _gem_art;
    private int _gold;
    private int _gold_art;
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"acquired_job_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int acquired_job_id
    {
      get { return _acquired_job_id; }
      set { _acquired_job_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"gold_art", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int gold_art
    {
      get { return _gold_art; }
      set { _gold_art = value; }
    }
    
    /// <summary>
    /// Repeated fields are readonly lists with no setter, so they are never null and protobuf-net
    /// fills them by calling Add on the existing instance. Deserializing into an object that
    /// already holds entries appends to them rather than replacing them. Each GachaData goes out as
    /// its own length-delimited record under key 0x42 (tag 8, wire type 2), and an empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.S2C_PlayJobGacha.GachaData> _data_list = new global::System.Collections.Generic.List<Protocol.S2C_PlayJobGacha.GachaData>();
    [global::ProtoBuf.ProtoMember(8, Name=@"data_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.S2C_PlayJobGacha.GachaData> data_list
    {
      get { return _data_list; }
    }
    
    /// <summary>
    /// item_info_list and job_info_list are independent of the ItemInfo and JobInfo held inside
    /// each GachaData entry. Nothing in this class links entries across the three lists, so any
    /// pairing or ordering is whatever the code filling them chose.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _item_info_list = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(9, Name=@"item_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> item_info_list
    {
      get { return _item_info_list; }
    }
    
    private readonly global::System.Collections.Generic.List<Protocol.JobInfo> _job_info_list = new global::System.Collections.Generic.List<Protocol.JobInfo>();
    [global::ProtoBuf.ProtoMember(10, Name=@"job_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.JobInfo> job_info_list
    {
      get { return _job_info_list; }
    }
    
    /// <summary>
    /// Both bonus fields start null and are optional with a null default. They reach the wire only
    /// when assigned, so readers check them for null before use.
    /// </summary>
    private Protocol.ItemInfo _bonus_item_info = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"bonus_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo bonus_item_info
    {
      get { return _bonus_item_info; }
      set { _bonus_item_info = value; }
    }
    private Protocol.JobInfo _bonus_job_info = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"bonus_job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.JobInfo bonus_job_info
    {
      get { return _bonus_job_info; }
      set { _bonus_job_info = value; }
    }
    /// <summary>
    /// Each data_list entry is one of these nested contracts. Both members are optional references
    /// that start null, so an entry may carry an item, a job, both or neither, and only the
    /// non-null ones are written as tags 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GachaData")]
    public class GachaData : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// protobuf-net constructs each entry through this parameterless constructor while reading
      /// data_list.
      /// </summary>
      public GachaData() {}
      
      private Protocol.ItemInfo _item_info = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Protocol.ItemInfo item_info
      {
        get { return _item_info; }
        set { _item_info = value; }
      }
      private Protocol.JobInfo _job_info = null;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Protocol.JobInfo job_info
      {
        get { return _job_info; }
        set { _job_info = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// GachaData has its own extension store, so unknown fields inside an entry are kept with
      /// that entry, separate from the outer message's extensionObject.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeJob")]
  public class C2S_ChangeJob : IExtensible
  {
    private int _job_id;
    private IExtension extensionObject;
    
    /// <summary>
    /// job_id is required, so a job_id of 0 is still sent as 08 00 rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"job_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int job_id
    {
      get { return _job_id; }
      set { _job_id = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeJob")]
  public class S2C_ChangeJob : IExtensible
  {
    /// <summary>
    /// job_info starts null and is written only when assigned. A reply that leaves it unset carries
    /// at most update_daily_mission entries.
    /// </summary>
    private JobInfo _job_info = null;
    private IExtension extensionObject;
    
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public JobInfo job_info
    {
      get { return _job_info; }
      set { _job_info = value; }
    }
    
    /// <summary>
    /// The same list type appears in S2C_SendUserStamina under tag 5. Tag numbers are scoped to
    /// each message, so matching property names across classes need not share numbers.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.DailyMissionInfo> _update_daily_mission = new global::System.Collections.Generic.List<Protocol.DailyMissionInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"update_daily_mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.DailyMissionInfo> update_daily_mission
    {
      get { return _update_daily_mission; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserJobList")]
  public class C2S_GetUserJobList : IExtensible
  {
    
    /// <summary>
    /// Because the class declares no fields, a fresh instance serializes to zero bytes. Any fields
    /// a reader meets are stored in extensionObject.
    /// </summary>
    private IExtension extensionObject;

    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserJobList")]
  public class S2C_GetUserJobList : IExtensible
  {
    private readonly global::System.Collections.Generic.List<JobInfo> _job_info_list = new global::System.Collections.Generic.List<JobInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"job_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<JobInfo> job_info_list
    {
      get { return _job_info_list; }
    }
  
    /// <summary>
    /// Member order inside the class has no effect on the encoding. protobuf-net writes fields in
    /// ascending tag order, so only the ProtoMember numbers matter.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeGender")]
  public class C2S_ChangeGender : IExtensible
  {
    private int _job_id;
    private GenderType _gender_type;
    private IExtension extensionObject;
    
    /// <summary>
    /// job_id and gender_type are both required. Each is written under its tag (1 and 2) even when
    /// it holds its zero value, with ZigZag as the declared format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"job_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int job_id
    {
      get { return _job_id; }
      set { _job_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gender_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public GenderType gender_type
    {
      get { return _gender_type; }
      set { _gender_type = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeGender")]
  public class S2C_ChangeGender : IExtensible
  {
    private JobInfo _job_info = null;
    private IExtension extensionObject;
    
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public JobInfo job_info
    {
      get { return _job_info; }
      set { _job_info = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_AddFriend")]
  public class C2S_AddFriend : IExtensible
  {
    private UserSearchType _user_search_type;
    /// <summary>
    /// friend_code, add_user_id and fecebook_id are optional and left off the wire while they hold
    /// "" or 0. A request therefore carries user_search_type plus only the keys that were set, and
    /// a null friend_code is also not written.
    /// </summary>
    private string _friend_code = "";
    private long _add_user_id = default(long);
    private long _fecebook_id = default(long);
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_search_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public UserSearchType user_search_type
    {
      get { return _user_search_type; }
      set { _user_search_type = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friend_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string friend_code
    {
      get { return _friend_code; }
      set { _friend_code = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"add_user_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long add_user_id
    {
      get { return _add_user_id; }
      set { _add_user_id = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fecebook_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long fecebook_id
    {
      get { return _fecebook_id; }
      set { _fecebook_id = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_AddFriend")]
  public class S2C_AddFriend : IExtensible
  {
    /// <summary>
    /// info starts null and is written only when assigned, so a reply can arrive with no
    /// UserSimpleInfo at all.
    /// </summary>
    private UserSimpleInfo _info = null;
    private IExtension extensionObject;
    
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserSimpleInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserFollowerList")]
  public class C2S_GetUserFollowerList : IExtensible
  {
    private int _offset;
    private int _limit;
    /// <summary>
    /// all is a bool with DataFormat.Default, written as a one-byte varint. Because it is required,
    /// false goes out as 18 00 and true as 18 01. offset and limit are likewise always present.
    /// </summary>
    private bool _all;
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int limit
    {
      get { return _limit; }
      set { _limit = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"all", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool all
    {
      get { return _all; }
      set { _all = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserFollowerList")]
  public class S2C_GetUserFollowerList : IExtensible
  {
    /// <summary>
    /// count is its own required tag and is not derived from info_list. Nothing here keeps count
    /// equal to info_list.Count, so code filling the reply sets both.
    /// </summary>
    private int _count;
    private readonly global::System.Collections.Generic.List<UserSimpleInfo> _info_list = new global::System.Collections.Generic.List<UserSimpleInfo>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserSimpleInfo> info_list
    {
      get { return _info_list; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_SendUserStamina")]
  public class C2S_SendUserStamina : IExtensible
  {
    private bool _friend_all;
    private readonly global::System.Collections.Generic.List<long> _user_ids = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friend_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool friend_all
    {
      get { return _friend_all; }
      set { _friend_all = value; }
    }
    /// <summary>
    /// user_ids is a repeated long with no IsPacked, so each id is written with its own key. For
    /// example, {5, -3} becomes 10 0A 10 05, with ZigZag turning 5 into 10 and -3 into 5.
    /// friend_all is required and always sent alongside it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"user_ids", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<long> user_ids
    {
      get { return _user_ids; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_SendUserStamina")]
  public class S2C_SendUserStamina : IExtensible
  {
    private int _stamina;
    private int _recover_stamina_sec;
    private int _recovered_bonus_stamina;
    private readonly global::System.Collections.Generic.List<UserReceiveStaminaStatus> _received_users_stamina_status = new global::System.Collections.Generic.List<UserReceiveStaminaStatus>();
    /// <summary>
    /// stamina, recover_stamina_sec and recovered_bonus_stamina are required and always sent. The
    /// two lists follow as repeated tags 4 and 5, each element in its own length-delimited record,
    /// and both lists are empty until filled with Add.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"recover_stamina_sec", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int recover_stamina_sec
    {
      get { return _recover_stamina_sec; }
      set { _recover_stamina_sec = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"recovered_bonus_stamina", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int recovered_bonus_stamina
    {
      get { return _recovered_bonus_stamina; }
      set { _recovered_bonus_stamina = value; }
    }
    [global::ProtoBuf.ProtoMember(4, Name=@"received_users_stamina_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserReceiveStaminaStatus> received_users_stamina_status
    {
      get { return _received_users_stamina_status; }
    }
  
    private readonly global::System.Collections.Generic.List<Protocol.DailyMissionInfo> _update_daily_mission = new global::System.Collections.Generic.List<Protocol.DailyMissionInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"update_daily_mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.DailyMissionInfo> update_daily_mission
    {
      get { return _update_daily_mission; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_EntrySerialCode")]
  public class C2S_EntrySerialCode : IExtensible
  {
    /// <summary>
    /// Unlike friend_code, serial_code has no initializer and starts null. It is marked required
    /// instead of being given a DefaultValue, so it has no empty-string fallback.
    /// </summary>
    private string _serial_code;
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"serial_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string serial_code
    {
      get { return _serial_code; }
      set { _serial_code = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_EntrySerialCode")]
  public class S2C_EntrySerialCode : IExtensible
  {
    
    /// <summary>
    /// The class declares no fields, so an instance encodes as zero bytes and anything received
    /// lands in extensionObject.
    /// </summary>
    private IExtension extensionObject;

    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetEventRanking")]
  public class C2S_GetEventRanking : IExtensible
  {
    private int _event_dungeon_id;
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_dungeon_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int event_dungeon_id
    {
      get { return _event_dungeon_id; }
      set { _event_dungeon_id = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetEventRanking")]
  public class S2C_GetEventRanking : IExtensible
  {
    /// <summary>
    /// ranking_info sits under required tag 1 but starts null. Code reading a reply should not
    /// assume it is filled unless the sender set it.
    /// </summary>
    private RankingInfo _ranking_info = null;
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ranking_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RankingInfo ranking_info
    {
      get { return _ranking_info; }
      set { _ranking_info = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetEventRankingList")]
  public class C2S_GetEventRankingList : IExtensible
  {
    /// <summary>
    /// This message carries the same offset, limit and all fields as C2S_GetUserFollowerList, but
    /// under different tags: all 2, offset 3 and limit 4 here, against all 3, offset 1 and limit 2
    /// there. Their bytes are not interchangeable.
    /// </summary>
    private int _event_dungeon_id;
    private bool _all;
    private int _offset;
    private int _limit;
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_dungeon_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int event_dungeon_id
    {
      get { return _event_dungeon_id; }
      set { _event_dungeon_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"all", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool all
    {
      get { return _all; }
      set { _all = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int limit
    {
      get { return _limit; }
      set { _limit = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetEventRankingList")]
  public class S2C_GetEventRankingList : IExtensible
  {
    /// <summary>
    /// ranking_info_count is sent as its own required value and is not computed from
    /// ranking_info_list. Nothing here keeps the two equal.
    /// </summary>
    private int _ranking_info_count;
    private readonly global::System.Collections.Generic.List<RankingInfo> _ranking_info_list = new global::System.Collections.Generic.List<RankingInfo>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ranking_info_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ranking_info_count
    {
      get { return _ranking_info_count; }
      set { _ranking_info_count = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"ranking_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankingInfo> ranking_info_list
    {
      get { return _ranking_info_list; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetAcquaintanceList")]
  public class C2S_GetAcquaintanceList : IExtensible
  {
    
    private IExtension extensionObject;

    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetAcquaintanceList")]
  public class S2C_GetAcquaintanceList : IExtensible
  {
    /// <summary>
    /// info_list is the only field, so a reply with an empty list serializes to zero bytes, the
    /// same as a fresh instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UserSimpleInfo> _info_list = new global::System.Collections.Generic.List<UserSimpleInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserSimpleInfo> info_list
    {
      get { return _info_list; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_BuyGem")]
  public class C2S_BuyGem : IExtensible
  {
    /// <summary>
    /// Both scalar fields are required. delivery_tx_id is a ZigZag long, and delivery_receipt, like
    /// serial_code, starts null with no DefaultValue.
    /// </summary>
    private long _delivery_tx_id;
    private string _delivery_receipt;
    /// <summary>
    /// item_list uses the getter-only list pattern. Entries are added before serializing, and each
    /// one becomes its own tag-3 length-delimited record.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HspItemInfo> _item_list = new global::System.Collections.Generic.List<HspItemInfo>();
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"delivery_tx_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long delivery_tx_id
    {
      get { return _delivery_tx_id; }
      set { _delivery_tx_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"delivery_receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string delivery_receipt
    {
      get { return _delivery_receipt; }
      set { _delivery_receipt = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HspItemInfo> item_list
    {
      get { return _item_list; }
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_BuyGem")]
  public class S2C_BuyGem : IExtensible
  {
    /// <summary>
    /// Here gem_art is required and always sent, unlike S2C_ExtendItemBag, where it is omitted
    /// while 0. The same property name therefore behaves differently on the wire in the two
    /// replies.
    /// </summary>
    private int _gem;
    private int _gem_art;
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_DestroyPot")]
  public class C2S_DestroyPot : IExtensible
  {
    
    /// <summary>
    /// Like C2S_GetUserJobList, this class has no fields and serializes to zero bytes. Only unknown
    /// fields received would be stored, in extensionObject.
    /// </summary>
    private IExtension extensionObject;

    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
