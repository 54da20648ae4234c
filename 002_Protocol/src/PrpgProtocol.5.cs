namespace Protocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyMissionInfo")]
  public class DailyMissionInfo : global::ProtoBuf.IExtensible
  {
    public DailyMissionInfo() {}
    
    private int _mission_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mission_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mission_type
    {
      get { return _mission_type; }
      set { _mission_type = value; }
    }
    private string _text_key = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text_key
    {
      get { return _text_key; }
      set { _text_key = value; }
    }
    private int _param0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"param0", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param0
    {
      get { return _param0; }
      set { _param0 = value; }
    }
    private int _param1;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param1
    {
      get { return _param1; }
      set { _param1 = value; }
    }
    private int _param2;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param2
    {
      get { return _param2; }
      set { _param2 = value; }
    }
    private int _mission_date;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"mission_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mission_date
    {
      get { return _mission_date; }
      set { _mission_date = value; }
    }
    private int _mission_daily_index;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"mission_daily_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mission_daily_index
    {
      get { return _mission_daily_index; }
      set { _mission_daily_index = value; }
    }
    private int _clear_value;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"clear_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int clear_value
    {
      get { return _clear_value; }
      set { _clear_value = value; }
    }
    private int _after_value;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"after_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int after_value
    {
      get { return _after_value; }
      set { _after_value = value; }
    }
    private int _add_value;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"add_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int add_value
    {
      get { return _add_value; }
      set { _add_value = value; }
    }
    private Protocol.MissionReward _mission_reward = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mission_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.MissionReward mission_reward
    {
      get { return _mission_reward; }
      set { _mission_reward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MissionReward")]
  public class MissionReward : global::ProtoBuf.IExtensible
  {
    public MissionReward() {}
    
    private Protocol.InventoryType _inventory_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inventory_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Protocol.InventoryType inventory_type
    {
      get { return _inventory_type; }
      set { _inventory_type = value; }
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
    private int _stamina;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    private Protocol.ItemInfo _item_info = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.ItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    private int _job_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int job_id
    {
      get { return _job_id; }
      set { _job_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CoopUserInfo")]
  public class CoopUserInfo : global::ProtoBuf.IExtensible
  {
    public CoopUserInfo() {}
    
    private Protocol.UserSimpleInfo _user_simple_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.UserSimpleInfo user_simple_info
    {
      get { return _user_simple_info; }
      set { _user_simple_info = value; }
    }
    private int _week_mission_clear_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"week_mission_clear_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int week_mission_clear_count
    {
      get { return _week_mission_clear_count; }
      set { _week_mission_clear_count = value; }
    }
    private Protocol.UserReceiveStaminaStatus _user_receive_stamina_status = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_receive_stamina_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.UserReceiveStaminaStatus user_receive_stamina_status
    {
      get { return _user_receive_stamina_status; }
      set { _user_receive_stamina_status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InterruptStageData")]
  public class InterruptStageData : global::ProtoBuf.IExtensible
  {
    public InterruptStageData() {}
    
    private int _stage_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_id
    {
      get { return _stage_id; }
      set { _stage_id = value; }
    }
    private int _floor_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"floor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int floor_id
    {
      get { return _floor_id; }
      set { _floor_id = value; }
    }
    private int _floor_start_date;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"floor_start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int floor_start_date
    {
      get { return _floor_start_date; }
      set { _floor_start_date = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DungeonDailyMissionRecord")]
  public class DungeonDailyMissionRecord : global::ProtoBuf.IExtensible
  {
    public DungeonDailyMissionRecord() {}
    
    private int _ability_emit_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ability_emit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ability_emit_count
    {
      get { return _ability_emit_count; }
      set { _ability_emit_count = value; }
    }
    private int _open_treasure_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"open_treasure_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int open_treasure_count
    {
      get { return _open_treasure_count; }
      set { _open_treasure_count = value; }
    }
    private int _revive_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"revive_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int revive_count
    {
      get { return _revive_count; }
      set { _revive_count = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _defeat_monster_count = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"defeat_monster_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> defeat_monster_count
    {
      get { return _defeat_monster_count; }
    }
    
    private readonly global::System.Collections.Generic.List<int> _defeat_satan_count = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"defeat_satan_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> defeat_satan_count
    {
      get { return _defeat_satan_count; }
    }
    
    private readonly global::System.Collections.Generic.List<int> _use_skill_count = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"use_skill_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> use_skill_count
    {
      get { return _use_skill_count; }
    }
    
    private readonly global::System.Collections.Generic.List<int> _break_block_count = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"break_block_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> break_block_count
    {
      get { return _break_block_count; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ChangeJobColor")]
  public class C2S_ChangeJobColor : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeJobColor() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.JobInfo> _job_info = new global::System.Collections.Generic.List<Protocol.JobInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.JobInfo> job_info
    {
      get { return _job_info; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ChangeJobColor")]
  public class S2C_ChangeJobColor : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeJobColor() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_CheckFollower")]
  public class C2S_CheckFollower : global::ProtoBuf.IExtensible
  {
    public C2S_CheckFollower() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_CheckFollower")]
  public class S2C_CheckFollower : global::ProtoBuf.IExtensible
  {
    public S2C_CheckFollower() {}
    
    private int _follower_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"follower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int follower_num
    {
      get { return _follower_num; }
      set { _follower_num = value; }
    }
    private int _friend_num_max;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"friend_num_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int friend_num_max
    {
      get { return _friend_num_max; }
      set { _friend_num_max = value; }
    }
    private bool _is_updated;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_updated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_updated
    {
      get { return _is_updated; }
      set { _is_updated = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_ExtendWarehouse")]
  public class C2S_ExtendWarehouse : global::ProtoBuf.IExtensible
  {
    public C2S_ExtendWarehouse() {}
    
    private int _extension_level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"extension_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int extension_level
    {
      get { return _extension_level; }
      set { _extension_level = value; }
    }
    private int _current_gem;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"current_gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int current_gem
    {
      get { return _current_gem; }
      set { _current_gem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_ExtendWarehouse")]
  public class S2C_ExtendWarehouse : global::ProtoBuf.IExtensible
  {
    public S2C_ExtendWarehouse() {}
    
    private int _extension_level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"extension_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int extension_level
    {
      get { return _extension_level; }
      set { _extension_level = value; }
    }
    private int _warehouse_max;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"warehouse_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warehouse_max
    {
      get { return _warehouse_max; }
      set { _warehouse_max = value; }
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetCoopMissionList")]
  public class C2S_GetCoopMissionList : global::ProtoBuf.IExtensible
  {
    public C2S_GetCoopMissionList() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetCoopMissionList")]
  public class S2C_GetCoopMissionList : global::ProtoBuf.IExtensible
  {
    public S2C_GetCoopMissionList() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.CoopUserInfo> _coop_user_info = new global::System.Collections.Generic.List<Protocol.CoopUserInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"coop_user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.CoopUserInfo> coop_user_info
    {
      get { return _coop_user_info; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetDailyMissionList")]
  public class C2S_GetDailyMissionList : global::ProtoBuf.IExtensible
  {
    public C2S_GetDailyMissionList() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetDailyMissionList")]
  public class S2C_GetDailyMissionList : global::ProtoBuf.IExtensible
  {
    public S2C_GetDailyMissionList() {}
    
    private readonly global::System.Collections.Generic.List<Protocol.DailyMissionInfo> _daily_mission_info = new global::System.Collections.Generic.List<Protocol.DailyMissionInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"daily_mission_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.DailyMissionInfo> daily_mission_info
    {
      get { return _daily_mission_info; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_GetDestroyPotCount")]
  public class C2S_GetDestroyPotCount : global::ProtoBuf.IExtensible
  {
    public C2S_GetDestroyPotCount() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_GetDestroyPotCount")]
  public class S2C_GetDestroyPotCount : global::ProtoBuf.IExtensible
  {
    public S2C_GetDestroyPotCount() {}
    
    private int _today_destroy_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"today_destroy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int today_destroy_count
    {
      get { return _today_destroy_count; }
      set { _today_destroy_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2S_UseSatori")]
  public class C2S_UseSatori : global::ProtoBuf.IExtensible
  {
    public C2S_UseSatori() {}
    
    private int _job_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int job_id
    {
      get { return _job_id; }
      set { _job_id = value; }
    }
    private long _unique_item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unique_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unique_item_id
    {
      get { return _unique_item_id; }
      set { _unique_item_id = value; }
    }
    private bool _in_bag_flg;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"in_bag_flg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool in_bag_flg
    {
      get { return _in_bag_flg; }
      set { _in_bag_flg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2C_UseSatori")]
  public class S2C_UseSatori : global::ProtoBuf.IExtensible
  {
    public S2C_UseSatori() {}
    
    private int _job_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int job_id
    {
      get { return _job_id; }
      set { _job_id = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"InterruptStageStatusType")]
  public enum InterruptStageStatusType {
    [global::ProtoBuf.ProtoEnum(Name=@"INTERRUPT_STAGE_NONE", Value=0)]
    INTERRUPT_STAGE_NONE = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"INTERRUPT_STAGE_EXIST", Value=1)]
    INTERRUPT_STAGE_EXIST = 1
  }
}
