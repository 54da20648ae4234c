/*
 * Declares a protobuf-net message with no members, so it serialises to zero bytes. Any unknown
 * fields read into an instance are held in extensionObject.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2S_GetUserAbility")]
  public class C2S_GetUserAbility : global::ProtoBuf.IExtensible
  {
    public C2S_GetUserAbility() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
