/*
 * A protobuf-net message for one ranking row. Four fields are always written: user_id, name, rank
 * and value. Eight optional fields follow, which reuse the ResultDungeon and
 * ResultDungeonSituation enums and parameters seen in FailedData and add a nested JobInfo. Each
 * optional field has a matching initializer and DefaultValue, so an omitted field decodes to the
 * same value it would have if it had been sent at its default.
 */
namespace Protocol {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StageRanking")]
  public class StageRanking : global::ProtoBuf.IExtensible {
    public StageRanking() {}
    
    private long _user_id;
    /// <summary>
    /// Required. This property and name, rank and value are serialized even when they hold 0 or an
    /// empty value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private int _rank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _value;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value {
      get { return _value; }
      set { _value = value; }
    }
    private int _friend_type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"friend_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int friend_type {
      get { return _friend_type; }
      set { _friend_type = value; }
    }
    private long _facebook_id;
    /// <summary>
    /// A 64-bit optional id. A value of 0 is not sent and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"facebook_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long facebook_id {
      get { return _facebook_id; }
      set { _facebook_id = value; }
    }
    private int _avatar_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"avatar_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar_id {
      get { return _avatar_id; }
      set { _avatar_id = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue must both stay FLOOR_BOSS. protobuf-net skips writing a
    /// value equal to DefaultValue, and a reader relies on the initializer to restore it. If only
    /// one of them changes, an unsent FLOOR_BOSS would decode as a different value.
    /// </summary>
    private ResultDungeon _result_dungeon = ResultDungeon.FLOOR_BOSS;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"result_dungeon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ResultDungeon.FLOOR_BOSS)]
    public ResultDungeon result_dungeon {
      get { return _result_dungeon; }
      set { _result_dungeon = value; }
    }
    private int _result_dungeon_param;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"result_dungeon_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result_dungeon_param {
      get { return _result_dungeon_param; }
      set { _result_dungeon_param = value; }
    }
    /// <summary>
    /// The same pairing as result_dungeon, with NORMAL. A NORMAL situation is never put on the
    /// wire, and it is restored by this initializer on decode.
    /// </summary>
    private ResultDungeonSituation _result_dungeon_situation = ResultDungeonSituation.NORMAL;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"result_dungeon_situation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ResultDungeonSituation.NORMAL)]
    public ResultDungeonSituation result_dungeon_situation {
      get { return _result_dungeon_situation; }
      set { _result_dungeon_situation = value; }
    }
    private int _result_dungeon_situation_param;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"result_dungeon_situation_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result_dungeon_situation_param {
      get { return _result_dungeon_situation_param; }
      set { _result_dungeon_situation_param = value; }
    }
    /// <summary>
    /// A nested message that starts as null. It is written only when it is non-null, so readers
    /// must null-check it.
    /// </summary>
    private JobInfo _job_info = default(JobInfo);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(JobInfo))]
    public JobInfo job_info {
      get { return _job_info; }
      set { _job_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
