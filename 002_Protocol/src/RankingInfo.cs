/*
 * Represents one ranking entry as a protobuf-net message: a nested UserSimpleInfo, the entry's
 * rank and score, and a friend flag. All four are required, so each is always written.
 */
using System;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"RankingInfo")]
  [global::System.Serializable]
  public class RankingInfo : global::ProtoBuf.IExtensible {
    public RankingInfo() {}
    /// <summary>
    /// The Default data format for a class-typed member writes it as a length-prefixed nested
    /// message under tag 1.
    /// </summary>
    private UserSimpleInfo _user_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserSimpleInfo user_info {
      get { return _user_info; }
      set { _user_info = value; }
    }
    private int _rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _score;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// is_friend is sent as a varint 0 or 1; because it is required, false is still written rather
    /// than omitted.
    /// </summary>
    private bool _is_friend;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"is_friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_friend {
      get { return _is_friend; }
      set { _is_friend = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
