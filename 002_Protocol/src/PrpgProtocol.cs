/*
 * Declares protobuf-net message contracts: plain data classes with no logic, mostly in pairs whose
 * names differ only in a C2S_ or S2C_ prefix. protobuf-net reads the ProtoMember attributes to map
 * each property to a numbered field, so the tag numbers, not property names or order, fix the byte
 * layout both sides must share. Most C2S_ classes lead with a long user_id at tag 1;
 * C2S_CheckNewArrivals declares no fields at all. The serializer builds each instance through its
 * parameterless constructor and then fills properties. Each class also keeps an extension object,
 * so fields it does not declare survive a read followed by a re-write.
 */
namespace Protocol {
  /// <summary>
  /// ProtoContract here and ProtoContractAttribute on the other classes are the same attribute
  /// type, since C# lets the Attribute suffix be dropped; Name sets the message name protobuf-net
  /// uses for the contract, independent of the C# class name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_OpenUserItemBox")]
  public class S2C_OpenUserItemBox : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this constructor before it sets fields; the field
    /// initializers have already run by then, so list fields start empty and optional ints start at
    /// 0.
    /// </summary>
    public S2C_OpenUserItemBox() {}
    
    /// <summary>
    /// Readonly and initialized at construction, so the list is never null; a message that carries
    /// no tag 1 entries deserializes to an empty list, not to null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _opend_item_box_id_list = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// No IsPacked is set, so each element goes on the wire with its own key. TwosComplement stores
    /// each long as a plain varint: an id of 300 takes two bytes (0xAC 0x02), while any negative id
    /// takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"opend_item_box_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> opend_item_box_id_list
    {
      // There is no setter, so protobuf-net appends decoded elements to this existing list, and
      // code that builds the message must call Add on it rather than assign a new list.
      get { return _opend_item_box_id_list; }
    }
  
    private int _gem;
    /// <summary>
    /// IsRequired = true makes protobuf-net write gem even when it is 0, so a reader always finds
    /// tag 2. Without it, a zero balance would be left out of the bytes entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    private int _gem_art;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    private int _gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _gold_art;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"gold_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold_art
    {
      get { return _gold_art; }
      set { _gold_art = value; }
    }
    /// <summary>
    /// Optional field: with DefaultValue(0), protobuf-net skips writing stamina when it equals 0. A
    /// reader that finds no tag 6 keeps this initializer, so a sent 0 and an absent field look the
    /// same.
    /// </summary>
    private int _stamina = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    private int _stamina_max = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stamina_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stamina_max
    {
      get { return _stamina_max; }
      set { _stamina_max = value; }
    }
    private int _recover_stamina_sec = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"recover_stamina_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int recover_stamina_sec
    {
      get { return _recover_stamina_sec; }
      set { _recover_stamina_sec = value; }
    }
    /// <summary>
    /// Each ItemInfo is a nested message written length-delimited under its own tag 9 key. The key
    /// byte is (9 &lt;&lt; 3) | 2 = 74 (0x4A), repeated once per element.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _item_info = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(9, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> item_info
    {
      get { return _item_info; }
    }
  
    /// <summary>
    /// Same repeated nested-message layout as item_info, under tag 10; its key byte is (10 &lt;&lt;
    /// 3) | 2 = 82 (0x52).
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.JobInfo> _job_info = new global::System.Collections.Generic.List<Protocol.JobInfo>();
    [global::ProtoBuf.ProtoMember(10, Name=@"job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.JobInfo> job_info
    {
      get { return _job_info; }
    }
  
    /// <summary>
    /// Holds fields read from the wire whose tag numbers this class does not declare, so they are
    /// written back out on re-serialization instead of being dropped; it stays null until something
    /// creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through IExtensible. Passing
    /// false returns the current buffer, which may be null; passing true makes
    /// Extensible.GetExtensionObject create and store it through the ref on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no data members, so an instance with an empty extension buffer serializes to zero
  /// bytes; the message type alone carries its meaning.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2S_CheckNewArrivals")]
  public class C2S_CheckNewArrivals : global::ProtoBuf.IExtensible
  {
    public C2S_CheckNewArrivals() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S2C_CheckNewArrivals")]
  public class S2C_CheckNewArrivals : global::ProtoBuf.IExtensible
  {
    public S2C_CheckNewArrivals() {}
    
    private int _item_box_count;
    /// <summary>
    /// Required, so a count of 0 is still written under tag 1 rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_box_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_box_count
    {
      get { return _item_box_count; }
      set { _item_box_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2S_SetUserStageData")]
  public class C2S_SetUserStageData : global::ProtoBuf.IExtensible
  {
    public C2S_SetUserStageData() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Required nested message that starts null; a reader replaces the null with the decoded
    /// StageData when tag 2 is present.
    /// </summary>
    private Protocol.StageData _stage_data = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stage_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Protocol.StageData stage_data
    {
      get { return _stage_data; }
      set { _stage_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S2C_SetUserStageData")]
  public class S2C_SetUserStageData : global::ProtoBuf.IExtensible
  {
    public S2C_SetUserStageData() {}
    
    /// <summary>
    /// Same StageData contract as in C2S_SetUserStageData, but at tag 1 here; tag numbers are
    /// scoped to each message, so the two do not clash.
    /// </summary>
    private Protocol.StageData _stage_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Protocol.StageData stage_data
    {
      get { return _stage_data; }
      set { _stage_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2S_GetUserStageData")]
  public class C2S_GetUserStageData : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserStageData() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Tags jump from 1 to 3. protobuf-net matches fields by number, so tag 2 is unused here, and
    /// any tag 2 a peer sends is kept in the extension buffer rather than in a property. Being
    /// optional, a map_id of 0 is not written.
    /// </summary>
    private int _map_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S2C_GetUserStageData")]
  public class S2C_GetUserStageData : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserStageData() {}
    
    /// <summary>
    /// The list sits at tag 2 and the class declares no tag 1; an empty list writes nothing, so a
    /// message with no stages is zero bytes long.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.StageData> _stage_data_list = new global::System.Collections.Generic.List<Protocol.StageData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"stage_data_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.StageData> stage_data_list
    {
      get { return _stage_data_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2S_SetUserChapterData")]
  public class C2S_SetUserChapterData : global::ProtoBuf.IExtensible
  {
    public C2S_SetUserChapterData() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Required nested message at tag 2 that starts null, paired with user_id at tag 1 in the same
    /// way as C2S_SetUserStageData.
    /// </summary>
    private Protocol.ChapterData _chapter_data = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"chapter_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Protocol.ChapterData chapter_data
    {
      get { return _chapter_data; }
      set { _chapter_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S2C_SetUserChapterData")]
  public class S2C_SetUserChapterData : global::ProtoBuf.IExtensible
  {
    public S2C_SetUserChapterData() {}
    
    private Protocol.ChapterData _chapter_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Protocol.ChapterData chapter_data
    {
      get { return _chapter_data; }
      set { _chapter_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2S_GetUserChapterData")]
  public class C2S_GetUserChapterData : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserChapterData() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Unlike map_id in C2S_GetUserStageData, this one is required and sits at tag 2, so a map id
    /// of 0 is still written and always present on read.
    /// </summary>
    private int _map_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S2C_GetUserChapterData")]
  public class S2C_GetUserChapterData : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserChapterData() {}
    
    /// <summary>
    /// Required, so the map id is always written even when chapter_data_list is empty.
    /// </summary>
    private int _map_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    /// <summary>
    /// Repeated ChapterData at tag 2; the decoded elements keep the order in which they appear on
    /// the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.ChapterData> _chapter_data_list = new global::System.Collections.Generic.List<Protocol.ChapterData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"chapter_data_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ChapterData> chapter_data_list
    {
      get { return _chapter_data_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2S_ChangeUserEquip")]
  public class C2S_ChangeUserEquip : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserEquip() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Optional nested message with DefaultValue(null): when it is null, nothing is written for tag
    /// 2, and a reader that finds no tag 2 leaves it null. The weapon and the shield can therefore
    /// each be present or absent on their own.
    /// </summary>
    private Protocol.ItemInfo _weapon_item_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weapon_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo weapon_item_info
    {
      get { return _weapon_item_info; }
      set { _weapon_item_info = value; }
    }
    /// <summary>
    /// Same optional handling as weapon_item_info but under tag 3; when both are null, only user_id
    /// goes on the wire.
    /// </summary>
    private Protocol.ItemInfo _shield_item_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shield_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo shield_item_info
    {
      get { return _shield_item_info; }
      set { _shield_item_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S2C_ChangeUserEquip")]
  public class S2C_ChangeUserEquip : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserEquip() {}
    
    /// <summary>
    /// Repeated ItemInfo at tag 1; an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _item_info = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> item_info
    {
      get { return _item_info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2S_ChangeUserFavorite")]
  public class C2S_ChangeUserFavorite : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserFavorite() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private long _target_user_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_user_id
    {
      get { return _target_user_id; }
      set { _target_user_id = value; }
    }
    /// <summary>
    /// A bool is encoded as a varint 0 or 1 under tag 3. Because the field is required, false is
    /// still written, so the reader can rely on is_add being present.
    /// </summary>
    private bool _is_add;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_add", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_add
    {
      get { return _is_add; }
      set { _is_add = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S2C_ChangeUserFavorite")]
  public class S2C_ChangeUserFavorite : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserFavorite() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2S_UseUserGem")]
  public class C2S_UseUserGem : global::ProtoBuf.IExtensible
  {
    public C2S_UseUserGem() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// The enum is written as its underlying integer, using the same varint encoding as the int
    /// fields; required, so even the zero member is sent.
    /// </summary>
    private Protocol.DungeonBuyType _buy_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buy_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.DungeonBuyType buy_type
    {
      get { return _buy_type; }
      set { _buy_type = value; }
    }
    private int _param;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param
    {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// Repeated ItemInfo at tag 4 alongside three required scalars; with no entries added, only
    /// tags 1 to 3 are written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _bag_item = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"bag_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> bag_item
    {
      get { return _bag_item; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S2C_UseUserGem")]
  public class S2C_UseUserGem : global::ProtoBuf.IExtensible
  {
    public S2C_UseUserGem() {}
    
    private int _gem;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    /// <summary>
    /// Optional here, although gem_art is required in S2C_OpenUserItemBox; a value of 0 is
    /// therefore omitted in this message and restored as 0 by the reader.
    /// </summary>
    private int _gem_art = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2S_GetUserShopItemList")]
  public class C2S_GetUserShopItemList : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserShopItemList() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private long _seller_user_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"seller_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long seller_user_id
    {
      get { return _seller_user_id; }
      set { _seller_user_id = value; }
    }
    private int _shop_type = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shop_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shop_type
    {
      get { return _shop_type; }
      set { _shop_type = value; }
    }
    /// <summary>
    /// Optional bool with DefaultValue(false): false is never written, so only true produces bytes
    /// for tag 4.
    /// </summary>
    private bool _base_shop_flg = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"base_shop_flg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool base_shop_flg
    {
      get { return _base_shop_flg; }
      set { _base_shop_flg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S2C_GetUserShopItemList")]
  public class S2C_GetUserShopItemList : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserShopItemList() {}
    
    /// <summary>
    /// normal_item_info and option_item_info share the element type ShopItemData. Each decoded
    /// element lands in the list whose tag (1 or 2) it was written under.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.ShopItemData> _normal_item_info = new global::System.Collections.Generic.List<Protocol.ShopItemData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"normal_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ShopItemData> normal_item_info
    {
      get { return _normal_item_info; }
    }
  
    private readonly global::System.Collections.Generic.List<Protocol.ShopItemData> _option_item_info = new global::System.Collections.Generic.List<Protocol.ShopItemData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"option_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ShopItemData> option_item_info
    {
      get { return _option_item_info; }
    }
  
    /// <summary>
    /// Optional int: 0 is omitted on write and read back as 0 when tag 3 is absent.
    /// </summary>
    private int _next_update_date = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"next_update_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int next_update_date
    {
      get { return _next_update_date; }
      set { _next_update_date = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_BuyUserItem")]
  public class C2S_BuyUserItem : global::ProtoBuf.IExtensible
  {
    public C2S_BuyUserItem() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private long _seller_user_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"seller_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long seller_user_id
    {
      get { return _seller_user_id; }
      set { _seller_user_id = value; }
    }
    /// <summary>
    /// Both index fields are required, so an index of 0 is written explicitly rather than left out.
    /// </summary>
    private int _shop_list_normal_index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"shop_list_normal_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_list_normal_index
    {
      get { return _shop_list_normal_index; }
      set { _shop_list_normal_index = value; }
    }
    private int _shop_list_option_index;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"shop_list_option_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_list_option_index
    {
      get { return _shop_list_option_index; }
      set { _shop_list_option_index = value; }
    }
    /// <summary>
    /// Required nested message at tag 5 that starts null; a reader fills it from the tag 5 bytes.
    /// </summary>
    private Protocol.ItemInfo _item_info = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Protocol.ItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    private int _shop_type = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"shop_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shop_type
    {
      get { return _shop_type; }
      set { _shop_type = value; }
    }
    private bool _base_shop_flg = default(bool);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"base_shop_flg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool base_shop_flg
    {
      get { return _base_shop_flg; }
      set { _base_shop_flg = value; }
    }
    /// <summary>
    /// money_type, current_gem and current_gold are all optional ints with default 0, so any of
    /// them equal to 0 adds no bytes to the message.
    /// </summary>
    private int _money_type = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int money_type
    {
      get { return _money_type; }
      set { _money_type = value; }
    }
    private int _current_gem = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"current_gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int current_gem
    {
      get { return _current_gem; }
      set { _current_gem = value; }
    }
    private int _current_gold = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"current_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int current_gold
    {
      get { return _current_gold; }
      set { _current_gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S2C_BuyUserItem")]
  public class S2C_BuyUserItem : global::ProtoBuf.IExtensible
  {
    public S2C_BuyUserItem() {}
    
    /// <summary>
    /// gold is required at tag 1 here, while gem is optional at tag 3; this tag layout is
    /// independent of the one S2C_OpenUserItemBox uses for the same names.
    /// </summary>
    private int _gold;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private Protocol.ItemInfo _item_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Protocol.ItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    private int _gem = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    private int _gold_art = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gold_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold_art
    {
      get { return _gold_art; }
      set { _gold_art = value; }
    }
    private int _gem_art = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    /// <summary>
    /// Repeated DailyMissionInfo at tag 6; a list left empty writes nothing, so a reader gets an
    /// empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.DailyMissionInfo> _update_daily_mission = new global::System.Collections.Generic.List<Protocol.DailyMissionInfo>();
    [global::ProtoBuf.ProtoMember(6, Name=@"update_daily_mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.DailyMissionInfo> update_daily_mission
    {
      get { return _update_daily_mission; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2S_SaleUserItem")]
  public class C2S_SaleUserItem : global::ProtoBuf.IExtensible
  {
    public C2S_SaleUserItem() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Repeated ItemInfo at tag 2 after the required user_id; protobuf-net appends each decoded
    /// element to this readonly list in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _item_info = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> item_info
    {
      get { return _item_info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
