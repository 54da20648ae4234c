/*
 * Declares a protobuf-net message with two optional int fields: current_gem at tag 1 and
 * current_gold at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2S_PlayAbilityGacha")]
  public class C2S_PlayAbilityGacha : global::ProtoBuf.IExtensible
  {
    public C2S_PlayAbilityGacha() {}
    private int _current_gem;
    /// <summary>
    /// Optional with a default of 0, so protobuf-net omits the field when it is 0. A reader also
    /// sees 0 when the tag is absent, so the two cases cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="current_gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int current_gem
    {
      get { return _current_gem; }
      set { _current_gem = value; }
    }
    private int _current_gold;
    /// <summary>
    /// Follows the same rule as current_gem. For example, 250 is written as the tag 2 key plus a
    /// two-byte varint, while 0 writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="current_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int current_gold
    {
      get { return _current_gold; }
      set { _current_gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
