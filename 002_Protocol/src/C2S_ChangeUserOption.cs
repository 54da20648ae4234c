/*
 * Declares a protobuf-net message with an optional bool at tag 1 and an optional LanguageType enum
 * at tag 2. IExtensible lets it hold fields it does not recognise.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2S_ChangeUserOption")]
  public class C2S_ChangeUserOption : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserOption() {}
    private bool _change_language;
    /// <summary>
    /// Optional with a default of false, so protobuf-net writes tag 1 only when the value is true.
    /// A reader that finds no tag 1 leaves the field false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="change_language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool change_language
    {
      get { return _change_language; }
      set { _change_language = value; }
    }
    private LanguageType _language_type;
    /// <summary>
    /// The enum travels as a varint of its numeric value. protobuf-net skips writing
    /// LANGUAGE_TYPE_ENGLISH because it equals the declared DefaultValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="language_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
