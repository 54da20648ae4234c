/*
 * Records statistics from one play session as a protobuf-net message of seventeen integer fields.
 * They cover the floor and level reached, gold gained, the counts of skills, recovery items, food,
 * continues and three spells used, the peak attack and hp, play time, and gold split by source.
 * Tags 1 to 12 and 17 are required and always written; tags 13 to 16 are optional and skipped when
 * 0. The class does not check that the per-source gold fields add up to gain_gold.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"PlayLog")]
  [global::System.Serializable]
  public class PlayLog : global::ProtoBuf.IExtensible {
    public PlayLog() {}
    
    /// <summary>
    /// All counters are ints with varint encoding, so values up to 127 take one byte; for example,
    /// max_floor 50 encodes as the single byte 0x32 after its key.
    /// </summary>
    private int _max_floor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"max_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_floor {
      get { return _max_floor; }
      set { _max_floor = value; }
    }
    private int _max_level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"max_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_level {
      get { return _max_level; }
      set { _max_level = value; }
    }
    private int _gain_gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gain_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gain_gold {
      get { return _gain_gold; }
      set { _gain_gold = value; }
    }
    private int _use_skill_count;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"use_skill_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int use_skill_count {
      get { return _use_skill_count; }
      set { _use_skill_count = value; }
    }
    private int _use_recover_item_count;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"use_recover_item_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int use_recover_item_count {
      get { return _use_recover_item_count; }
      set { _use_recover_item_count = value; }
    }
    private int _use_food_count;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"use_food_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int use_food_count {
      get { return _use_food_count; }
      set { _use_food_count = value; }
    }
    private int _continue_count;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"continue_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int continue_count {
      get { return _continue_count; }
      set { _continue_count = value; }
    }
    /// <summary>
    /// The three spell counters are separate fields under tags 8, 9 and 10 rather than a repeated
    /// field, so a fourth counter would need a new tag.
    /// </summary>
    private int _use_spell1_count;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"use_spell1_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int use_spell1_count {
      get { return _use_spell1_count; }
      set { _use_spell1_count = value; }
    }
    private int _use_spell2_count;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"use_spell2_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int use_spell2_count {
      get { return _use_spell2_count; }
      set { _use_spell2_count = value; }
    }
    private int _use_spell3_count;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"use_spell3_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int use_spell3_count {
      get { return _use_spell3_count; }
      set { _use_spell3_count = value; }
    }
    private int _max_attack_value;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"max_attack_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_attack_value {
      get { return _max_attack_value; }
      set { _max_attack_value = value; }
    }
    private int _max_hp;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_hp {
      get { return _max_hp; }
      set { _max_hp = value; }
    }
    /// <summary>
    /// Tags 13 to 16 are optional with DefaultValue 0, so a log whose gold came from one source
    /// omits the other sources, and a reader sees 0 for them.
    /// </summary>
    private int _gain_gold_from_monster;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"gain_gold_from_monster", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gain_gold_from_monster {
      get { return _gain_gold_from_monster; }
      set { _gain_gold_from_monster = value; }
    }
    private int _gain_gold_from_gold_bag;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"gain_gold_from_gold_bag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gain_gold_from_gold_bag {
      get { return _gain_gold_from_gold_bag; }
      set { _gain_gold_from_gold_bag = value; }
    }
    private int _gain_gold_from_floor_bonus;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"gain_gold_from_floor_bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gain_gold_from_floor_bonus {
      get { return _gain_gold_from_floor_bonus; }
      set { _gain_gold_from_floor_bonus = value; }
    }
    /// <summary>
    /// play_second is optional, so a play time of 0 looks the same on the wire as one that was
    /// never set.
    /// </summary>
    private int _play_second;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"play_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int play_second {
      get { return _play_second; }
      set { _play_second = value; }
    }
    /// <summary>
    /// Tag 17 is required even though it follows the optional tags. Tags of 16 and above need a
    /// two-byte field key: tag 17 with varint wire type gives (17 &lt;&lt; 3) | 0 = 136, encoded as
    /// 0x88 0x01.
    /// </summary>
    private int _gain_gold_from_ability;
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"gain_gold_from_ability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gain_gold_from_ability
    {
      get { return _gain_gold_from_ability; }
      set { _gain_gold_from_ability = value; }
    }
    /// <summary>
    /// Fields under tags this class does not declare are held here on read, so passing a log
    /// through this type keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }   
}
