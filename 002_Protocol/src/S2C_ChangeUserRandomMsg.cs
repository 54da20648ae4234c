/*
 * Declares an empty protobuf-net message, so serialising it yields no bytes. IExtensible lets
 * unknown fields read into an instance survive being written back out.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_ChangeUserRandomMsg")]
  public class S2C_ChangeUserRandomMsg : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserRandomMsg() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
