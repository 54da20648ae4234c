/*
 * Declares a protobuf-net message with three required fields: a bool at tag 1, an
 * InvitationStatusType enum at tag 2 and an int count at tag 3.
 */
using System;
using ProtoBuf;
namespace Protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2C_GetInvitationStatus")]
  public class S2C_GetInvitationStatus : global::ProtoBuf.IExtensible
  {
    public S2C_GetInvitationStatus() {}
    private bool _can_invitation;
    /// <summary>
    /// A required bool, so false is written as varint 0 rather than skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="can_invitation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool can_invitation
    {
      get { return _can_invitation; }
      set { _can_invitation = value; }
    }
    private InvitationStatusType _invitation_status_type;
    /// <summary>
    /// The enum is written as its underlying numeric value. Because the field is required, even a
    /// value of 0 is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="invitation_status_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public InvitationStatusType invitation_status_type
    {
      get { return _invitation_status_type; }
      set { _invitation_status_type = value; }
    }
    private int _invited_count;
    /// <summary>
    /// A required int. For example, 3 encodes as two bytes: the tag 3 key and a varint 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="invited_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
