/*
 * Pairs a BuySpellType value and a count, under required tags 1 and 2, with an optional gem amount
 * under tag 3, as a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Protocol {
  [global::ProtoBuf.ProtoContract(Name=@"SpellData")]
  [global::System.Serializable]
  public class SpellData : global::ProtoBuf.IExtensible {
    public SpellData() {}
    private BuySpellType _buy_spell_type;
    /// <summary>
    /// The enum is written as its integer value in a varint, so both ends need the same numbering
    /// for BuySpellType.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buy_spell_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BuySpellType buy_spell_type {
      get { return _buy_spell_type; }
      set { _buy_spell_type = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// gem is left out on write when it is 0 and reads back as 0 when missing, so a gem amount of 0
    /// and an absent one look the same.
    /// </summary>
    private int _gem;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gem {
      get { return _gem; }
      set { _gem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }   
}
