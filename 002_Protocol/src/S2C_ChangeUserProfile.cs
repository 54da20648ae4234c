/*
 * Declares a protobuf-net message with no fields, so it encodes to an empty payload. Any fields
 * received are kept in extensionObject and written out again on re-serialisation.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_ChangeUserProfile")]
  public class S2C_ChangeUserProfile : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserProfile() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
