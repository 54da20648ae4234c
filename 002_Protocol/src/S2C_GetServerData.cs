/*
 * Declares a protobuf-net message carrying one required int, server_unix_time, at tag 1.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_GetServerData")]
  public class S2C_GetServerData : global::ProtoBuf.IExtensible
  {
    public S2C_GetServerData() {}
    private int _server_unix_time;
    /// <summary>
    /// Held in a 32-bit signed int, so it cannot exceed 2147483647. Because it is required, it is
    /// written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="server_unix_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int server_unix_time
    {
      get { return _server_unix_time; }
      set { _server_unix_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
