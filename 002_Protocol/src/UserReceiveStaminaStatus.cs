/*
 * A protobuf-net message with a required stamina_ready bool, a required stamina_wait_sec int and
 * an optional user_id. LinkUserInfo nests it as tag 3.
 */
namespace Protocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserReceiveStaminaStatus")]
  public class UserReceiveStaminaStatus : global::ProtoBuf.IExtensible {
    public UserReceiveStaminaStatus() {}
    
    private bool _stamina_ready;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stamina_ready", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool stamina_ready {
      get { return _stamina_ready; }
      set { _stamina_ready = value; }
    }
    private int _stamina_wait_sec;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stamina_wait_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stamina_wait_sec {
      get { return _stamina_wait_sec; }
      set { _stamina_wait_sec = value; }
    }
    private long _user_id;
    /// <summary>
    /// Optional with a default of 0, so a user_id of 0 is left out, and a missing user_id decodes
    /// as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long user_id {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
