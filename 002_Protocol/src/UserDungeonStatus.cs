/*
 * Reports where a user is in the game as a protobuf-net message: a required UserGameStatusType
 * plus optional map, stage, dungeon and floor ids, each left off the wire when it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"UserDungeonStatus")]
  [global::System.Serializable]
  public class UserDungeonStatus : global::ProtoBuf.IExtensible {
    public UserDungeonStatus() {}
    /// <summary>
    /// The status enum is the only required field and travels as its integer value.
    /// </summary>
    private UserGameStatusType _user_game_status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_game_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public UserGameStatusType user_game_status {
      get { return _user_game_status; }
      set { _user_game_status = value; }
    }
    /// <summary>
    /// map_id uses tag 2 and the next field uses tag 4. Tag 3 is not declared, so any data under
    /// tag 3 goes into the extension object instead of a property.
    /// </summary>
    private int _map_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int map_id {
      get { return _map_id; }
      set { _map_id = value; }
    }
    private int _stage_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stage_id {
      get { return _stage_id; }
      set { _stage_id = value; }
    }
    private int _dungeon_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dungeon_id {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    /// <summary>
    /// A reader that finds no tag 6 gets floor_id 0, the same as an explicit 0, so 0 cannot stand
    /// for a real floor distinct from unset.
    /// </summary>
    private int _floor_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"floor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int floor_id {
      get { return _floor_id; }
      set { _floor_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }   
}
