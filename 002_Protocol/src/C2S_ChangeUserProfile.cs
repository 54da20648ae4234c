/*
 * Declares a protobuf-net message that carries a single UserComment as a nested message at tag 1.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2S_ChangeUserProfile")]
  public class C2S_ChangeUserProfile : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserProfile() {}
    private UserComment _user_comment;
    /// <summary>
    /// Marked required in the contract. The nested UserComment is encoded as a length-prefixed
    /// submessage under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="user_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserComment user_comment
    {
      get { return _user_comment; }
      set { _user_comment = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
