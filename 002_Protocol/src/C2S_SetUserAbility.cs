/*
 * Declares a protobuf-net message with a single required bool at tag 1.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2S_SetUserAbility")]
  public class C2S_SetUserAbility : global::ProtoBuf.IExtensible
  {
    public C2S_SetUserAbility() {}
    private bool _overwrite;
    /// <summary>
    /// Required, so the bool is written in both states, false as varint 0 and true as 1, instead of
    /// being dropped when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="overwrite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool overwrite
    {
      get { return _overwrite; }
      set { _overwrite = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
