/*
 * A two-field protobuf-net message that carries only coffin_id and coffin_apper_no. It matches
 * tags 1 and 2 of CoffinData but has none of that type's user, name or position fields.
 */
namespace Protocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CoffinGetData")]
  public class CoffinGetData : global::ProtoBuf.IExtensible {
    public CoffinGetData() {}
    
    private long _coffin_id;
    /// <summary>
    /// Required, so it is written even when it is 0. Tag 1 must keep matching what the peer expects
    /// for this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"coffin_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long coffin_id {
      get { return _coffin_id; }
      set { _coffin_id = value; }
    }
    private int _coffin_apper_no;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"coffin_apper_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int coffin_apper_no {
      get { return _coffin_apper_no; }
      set { _coffin_apper_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
