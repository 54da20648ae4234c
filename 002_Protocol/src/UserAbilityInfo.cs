/*
 * Describes an ability entry as a protobuf-net message of seven required ints. Tags 1 to 3 hold a
 * job id, an ability id and an ability level, and tag 4 holds a remaining count. Tags 5 to 7 hold
 * a second job, ability and level set under the tmp_ prefix. Every field is written on each
 * serialization, even when it is 0.
 */
using System;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"UserAbilityInfo")]
  [global::System.Serializable]
  public class UserAbilityInfo : global::ProtoBuf.IExtensible {
    public UserAbilityInfo() {}
    private int _job_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int job_id {
      get { return _job_id; }
      set { _job_id = value; }
    }
    private int _ability_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ability_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ability_id {
      get { return _ability_id; }
      set { _ability_id = value; }
    }
    private int _ability_level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ability_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ability_level {
      get { return _ability_level; }
      set { _ability_level = value; }
    }
    /// <summary>
    /// remaining is a plain varint int, so a negative value still round-trips but costs ten bytes.
    /// </summary>
    private int _remaining;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"remaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remaining {
      get { return _remaining; }
      set { _remaining = value; }
    }
    /// <summary>
    /// The tmp_ set mirrors tags 1 to 3 under tags 5 to 7. Because those fields are required, they
    /// are sent even when they hold zeros, so a receiver cannot use a missing tag to tell that they
    /// are unset.
    /// </summary>
    private int _tmp_job_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"tmp_job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tmp_job_id {
      get { return _tmp_job_id; }
      set { _tmp_job_id = value; }
    }
    private int _tmp_ability_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"tmp_ability_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tmp_ability_id {
      get { return _tmp_ability_id; }
      set { _tmp_ability_id = value; }
    }
    private int _tmp_ability_level;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"tmp_ability_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tmp_ability_level {
      get { return _tmp_ability_level; }
      set { _tmp_ability_level = value; }
    }
    /// <summary>
    /// Holds any tags this class does not declare, so they round-trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
