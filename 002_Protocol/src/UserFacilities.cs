/*
 * Lists nine facility levels as a protobuf-net message: shop, church, black_smith, gacha, pub,
 * park, map, event_d and pot, each a required int under tags 1 to 9 in that order. Required fields
 * are written even at 0, so every serialized instance carries all nine tags.
 */
using System;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"UserFacilities")]
  [global::System.Serializable]
  public class UserFacilities : global::ProtoBuf.IExtensible {
    public UserFacilities() {}
    /// <summary>
    /// Each level is a varint: levels up to 127 take one byte plus a one-byte key, so shop_level 3
    /// at tag 1 encodes as 0x08 0x03.
    /// </summary>
    private int _shop_level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_level {
      get { return _shop_level; }
      set { _shop_level = value; }
    }
    private int _church_level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"church_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int church_level {
      get { return _church_level; }
      set { _church_level = value; }
    }
    private int _black_smith_level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"black_smith_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int black_smith_level {
      get { return _black_smith_level; }
      set { _black_smith_level = value; }
    }
    private int _gacha_level;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gacha_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gacha_level {
      get { return _gacha_level; }
      set { _gacha_level = value; }
    }
    private int _pub_level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pub_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pub_level {
      get { return _pub_level; }
      set { _pub_level = value; }
    }
    private int _park_level;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"park_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int park_level {
      get { return _park_level; }
      set { _park_level = value; }
    }
    private int _map_level;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"map_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_level {
      get { return _map_level; }
      set { _map_level = value; }
    }
    /// <summary>
    /// event_d_level keeps its name as written. The wire matches on tag 8, and Name matters only to
    /// name-based tooling such as schema export.
    /// </summary>
    private int _event_d_level;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"event_d_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int event_d_level {
      get { return _event_d_level; }
      set { _event_d_level = value; }
    }
    /// <summary>
    /// pot_level takes tag 9; tags 10 to 15 still have one-byte keys.
    /// </summary>
    private int _pot_level;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"pot_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pot_level {
      get { return _pot_level; }
      set { _pot_level = value; }
    }
    /// <summary>
    /// Collects any tags beyond those declared, so they are not lost when the message is serialized
    /// again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
