/*
 * Declares a field-less protobuf-net message whose encoding is empty. extensionObject is created
 * lazily to keep any unrecognised fields through a read and write.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2S_GetServerData")]
  public class C2S_GetServerData : global::ProtoBuf.IExtensible
  {
    public C2S_GetServerData() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
