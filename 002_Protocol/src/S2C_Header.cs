/*
 * Declares a protobuf-net message with a required ResultCode and a required message string at tags
 * 1 and 2. It also has an optional CriticalCode and an optional stack_trace string at tags 3 and
 * 4.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_Header")]
  public class S2C_Header : global::ProtoBuf.IExtensible
  {
    public S2C_Header() {}
    private ResultCode _result_code;
    /// <summary>
    /// A required enum, written as its numeric value every time, including 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="result_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResultCode result_code
    {
      get { return _result_code; }
      set { _result_code = value; }
    }
    private string _result_message;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="result_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string result_message
    {
      get { return _result_message; }
      set { _result_message = value; }
    }
    private CriticalCode _critical_code;
    /// <summary>
    /// Optional, so protobuf-net omits it when it equals CriticalCode.RESULT_CODE_SUCCESS, the
    /// declared DefaultValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="critical_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(CriticalCode.RESULT_CODE_SUCCESS)]
    public CriticalCode critical_code
    {
      get { return _critical_code; }
      set { _critical_code = value; }
    }
    /// <summary>
    /// Starts as string.Empty to match DefaultValue(""). An empty trace is therefore not written,
    /// and a message without tag 4 reads back as empty rather than null.
    /// </summary>
    private string _stack_trace = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="stack_trace", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stack_trace
    {
      get { return _stack_trace; }
      set { _stack_trace = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
