namespace Protocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_BuyUserGold")]
  public class C2S_BuyUserGold : global::ProtoBuf.IExtensible
  {
    public C2S_BuyUserGold() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private string _shop_key_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shop_key_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string shop_key_name
    {
      get { return _shop_key_name; }
      set { _shop_key_name = value; }
    }
    private int _current_gem = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"current_gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int current_gem
    {
      get { return _current_gem; }
      set { _current_gem = value; }
    }
    private int _current_gold = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"current_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_BuyUserSpell")]
  public class C2S_BuyUserSpell : global::ProtoBuf.IExtensible
  {
    public C2S_BuyUserSpell() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_CancelUserBlockList")]
  public class C2S_CancelUserBlockList : global::ProtoBuf.IExtensible
  {
    public C2S_CancelUserBlockList() {}
    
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_CancelUserNpc")]
  public class C2S_CancelUserNpc : global::ProtoBuf.IExtensible
  {
    public C2S_CancelUserNpc() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private int _npc_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_id
    {
      get { return _npc_id; }
      set { _npc_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_CancelUserPartnership")]
  public class C2S_CancelUserPartnership : global::ProtoBuf.IExtensible
  {
    public C2S_CancelUserPartnership() {}
    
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeUserAvatar")]
  public class C2S_ChangeUserAvatar : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserAvatar() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private int _avatar_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"avatar_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatar_id
    {
      get { return _avatar_id; }
      set { _avatar_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeUserCurrentChapter")]
  public class C2S_ChangeUserCurrentChapter : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserCurrentChapter() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeUserFacilitiesLevel")]
  public class C2S_ChangeUserFacilitiesLevel : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserFacilitiesLevel() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private Protocol.FacilitiesType _facilities_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"facilities_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.FacilitiesType facilities_type
    {
      get { return _facilities_type; }
      set { _facilities_type = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeUserHelp")]
  public class C2S_ChangeUserHelp : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserHelp() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _help_ids = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"help_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> help_ids
    {
      get { return _help_ids; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _remove_help_ids = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"remove_help_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> remove_help_ids
    {
      get { return _remove_help_ids; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeUserItemBag")]
  public class C2S_ChangeUserItemBag : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserItemBag() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _add_item = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"add_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> add_item
    {
      get { return _add_item; }
    }
  
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _remove_item = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"remove_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> remove_item
    {
      get { return _remove_item; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeUserMessageFlg")]
  public class C2S_ChangeUserMessageFlg : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserMessageFlg() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _message_flg_ids = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"message_flg_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> message_flg_ids
    {
      get { return _message_flg_ids; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _remove_message_flg_ids = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"remove_message_flg_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> remove_message_flg_ids
    {
      get { return _remove_message_flg_ids; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeUserQuestStatus")]
  public class C2S_ChangeUserQuestStatus : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserQuestStatus() {}
    
    private Protocol.QuestData _quest_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quest_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.QuestData quest_data
    {
      get { return _quest_data; }
      set { _quest_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeUserSequenceStatus")]
  public class C2S_ChangeUserSequenceStatus : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserSequenceStatus() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private Protocol.SequenceData _sequence_data = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sequence_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.SequenceData sequence_data
    {
      get { return _sequence_data; }
      set { _sequence_data = value; }
    }
    private bool _is_clear;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_clear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_clear
    {
      get { return _is_clear; }
      set { _is_clear = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeUserWarehouse")]
  public class C2S_ChangeUserWarehouse : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserWarehouse() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private Protocol.ItemInfo _item_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    private bool _is_get;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_get", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_get
    {
      get { return _is_get; }
      set { _is_get = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_CheckStartStage")]
  public class C2S_CheckStartStage : global::ProtoBuf.IExtensible
  {
    public C2S_CheckStartStage() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private int _map_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private int _stage_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_id
    {
      get { return _stage_id; }
      set { _stage_id = value; }
    }
    private int _dungeon_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private Protocol.StartFloorType _start_floor_type;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"start_floor_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.StartFloorType start_floor_type
    {
      get { return _start_floor_type; }
      set { _start_floor_type = value; }
    }
    private Protocol.StartLevelType _start_level_type;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"start_level_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.StartLevelType start_level_type
    {
      get { return _start_level_type; }
      set { _start_level_type = value; }
    }
    private readonly global::System.Collections.Generic.List<Protocol.StartOptionType> _start_option_type = new global::System.Collections.Generic.List<Protocol.StartOptionType>();
    [global::ProtoBuf.ProtoMember(8, Name=@"start_option_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Protocol.StartOptionType> start_option_type
    {
      get { return _start_option_type; }
    }
  
    private readonly global::System.Collections.Generic.List<long> _collabo_user_id = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(9, Name=@"collabo_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> collabo_user_id
    {
      get { return _collabo_user_id; }
    }
  
    private int _start_floor_id = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"start_floor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int start_floor_id
    {
      get { return _start_floor_id; }
      set { _start_floor_id = value; }
    }
    private int _event_dungeon_id = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"event_dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int event_dungeon_id
    {
      get { return _event_dungeon_id; }
      set { _event_dungeon_id = value; }
    }
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _start_use_item_info = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(12, Name=@"start_use_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> start_use_item_info
    {
      get { return _start_use_item_info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ContinueUserDungeon")]
  public class C2S_ContinueUserDungeon : global::ProtoBuf.IExtensible
  {
    public C2S_ContinueUserDungeon() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private int _map_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private int _stage_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_id
    {
      get { return _stage_id; }
      set { _stage_id = value; }
    }
    private int _dungeon_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private int _floor_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"floor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int floor_id
    {
      get { return _floor_id; }
      set { _floor_id = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_CreateUserPartnership")]
  public class C2S_CreateUserPartnership : global::ProtoBuf.IExtensible
  {
    public C2S_CreateUserPartnership() {}
    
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
    private int _npc_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int npc_id
    {
      get { return _npc_id; }
      set { _npc_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ExpandUserStamina")]
  public class C2S_ExpandUserStamina : global::ProtoBuf.IExtensible
  {
    public C2S_ExpandUserStamina() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private int _item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ForgeFickleItem")]
  public class C2S_ForgeFickleItem : global::ProtoBuf.IExtensible
  {
    public C2S_ForgeFickleItem() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private Protocol.ForgingType _forging_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"forging_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.ForgingType forging_type
    {
      get { return _forging_type; }
      set { _forging_type = value; }
    }
    private Protocol.PayType _pay_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pay_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.PayType pay_type
    {
      get { return _pay_type; }
      set { _pay_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetAssetServerInfo")]
  public class C2S_GetAssetServerInfo : global::ProtoBuf.IExtensible
  {
    public C2S_GetAssetServerInfo() {}
    
    private Protocol.PlatformType _platform_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.PlatformType platform_type
    {
      get { return _platform_type; }
      set { _platform_type = value; }
    }
    private int _bundle_version;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bundle_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bundle_version
    {
      get { return _bundle_version; }
      set { _bundle_version = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetExcellentUserInfo")]
  public class C2S_GetExcellentUserInfo : global::ProtoBuf.IExtensible
  {
    public C2S_GetExcellentUserInfo() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetFickleForgingList")]
  public class C2S_GetFickleForgingList : global::ProtoBuf.IExtensible
  {
    public C2S_GetFickleForgingList() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private Protocol.ForgingType _forging_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"forging_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.ForgingType forging_type
    {
      get { return _forging_type; }
      set { _forging_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetInfomation")]
  public class C2S_GetInfomation : global::ProtoBuf.IExtensible
  {
    public C2S_GetInfomation() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private Protocol.InfomationType _infomation_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"infomation_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.InfomationType infomation_type
    {
      get { return _infomation_type; }
      set { _infomation_type = value; }
    }
    private int _offset;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }
    private int _limit;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit
    {
      get { return _limit; }
      set { _limit = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetOpenSequenceInfoList")]
  public class C2S_GetOpenSequenceInfoList : global::ProtoBuf.IExtensible
  {
    public C2S_GetOpenSequenceInfoList() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetSpellShopList")]
  public class C2S_GetSpellShopList : global::ProtoBuf.IExtensible
  {
    public C2S_GetSpellShopList() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserEndSequenceList")]
  public class C2S_GetUserEndSequenceList : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserEndSequenceList() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserFriendCode")]
  public class C2S_GetUserFriendCode : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserFriendCode() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserItemBox")]
  public class C2S_GetUserItemBox : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserItemBox() {}
    
    private int _limit;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit
    {
      get { return _limit; }
      set { _limit = value; }
    }
    private int _offset;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserPartnershipData")]
  public class C2S_GetUserPartnershipData : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserPartnershipData() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserQuestList")]
  public class C2S_GetUserQuestList : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserQuestList() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserSequenceList")]
  public class C2S_GetUserSequenceList : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserSequenceList() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserSimpleData")]
  public class C2S_GetUserSimpleData : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserSimpleData() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserSpellList")]
  public class C2S_GetUserSpellList : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserSpellList() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserStageStar")]
  public class C2S_GetUserStageStar : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserStageStar() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetUserStarList")]
  public class C2S_GetUserStarList : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserStarList() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_OpenUserItemBox")]
  public class C2S_OpenUserItemBox : global::ProtoBuf.IExtensible
  {
    public C2S_OpenUserItemBox() {}
    
    private readonly global::System.Collections.Generic.List<long> _item_box_id_list = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item_box_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> item_box_id_list
    {
      get { return _item_box_id_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_RecoverUserStamina")]
  public class C2S_RecoverUserStamina : global::ProtoBuf.IExtensible
  {
    public C2S_RecoverUserStamina() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private string _shop_key_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shop_key_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string shop_key_name
    {
      get { return _shop_key_name; }
      set { _shop_key_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ResetUserSequenceList")]
  public class C2S_ResetUserSequenceList : global::ProtoBuf.IExtensible
  {
    public C2S_ResetUserSequenceList() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private bool _reset_all;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reset_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool reset_all
    {
      get { return _reset_all; }
      set { _reset_all = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _sequence_id = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"sequence_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> sequence_id
    {
      get { return _sequence_id; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_SynthesisUserEquip")]
  public class C2S_SynthesisUserEquip : global::ProtoBuf.IExtensible
  {
    public C2S_SynthesisUserEquip() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private Protocol.ItemInfo _create_item_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"create_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo create_item_info
    {
      get { return _create_item_info; }
      set { _create_item_info = value; }
    }
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _material_item_info = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"material_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> material_item_info
    {
      get { return _material_item_info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_SynthesisUserItem")]
  public class C2S_SynthesisUserItem : global::ProtoBuf.IExtensible
  {
    public C2S_SynthesisUserItem() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private Protocol.ItemInfo _base_item_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"base_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo base_item_info
    {
      get { return _base_item_info; }
      set { _base_item_info = value; }
    }
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _material_item_info = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"material_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> material_item_info
    {
      get { return _material_item_info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_UpdateUserItem")]
  public class C2S_UpdateUserItem : global::ProtoBuf.IExtensible
  {
    public C2S_UpdateUserItem() {}
    
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _add_item_info = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"add_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> add_item_info
    {
      get { return _add_item_info; }
    }
  
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _del_item_info = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"del_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> del_item_info
    {
      get { return _del_item_info; }
    }
  
    private Protocol.ChangeItemReason _change_item_reason;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"change_item_reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.ChangeItemReason change_item_reason
    {
      get { return _change_item_reason; }
      set { _change_item_reason = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_BuyUserGold")]
  public class S2C_BuyUserGold : global::ProtoBuf.IExtensible
  {
    public S2C_BuyUserGold() {}
    
    private int _gem;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    private int _gem_art;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    private int _gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _gold_art;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gold_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold_art
    {
      get { return _gold_art; }
      set { _gold_art = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_BuyUserSpell")]
  public class S2C_BuyUserSpell : global::ProtoBuf.IExtensible
  {
    public S2C_BuyUserSpell() {}
    
    private int _gem;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    private Protocol.BuySpellType _buy_spell_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buy_spell_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.BuySpellType buy_spell_type
    {
      get { return _buy_spell_type; }
      set { _buy_spell_type = value; }
    }
    private int _have_spell_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"have_spell_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_spell_count
    {
      get { return _have_spell_count; }
      set { _have_spell_count = value; }
    }
    private int _gem_art = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_CancelUserBlockList")]
  public class S2C_CancelUserBlockList : global::ProtoBuf.IExtensible
  {
    public S2C_CancelUserBlockList() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_CancelUserNpc")]
  public class S2C_CancelUserNpc : global::ProtoBuf.IExtensible
  {
    public S2C_CancelUserNpc() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_CancelUserPartnership")]
  public class S2C_CancelUserPartnership : global::ProtoBuf.IExtensible
  {
    public S2C_CancelUserPartnership() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeUserAvatar")]
  public class S2C_ChangeUserAvatar : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserAvatar() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeUserCurrentChapter")]
  public class S2C_ChangeUserCurrentChapter : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserCurrentChapter() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeUserFacilitiesLevel")]
  public class S2C_ChangeUserFacilitiesLevel : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserFacilitiesLevel() {}
    
    private Protocol.UserFacilities _user_facilities = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_facilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.UserFacilities user_facilities
    {
      get { return _user_facilities; }
      set { _user_facilities = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeUserHelp")]
  public class S2C_ChangeUserHelp : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserHelp() {}
    
    private readonly global::System.Collections.Generic.List<int> _read_help_ids = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"read_help_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> read_help_ids
    {
      get { return _read_help_ids; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeUserItemBag")]
  public class S2C_ChangeUserItemBag : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserItemBag() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.ItemInfo> _item_bag_data = new global::System.Collections.Generic.List<Protocol.ItemInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item_bag_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemInfo> item_bag_data
    {
      get { return _item_bag_data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeUserMessageFlg")]
  public class S2C_ChangeUserMessageFlg : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserMessageFlg() {}
    
    private readonly global::System.Collections.Generic.List<int> _used_message_flg_ids = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"used_message_flg_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> used_message_flg_ids
    {
      get { return _used_message_flg_ids; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeUserQuestStatus")]
  public class S2C_ChangeUserQuestStatus : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserQuestStatus() {}
    
    private bool _exist_reward;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"exist_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool exist_reward
    {
      get { return _exist_reward; }
      set { _exist_reward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeUserSequenceStatus")]
  public class S2C_ChangeUserSequenceStatus : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserSequenceStatus() {}
    
    private bool _exist_reward;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"exist_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool exist_reward
    {
      get { return _exist_reward; }
      set { _exist_reward = value; }
    }
    private Protocol.SequenceData _next_sequence_data = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"next_sequence_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.SequenceData next_sequence_data
    {
      get { return _next_sequence_data; }
      set { _next_sequence_data = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _reward_id_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"reward_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> reward_id_list
    {
      get { return _reward_id_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeUserWarehouse")]
  public class S2C_ChangeUserWarehouse : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserWarehouse() {}
    
    private Protocol.ItemInfo _item_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_CheckStartStage")]
  public class S2C_CheckStartStage : global::ProtoBuf.IExtensible
  {
    public S2C_CheckStartStage() {}
    
    private int _stamina;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    private int _stamina_max = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stamina_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stamina_max
    {
      get { return _stamina_max; }
      set { _stamina_max = value; }
    }
    private int _recover_stamina_sec;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"recover_stamina_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int recover_stamina_sec
    {
      get { return _recover_stamina_sec; }
      set { _recover_stamina_sec = value; }
    }
    private int _gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _gold_art = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gold_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold_art
    {
      get { return _gold_art; }
      set { _gold_art = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ContinueUserDungeon")]
  public class S2C_ContinueUserDungeon : global::ProtoBuf.IExtensible
  {
    public S2C_ContinueUserDungeon() {}
    
    private int _gem;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    private int _gem_art;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_CreateUserBlockList")]
  public class S2C_CreateUserBlockList : global::ProtoBuf.IExtensible
  {
    public S2C_CreateUserBlockList() {}
    
    private Protocol.UserSimpleInfo _user_simple_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.UserSimpleInfo user_simple_info
    {
      get { return _user_simple_info; }
      set { _user_simple_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_CreateUserPartnership")]
  public class S2C_CreateUserPartnership : global::ProtoBuf.IExtensible
  {
    public S2C_CreateUserPartnership() {}
    
    private Protocol.UserSimpleInfo _user_simple_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.UserSimpleInfo user_simple_info
    {
      get { return _user_simple_info; }
      set { _user_simple_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ExpandUserStamina")]
  public class S2C_ExpandUserStamina : global::ProtoBuf.IExtensible
  {
    public S2C_ExpandUserStamina() {}
    
    private Protocol.UserInfo _user_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.UserInfo user_info
    {
      get { return _user_info; }
      set { _user_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ForgeFickleItem")]
  public class S2C_ForgeFickleItem : global::ProtoBuf.IExtensible
  {
    public S2C_ForgeFickleItem() {}
    
    private Protocol.ItemInfo _item_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    private int _gem;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    private int _gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _gem_art = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    private int _gold_art = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gold_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold_art
    {
      get { return _gold_art; }
      set { _gold_art = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetAssetServerInfo")]
  public class S2C_GetAssetServerInfo : global::ProtoBuf.IExtensible
  {
    public S2C_GetAssetServerInfo() {}
    
    private string _url = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url
    {
      get { return _url; }
      set { _url = value; }
    }
    private string _master_req_file_path = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"master_req_file_path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string master_req_file_path
    {
      get { return _master_req_file_path; }
      set { _master_req_file_path = value; }
    }
    private string _master_file_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"master_file_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string master_file_name
    {
      get { return _master_file_name; }
      set { _master_file_name = value; }
    }
    private int _master_version;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"master_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int master_version
    {
      get { return _master_version; }
      set { _master_version = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetExcellentUserInfo")]
  public class S2C_GetExcellentUserInfo : global::ProtoBuf.IExtensible
  {
    public S2C_GetExcellentUserInfo() {}
    
    private Protocol.UserSimpleInfo _user_simple_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.UserSimpleInfo user_simple_info
    {
      get { return _user_simple_info; }
      set { _user_simple_info = value; }
    }
    private int _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetFickleForgingList")]
  public class S2C_GetFickleForgingList : global::ProtoBuf.IExtensible
  {
    public S2C_GetFickleForgingList() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.ForgeItemInfo> _forge_item_info = new global::System.Collections.Generic.List<Protocol.ForgeItemInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"forge_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ForgeItemInfo> forge_item_info
    {
      get { return _forge_item_info; }
    }
  
    private Protocol.PayType _pay_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pay_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.PayType pay_type
    {
      get { return _pay_type; }
      set { _pay_type = value; }
    }
    private int _use_gem = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"use_gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int use_gem
    {
      get { return _use_gem; }
      set { _use_gem = value; }
    }
    private int _use_gold = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"use_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int use_gold
    {
      get { return _use_gold; }
      set { _use_gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetInfomation")]
  public class S2C_GetInfomation : global::ProtoBuf.IExtensible
  {
    public S2C_GetInfomation() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.InfomationData> _infomation_data = new global::System.Collections.Generic.List<Protocol.InfomationData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infomation_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.InfomationData> infomation_data
    {
      get { return _infomation_data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetOpenSequenceInfoList")]
  public class S2C_GetOpenSequenceInfoList : global::ProtoBuf.IExtensible
  {
    public S2C_GetOpenSequenceInfoList() {}
    
    private readonly global::System.Collections.Generic.List<int> _sequence_id = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"sequence_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> sequence_id
    {
      get { return _sequence_id; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetSpellShopList")]
  public class S2C_GetSpellShopList : global::ProtoBuf.IExtensible
  {
    public S2C_GetSpellShopList() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.SpellData> _spell_data = new global::System.Collections.Generic.List<Protocol.SpellData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"spell_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.SpellData> spell_data
    {
      get { return _spell_data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserEndSequenceList")]
  public class S2C_GetUserEndSequenceList : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserEndSequenceList() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.SequenceData> _sequence_data = new global::System.Collections.Generic.List<Protocol.SequenceData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"sequence_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.SequenceData> sequence_data
    {
      get { return _sequence_data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserFriendCode")]
  public class S2C_GetUserFriendCode : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserFriendCode() {}
    
    private string _friend_code = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string friend_code
    {
      get { return _friend_code; }
      set { _friend_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserItemBox")]
  public class S2C_GetUserItemBox : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserItemBox() {}
    
    private int _item_box_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_box_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_box_count
    {
      get { return _item_box_count; }
      set { _item_box_count = value; }
    }
    private readonly global::System.Collections.Generic.List<Protocol.ItemBoxInfo> _info_list = new global::System.Collections.Generic.List<Protocol.ItemBoxInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.ItemBoxInfo> info_list
    {
      get { return _info_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserNpcData")]
  public class S2C_GetUserNpcData : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserNpcData() {}
    
    private Protocol.UserSimpleInfo _user_simple_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.UserSimpleInfo user_simple_info
    {
      get { return _user_simple_info; }
      set { _user_simple_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserPartnershipData")]
  public class S2C_GetUserPartnershipData : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserPartnershipData() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.LinkUserInfo> _link_user_info = new global::System.Collections.Generic.List<Protocol.LinkUserInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"link_user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.LinkUserInfo> link_user_info
    {
      get { return _link_user_info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserQuestList")]
  public class S2C_GetUserQuestList : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserQuestList() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.QuestData> _quest_data = new global::System.Collections.Generic.List<Protocol.QuestData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"quest_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.QuestData> quest_data
    {
      get { return _quest_data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserSequenceList")]
  public class S2C_GetUserSequenceList : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserSequenceList() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.SequenceData> _sequence_data = new global::System.Collections.Generic.List<Protocol.SequenceData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"sequence_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.SequenceData> sequence_data
    {
      get { return _sequence_data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserSimpleData")]
  public class S2C_GetUserSimpleData : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserSimpleData() {}
    
    private Protocol.UserSimpleInfo _user_simple_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.UserSimpleInfo user_simple_info
    {
      get { return _user_simple_info; }
      set { _user_simple_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserSpellList")]
  public class S2C_GetUserSpellList : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserSpellList() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.SpellData> _spell_data = new global::System.Collections.Generic.List<Protocol.SpellData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"spell_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.SpellData> spell_data
    {
      get { return _spell_data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserStageStar")]
  public class S2C_GetUserStageStar : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserStageStar() {}
    
    private int _star_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"star_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star_count
    {
      get { return _star_count; }
      set { _star_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetUserStarList")]
  public class S2C_GetUserStarList : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserStarList() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.StarData> _star_data = new global::System.Collections.Generic.List<Protocol.StarData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"star_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.StarData> star_data
    {
      get { return _star_data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_RecoverUserStamina")]
  public class S2C_RecoverUserStamina : global::ProtoBuf.IExtensible
  {
    public S2C_RecoverUserStamina() {}
    
    private Protocol.UserInfo _user_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.UserInfo user_info
    {
      get { return _user_info; }
      set { _user_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ResetUserSequenceList")]
  public class S2C_ResetUserSequenceList : global::ProtoBuf.IExtensible
  {
    public S2C_ResetUserSequenceList() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_SynthesisUserEquip")]
  public class S2C_SynthesisUserEquip : global::ProtoBuf.IExtensible
  {
    public S2C_SynthesisUserEquip() {}
    
    private Protocol.ItemInfo _item_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    private bool _great_success;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"great_success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool great_success
    {
      get { return _great_success; }
      set { _great_success = value; }
    }
    private int _gem;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    private int _gem_art;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    private readonly global::System.Collections.Generic.List<Protocol.DailyMissionInfo> _update_daily_mission = new global::System.Collections.Generic.List<Protocol.DailyMissionInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"update_daily_mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.DailyMissionInfo> update_daily_mission
    {
      get { return _update_daily_mission; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_SynthesisUserItem")]
  public class S2C_SynthesisUserItem : global::ProtoBuf.IExtensible
  {
    public S2C_SynthesisUserItem() {}
    
    private Protocol.ItemInfo _item_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_UpdateUserItem")]
  public class S2C_UpdateUserItem : global::ProtoBuf.IExtensible
  {
    public S2C_UpdateUserItem() {}
    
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SessionInfo")]
  public class SessionInfo : global::ProtoBuf.IExtensible
  {
    public SessionInfo() {}
    
    private ulong _user_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private int _request_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"request_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int request_id
    {
      get { return _request_id; }
      set { _request_id = value; }
    }
    private string _authTicket = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"authTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string authTicket
    {
      get { return _authTicket; }
      set { _authTicket = value; }
    }
    private int _server_id = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int server_id
    {
      get { return _server_id; }
      set { _server_id = value; }
    }
    private Protocol.S2C_Header _header = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"header", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.S2C_Header header
    {
      get { return _header; }
      set { _header = value; }
    }
    private int _m_version = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_version
    {
      get { return _m_version; }
      set { _m_version = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
