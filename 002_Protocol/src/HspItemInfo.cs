/*
 * Holds an item id string, a 64-bit sequence and an int quantity as a protobuf-net message. All
 * three fields are required, so each is written even when it holds its default value.
 */
using System;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"HspItemInfo")]
  [global::System.Serializable]
  public class HspItemInfo : global::ProtoBuf.IExtensible {
    public HspItemInfo() {}
    private string _item_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string item_id {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private long _sequence;
    /// <summary>
    /// TwosComplement stores the long as a plain varint, so a negative sequence takes ten bytes on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long sequence {
      get { return _sequence; }
      set { _sequence = value; }
    }
    private int _quantity;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quantity {
      get { return _quantity; }
      set { _quantity = value; }
    }
    /// <summary>
    /// Fields read from the wire under unknown tags are kept here and written back when the object
    /// is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
