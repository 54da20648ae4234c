/*
 * Declares a protobuf-net message wrapping a single required UserAbilityInfo at tag 1.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_GetUserAbility")]
  public class S2C_GetUserAbility : global::ProtoBuf.IExtensible
  {
    public S2C_GetUserAbility() {}
    private UserAbilityInfo _info;
    /// <summary>
    /// Encoded as a length-prefixed nested message. S2C_PlayAbilityGacha and S2C_SetUserAbility
    /// carry the same UserAbilityInfo type, also under the name info.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserAbilityInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
