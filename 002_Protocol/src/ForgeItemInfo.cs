/*
 * Carries an item and a float rate as a protobuf-net message. The nested item under tag 1 is
 * required, so it is always written. The rate under tag 2 is written only when it is not 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"ForgeItemInfo")]
  [global::System.Serializable]
  public class ForgeItemInfo : global::ProtoBuf.IExtensible {
    public ForgeItemInfo() {}
    private ItemInfo _item_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemInfo item_info {
      get { return _item_info; }
      set { _item_info = value; }
    }
    private float _rate;
    /// <summary>
    /// FixedSize encodes the float as a 4-byte fixed32 value rather than a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rate {
      get { return _rate; }
      set { _rate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }    
}
