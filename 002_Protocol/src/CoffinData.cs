/*
 * Defines a protobuf-net message with six numbered fields: a coffin id, coffin_apper_no, a user
 * id, a name and two death coordinates. Tags 1 to 4 are required and are always written. The two
 * coordinates are optional and are left off the wire when they are zero. Fields are matched on the
 * wire by tag number, not by property name, so changing a tag breaks older readers and writers.
 */
namespace Protocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CoffinData")]
  public class CoffinData : global::ProtoBuf.IExtensible {
    public CoffinData() {}
    
    private long _coffin_id;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is 0. TwosComplement gives a
    /// plain varint, so a negative id costs ten bytes.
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
    private long _user_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private int _death_position_x;
    /// <summary>
    /// With DefaultValue(0), a coordinate of 0 is not serialized, and a reader then keeps the
    /// field's initial 0, so the result is the same. A negative coordinate such as -3 is written as
    /// a ten-byte varint, because TwosComplement does not use zigzag encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"death_position_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int death_position_x {
      get { return _death_position_x; }
      set { _death_position_x = value; }
    }
    private int _death_position_y;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"death_position_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int death_position_y {
      get { return _death_position_y; }
      set { _death_position_y = value; }
    }
    /// <summary>
    /// protobuf-net uses this holder to keep fields with unknown tags during decoding and to write
    /// them back out, so a round trip does not drop newer fields. The holder is created only when
    /// the library asks with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
