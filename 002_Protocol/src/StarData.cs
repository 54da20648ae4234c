/*
 * Holds per-stage data as a protobuf-net message: a required stage id and value, plus an optional
 * best floor and a flag for whether that floor was cleared.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"StarData")]
  [global::System.Serializable]
  public class StarData : global::ProtoBuf.IExtensible {
    public StarData() {}
    private int _stage_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_id {
      get { return _stage_id; }
      set { _stage_id = value; }
    }
    /// <summary>
    /// Because the property is named value, the setter line _value = value assigns the implicit
    /// setter parameter, not the property itself.
    /// </summary>
    private int _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value {
      get { return _value; }
      set { _value = value; }
    }
    /// <summary>
    /// Optional with DefaultValue 0, so a best floor of 0 is not written, and a missing tag reads
    /// back as 0.
    /// </summary>
    private int _best_floor;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"best_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int best_floor {
      get { return _best_floor; }
      set { _best_floor = value; }
    }
    /// <summary>
    /// Optional with DefaultValue false, so only true is written, and a missing tag reads back as
    /// false.
    /// </summary>
    private bool _best_floor_cleared;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"best_floor_cleared", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool best_floor_cleared {
      get { return _best_floor_cleared; }
      set { _best_floor_cleared = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
