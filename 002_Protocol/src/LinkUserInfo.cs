/*
 * A protobuf-net wrapper message that groups three nested messages: UserSimpleInfo,
 * UserDungeonStatus and UserReceiveStaminaStatus. Each one is optional and starts as null, so a
 * receiver may get any subset and must check each for null before use.
 */
namespace Protocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LinkUserInfo")]
  public class LinkUserInfo : global::ProtoBuf.IExtensible {
    public LinkUserInfo() {}
    
    /// <summary>
    /// default(UserSimpleInfo) is null for this reference type. The DefaultValue of null means a
    /// null member is simply not written. When present, the nested message is encoded as a
    /// length-delimited field under tag 1.
    /// </summary>
    private UserSimpleInfo _user_simple_info = default(UserSimpleInfo);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(UserSimpleInfo))]
    public UserSimpleInfo user_simple_info {
      get { return _user_simple_info; }
      set { _user_simple_info = value; }
    }
    private UserDungeonStatus _user_dungeon_status = default(UserDungeonStatus);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_dungeon_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(UserDungeonStatus))]
    public UserDungeonStatus user_dungeon_status {
      get { return _user_dungeon_status; }
      set { _user_dungeon_status = value; }
    }
    private UserReceiveStaminaStatus _user_receive_stamina_status = default(UserReceiveStaminaStatus);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_receive_stamina_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(UserReceiveStaminaStatus))]
    public UserReceiveStaminaStatus user_receive_stamina_status {
      get { return _user_receive_stamina_status; }
      set { _user_receive_stamina_status = value; }
    }
    /// <summary>
    /// Holds unknown-tag fields so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
