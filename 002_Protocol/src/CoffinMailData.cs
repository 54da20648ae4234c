/*
 * A protobuf-net message that adds an item list and three date-like integers to CoffinData's
 * identity fields. Unlike CoffinData, the name is tag 3 and the repeated ItemInfo list takes tag
 * 4, so the two types do not share a tag layout after tag 1. Everything from tag 5 on is optional,
 * and zero values are left off the wire.
 */
namespace Protocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CoffinMailData")]
  public class CoffinMailData : global::ProtoBuf.IExtensible {
    public CoffinMailData() {}
    
    private long _coffin_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"coffin_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long coffin_id {
      get { return _coffin_id; }
      set { _coffin_id = value; }
    }
    private long _user_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so callers fill it in place and it is never
    /// null. protobuf-net adds each decoded ItemInfo entry to this existing list. An empty list
    /// writes nothing for tag 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemInfo> _item_info = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> item_info {
      get { return _item_info; }
    }
  
    private int _death_position_x;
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
    /// These three int fields have no DataFormat other than TwosComplement and a default of 0. A
    /// value of 0 is omitted and reads back as 0, so a reader cannot tell an unset date from an
    /// explicit 0.
    /// </summary>
    private int _death_date;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"death_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int death_date {
      get { return _death_date; }
      set { _death_date = value; }
    }
    private int _read_date;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"read_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int read_date {
      get { return _read_date; }
      set { _read_date = value; }
    }
    private int _item_get_date;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"item_get_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_get_date {
      get { return _item_get_date; }
      set { _item_get_date = value; }
    }
    /// <summary>
    /// Holds fields with unrecognised tags so they survive being decoded and encoded again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
