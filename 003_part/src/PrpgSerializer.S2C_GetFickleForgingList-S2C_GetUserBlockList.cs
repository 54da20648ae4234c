/*
 * Converts a series of server-to-client protocol messages to and from the protobuf wire format
 * with protobuf-net's low-level ProtoReader and ProtoWriter. Each message type gets a Write
 * method, a Read method, or both. Each Write first rejects subclasses, then emits the known fields
 * in field-number order, then re-emits any stored unknown fields. Each Read loops over field
 * headers, creates the message the first time any field appears, and keeps unknown fields as
 * extension data. Nested messages go through the matching Read or Write overload between
 * StartSubItem and EndSubItem calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Protocol;


public sealed partial class PrpgSerializer : TypeModel {

		/// <summary>
		/// Builds an S2C_GetFickleForgingList from the reader, or fills the instance passed in as
		/// a. Field 1 holds repeated nested ForgeItemInfo messages, field 2 a PayType enum, and
		/// fields 3 and 4 int32 values. Any other field number becomes extension data.
		/// </summary>
		private static Protocol.S2C_GetFickleForgingList Read(Protocol.S2C_GetFickleForgingList a, ProtoReader b)
		{
			// Declared outside the loop so the PayType switch below has a definitely assigned
			// value to store, even on the throwing default path.
			PayType payType = default(PayType);
			int num;
			// ReadFieldHeader returns 0 when no field is left in the current message or sub-item,
			// which ends the loop.
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					// The message is created only when the first field arrives, and NoteObject
					// registers the new instance with the reader. Every branch repeats this check
					// because any field number can come first.
					if (a == null)
					{
						a = new Protocol.S2C_GetFickleForgingList();
						ProtoReader.NoteObject(a, b);
					}
					List<Protocol.ForgeItemInfo> list = a.forge_item_info;
					if (list == null)
					{
						list = new List<Protocol.ForgeItemInfo>();
					}
					// Each element of a repeated message field has its own header. The captured
					// field number lets TryReadFieldHeader consume consecutive entries with the
					// same number in one pass. If other fields come between the entries, the outer
					// loop enters this branch again.
					int fieldNumber = b.FieldNumber;
					do
					{
						// Each element is a length-prefixed sub-message. The token from
						// StartSubItem must be handed back to EndSubItem so the reader returns to
						// the outer message's bounds.
						SubItemToken token = ProtoReader.StartSubItem(b);
						// Passing default makes the nested Read create a fresh ForgeItemInfo for
						// every element instead of merging into an existing one.
						Protocol.ForgeItemInfo item = Read(default(Protocol.ForgeItemInfo), b);
						ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
				else if (num == 2)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetFickleForgingList();
						ProtoReader.NoteObject(a, b);
					}
					// Wire value 0 maps to PAY_TYPE_GEM and 1 to PAY_TYPE_GOLD. For example, a
					// field-2 varint of 1 sets pay_type to PAY_TYPE_GOLD.
					int value = b.ReadInt32();
					switch (value)
					{
					case 0:
						payType = PayType.PAY_TYPE_GEM;
						break;
					case 1:
						payType = PayType.PAY_TYPE_GOLD;
						break;
					default:
						// Any other number, such as 2, is reported through the reader's enum
						// exception. The value is not stored as an unknown enum member.
						b.ThrowEnumException(typeof(PayType), value);
						break;
					}
					a.pay_type = payType;
				}
				else if (num == 3)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetFickleForgingList();
						ProtoReader.NoteObject(a, b);
					}
					a.use_gem = b.ReadInt32();
				}
				else if (num == 4)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetFickleForgingList();
						ProtoReader.NoteObject(a, b);
					}
					a.use_gold = b.ReadInt32();
				}
				else
				{
					// Unrecognised field numbers are kept on the message, so the matching Write
					// can emit them again through AppendExtensionData.
					if (a == null)
					{
						a = new Protocol.S2C_GetFickleForgingList();
						ProtoReader.NoteObject(a, b);
					}
					b.AppendExtensionData(a);
				}
			}
			// An input with no fields at all still yields a new, registered instance, so callers
			// never get null back.
			if (a == null)
			{
				a = new Protocol.S2C_GetFickleForgingList();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}

		/// <summary>
		/// Writes S2C_GetFriendApplication as one length-prefixed field-1 entry for each
		/// UserApplication in user_application, followed by any extension data.
		/// </summary>
		private static void Write(Protocol.S2C_GetFriendApplication a, ProtoWriter b)
		{
			// Only the exact type is accepted. A subclass instance throws, because this writer
			// knows nothing about fields a subtype might add.
			if (a.GetType() != typeof(Protocol.S2C_GetFriendApplication))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetFriendApplication), a.GetType());
			}
			// A null list and an empty list both produce no field-1 entries, so a reader cannot
			// tell the two apart.
			if (a.user_application != null)
			{
				List<Protocol.UserApplication> user_application = a.user_application;
				foreach (Protocol.UserApplication i in user_application)
				{
					// WireType.String is the length-delimited wire type, which embedded messages
					// use. StartSubItem and EndSubItem write the length prefix around the nested
					// Write.
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(i, b);
					Write(i, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
			// Extension data is written last, after the known fields, so the output is in
			// field-number order followed by the preserved unknown fields.
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// Reads S2C_GetFriendApplication: field 1 is a repeated UserApplication sub-message, and
		/// every other field becomes extension data.
		/// </summary>
		private static Protocol.S2C_GetFriendApplication Read(Protocol.S2C_GetFriendApplication a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetFriendApplication();
						ProtoReader.NoteObject(a, b);
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetFriendApplication();
						ProtoReader.NoteObject(a, b);
					}
					List<Protocol.UserApplication> list = a.user_application;
					if (list == null)
					{
						list = new List<Protocol.UserApplication>();
					}
					int fieldNumber = b.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						Protocol.UserApplication item = Read(default(Protocol.UserApplication), b);
						ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			}
			if (a == null)
			{
				a = new Protocol.S2C_GetFriendApplication();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}

		/// <summary>
		/// Writes S2C_GetInfomation as repeated length-prefixed InfomationData entries under field
		/// 1, then extension data.
		/// </summary>
		private static void Write(Protocol.S2C_GetInfomation a, ProtoWriter b)
		{
			if (a.GetType() != typeof(Protocol.S2C_GetInfomation))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetInfomation), a.GetType());
			}
			if (a.infomation_data != null)
			{
				List<Protocol.InfomationData> infomation_data = a.infomation_data;
				foreach (Protocol.InfomationData i in infomation_data)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(i, b);
					Write(i, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// Reads S2C_GetInfomation in the same way: consecutive field-1 sub-messages are read as
		/// InfomationData, and other fields go to extension data.
		/// </summary>
		private static Protocol.S2C_GetInfomation Read(Protocol.S2C_GetInfomation a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetInfomation();
						ProtoReader.NoteObject(a, b);
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetInfomation();
						ProtoReader.NoteObject(a, b);
					}
					List<Protocol.InfomationData> list = a.infomation_data;
					if (list == null)
					{
						list = new List<Protocol.InfomationData>();
					}
					int fieldNumber = b.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						Protocol.InfomationData item = Read(default(Protocol.InfomationData), b);
						ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			}
			if (a == null)
			{
				a = new Protocol.S2C_GetInfomation();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}

		/// <summary>
		/// Writes the user_simple_info list of S2C_GetInterestsStageStatus as repeated field-1
		/// UserSimpleInfo sub-messages.
		/// </summary>
		private static void Write(Protocol.S2C_GetInterestsStageStatus a, ProtoWriter b)
		{
			if (a.GetType() != typeof(Protocol.S2C_GetInterestsStageStatus))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetInterestsStageStatus), a.GetType());
			}
			if (a.user_simple_info != null)
			{
				List<Protocol.UserSimpleInfo> user_simple_info = a.user_simple_info;
				foreach (Protocol.UserSimpleInfo i in user_simple_info)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(i, b);
					Write(i, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// Reads S2C_GetInterestsStageStatus: field 1 elements are parsed as UserSimpleInfo, and
		/// all other fields are kept as extension data.
		/// </summary>
		private static Protocol.S2C_GetInterestsStageStatus Read(Protocol.S2C_GetInterestsStageStatus a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetInterestsStageStatus();
						ProtoReader.NoteObject(a, b);
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetInterestsStageStatus();
						ProtoReader.NoteObject(a, b);
					}
					List<Protocol.UserSimpleInfo> list = a.user_simple_info;
					if (list == null)
					{
						list = new List<Protocol.UserSimpleInfo>();
					}
					int fieldNumber = b.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						Protocol.UserSimpleInfo item = Read(default(Protocol.UserSimpleInfo), b);
						ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			}
			if (a == null)
			{
				a = new Protocol.S2C_GetInterestsStageStatus();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}

		/// <summary>
		/// Writes all three fields every time, even when they hold false or 0, so a reader always
		/// sees them on the wire.
		/// </summary>
		private static void Write(Protocol.S2C_GetInvitationStatus a, ProtoWriter b)
		{
			if (a.GetType() != typeof(Protocol.S2C_GetInvitationStatus))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetInvitationStatus), a.GetType());
			}
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteBoolean(a.can_invitation, b);
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			// The enum is written as its wire number. For example, INVITATION_STATUS_TYPE_WAIT
			// becomes varint 3, matching the mapping the Read method below uses.
			switch (a.invitation_status_type)
			{
			case InvitationStatusType.INVITATION_STATUS_TYPE_NONE:
				ProtoWriter.WriteInt32(0, b);
				break;
			case InvitationStatusType.INVITATION_STATUS_TYPE_GEM:
				ProtoWriter.WriteInt32(1, b);
				break;
			case InvitationStatusType.INVITATION_STATUS_TYPE_STAMINA:
				ProtoWriter.WriteInt32(2, b);
				break;
			case InvitationStatusType.INVITATION_STATUS_TYPE_WAIT:
				ProtoWriter.WriteInt32(3, b);
				break;
			case InvitationStatusType.INVITATION_STATUS_TYPE_STOP:
				ProtoWriter.WriteInt32(4, b);
				break;
			default:
				// A value outside the five listed members, such as one made by casting an
				// arbitrary int, makes the writer throw rather than emit an undefined number.
				ProtoWriter.ThrowEnumException(b, a.invitation_status_type);
				break;
			}
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(a.invited_count, b);
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// Reads S2C_GetInvitationStatus: field 1 is a bool, field 2 the InvitationStatusType enum,
		/// field 3 an int32, and anything else extension data.
		/// </summary>
		private static Protocol.S2C_GetInvitationStatus Read(Protocol.S2C_GetInvitationStatus a, ProtoReader b)
		{
			// Kept across loop iterations so the switch always has a definitely assigned value to
			// store.
			InvitationStatusType statusType = default(InvitationStatusType);
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (a == null)
							{
								a = new Protocol.S2C_GetInvitationStatus();
								ProtoReader.NoteObject(a, b);
							}
							b.AppendExtensionData(a);
						}
						else
						{
							if (a == null)
							{
								a = new Protocol.S2C_GetInvitationStatus();
								ProtoReader.NoteObject(a, b);
							}
							a.invited_count = b.ReadInt32();
						}
					}
					else
					{
						if (a == null)
						{
							a = new Protocol.S2C_GetInvitationStatus();
							ProtoReader.NoteObject(a, b);
						}
						// Wire values 0 through 4 map in order to NONE, GEM, STAMINA, WAIT and
						// STOP. For example, 4 gives INVITATION_STATUS_TYPE_STOP, and 5 throws.
						int value = b.ReadInt32();
						switch (value)
						{
						case 0:
							statusType = InvitationStatusType.INVITATION_STATUS_TYPE_NONE;
							break;
						case 1:
							statusType = InvitationStatusType.INVITATION_STATUS_TYPE_GEM;
							break;
						case 2:
							statusType = InvitationStatusType.INVITATION_STATUS_TYPE_STAMINA;
							break;
						case 3:
							statusType = InvitationStatusType.INVITATION_STATUS_TYPE_WAIT;
							break;
						case 4:
							statusType = InvitationStatusType.INVITATION_STATUS_TYPE_STOP;
							break;
						default:
							b.ThrowEnumException(typeof(InvitationStatusType), value);
							break;
						}
						a.invitation_status_type = statusType;
					}
				}
				else
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetInvitationStatus();
						ProtoReader.NoteObject(a, b);
					}
					// Field 1 is a varint, so ReadBoolean turns it into true or false.
					a.can_invitation = b.ReadBoolean();
				}
			}
			if (a == null)
			{
				a = new Protocol.S2C_GetInvitationStatus();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}

		/// <summary>
		/// Writes each sequence_id value as its own field-1 varint, which is the unpacked repeated
		/// form. Three ids produce three separate headers.
		/// </summary>
		private static void Write(Protocol.S2C_GetOpenSequenceInfoList a, ProtoWriter b)
		{
			if (a.GetType() != typeof(Protocol.S2C_GetOpenSequenceInfoList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetOpenSequenceInfoList), a.GetType());
			}
			if (a.sequence_id != null)
			{
				List<int> sequence_id = a.sequence_id;
				foreach (int i in sequence_id)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
					ProtoWriter.WriteInt32(i, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// Reads S2C_GetOpenSequenceInfoList. Field 1 is a repeated int32 that may come either
		/// packed or unpacked.
		/// </summary>
		private static Protocol.S2C_GetOpenSequenceInfoList Read(Protocol.S2C_GetOpenSequenceInfoList a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetOpenSequenceInfoList();
						ProtoReader.NoteObject(a, b);
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetOpenSequenceInfoList();
						ProtoReader.NoteObject(a, b);
					}
					List<int> list = a.sequence_id;
					if (list == null)
					{
						list = new List<int>();
					}
					// A length-delimited wire type on field 1 means the packed form, in which one
					// header covers a block of back-to-back varints.
					if (b.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						// HasSubValue keeps returning true until the packed block's length runs
						// out. For example, a block of three varints adds three ints.
						while (ProtoReader.HasSubValue(WireType.Variant, b))
						{
							list.Add(b.ReadInt32());
						}
						ProtoReader.EndSubItem(token, b);
					}
					else
					{
						// Unpacked form: each value has its own Variant header, and consecutive
						// ones are consumed here. This is the form the Write method above
						// produces.
						int fieldNumber = b.FieldNumber;
						do
						{
							list.Add(b.ReadInt32());
						}
						while (b.TryReadFieldHeader(fieldNumber));
					}
				}
			}
			if (a == null)
			{
				a = new Protocol.S2C_GetOpenSequenceInfoList();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}

		/// <summary>
		/// Writes the user_simple_info list of S2C_GetPartnershipCandidateList as repeated
		/// length-prefixed field-1 sub-messages.
		/// </summary>
		private static void Write(Protocol.S2C_GetPartnershipCandidateList a, ProtoWriter b)
		{
			if (a.GetType() != typeof(Protocol.S2C_GetPartnershipCandidateList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetPartnershipCandidateList), a.GetType());
			}
			if (a.user_simple_info != null)
			{
				List<Protocol.UserSimpleInfo> user_simple_info = a.user_simple_info;
				foreach (Protocol.UserSimpleInfo i in user_simple_info)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(i, b);
					Write(i, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// Reads S2C_GetPartnershipCandidateList: field 1 elements are parsed as UserSimpleInfo,
		/// and other fields become extension data.
		/// </summary>
		private static Protocol.S2C_GetPartnershipCandidateList Read(Protocol.S2C_GetPartnershipCandidateList a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetPartnershipCandidateList();
						ProtoReader.NoteObject(a, b);
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetPartnershipCandidateList();
						ProtoReader.NoteObject(a, b);
					}
					List<Protocol.UserSimpleInfo> list = a.user_simple_info;
					if (list == null)
					{
						list = new List<Protocol.UserSimpleInfo>();
					}
					int fieldNumber = b.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						Protocol.UserSimpleInfo item = Read(default(Protocol.UserSimpleInfo), b);
						ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			}
			if (a == null)
			{
				a = new Protocol.S2C_GetPartnershipCandidateList();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}

		/// <summary>
		/// Always writes server_unix_time as a field-1 int32 varint, even when it is 0. A negative
		/// value takes the full ten-byte varint form that protobuf uses for int32.
		/// </summary>
		private static void Write(Protocol.S2C_GetServerData a, ProtoWriter b)
		{
			if (a.GetType() != typeof(Protocol.S2C_GetServerData))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetServerData), a.GetType());
			}
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(a.server_unix_time, b);
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// Reads S2C_GetServerData: field 1 fills server_unix_time, and every other field is kept
		/// as extension data.
		/// </summary>
		private static Protocol.S2C_GetServerData Read(Protocol.S2C_GetServerData a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetServerData();
						ProtoReader.NoteObject(a, b);
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetServerData();
						ProtoReader.NoteObject(a, b);
					}
					a.server_unix_time = b.ReadInt32();
				}
			}
			if (a == null)
			{
				a = new Protocol.S2C_GetServerData();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}

		/// <summary>
		/// Writes S2C_GetSpellShopList as one length-prefixed SpellData sub-message for each
		/// spell_data entry under field 1.
		/// </summary>
		private static void Write(Protocol.S2C_GetSpellShopList a, ProtoWriter b)
		{
			if (a.GetType() != typeof(Protocol.S2C_GetSpellShopList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetSpellShopList), a.GetType());
			}
			if (a.spell_data != null)
			{
				List<Protocol.SpellData> spell_data = a.spell_data;
				foreach (Protocol.SpellData i in spell_data)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(i, b);
					Write(i, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// Reads S2C_GetSpellShopList: consecutive field-1 entries are parsed as SpellData, and
		/// other fields become extension data.
		/// </summary>
		private static Protocol.S2C_GetSpellShopList Read(Protocol.S2C_GetSpellShopList a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetSpellShopList();
						ProtoReader.NoteObject(a, b);
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetSpellShopList();
						ProtoReader.NoteObject(a, b);
					}
					List<Protocol.SpellData> list = a.spell_data;
					if (list == null)
					{
						list = new List<Protocol.SpellData>();
					}
					int fieldNumber = b.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						Protocol.SpellData item = Read(default(Protocol.SpellData), b);
						ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			}
			if (a == null)
			{
				a = new Protocol.S2C_GetSpellShopList();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}

		/// <summary>
		/// Writes the single nested UserAbilityInfo as field 1 only when info is set. A null info
		/// leaves the field off the wire entirely.
		/// </summary>
		private static void Write(Protocol.S2C_GetUserAbility a, ProtoWriter b)
		{
			if (a.GetType() != typeof(Protocol.S2C_GetUserAbility))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserAbility), a.GetType());
			}
			if (a.info != null)
			{
				Protocol.UserAbilityInfo info = a.info;
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(info, b);
				Write(info, b);
				ProtoWriter.EndSubItem(token, b);
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// Reads S2C_GetUserAbility, where field 1 is one embedded UserAbilityInfo rather than a
		/// list.
		/// </summary>
		private static Protocol.S2C_GetUserAbility Read(Protocol.S2C_GetUserAbility a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetUserAbility();
						ProtoReader.NoteObject(a, b);
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetUserAbility();
						ProtoReader.NoteObject(a, b);
					}
					// The existing info is passed into the nested Read, so a repeated field 1
					// merges into the same object instead of replacing it, as protobuf's merge
					// rule for embedded messages requires.
					Protocol.UserAbilityInfo userAbilityInfo = a.info;
					SubItemToken token = ProtoReader.StartSubItem(b);
					Protocol.UserAbilityInfo userAbilityInfo2 = Read(userAbilityInfo, b);
					ProtoReader.EndSubItem(token, b);
					Protocol.UserAbilityInfo userAbilityInfo3 = userAbilityInfo2;
					// info is assigned only when the nested Read returns a non-null result, so an
					// existing value is never overwritten with null.
					if (userAbilityInfo3 != null)
					{
						a.info = userAbilityInfo3;
					}
				}
			}
			if (a == null)
			{
				a = new Protocol.S2C_GetUserAbility();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}

		/// <summary>
		/// Writes the simple_user_info list of S2C_GetUserBlockList as repeated field-1
		/// UserSimpleInfo sub-messages, then extension data.
		/// </summary>
		private static void Write(Protocol.S2C_GetUserBlockList a, ProtoWriter b)
		{
			if (a.GetType() != typeof(Protocol.S2C_GetUserBlockList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserBlockList), a.GetType());
			}
			if (a.simple_user_info != null)
			{
				List<Protocol.UserSimpleInfo> simple_user_info = a.simple_user_info;
				foreach (Protocol.UserSimpleInfo i in simple_user_info)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(i, b);
					Write(i, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}

		/// <summary>
		/// Reads S2C_GetUserBlockList: field 1 elements are parsed as UserSimpleInfo, and other
		/// fields are kept as extension data. An input with no fields returns a new, empty
		/// instance.
		/// </summary>
		private static Protocol.S2C_GetUserBlockList Read(Protocol.S2C_GetUserBlockList a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetUserBlockList();
						ProtoReader.NoteObject(a, b);
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						a = new Protocol.S2C_GetUserBlockList();
						ProtoReader.NoteObject(a, b);
					}
					List<Protocol.UserSimpleInfo> list = a.simple_user_info;
					if (list == null)
					{
						list = new List<Protocol.UserSimpleInfo>();
					}
					int fieldNumber = b.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						Protocol.UserSimpleInfo item = Read(default(Protocol.UserSimpleInfo), b);
						ProtoReader.EndSubItem(token, b);
						list.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			}
			if (a == null)
			{
				a = new Protocol.S2C_GetUserBlockList();
				ProtoReader.NoteObject(a, b);
			}
			return a;
		}
}
