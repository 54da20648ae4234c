using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol
{
  /// <summary>
  /// Message sent to the server when a stage starts. The numbers in ProtoMember are the wire
  /// identity of each field. Renaming a property or reordering declarations leaves the format
  /// unchanged, but changing a number breaks compatibility with peers built from the old contract.
  /// </summary>
  [ProtoContract(Name = @"C2S_StartStage")]
  [Serializable]
  public class C2S_StartStage : IExtensible
    {
        public C2S_StartStage() {}
        
        private long _user_id;
        /// <summary>
        /// IsRequired = true makes protobuf-net always write this field, even when it holds zero.
        /// TwosComplement writes a plain varint, so a negative id takes ten bytes on the wire while
        /// small positive ids take one or two.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private int _map_id;
        /// <summary>
        /// Field numbers here go 1, 2, then 4 to 12. Number 3 is not assigned in this message, so
        /// any new member must take a number that no existing member uses.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        /// <summary>
        /// The list has only a getter. protobuf-net fills it by adding to the instance the
        /// constructor creates, so the list is never null, and an absent field reads back as an
        /// empty list. On the wire this member comes after fields 4 to 6 even though it is declared
        /// before them, because serialization follows field number.
        /// </summary>
        private readonly List<long> _friend_id = new List<long>();
        /// <summary>
        /// Each id is written as its own tag-and-varint entry, because the member is not marked
        /// packed. The order of ids and any duplicates are kept exactly as added.
        /// </summary>
        [ProtoMember(7, Name = @"friend_id", DataFormat = DataFormat.TwosComplement)]
        public List<long> friend_id
        {
            get { return _friend_id; }
        }

        private readonly List<ItemInfo> _appear_item = new List<ItemInfo>();
        /// <summary>
        /// Each ItemInfo is written as a length-prefixed nested message. An empty list writes
        /// nothing, so the receiver cannot tell it apart from a sender that never set the field.
        /// </summary>
        [ProtoMember(8, Name = @"appear_item", DataFormat = DataFormat.Default)]
        public List<ItemInfo> appear_item
        {
            get { return _appear_item; }
        }

        private int _stage_id;
        [ProtoMember(4, IsRequired = true, Name = @"stage_id", DataFormat = DataFormat.TwosComplement)]
        public int stage_id
        {
            get { return _stage_id; }
            set { _stage_id = value; }
        }
        private int _dungeon_id;
        [ProtoMember(5, IsRequired = true, Name = @"dungeon_id", DataFormat = DataFormat.TwosComplement)]
        public int dungeon_id
        {
            get { return _dungeon_id; }
            set { _dungeon_id = value; }
        }
        private int _floor_id;
        [ProtoMember(6, IsRequired = true, Name = @"floor_id", DataFormat = DataFormat.TwosComplement)]
        public int floor_id
        {
            get { return _floor_id; }
            set { _floor_id = value; }
        }
        private int _exp_max;
        /// <summary>
        /// DefaultValue together with IsRequired = false makes protobuf-net skip this field when it
        /// equals 0. A receiver that reads nothing restores 0, so "not sent" and "sent as zero"
        /// mean the same thing.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"exp_max", DataFormat = DataFormat.TwosComplement)]
        public int exp_max
        {
            get { return _exp_max; }
            set { _exp_max = value; }
        }
        private bool _enter_flg;
        /// <summary>
        /// A false flag is omitted from the output, and a missing field reads back as false.
        /// </summary>
        [DefaultValue(false)]
        [ProtoMember(10, IsRequired = false, Name = @"enter_flg", DataFormat = DataFormat.Default)]
        public bool enter_flg
        {
            get { return _enter_flg; }
            set { _enter_flg = value; }
        }
        private int _event_dungeon_id;
        [DefaultValue(default(int))]
        [ProtoMember(11, IsRequired = false, Name = @"event_dungeon_id", DataFormat = DataFormat.TwosComplement)]
        public int event_dungeon_id
        {
            get { return _event_dungeon_id; }
            set { _event_dungeon_id = value; }
        }

        private readonly List<ItemInfo> _start_use_item_info = new List<ItemInfo>();
        [ProtoMember(12, Name = @"start_use_item_info", DataFormat = DataFormat.Default)]
        public List<ItemInfo> start_use_item_info
        {
            get { return _start_use_item_info; }
        }
  /// <summary>
  /// This holds fields whose numbers this class does not declare. When a message from a newer peer
  /// is read and then written again, those unknown fields are kept instead of being dropped.
  /// </summary>
  private IExtension extensionObject;
  /// <summary>
  /// With createIfMissing false this may return null when no unknown fields were read. protobuf-net
  /// passes true when it needs somewhere to store them.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Server reply to C2S_StartStage. Its field numbers are independent of the request's, so the two
  /// messages do not share a field layout.
  /// </summary>
  [ProtoContract(Name = @"S2C_StartStage")]
  [Serializable]
  public class S2C_StartStage : IExtensible
    {
        public S2C_StartStage() {}
        
        private int _stamina;
        [ProtoMember(1, IsRequired = true, Name = @"stamina", DataFormat = DataFormat.TwosComplement)]
        public int stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        private int _recover_stamina_sec;
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"recover_stamina_sec", DataFormat = DataFormat.TwosComplement)]
        public int recover_stamina_sec
        {
            get { return _recover_stamina_sec; }
            set { _recover_stamina_sec = value; }
        }
        private UserAbilityInfo _ability_info;
        /// <summary>
        /// This nested message is required but has no initializer. A sender must assign it before
        /// serializing, and protobuf-net leaves it null only when reading a message that omits it.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"ability_info", DataFormat = DataFormat.Default)]
        public UserAbilityInfo ability_info
        {
            get { return _ability_info; }
            set { _ability_info = value; }
        }
        /// <summary>
        /// This reply and the request both carry start_use_item_info, but here it is field 4 and in
        /// the request it is field 12. Code copying between the two must go by property, not by
        /// field number.
        /// </summary>
        private readonly List<ItemInfo> _start_use_item_info = new List<ItemInfo>();
        [ProtoMember(4, Name = @"start_use_item_info", DataFormat = DataFormat.Default)]
        public List<ItemInfo> start_use_item_info
        {
            get { return _start_use_item_info; }
        }
  private int _floor_start_date;
  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"floor_start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int floor_start_date
  {
    get { return _floor_start_date; }
    set { _floor_start_date = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Message reporting a finished stage with its items, spells, logs and coffin data. Field 3 is
  /// not assigned here either, which matches the start request.
  /// </summary>
  [ProtoContract(Name = @"C2S_SetStageResult")]
  [Serializable]
  public class C2S_SetStageResult : IExtensible
    {
        public C2S_SetStageResult() {}
        
        private long _user_id;
        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private int _map_id;
        [ProtoMember(2, IsRequired = true, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        private int _stage_id;
        [ProtoMember(4, IsRequired = true, Name = @"stage_id", DataFormat = DataFormat.TwosComplement)]
        public int stage_id
        {
            get { return _stage_id; }
            set { _stage_id = value; }
        }
        private int _dungeon_id;
        [ProtoMember(5, IsRequired = true, Name = @"dungeon_id", DataFormat = DataFormat.TwosComplement)]
        public int dungeon_id
        {
            get { return _dungeon_id; }
            set { _dungeon_id = value; }
        }
        private int _floor_id;
        [ProtoMember(6, IsRequired = true, Name = @"floor_id", DataFormat = DataFormat.TwosComplement)]
        public int floor_id
        {
            get { return _floor_id; }
            set { _floor_id = value; }
        }
        private bool _clear_flg;
        [ProtoMember(7, IsRequired = true, Name = @"clear_flg", DataFormat = DataFormat.Default)]
        public bool clear_flg
        {
            get { return _clear_flg; }
            set { _clear_flg = value; }
        }
        private int _event_dungeon_id;
        [DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name = @"event_dungeon_id", DataFormat = DataFormat.TwosComplement)]
        public int event_dungeon_id
        {
            get { return _event_dungeon_id; }
            set { _event_dungeon_id = value; }
        }
        private ScoreDetail _score_detail;
        /// <summary>
        /// DefaultValue(null) means a null reference is simply not written. A receiver gets null
        /// back whenever the sender did not set this detail.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(9, IsRequired = false, Name = @"score_detail", DataFormat = DataFormat.Default)]
        public ScoreDetail score_detail
        {
            get { return _score_detail; }
            set { _score_detail = value; }
        }
        private HandlingLog _handling_log;
        [DefaultValue(null)]
        [ProtoMember(10, IsRequired = false, Name = @"handling_log", DataFormat = DataFormat.Default)]
        public HandlingLog handling_log
        {
            get { return _handling_log; }
            set { _handling_log = value; }
        }
        private PlayLog _play_log;
        [DefaultValue(null)]
        [ProtoMember(11, IsRequired = false, Name = @"play_log", DataFormat = DataFormat.Default)]
        public PlayLog play_log
        {
            get { return _play_log; }
            set { _play_log = value; }
        }
        private int _gold;
        [ProtoMember(12, IsRequired = true, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _job_exp;
        [ProtoMember(13, IsRequired = true, Name = @"job_exp", DataFormat = DataFormat.TwosComplement)]
        public int job_exp
        {
            get { return _job_exp; }
            set { _job_exp = value; }
        }
        private int _clear_floor_count;
        [ProtoMember(14, IsRequired = true, Name = @"clear_floor_count", DataFormat = DataFormat.TwosComplement)]
        public int clear_floor_count
        {
            get { return _clear_floor_count; }
            set { _clear_floor_count = value; }
        }
        /// <summary>
        /// The four item lists (use, get, trash, lost) are separate fields, 15 to 18. The same item
        /// may appear in more than one of them, and nothing here merges or checks them against each
        /// other.
        /// </summary>
        private readonly List<ItemInfo> _use_item_info = new List<ItemInfo>();
        [ProtoMember(15, Name = @"use_item_info", DataFormat = DataFormat.Default)]
        public List<ItemInfo> use_item_info
        {
            get { return _use_item_info; }
        }

        private readonly List<ItemInfo> _get_item_info = new List<ItemInfo>();
        [ProtoMember(16, Name = @"get_item_info", DataFormat = DataFormat.Default)]
        public List<ItemInfo> get_item_info
        {
            get { return _get_item_info; }
        }

        private readonly List<ItemInfo> _trash_item_info = new List<ItemInfo>();
        [ProtoMember(17, Name = @"trash_item_info", DataFormat = DataFormat.Default)]
        public List<ItemInfo> trash_item_info
        {
            get { return _trash_item_info; }
        }

        private readonly List<ItemInfo> _lost_item_info = new List<ItemInfo>();
        [ProtoMember(18, Name = @"lost_item_info", DataFormat = DataFormat.Default)]
        public List<ItemInfo> lost_item_info
        {
            get { return _lost_item_info; }
        }

        private readonly List<MonsterAttackData> _monster_attack_data = new List<MonsterAttackData>();
        [ProtoMember(19, Name = @"monster_attack_data", DataFormat = DataFormat.Default)]
        public List<MonsterAttackData> monster_attack_data
        {
            get { return _monster_attack_data; }
        }

        /// <summary>
        /// Optional nested message: null is not written and reads back as null. The member name is
        /// used as it stands and also sets the protobuf field name, so renaming it would change any
        /// schema generated from this class.
        /// </summary>
        private FailedData _faild_data;
        [DefaultValue(null)]
        [ProtoMember(20, IsRequired = false, Name = @"faild_data", DataFormat = DataFormat.Default)]
        public FailedData faild_data
        {
            get { return _faild_data; }
            set { _faild_data = value; }
        }
        private readonly List<CoffinGetData> _coffin_get_data = new List<CoffinGetData>();
        [ProtoMember(21, Name = @"coffin_get_data", DataFormat = DataFormat.Default)]
        public List<CoffinGetData> coffin_get_data
        {
            get { return _coffin_get_data; }
        }

        private readonly List<SpellData> _use_spell_data = new List<SpellData>();
        [ProtoMember(22, Name = @"use_spell_data", DataFormat = DataFormat.Default)]
        public List<SpellData> use_spell_data
        {
            get { return _use_spell_data; }
        }

        private int _last_weapon_item_id;
        /// <summary>
        /// When this is 0 the field is omitted, so an item id of 0 cannot be told apart from "no
        /// value sent".
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(23, IsRequired = false, Name = @"last_weapon_item_id", DataFormat = DataFormat.TwosComplement)]
        public int last_weapon_item_id
        {
            get { return _last_weapon_item_id; }
            set { _last_weapon_item_id = value; }
        }
        private int _last_shield_item_id;
        [DefaultValue(default(int))]
        [ProtoMember(24, IsRequired = false, Name = @"last_shield_item_id", DataFormat = DataFormat.TwosComplement)]
        public int last_shield_item_id
        {
            get { return _last_shield_item_id; }
            set { _last_shield_item_id = value; }
        }
  private int _monster_kill_count;
  [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"monster_kill_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int monster_kill_count
  {
    get { return _monster_kill_count; }
    set { _monster_kill_count = value; }
  }
  private Protocol.DungeonDailyMissionRecord _dungeon_daily_mission_record = null;
  [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"dungeon_daily_mission_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public Protocol.DungeonDailyMissionRecord dungeon_daily_mission_record
  {
    get { return _dungeon_daily_mission_record; }
    set { _dungeon_daily_mission_record = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Server reply to C2S_SetStageResult. Its first four fields are always written. The stamina
  /// values after them are skipped whenever they equal 0.
  /// </summary>
  [ProtoContract(Name = @"S2C_SetStageResult")]
  [Serializable]
  public class S2C_SetStageResult : IExtensible
    {
        public S2C_SetStageResult() {}
        
        private int _next_floor_id;
        [ProtoMember(1, IsRequired = true, Name = @"next_floor_id", DataFormat = DataFormat.TwosComplement)]
        public int next_floor_id
        {
            get { return _next_floor_id; }
            set { _next_floor_id = value; }
        }
        private bool _limit_clear_flg;
        [ProtoMember(2, IsRequired = true, Name = @"limit_clear_flg", DataFormat = DataFormat.Default)]
        public bool limit_clear_flg
        {
            get { return _limit_clear_flg; }
            set { _limit_clear_flg = value; }
        }
        private bool _update_best_flg;
        [ProtoMember(3, IsRequired = true, Name = @"update_best_flg", DataFormat = DataFormat.Default)]
        public bool update_best_flg
        {
            get { return _update_best_flg; }
            set { _update_best_flg = value; }
        }
        private int _gold;
        [ProtoMember(4, IsRequired = true, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }

        /// <summary>
        /// Getter-only list: deserializing into an instance that already holds entries adds to them
        /// rather than replacing them. For that reason, always read into a fresh instance.
        /// </summary>
        private readonly List<ItemInfo> _item_bag_data = new List<ItemInfo>();
        [ProtoMember(5, Name = @"item_bag_data", DataFormat = DataFormat.Default)]
        public List<ItemInfo> item_bag_data
        {
            get { return _item_bag_data; }
        }

        private readonly List<SpellData> _spell_data = new List<SpellData>();
        [ProtoMember(6, Name = @"spell_data", DataFormat = DataFormat.Default)]
        public List<SpellData> spell_data
        {
            get { return _spell_data; }
        }

        private int _stamina;
        /// <summary>
        /// Unlike the required stamina in S2C_StartStage, stamina here is optional. A stamina of 0
        /// is not sent and reads back as 0.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"stamina", DataFormat = DataFormat.TwosComplement)]
        public int stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        private int _stamina_max;
        [DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name = @"stamina_max", DataFormat = DataFormat.TwosComplement)]
        public int stamina_max
        {
            get { return _stamina_max; }
            set { _stamina_max = value; }
        }
        private int _recover_stamina_sec;
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"recover_stamina_sec", DataFormat = DataFormat.TwosComplement)]
        public int recover_stamina_sec
        {
            get { return _recover_stamina_sec; }
            set { _recover_stamina_sec = value; }
        }
        private int _recover_coffin_stamina;
        [DefaultValue(default(int))]
        [ProtoMember(10, IsRequired = false, Name = @"recover_coffin_stamina", DataFormat = DataFormat.TwosComplement)]
        public int recover_coffin_stamina
        {
            get { return _recover_coffin_stamina; }
            set { _recover_coffin_stamina = value; }
        }
        private int _gold_art;
        [DefaultValue(default(int))]
        [ProtoMember(11, IsRequired = false, Name = @"gold_art", DataFormat = DataFormat.TwosComplement)]
        public int gold_art
        {
            get { return _gold_art; }
            set { _gold_art = value; }
        }
  private readonly global::System.Collections.Generic.List<Protocol.DailyMissionInfo> _update_daily_mission = new global::System.Collections.Generic.List<Protocol.DailyMissionInfo>();
  [global::ProtoBuf.ProtoMember(12, Name=@"update_daily_mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<Protocol.DailyMissionInfo> update_daily_mission
  {
    get { return _update_daily_mission; }
  }
  
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Message sending coffin items for a stage. Field 3 is unassigned, and coffin_get_data is field
  /// 9 here but field 21 in C2S_SetStageResult.
  /// </summary>
  [ProtoContract(Name = @"C2S_SendCoffinItem")]
  [Serializable]
  public class C2S_SendCoffinItem : IExtensible
    {
        public C2S_SendCoffinItem() {}
        
        private long _user_id;
        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private int _map_id;
        [ProtoMember(2, IsRequired = true, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        private int _stage_id;
        [ProtoMember(4, IsRequired = true, Name = @"stage_id", DataFormat = DataFormat.TwosComplement)]
        public int stage_id
        {
            get { return _stage_id; }
            set { _stage_id = value; }
        }
        private int _dungeon_id;
        [ProtoMember(5, IsRequired = true, Name = @"dungeon_id", DataFormat = DataFormat.TwosComplement)]
        public int dungeon_id
        {
            get { return _dungeon_id; }
            set { _dungeon_id = value; }
        }
        private int _floor_id;
        [ProtoMember(6, IsRequired = true, Name = @"floor_id", DataFormat = DataFormat.TwosComplement)]
        public int floor_id
        {
            get { return _floor_id; }
            set { _floor_id = value; }
        }
        private bool _clear_flg;
        [ProtoMember(7, IsRequired = true, Name = @"clear_flg", DataFormat = DataFormat.Default)]
        public bool clear_flg
        {
            get { return _clear_flg; }
            set { _clear_flg = value; }
        }
        private int _gold;
        [ProtoMember(8, IsRequired = true, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private readonly List<CoffinGetData> _coffin_get_data = new List<CoffinGetData>();
        [ProtoMember(9, Name = @"coffin_get_data", DataFormat = DataFormat.Default)]
        public List<CoffinGetData> coffin_get_data
        {
            get { return _coffin_get_data; }
        }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply with no declared fields. A valid message may be zero bytes long, and any fields a peer
  /// does send are kept only through the extension object.
  /// </summary>
  [ProtoContract(Name = @"S2C_SendCoffinItem")]
  [Serializable]
  public class S2C_SendCoffinItem : IExtensible
    {
        public S2C_SendCoffinItem() {}
        
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request for a user's coffin data, keyed by the same required ids as the stage messages, with
  /// field 3 unassigned.
  /// </summary>
  [ProtoContract(Name = @"C2S_GetUserCoffinData")]
  [Serializable]
  public class C2S_GetUserCoffinData : IExtensible
    {
        public C2S_GetUserCoffinData() {}
        
        private long _user_id;
        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private int _map_id;
        [ProtoMember(2, IsRequired = true, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        private int _stage_id;
        [ProtoMember(4, IsRequired = true, Name = @"stage_id", DataFormat = DataFormat.TwosComplement)]
        public int stage_id
        {
            get { return _stage_id; }
            set { _stage_id = value; }
        }
        private int _dungeon_id;
        [ProtoMember(5, IsRequired = true, Name = @"dungeon_id", DataFormat = DataFormat.TwosComplement)]
        public int dungeon_id
        {
            get { return _dungeon_id; }
            set { _dungeon_id = value; }
        }
        private int _floor_id;
        [ProtoMember(6, IsRequired = true, Name = @"floor_id", DataFormat = DataFormat.TwosComplement)]
        public int floor_id
        {
            get { return _floor_id; }
            set { _floor_id = value; }
        }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply whose list is empty, not null, when the server sends no entries.
  /// </summary>
  [ProtoContract(Name = @"S2C_GetUserCoffinData")]
  [Serializable]
  public class S2C_GetUserCoffinData : IExtensible
    {
        public S2C_GetUserCoffinData() {}
        
        private readonly List<CoffinData> _coffin_data = new List<CoffinData>();
        [ProtoMember(1, Name = @"coffin_data", DataFormat = DataFormat.Default)]
        public List<CoffinData> coffin_data
        {
            get { return _coffin_data; }
        }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request for companion records. limit and offset are optional and are omitted when they are 0,
  /// so a 0 the caller sends looks the same as no value.
  /// </summary>
  [ProtoContract(Name = @"C2S_GetUserFellowshipRecord")]
  [Serializable]
  public class C2S_GetUserFellowshipRecord : IExtensible
    {
        public C2S_GetUserFellowshipRecord() {}
        
        private long _user_id;
        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private int _limit;
        /// <summary>
        /// Values are written as they are. No range check happens here, so a negative limit or
        /// offset reaches the server unchanged.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"limit", DataFormat = DataFormat.TwosComplement)]
        public int limit
        {
            get { return _limit; }
            set { _limit = value; }
        }
        private int _offset;
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"offset", DataFormat = DataFormat.TwosComplement)]
        public int offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [ProtoContract(Name = @"S2C_GetUserFellowshipRecord")]
  [Serializable]
  public class S2C_GetUserFellowshipRecord : IExtensible
    {
        public S2C_GetUserFellowshipRecord() {}
        
        private readonly List<LinkUserInfo> _link_user_info = new List<LinkUserInfo>();
        [ProtoMember(1, Name = @"link_user_info", DataFormat = DataFormat.Default)]
        public List<LinkUserInfo> link_user_info
        {
            get { return _link_user_info; }
        }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request to create a non-player character. Here map_id is optional and field 4, whereas in the
  /// stage messages it is required and field 2.
  /// </summary>
  [ProtoContract(Name = @"C2S_CreateUserNpc")]
  [Serializable]
  public class C2S_CreateUserNpc : IExtensible
    {
        public C2S_CreateUserNpc() {}
        
        private long _user_id;
        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private int _npc_id;
        [ProtoMember(2, IsRequired = true, Name = @"npc_id", DataFormat = DataFormat.TwosComplement)]
        public int npc_id
        {
            get { return _npc_id; }
            set { _npc_id = value; }
        }
        private readonly List<long> _recommend_user_id = new List<long>();
        /// <summary>
        /// Each recommended user id is its own varint entry. Order and duplicates are kept as
        /// added, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(3, Name = @"recommend_user_id", DataFormat = DataFormat.TwosComplement)]
        public List<long> recommend_user_id
        {
            get { return _recommend_user_id; }
        }

        private int _map_id;
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply carrying only the required user id, which is always written even when it is 0.
  /// </summary>
  [ProtoContract(Name = @"S2C_CreateUserNpc")]
  [Serializable]
  public class S2C_CreateUserNpc : IExtensible
    {
        public S2C_CreateUserNpc() {}
        
        private long _user_id;
        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request for non-player character data. map_id is field 3 and optional, so a map id of 0 is
  /// omitted.
  /// </summary>
  [ProtoContract(Name = @"C2S_GetUserNpcData")]
  [Serializable]
  public class C2S_GetUserNpcData : IExtensible
    {
        public C2S_GetUserNpcData() {}
        
        private long _user_id;
        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private int _npc_id;
        [ProtoMember(2, IsRequired = true, Name = @"npc_id", DataFormat = DataFormat.TwosComplement)]
        public int npc_id
        {
            get { return _npc_id; }
            set { _npc_id = value; }
        }
        private int _map_id;
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
