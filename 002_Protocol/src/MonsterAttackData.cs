/*
 * A two-field protobuf-net message that pairs a required monster_id with a required count. Both
 * are plain-varint ints that are always written, even when they are 0.
 */
namespace Protocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonsterAttackData")]
  public class MonsterAttackData : global::ProtoBuf.IExtensible {
    public MonsterAttackData() {}
    
    private int _monster_id;
    /// <summary>
    /// Tag 1 is the wire identity. Renaming the property does not change the encoding, but
    /// renumbering the tag does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int monster_id {
      get { return _monster_id; }
      set { _monster_id = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
