/*
 * Pairs a user's simple info with an optional comment string as a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"UserApplication")]
  [global::System.Serializable]
  public class UserApplication : global::ProtoBuf.IExtensible {
    public UserApplication() {}
    /// <summary>
    /// Sent as a length-prefixed nested message under tag 1.
    /// </summary>
    private UserSimpleInfo _simple_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserSimpleInfo simple_info {
      get { return _simple_info; }
      set { _simple_info = value; }
    }
    /// <summary>
    /// Starts as string.Empty to match DefaultValue(""). An empty comment is not written, and a
    /// message without tag 2 leaves the field empty rather than null.
    /// </summary>
    private string _comment = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string comment {
      get { return _comment; }
      set { _comment = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
