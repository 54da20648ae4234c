/*
 * Describes a job as a protobuf-net message with seven required fields: the job id, a GenderType
 * enum, level and exp, two long ids named for a weapon and a shield, and a colour number. Because
 * every field is required, each is written even when it holds 0, so a receiver always gets all
 * seven tags.
 */
using System;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"JobInfo")]
  [global::System.Serializable]
  public class JobInfo : global::ProtoBuf.IExtensible {
    public JobInfo() {}
    private int _job_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"job_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int job_id {
      get { return _job_id; }
      set { _job_id = value; }
    }
    /// <summary>
    /// The enum travels as its integer value in a varint, so the numeric values of GenderType must
    /// match on both ends.
    /// </summary>
    private GenderType _gender_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gender_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GenderType gender_type {
      get { return _gender_type; }
      set { _gender_type = value; }
    }
    /// <summary>
    /// level and exp are separate required ints; the class derives neither one from the other.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// These ids are 64-bit, unlike job_id and level, so copying them into an int would cut off
    /// large values.
    /// </summary>
    private long _weapon_unique_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"weapon_unique_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long weapon_unique_id {
      get { return _weapon_unique_id; }
      set { _weapon_unique_id = value; }
    }
    private long _shield_unique_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"shield_unique_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long shield_unique_id {
      get { return _shield_unique_id; }
      set { _shield_unique_id = value; }
    }
    private int _color_no;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"color_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int color_no
    {
      get { return _color_no; }
      set { _color_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
