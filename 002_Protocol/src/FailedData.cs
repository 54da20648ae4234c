/*
 * A protobuf-net message pairing a ResultDungeon value and a ResultDungeonSituation value, each
 * with an optional int parameter, and a required death coordinate pair. Here the coordinates are
 * tags 3 and 4 and are required, whereas CoffinData and CoffinMailData make them optional.
 */
namespace Protocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FailedData")]
  public class FailedData : global::ProtoBuf.IExtensible {
    public FailedData() {}
    
    private ResultDungeon _result_dungeon;
    /// <summary>
    /// An enum field encoded as a plain varint of its underlying value. Because it is required, the
    /// value is written even when it is the enum's zero member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result_dungeon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResultDungeon result_dungeon {
      get { return _result_dungeon; }
      set { _result_dungeon = value; }
    }
    private ResultDungeonSituation _result_dungeon_situation;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result_dungeon_situation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResultDungeonSituation result_dungeon_situation {
      get { return _result_dungeon_situation; }
      set { _result_dungeon_situation = value; }
    }
    private int _death_position_x;
    /// <summary>
    /// Required here, so the coordinates are always serialized, even at (0, 0).
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"death_position_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int death_position_x {
      get { return _death_position_x; }
      set { _death_position_x = value; }
    }
    private int _death_position_y;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"death_position_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int death_position_y {
      get { return _death_position_y; }
      set { _death_position_y = value; }
    }
    private int _result_dungeon_param;
    /// <summary>
    /// Optional with a default of 0. A value of 0 is not sent, and a missing field decodes as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"result_dungeon_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result_dungeon_param {
      get { return _result_dungeon_param; }
      set { _result_dungeon_param = value; }
    }
    private int _result_dungeon_situation_param;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"result_dungeon_situation_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result_dungeon_situation_param {
      get { return _result_dungeon_situation_param; }
      set { _result_dungeon_situation_param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
