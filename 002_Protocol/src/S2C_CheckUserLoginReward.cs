/*
 * Declares a protobuf-net message carrying one required int, new_mail_count, at tag 1.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_CheckUserLoginReward")]
  public class S2C_CheckUserLoginReward : global::ProtoBuf.IExtensible
  {
    public S2C_CheckUserLoginReward() {}
    private int _new_mail_count;
    /// <summary>
    /// Required, so a count of 0 is still written rather than omitted. It takes two bytes: one key
    /// byte and one varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="new_mail_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int new_mail_count
    {
      get { return _new_mail_count; }
      set { _new_mail_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
