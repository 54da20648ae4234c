/*
 * Declares protobuf-net message contracts, mostly paired by name as C2S_ and S2C_ classes, that
 * turn plain property bags into protocol-buffer bytes and back. Each class is a POCO whose
 * properties carry ProtoMember tags. The serializer reads those tags to choose the wire key for
 * each value, and it calls the parameterless constructor before it fills properties from the
 * stream. Classes refer to one another and to enums such as PlatformType and LanguageType by
 * nesting them as sub-messages or varints. Each class also keeps an extension buffer, so fields it
 * does not declare still survive a read-then-write round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Protocol
{
    /// <summary>
    /// Message with two required fields. The binary encoding identifies a field only by its tag
    /// number, so a property can be renamed freely, but changing 1 or 2 breaks every peer that
    /// still uses the old number.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_Sample")]
  public class C2S_Sample : global::ProtoBuf.IExtensible
  {
    public C2S_Sample() {}
    
    private int _int_value;
    /// <summary>
    /// TwosComplement writes the int as a plain varint with key byte (1&lt;&lt;3)|0 = 0x08. For
    /// example, 300 becomes the two bytes 0xAC 0x02, while any negative value is sign-extended to
    /// 64 bits and always takes 10 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"int_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int int_value
    {
      get { return _int_value; }
      set { _int_value = value; }
    }
    private string _stirng_value;
    /// <summary>
    /// String fields are length-delimited, so tag 2 gets key byte (2&lt;&lt;3)|2 = 0x12, followed
    /// by the UTF-8 byte length and then the bytes. IsRequired = true makes the serializer write
    /// the field even when it holds an empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stirng_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string stirng_value
    {
      get { return _stirng_value; }
      set { _stirng_value = value; }
    }
    /// <summary>
    /// Backing store for unknown fields. It starts as null, and Extensible.GetExtensionObject
    /// creates a buffer in it only when asked to with createIfMissing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that the serializer calls. On read it passes true so it
    /// can store fields whose tags this class lacks, and on write it passes false so a message with
    /// no stored extras carries no buffer.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Uses the same tags and types as C2S_Sample, so bytes written from either class can be read
    /// into the other without loss.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"S2C_Sample")]
  public class S2C_Sample : global::ProtoBuf.IExtensible
  {
    public S2C_Sample() {}

    private int _int_value;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"int_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int int_value
    {
      get { return _int_value; }
      set { _int_value = value; }
    }

    private string _stirng_value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stirng_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string stirng_value
    {
      get { return _stirng_value; }
      set { _stirng_value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single required string under tag 1. An empty message string is still written as key 0x0A
  /// followed by length 0.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C2S_Echo")]
  public class C2S_Echo : global::ProtoBuf.IExtensible
  {
    public C2S_Echo() {}

    private string _message;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Same layout as C2S_Echo (one string at tag 1), so an incoming C2S_Echo payload can be
    /// deserialized straight into this type.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"S2C_Echo")]
  public class S2C_Echo : global::ProtoBuf.IExtensible
  {
    public S2C_Echo() {}

    private string _message;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Login request. Fields 1 and 2 are required, and fields 3 and 4 are optional, which means they
  /// are left off the wire when they equal their DefaultValue.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"C2S_Login")]
  public class C2S_Login:IExtensible
  {
    public C2S_Login() {}

    private string _acc_id;
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.Default)]
    public string acc_id
    {
      get { return _acc_id; }
      set { _acc_id = value; }
    }

    /// <summary>
    /// An enum is sent as the varint of its underlying integer value, so reordering or renumbering
    /// PlatformType members changes what peers receive.
    /// </summary>
    private PlatformType _platform_type;
    [ProtoMember(2, IsRequired = true, Name=@"platform_type", DataFormat = DataFormat.TwosComplement)]
    public PlatformType platform_type
    {
      get { return _platform_type; }
      set { _platform_type = value; }
    }

    /// <summary>
    /// The initializer matches DefaultValue(""). An omitted field therefore reads back as the empty
    /// string that the sender had, rather than as null.
    /// </summary>
    private string _onetime_auth_ticket = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"onetime_auth_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string onetime_auth_ticket
    {
      get { return _onetime_auth_ticket; }
      set { _onetime_auth_ticket = value; }
    }
    /// <summary>
    /// This nested message is written length-delimited only when it is non-null. When it is absent
    /// on read, the property stays null, so callers must check it before use.
    /// </summary>
    private Protocol.InterruptStageData _interrupt_stage_data = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"interrupt_stage_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Protocol.InterruptStageData interrupt_stage_data
    {
      get { return _interrupt_stage_data; }
      set { _interrupt_stage_data = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Login response with a mix of required scalars, a required nested message, three repeated int
  /// lists and optional fields.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S2C_Login")]
  public class S2C_Login:IExtensible
  {
    public S2C_Login() {}

    private long _user_id;
    [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    private string _auth_ticket;
    [ProtoMember(2, IsRequired = true, Name=@"auth_ticket", DataFormat = DataFormat.Default)]
    public string auth_ticket
    {
      get { return _auth_ticket; }
      set { _auth_ticket = value; }
    }

    /// <summary>
    /// Required sub-message. It is encoded length-delimited under key (3&lt;&lt;3)|2 = 0x1A, and
    /// UserFacilities has its own tag space inside those bytes.
    /// </summary>
    private UserFacilities _user_facilities;
    [ProtoMember(3, IsRequired = true, Name=@"user_facilities", DataFormat = DataFormat.Default)]
    public UserFacilities user_facilities
    {
      get { return _user_facilities; }
      set { _user_facilities = value; }
    }

    /// <summary>
    /// Repeated field with a getter only. The serializer adds decoded items to this existing list
    /// instead of replacing it, so deserializing into an instance that already holds items appends
    /// to them. Each element is written with its own key, and an empty list writes nothing.
    /// </summary>
    private readonly List<int> _read_help_id = new List<int>();
    [ProtoMember(4, Name = @"read_help_id", DataFormat = DataFormat.TwosComplement)]
    public List<int> read_help_id
    {
      get { return _read_help_id; }
    }

    private readonly List<int> _message_flg_id = new List<int>();
    [ProtoMember(5, Name = @"message_flg_id", DataFormat = DataFormat.TwosComplement)]
    public List<int> message_flg_id
    {
      get { return _message_flg_id; }
    }

    /// <summary>
    /// The bool is a 0/1 varint. With DefaultValue(false) and a matching field default, false is
    /// omitted and reads back as false.
    /// </summary>
    private bool _update_fb_friend;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"update_fb_friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(false)]
    public bool update_fb_friend
    {
      get { return _update_fb_friend; }
      set { _update_fb_friend = value; }
    }

    /// <summary>
    /// Required, so a zero time is still written as key 0x38 followed by byte 0x00.
    /// </summary>
    private int _server_unix_time;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"server_unix_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int server_unix_time
    {
      get { return _server_unix_time; }
      set { _server_unix_time = value; }
    }

    private string _server_ip;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"server_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_ip
    {
      get { return _server_ip; }
      set { _server_ip = value; }
    }

    private string _server_version;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"server_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_version
    {
      get { return _server_version; }
      set { _server_version = value; }
    }

    /// <summary>
    /// Same get-only repeated pattern as read_help_id. Serializing a message that was built by
    /// appending to this list sends every element in list order.
    /// </summary>
    private readonly List<int> _randam_msg_serial_id = new List<int>();
    [ProtoMember(10, Name = @"randam_msg_serial_id", DataFormat = DataFormat.TwosComplement)]
    public List<int> randam_msg_serial_id
    {
      get { return _randam_msg_serial_id; }
    }

    /// <summary>
    /// Empty country_code is omitted on write and restored as "" on read, because the initializer
    /// and DefaultValue agree.
    /// </summary>
    private string _country_code = string.Empty;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string country_code
    {
      get { return _country_code; }
      set { _country_code = value; }
    }

    private LanguageType _language_type;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"language_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(LanguageType.LANGUAGE_TYPE_ENGLISH)]
    public LanguageType language_type
    {
      get { return _language_type; }
      set { _language_type = value; }
    }

    private string _help_id = string.Empty;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"help_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string help_id
    {
      get { return _help_id; }
      set { _help_id = value; }
    }
    /// <summary>
    /// default(InterruptStageStatusType) is the enum member whose value is 0. That value is omitted
    /// on write, so a peer that sends nothing here and one that sends 0 look the same to the
    /// reader.
    /// </summary>
    private Protocol.InterruptStageStatusType _interrupt_stage_status = default(Protocol.InterruptStageStatusType);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"interrupt_stage_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(Protocol.InterruptStageStatusType))]
    public Protocol.InterruptStageStatusType interrupt_stage_status
    {
      get { return _interrupt_stage_status; }
      set { _interrupt_stage_status = value; }
    }
    /// <summary>
    /// Zero is omitted and reads back as 0, so 0 cannot be told apart from "not sent".
    /// </summary>
    private int _dungeon_start_status = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"dungeon_start_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dungeon_start_status
    {
      get { return _dungeon_start_status; }
      set { _dungeon_start_status = value; }
    }
    private int _dungeon_floor_id = default(int);
    /// <summary>
    /// Tags 1–15 fit a one-byte key, but tag 16 gives (16&lt;&lt;3)|0 = 128, which needs two varint
    /// bytes (0x80 0x01).
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"dungeon_floor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dungeon_floor_id
    {
      get { return _dungeon_floor_id; }
      set { _dungeon_floor_id = value; }
    }
    /// <summary>
    /// Per-instance store for unknown fields, which works the same way as in the sample messages
    /// above.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Character-creation request. Fields 1–3 are required, and fields 4–6 are optional with defaults
  /// that their initializers match.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"C2S_CreateChara")]
  public class C2S_CreateChara:IExtensible
  {
    public C2S_CreateChara() {}

    private string _acc_id;
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.Default)]
    public string acc_id
    {
      get { return _acc_id; }
      set { _acc_id = value; }
    }

    private string _user_name;
    [ProtoMember(2, IsRequired = true, Name=@"user_name", DataFormat = DataFormat.Default)]
    public string user_name
    {
      get { return _user_name; }
      set { _user_name = value; }
    }

    private PlatformType _platform_type;
    [ProtoMember(3, IsRequired = true, Name=@"platform_type", DataFormat = DataFormat.TwosComplement)]
    public PlatformType platform_type
    {
      get { return _platform_type; }
      set { _platform_type = value; }
    }

    private string _onetime_auth_ticket = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"onetime_auth_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string onetime_auth_ticket
    {
      get { return _onetime_auth_ticket; }
      set { _onetime_auth_ticket = value; }
    }

    /// <summary>
    /// The initializer and DefaultValue both name GENDER_TYPE_MALE. A male value is therefore
    /// omitted on the wire yet still comes back as male, while any other gender is written
    /// explicitly.
    /// </summary>
    private GenderType _gender_type = GenderType.GENDER_TYPE_MALE;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gender_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(GenderType.GENDER_TYPE_MALE)]
    public GenderType gender_type
    {
      get { return _gender_type; }
      set { _gender_type = value; }
    }

    private string _country_code = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string country_code
    {
      get { return _country_code; }
      set { _country_code = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Creation response. Unlike S2C_Login, user_facilities, auth_ticket, server_unix_time and
  /// server_version are optional here, so each may be absent and fall back to null, "" or 0.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S2C_CreateChara")]
  public class S2C_CreateChara:IExtensible
  {
    public S2C_CreateChara() {}

    private long _user_id;
    [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    private int _chara_index;
    [ProtoMember(2, IsRequired = true, Name=@"chara_index", DataFormat = DataFormat.TwosComplement)]
    public int chara_index
    {
      get { return _chara_index; }
      set { _chara_index = value; }
    }

    /// <summary>
    /// The nested UserInfo is optional with a null default. A receiver that finds it null gets no
    /// user data from this message.
    /// </summary>
    private UserInfo _user_info;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public UserInfo user_info
    {
      get { return _user_info; }
      set { _user_info = value; }
    }

    private UserFacilities _user_facilities;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_facilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public UserFacilities user_facilities
    {
      get { return _user_facilities; }
      set { _user_facilities = value; }
    }

    private bool _update_fb_friend;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"update_fb_friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(false)]
    public bool update_fb_friend
    {
      get { return _update_fb_friend; }
      set { _update_fb_friend = value; }
    }

    private string _auth_ticket = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"auth_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string auth_ticket
    {
      get { return _auth_ticket; }
      set { _auth_ticket = value; }
    }

    /// <summary>
    /// Optional with default 0 here, whereas the same-named field in S2C_Login is required. A zero
    /// time is not written in this message.
    /// </summary>
    private int _server_unix_time = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"server_unix_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int server_unix_time
    {
      get { return _server_unix_time; }
      set { _server_unix_time = value; }
    }

    private string _server_version = string.Empty;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"server_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string server_version
    {
      get { return _server_version; }
      set { _server_version = value; }
    }

    private string _country_code = string.Empty;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string country_code
    {
      get { return _country_code; }
      set { _country_code = value; }
    }

    private LanguageType _language_type;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"language_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(LanguageType.LANGUAGE_TYPE_ENGLISH)]
    public LanguageType language_type
    {
      get { return _language_type; }
      set { _language_type = value; }
    }

    private string _help_id = string.Empty;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"help_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string help_id
    {
      get { return _help_id; }
      set { _help_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request that carries only a 64-bit id. It uses varint encoding, so small positive ids take few
  /// bytes and negative ones take 10.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"C2S_GetUserInfo")]
  public class C2S_GetUserInfo:IExtensible
  {
    public C2S_GetUserInfo() {}

    private long _user_id;
    [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps one required UserInfo sub-message under tag 1 (key byte 0x0A).
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S2C_GetUserInfo")]
  public class S2C_GetUserInfo:IExtensible
  {
    public S2C_GetUserInfo() {}

    private UserInfo _user_info;
    [ProtoMember(1, IsRequired = true, Name=@"user_info", DataFormat = DataFormat.Default)]
    public UserInfo user_info
    {
      get { return _user_info; }
      set { _user_info = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request made of four required scalars. The values are always written, even when in_bag is
  /// false or the ints are 0.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"C2S_GetUserItemInfo")]
  public class C2S_GetUserItemInfo:IExtensible
  {
    public C2S_GetUserItemInfo() {}

    /// <summary>
    /// The required bool is written as key 0x08 plus 0x00 or 0x01, so false still costs two bytes.
    /// </summary>
    private bool _in_bag;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"in_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool in_bag
    {
      get { return _in_bag; }
      set { _in_bag = value; }
    }

    private ItemType _item_type;
    [ProtoMember(2, IsRequired = true, Name=@"item_type", DataFormat = DataFormat.TwosComplement)]
    public ItemType item_type
    {
      get { return _item_type; }
      set { _item_type = value; }
    }

    /// <summary>
    /// offset and limit are signed varints with no range check in this class, so a negative value
    /// is accepted and sent as 10 bytes.
    /// </summary>
    private int _offset;
    [ProtoMember(3, IsRequired = true, Name=@"offset", DataFormat = DataFormat.TwosComplement)]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }

    private int _limit;
    [ProtoMember(4, IsRequired = true, Name=@"limit", DataFormat = DataFormat.TwosComplement)]
    public int limit
    {
      get { return _limit; }
      set { _limit = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response holding a get-only list of nested ItemInfo messages. Each item is its own
  /// length-delimited entry with key 0x0A, and zero items produce an empty message.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S2C_GetUserItemInfo")]
  public class S2C_GetUserItemInfo:IExtensible
  {
    public S2C_GetUserItemInfo() {}

    private readonly List<ItemInfo> _item_info = new List<ItemInfo>();
    [ProtoMember(1, Name = @"item_info", DataFormat = DataFormat.Default)]
    public List<ItemInfo> item_info
    {
      get { return _item_info; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request carrying one required user_id under tag 1.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"C2S_Logout")]
  public class C2S_Logout:IExtensible
  {
    public C2S_Logout() {}

    private long _user_id;
    [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields. With no stored extension data it serializes to zero bytes, and any bytes
  /// it receives are kept only in the extension buffer.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S2C_Logout")]
  public class S2C_Logout:IExtensible
  {

    public S2C_Logout() {}
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tags run 1, 2, 4, 5, and tag 3 is not assigned. Only matching numbers matter between peers, so
  /// a gap like this is legal.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"C2S_GetUserStageScore")]
  public class C2S_GetUserStageScore:IExtensible
  {
    public C2S_GetUserStageScore() {}

    private long _user_id;
    [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    private int _map_id;
    [ProtoMember(2, IsRequired = true, Name=@"map_id", DataFormat = DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }

    private int _stage_id;
    [ProtoMember(4, IsRequired = true, Name=@"stage_id", DataFormat = DataFormat.TwosComplement)]
    public int stage_id
    {
      get { return _stage_id; }
      set { _stage_id = value; }
    }

    private int _dungeon_id;
    [ProtoMember(5, IsRequired = true, Name=@"dungeon_id", DataFormat = DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tags are 1, 3 and 4, with 2 unassigned. These are not the same numbers that the request uses
  /// for map_id and stage_id, so the two messages cannot be read as each other.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S2C_GetUserStageScore")]
  public class S2C_GetUserStageScore:IExtensible
  {
    public S2C_GetUserStageScore() {}

    private int _map_id;
    [ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }

    private int _stage_id;
    [ProtoMember(3, IsRequired = true, Name=@"stage_id", DataFormat = DataFormat.TwosComplement)]
    public int stage_id
    {
      get { return _stage_id; }
      set { _stage_id = value; }
    }

    /// <summary>
    /// Required nested score message. The property and wire names use the camel-case form
    /// stageScore exactly as written.
    /// </summary>
    private StageScore _stageScore;
    [ProtoMember(4, IsRequired = true, Name=@"stageScore", DataFormat = DataFormat.Default)]
    public StageScore stageScore
    {
      get { return _stageScore; }
      set { _stageScore = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Ranking request. The first four fields are required, and ranking_type, offset and limit are
  /// optional and left out whenever they are 0.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"C2S_GetUserRanking")]
  public class C2S_GetUserRanking:IExtensible
  {
    public C2S_GetUserRanking() {}

    private long _user_id;
    [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    private int _map_id;
    [ProtoMember(2, IsRequired = true, Name=@"map_id", DataFormat = DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }

    private int _stage_id;
    [ProtoMember(4, IsRequired = true, Name=@"stage_id", DataFormat = DataFormat.TwosComplement)]
    public int stage_id
    {
      get { return _stage_id; }
      set { _stage_id = value; }
    }

    private int _dungeon_id;
    [ProtoMember(5, IsRequired = true, Name=@"dungeon_id", DataFormat = DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }

    /// <summary>
    /// Zero is both the initializer and DefaultValue. A request with ranking_type 0, offset 0 and
    /// limit 0 therefore sends only tags 1, 2, 4 and 5.
    /// </summary>
    private int _ranking_type = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ranking_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ranking_type
    {
      get { return _ranking_type; }
      set { _ranking_type = value; }
    }

    private int _offset = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int offset
    {
      get { return _offset; }
      set { _offset = value; }
    }

    private int _limit = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int limit
    {
      get { return _limit; }
      set { _limit = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Ranking response. map_id and stage_id are required, and the rankings form a repeated list.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"S2C_GetUserRanking")]
  public class S2C_GetUserRanking:IExtensible
  {
    public S2C_GetUserRanking() {}

    private int _map_id;
    [ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = DataFormat.TwosComplement)]
    public int map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }

    private int _stage_id;
    [ProtoMember(3, IsRequired = true, Name=@"stage_id", DataFormat = DataFormat.TwosComplement)]
    public int stage_id
    {
      get { return _stage_id; }
      set { _stage_id = value; }
    }

    /// <summary>
    /// Get-only list of StageRanking sub-messages, each written under key 0x22. Deserializing
    /// appends to this list, and an empty ranking writes nothing for tag 4.
    /// </summary>
    private readonly List<StageRanking> _stageRanking = new List<StageRanking>();
    [ProtoMember(4, Name = @"stageRanking", DataFormat = DataFormat.Default)]
    public List<StageRanking> stageRanking
    {
      get { return _stageRanking; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
