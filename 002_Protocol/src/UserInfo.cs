/*
 * Declares a protobuf-net message with twelve required fields at tags 1 to 12, a repeated ItemInfo
 * list at tag 13, and eight optional fields at tags 15 to 22. Tag 14 is not assigned in this
 * class, so a tag 14 field in incoming data is kept in the extension object. Required members are
 * written every time. Optional ones are skipped when they equal their DefaultValue, which is 0 for
 * the ints and null for the two nested messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UserInfo")]
  public class UserInfo : global::ProtoBuf.IExtensible
  {
    public UserInfo() {}
    private long _user_id;
    /// <summary>
    /// A 64-bit id written as a plain varint. Because the field is required, an id of 0 still takes
    /// two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private string _name;
    /// <summary>
    /// Strings are written as UTF-8 with a length prefix. Both name and comment (tag 12) are marked
    /// required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private int _gold;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _gem;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    private int _stamina;
    /// <summary>
    /// stamina and stamina_max are separate fields, and nothing in this class keeps stamina at or
    /// below stamina_max.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    private int _stamina_max;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="stamina_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stamina_max
    {
      get { return _stamina_max; }
      set { _stamina_max = value; }
    }
    private int _recover_stamina_sec;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="recover_stamina_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int recover_stamina_sec
    {
      get { return _recover_stamina_sec; }
      set { _recover_stamina_sec = value; }
    }
    private int _set_chara_index;
    /// <summary>
    /// set_chara_index and avatar_id are required ints that are written even when 0. A reader
    /// therefore cannot treat their absence as meaning unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="set_chara_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int set_chara_index
    {
      get { return _set_chara_index; }
      set { _set_chara_index = value; }
    }
    private int _avatar_id;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="avatar_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatar_id
    {
      get { return _avatar_id; }
      set { _avatar_id = value; }
    }
    private string _comment;
    /// <summary>
    /// comment is a required plain string at tag 12, while the optional user_comment at tag 22
    /// holds a UserComment message. The two are stored independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name="comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string comment
    {
      get { return _comment; }
      set { _comment = value; }
    }
    /// <summary>
    /// A getter-only list: deserialisation appends ItemInfo entries to the existing instance, each
    /// as a separate tag 13 submessage. An empty list contributes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemInfo> _bag_item_list = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMember(13, Name="bag_item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> bag_item_list
    {
      get { return _bag_item_list; }
    }
  
    private int _current_stage_id;
    /// <summary>
    /// Optional with a default of 0, so a stage id of 0 is never written. If tag 15 is absent, the
    /// field stays at its initial 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="current_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int current_stage_id
    {
      get { return _current_stage_id; }
      set { _current_stage_id = value; }
    }
    private int _gold_art;
    /// <summary>
    /// gold_art and gem_art are optional here, at tags 16 and 17. The similarly named have_gold_art
    /// and have_gem_art in S2C_DestroyPot are required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="gold_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold_art
    {
      get { return _gold_art; }
      set { _gold_art = value; }
    }
    private int _gem_art;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    private int _bag_level;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="bag_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bag_level
    {
      get { return _bag_level; }
      set { _bag_level = value; }
    }
    private int _bag_max_size;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="bag_max_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bag_max_size
    {
      get { return _bag_max_size; }
      set { _bag_max_size = value; }
    }
    private JobInfo _job_info;
    /// <summary>
    /// Defaults to null, so a null job_info writes nothing. When tag 20 is absent the field stays
    /// null, so readers must check for null before using it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public JobInfo job_info
    {
      get { return _job_info; }
      set { _job_info = value; }
    }
    private int _destroy_pot_count;
    /// <summary>
    /// An optional int at tag 21, omitted when 0. Tags above 15 need a two-byte key, so a value of
    /// 7 here costs three bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="destroy_pot_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int destroy_pot_count
    {
      get { return _destroy_pot_count; }
      set { _destroy_pot_count = value; }
    }
    private UserComment _user_comment;
    /// <summary>
    /// An optional nested UserComment, null by default and left null when tag 22 is missing.
    /// C2S_ChangeUserProfile carries the same type as a required field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name="user_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserComment user_comment
    {
      get { return _user_comment; }
      set { _user_comment = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit IExtensible implementation. protobuf-net calls it to store and replay unknown
    /// fields, and it creates extensionObject only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
