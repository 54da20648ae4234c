/*
 * Declares a protobuf-net message with no fields, so an instance encodes to zero bytes. Any fields
 * a reader meets while decoding it are kept in extensionObject.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2S_CheckUserLoginReward")]
  public class C2S_CheckUserLoginReward : global::ProtoBuf.IExtensible
  {
    public C2S_CheckUserLoginReward() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
