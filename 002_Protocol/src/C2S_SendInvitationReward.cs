/*
 * Declares a protobuf-net message carrying one required 64-bit value at tag 1.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2S_SendInvitationReward")]
  public class C2S_SendInvitationReward : global::ProtoBuf.IExtensible
  {
    public C2S_SendInvitationReward() {}
    private long _facebook_id;
    /// <summary>
    /// Required, so protobuf-net writes it even when it is 0. As a plain varint, a negative long
    /// takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="facebook_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long facebook_id
    {
      get { return _facebook_id; }
      set { _facebook_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
