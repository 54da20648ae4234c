/*
 * Describes one information entry for the protobuf-net wire. An id, a banner URL, text, a limit
 * flag and a remaining-seconds count form the required core under tags 1 to 5. Tags 6 to 10 add
 * optional integers for position, start and end dates, and ordering. An optional field equal to 0
 * is left out when writing and reads back as 0 when absent, so a receiver cannot tell 0 apart from
 * missing. Tags received that this class does not declare survive a read-write round trip through
 * the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol {
     [global::ProtoBuf.ProtoContract(Name=@"InfomationData")]
    [global::System.Serializable]
    public class InfomationData : global::ProtoBuf.IExtensible {
      public InfomationData() {}
      private int _id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int id {
        get { return _id; }
        set { _id = value; }
      }
      private string _banner_url;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"banner_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string banner_url {
        get { return _banner_url; }
        set { _banner_url = value; }
      }
      private string _text;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string text {
        get { return _text; }
        set { _text = value; }
      }
      /// <summary>
      /// Encoded as a varint 0 or 1; because it is required, false is still written.
      /// </summary>
      private bool _is_limit;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"is_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool is_limit {
        get { return _is_limit; }
        set { _is_limit = value; }
      }
      /// <summary>
      /// Required, so a count of 0 is still put on the wire, unlike the optional fields that
      /// follow.
      /// </summary>
      private int _rest_second;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"rest_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int rest_second {
        get { return _rest_second; }
        set { _rest_second = value; }
      }
      private int _move_position;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"move_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int move_position {
        get { return _move_position; }
        set { _move_position = value; }
      }
      /// <summary>
      /// start_date and end_date are 32-bit ints on the wire, not DateTime values, and this class
      /// holds no conversion to a date.
      /// </summary>
      private int _start_date;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int start_date {
        get { return _start_date; }
        set { _start_date = value; }
      }
      private int _end_date;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int end_date {
        get { return _end_date; }
        set { _end_date = value; }
      }
      /// <summary>
      /// list_order and banner_rotation_order are plain ints; with DefaultValue 0, an entry left at
      /// 0 sends no bytes for them.
      /// </summary>
      private int _list_order;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"list_order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int list_order {
        get { return _list_order; }
        set { _list_order = value; }
      }
      private int _banner_rotation_order;
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"banner_rotation_order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int banner_rotation_order {
        get { return _banner_rotation_order; }
        set { _banner_rotation_order = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
