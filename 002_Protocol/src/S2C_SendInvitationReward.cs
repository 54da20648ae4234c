/*
 * Declares a protobuf-net message of seven required int fields at tags 1 to 7. Several names match
 * fields in S2C_DestroyPot and S2C_GetInvitationStatus, but the tag numbers differ. For example,
 * get_gem is tag 1 here and tag 2 in S2C_DestroyPot.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_SendInvitationReward")]
  public class S2C_SendInvitationReward : global::ProtoBuf.IExtensible
  {
    public S2C_SendInvitationReward() {}
    private int _get_gem;
    /// <summary>
    /// Required, so each of these ints is written on every serialisation, even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="get_gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int get_gem
    {
      get { return _get_gem; }
      set { _get_gem = value; }
    }
    private int _get_stamina;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="get_stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int get_stamina
    {
      get { return _get_stamina; }
      set { _get_stamina = value; }
    }
    private int _have_gem;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="have_gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_gem
    {
      get { return _have_gem; }
      set { _have_gem = value; }
    }
    private int _have_gem_art;
    /// <summary>
    /// have_gem_art follows have_gem at tag 4. Unlike S2C_DestroyPot, this message has no gold
    /// fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="have_gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_gem_art
    {
      get { return _have_gem_art; }
      set { _have_gem_art = value; }
    }
    private int _have_stamina;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="have_stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_stamina
    {
      get { return _have_stamina; }
      set { _have_stamina = value; }
    }
    private int _recover_stamina_sec;
    /// <summary>
    /// A plain varint int: 59 takes one byte, 3600 takes two, and a negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="recover_stamina_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int recover_stamina_sec
    {
      get { return _recover_stamina_sec; }
      set { _recover_stamina_sec = value; }
    }
    private int _invited_count;
    /// <summary>
    /// invited_count sits at tag 7 here and at tag 3 in S2C_GetInvitationStatus.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="invited_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int invited_count
    {
      get { return _invited_count; }
      set { _invited_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
