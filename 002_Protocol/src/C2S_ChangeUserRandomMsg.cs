/*
 * Declares a protobuf-net message holding two repeated int lists, at tags 1 and 2, whose items are
 * written as varints.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2S_ChangeUserRandomMsg")]
  public class C2S_ChangeUserRandomMsg : global::ProtoBuf.IExtensible
  {
    public C2S_ChangeUserRandomMsg() {}
    
    /// <summary>
    /// Readonly and getter-only, so callers add items rather than assigning a new list.
    /// protobuf-net fills this existing list on read, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _serial_ids = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name="serial_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> serial_ids
    {
      get { return _serial_ids; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _remove_serial_ids = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Not marked packed, so each id is written with its own tag 2 key. Under TwosComplement, a
    /// negative id takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="remove_serial_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> remove_serial_ids
    {
      get { return _remove_serial_ids; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
