/*
 * Declares a protobuf-net message with ten required int fields at tags 1 to 10 and a repeated
 * DailyMissionInfo list at tag 11. The get_ and have_ fields come in parallel groups for gold, gem
 * and stamina, and gold and gem each also have a have_..._art field. recover_stamina_sec and
 * today_destroy_count follow them. Every int is marked required, so all ten are written on each
 * serialisation whatever their value.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_DestroyPot")]
  public class S2C_DestroyPot : global::ProtoBuf.IExtensible
  {
    public S2C_DestroyPot() {}
    private int _get_gold;
    /// <summary>
    /// Tag numbers identify each field on the wire. Renumbering or reusing tags 1 to 10 breaks
    /// decoding against any peer that uses different numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="get_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int get_gold
    {
      get { return _get_gold; }
      set { _get_gold = value; }
    }
    private int _get_gem;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="get_gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int get_gem
    {
      get { return _get_gem; }
      set { _get_gem = value; }
    }
    private int _get_stamina;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="get_stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int get_stamina
    {
      get { return _get_stamina; }
      set { _get_stamina = value; }
    }
    private int _have_gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="have_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_gold
    {
      get { return _have_gold; }
      set { _have_gold = value; }
    }
    private int _have_gold_art;
    /// <summary>
    /// have_gold_art, at tag 5, sits between have_gold and have_gem. Like the others it is an
    /// ordinary int, and nothing here ties it to have_gold.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="have_gold_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_gold_art
    {
      get { return _have_gold_art; }
      set { _have_gold_art = value; }
    }
    private int _have_gem;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="have_gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_gem
    {
      get { return _have_gem; }
      set { _have_gem = value; }
    }
    private int _have_gem_art;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="have_gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_gem_art
    {
      get { return _have_gem_art; }
      set { _have_gem_art = value; }
    }
    private int _have_stamina;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="have_stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_stamina
    {
      get { return _have_stamina; }
      set { _have_stamina = value; }
    }
    private int _recover_stamina_sec;
    /// <summary>
    /// A plain int varint: a value such as 300 takes two bytes. A negative number takes ten,
    /// because TwosComplement does not zigzag-encode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="recover_stamina_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int recover_stamina_sec
    {
      get { return _recover_stamina_sec; }
      set { _recover_stamina_sec = value; }
    }
    private int _today_destroy_count;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="today_destroy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int today_destroy_count
    {
      get { return _today_destroy_count; }
      set { _today_destroy_count = value; }
    }
    /// <summary>
    /// A readonly list that starts empty. Deserialisation appends DailyMissionInfo entries to it,
    /// each as its own length-prefixed tag 11 submessage, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Protocol.DailyMissionInfo> _update_daily_mission = new global::System.Collections.Generic.List<Protocol.DailyMissionInfo>();
    [global::ProtoBuf.ProtoMember(11, Name=@"update_daily_mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Protocol.DailyMissionInfo> update_daily_mission
    {
      get { return _update_daily_mission; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
