/*
 * A protobuf-net message with twenty-two fields. Tags 1 to 19 are required and are always written:
 * counts, last and best floor results, last weapon and skill, a death record and four date-like
 * ints. Tags 20 to 22 are optional bool flags. Because every required field is sent even at 0 or
 * false, an all-zero instance still encodes all nineteen fields.
 */
namespace Protocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StageScore")]
  public class StageScore : global::ProtoBuf.IExtensible {
    public StageScore() {}
    
    private long _user_id;
    /// <summary>
    /// Required, like every field through tag 19. Adding a new field as required would make older
    /// payloads lack it, so it should take a fresh tag number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private int _play_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"play_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int play_count {
      get { return _play_count; }
      set { _play_count = value; }
    }
    private int _death_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"death_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int death_count {
      get { return _death_count; }
      set { _death_count = value; }
    }
    private int _last_floor;
    /// <summary>
    /// last_floor and best_floor each have a paired bool in the next tag. This class stores the
    /// pairs as given and does nothing to relate them or keep them consistent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"last_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int last_floor {
      get { return _last_floor; }
      set { _last_floor = value; }
    }
    private bool _last_floor_cleared;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"last_floor_cleared", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool last_floor_cleared {
      get { return _last_floor_cleared; }
      set { _last_floor_cleared = value; }
    }
    private int _best_floor;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"best_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int best_floor {
      get { return _best_floor; }
      set { _best_floor = value; }
    }
    private bool _best_floor_cleared;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"best_floor_cleared", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool best_floor_cleared {
      get { return _best_floor_cleared; }
      set { _best_floor_cleared = value; }
    }
    private int _last_monster_count;
    /// <summary>
    /// The monster counts are plain varint ints, so a negative count would cost ten bytes on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"last_monster_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int last_monster_count {
      get { return _last_monster_count; }
      set { _last_monster_count = value; }
    }
    private int _best_monster_count;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"best_monster_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int best_monster_count {
      get { return _best_monster_count; }
      set { _best_monster_count = value; }
    }
    private int _last_weapon;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"last_weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int last_weapon {
      get { return _last_weapon; }
      set { _last_weapon = value; }
    }
    private int _last_skill;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"last_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int last_skill {
      get { return _last_skill; }
      set { _last_skill = value; }
    }
    private int _death_position_x;
    /// <summary>
    /// Unlike CoffinData and CoffinMailData, the death coordinates here are required at tags 12 and
    /// 13, and they are followed by a death reason and parameter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"death_position_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int death_position_x {
      get { return _death_position_x; }
      set { _death_position_x = value; }
    }
    private int _death_position_y;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"death_position_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int death_position_y {
      get { return _death_position_y; }
      set { _death_position_y = value; }
    }
    private int _death_reason;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"death_reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int death_reason {
      get { return _death_reason; }
      set { _death_reason = value; }
    }
    private int _death_reason_param;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"death_reason_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int death_reason_param {
      get { return _death_reason_param; }
      set { _death_reason_param = value; }
    }
    private int _death_date;
    /// <summary>
    /// The four date fields are 32-bit ints and are required, so a value of 0 is still written
    /// explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"death_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int death_date {
      get { return _death_date; }
      set { _death_date = value; }
    }
    private int _last_date;
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"last_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int last_date {
      get { return _last_date; }
      set { _last_date = value; }
    }
    private int _best_date;
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"best_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int best_date {
      get { return _best_date; }
      set { _best_date = value; }
    }
    private int _clear_date;
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"clear_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int clear_date {
      get { return _clear_date; }
      set { _clear_date = value; }
    }
    private bool _bronze_clear;
    /// <summary>
    /// These three flags are optional with a default of false, so only a true flag adds bytes to
    /// the message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"bronze_clear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bronze_clear {
      get { return _bronze_clear; }
      set { _bronze_clear = value; }
    }
    private bool _silver_clear;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"silver_clear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool silver_clear {
      get { return _silver_clear; }
      set { _silver_clear = value; }
    }
    private bool _gold_clear;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"gold_clear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool gold_clear {
      get { return _gold_clear; }
      set { _gold_clear = value; }
    }
    /// <summary>
    /// Holds unknown-tag fields across a decode and a later encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
