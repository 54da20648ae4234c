/*
 * A protobuf-net message that describes one item entry. It holds four required fields
 * (unique_item_id, item_id, item_level, count), five optional skill slots and two optional boolean
 * flags. CoffinMailData carries it as a repeated field. The optional fields cost nothing on the
 * wire when they hold 0 or false, so an item with no skills and both flags false encodes only tags
 * 1 to 4.
 */
namespace Protocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemInfo")]
  public class ItemInfo : global::ProtoBuf.IExtensible {
    public ItemInfo() {}
    
    private long _unique_item_id;
    /// <summary>
    /// A 64-bit id, separate from the 32-bit item_id at tag 2. Both are required and are always
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unique_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unique_item_id {
      get { return _unique_item_id; }
      set { _unique_item_id = value; }
    }
    private int _item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_id {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private int _item_level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"item_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_level {
      get { return _item_level; }
      set { _item_level = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    private int _skill1;
    /// <summary>
    /// The five skill slots use tags 5 to 9 in order. Each one is optional with a default of 0, so
    /// only non-zero slots are serialized. If a slot is added, it needs a new unused tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skill1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill1 {
      get { return _skill1; }
      set { _skill1 = value; }
    }
    private int _skill2;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skill2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill2 {
      get { return _skill2; }
      set { _skill2 = value; }
    }
    private int _skill3;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skill3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill3 {
      get { return _skill3; }
      set { _skill3 = value; }
    }
    private int _skill4;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"skill4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill4 {
      get { return _skill4; }
      set { _skill4 = value; }
    }
    private int _skill5;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"skill5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill5 {
      get { return _skill5; }
      set { _skill5 = value; }
    }
    private bool _is_equip;
    /// <summary>
    /// Bools use DataFormat.Default, which is a one-byte varint. With DefaultValue(false), only
    /// true is written for this flag and for in_bag_flg.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"is_equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_equip {
      get { return _is_equip; }
      set { _is_equip = value; }
    }
    private bool _in_bag_flg;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"in_bag_flg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool in_bag_flg {
      get { return _in_bag_flg; }
      set { _in_bag_flg = value; }
    }
    /// <summary>
    /// Holds unknown-tag fields so they are kept across a decode and a later encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
