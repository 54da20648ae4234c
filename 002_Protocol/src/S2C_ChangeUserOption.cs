/*
 * Declares a protobuf-net message holding one optional LanguageType at tag 1. The same enum sits
 * at tag 2 in C2S_ChangeUserOption.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_ChangeUserOption")]
  public class S2C_ChangeUserOption : global::ProtoBuf.IExtensible
  {
    public S2C_ChangeUserOption() {}
    private LanguageType _language_type;
    /// <summary>
    /// protobuf-net leaves out LANGUAGE_TYPE_ENGLISH when writing, because it matches the
    /// DefaultValue. Every other value goes out as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="language_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LanguageType.LANGUAGE_TYPE_ENGLISH)]
    public LanguageType language_type
    {
      get { return _language_type; }
      set { _language_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
