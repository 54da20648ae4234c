/*
 * A sample request message for protobuf-net with one required int and one required string.
 */
using System;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"ReqSample")]
  [global::System.Serializable]
  public class ReqSample : global::ProtoBuf.IExtensible {
    public ReqSample() {}
    private int _int_value;
    /// <summary>
    /// Tags 101 and 102 need two-byte keys: tag 101 with varint wire type gives (101 &lt;&lt; 3) |
    /// 0 = 808, encoded as 0xA8 0x06.
    /// </summary>
    [global::ProtoBuf.ProtoMember(101, IsRequired = true, Name=@"int_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int int_value {
      get { return _int_value; }
      set { _int_value = value; }
    }
    /// <summary>
    /// The member and wire name keep the spelling stirng_value; the binary format matches on tag
    /// 102, so only name-based tooling sees that spelling.
    /// </summary>
    private string _stirng_value;
    [global::ProtoBuf.ProtoMember(102, IsRequired = true, Name=@"stirng_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string stirng_value {
      get { return _stirng_value; }
      set { _stirng_value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
