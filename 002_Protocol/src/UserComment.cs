/*
 * Holds eight text lines as a protobuf-net message, each a required string under tags 1 to 8. They
 * are named for greeting, danger, hunger, using a recovery item or food, getting a coffin or
 * treasure, and waiting. Each string is written as UTF-8 bytes with a length prefix.
 */
using System;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"UserComment")]
  [global::System.Serializable]
  public class UserComment : global::ProtoBuf.IExtensible {
    public UserComment() {}
    /// <summary>
    /// Unlike UserApplication.comment, these fields have no initializer, so they are null on a new
    /// instance until they are set or read.
    /// </summary>
    private string _greeting;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"greeting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string greeting {
      get { return _greeting; }
      set { _greeting = value; }
    }
    private string _danger;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"danger", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string danger {
      get { return _danger; }
      set { _danger = value; }
    }
    private string _hungry;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hungry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hungry {
      get { return _hungry; }
      set { _hungry = value; }
    }
    private string _use_recover_item;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"use_recover_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string use_recover_item {
      get { return _use_recover_item; }
      set { _use_recover_item = value; }
    }
    private string _use_food;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"use_food", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string use_food {
      get { return _use_food; }
      set { _use_food = value; }
    }
    private string _get_coffin;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"get_coffin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string get_coffin {
      get { return _get_coffin; }
      set { _get_coffin = value; }
    }
    private string _get_treasure;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"get_treasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string get_treasure {
      get { return _get_treasure; }
      set { _get_treasure = value; }
    }
    /// <summary>
    /// Tags run from 1 to 8 in declaration order. A new line would take tag 9 or later, so that
    /// readers without it keep the other eight and store the new tag in their extension object.
    /// </summary>
    private string _wait;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"wait", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string wait {
      get { return _wait; }
      set { _wait = value; }
    }
    /// <summary>
    /// Backing store for fields that arrive under tags this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }  
}
