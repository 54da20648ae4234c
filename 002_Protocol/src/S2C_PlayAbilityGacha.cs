/*
 * Declares a protobuf-net message with two required ints, gem and gem_art, at tags 1 and 2, and a
 * required nested UserAbilityInfo at tag 3.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_PlayAbilityGacha")]
  public class S2C_PlayAbilityGacha : global::ProtoBuf.IExtensible
  {
    public S2C_PlayAbilityGacha() {}
    private int _gem;
    /// <summary>
    /// Required, so both counters are written even at 0. As plain varints, negative values cost ten
    /// bytes each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem
    {
      get { return _gem; }
      set { _gem = value; }
    }
    private int _gem_art;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gem_art
    {
      get { return _gem_art; }
      set { _gem_art = value; }
    }
    private UserAbilityInfo _info;
    /// <summary>
    /// The same UserAbilityInfo type as in S2C_GetUserAbility, serialised as a length-prefixed
    /// submessage.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserAbilityInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
