public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Serializes a C2S_CreateUserNpc as four protobuf fields: user_id (1), npc_id (2),
	/// recommend_user_id (3) and map_id (4). It then appends any unknown fields kept on the object
	/// as extension data.
	/// </summary>
	private static void Write(global::Protocol.C2S_CreateUserNpc obj, ProtoBuf.ProtoWriter writer)
	{
		// The exact-type comparison rejects subclasses as well as unrelated types. A derived
		// instance would otherwise be written with only the base fields, so ThrowUnexpectedSubtype
		// stops serialization instead.
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_CreateUserNpc))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_CreateUserNpc), ((object)obj).GetType());
		}
		// user_id and npc_id are written even when they are zero, so their headers are always
		// present in the output. Wire type 0 is varint encoding.
		long v = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt64(v, writer);
		int v2 = obj.npc_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt32(v2, writer);
		// A null list writes nothing for field 3. An empty list also writes nothing, because the
		// foreach body never runs, so a reader cannot tell the two apart.
		System.Collections.Generic.List<long> recommend_user_id = obj.recommend_user_id;
		if (recommend_user_id != null)
		{
			System.Collections.Generic.List<long> list = recommend_user_id;
			foreach (long item in list)
			{
				// Elements are written unpacked, with a field header repeated before every value.
				// For example, the list [7, 9] becomes two separate field-3 varints rather than
				// one length-prefixed block.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, writer);
				ProtoBuf.ProtoWriter.WriteInt64(item, writer);
			}
		}
		int v3 = obj.map_id;
		// map_id is omitted when it is zero. A reader that never sees field 4 leaves map_id at
		// whatever value its object already holds.
		if (v3 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType)0, writer);
			ProtoBuf.ProtoWriter.WriteInt32(v3, writer);
		}
		// Extension data goes out after the known fields. Unrecognised fields captured by Read are
		// therefore re-emitted, and a message survives a read/write round trip with them intact.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Deserializes a C2S_CreateUserNpc, merging into obj when one is passed in and otherwise
	/// creating a new instance. It returns the populated object, which is never null.
	/// </summary>
	private static global::Protocol.C2S_CreateUserNpc Read(global::Protocol.C2S_CreateUserNpc obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns zero or less at the end of the message or sub-message, which
		// ends the loop. Fields may arrive in any order, and each one is handled independently.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				// The instance is created lazily on the first field and registered with NoteObject
				// so the reader can track it. Every case repeats this guard because any field may
				// be the first one encountered.
				if (obj == null)
				{
					obj = new global::Protocol.C2S_CreateUserNpc();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				// When field 1 appears more than once, each read overwrites the previous value, so
				// the last occurrence wins.
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_CreateUserNpc();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				int npc_id = reader.ReadInt32();
				obj.npc_id = npc_id;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_CreateUserNpc();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				System.Collections.Generic.List<long> recommend_user_id = obj.recommend_user_id;
				if (recommend_user_id == null)
				{
					recommend_user_id = new System.Collections.Generic.List<long>();
				}
				// Both encodings of the repeated field are accepted. A non-String wire type means
				// unpacked varints, and wire type String means a packed, length-delimited block of
				// varints.
				if (reader.WireType != ProtoBuf.WireType.String)
				{
					int expectedField = reader.FieldNumber;
					// The first value's header is already consumed. TryReadFieldHeader then
					// consumes further headers only while they carry the same field number, so a
					// run like 3,3,3 is read in one pass and any other header is left for the
					// outer loop.
					do
					{
						recommend_user_id.Add(reader.ReadInt64());
					}
					while (reader.TryReadFieldHeader(expectedField));
				}
				else
				{
					// StartSubItem reads the length prefix. HasSubValue then stays true until that
					// many bytes are consumed, so a packed block of three varints adds exactly
					// three values.
					ProtoBuf.SubItemToken val = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue((ProtoBuf.WireType)0, reader))
					{
						recommend_user_id.Add(reader.ReadInt64());
					}
					// EndSubItem must pair with the StartSubItem token. It restores the outer
					// message's reading limit before parsing continues.
					ProtoBuf.ProtoReader.EndSubItem(val, reader);
				}
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_CreateUserNpc();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				int map_id = reader.ReadInt32();
				obj.map_id = map_id;
				break;
			}
			// Field numbers with no case here, such as 5 or higher, are stored as extension data
			// instead of being discarded.
			default:
				if (obj == null)
				{
					obj = new global::Protocol.C2S_CreateUserNpc();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				break;
			}
		}
		// An empty payload skips the loop entirely. This still yields a fresh default instance, so
		// callers always receive a non-null object.
		if (obj == null)
		{
			obj = new global::Protocol.C2S_CreateUserNpc();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Serializes a C2S_CreateUserPartnership. user_id (1) and target_user_id (2) are always
	/// written, while npc_id (3) is written only when non-zero.
	/// </summary>
	private static void Write(global::Protocol.C2S_CreateUserPartnership obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_CreateUserPartnership))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_CreateUserPartnership), ((object)obj).GetType());
		}
		long v = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt64(v, writer);
		long v2 = obj.target_user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt64(v2, writer);
		int v3 = obj.npc_id;
		if (v3 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, writer);
			ProtoBuf.ProtoWriter.WriteInt32(v3, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads fields 1 to 3 into a C2S_CreateUserPartnership, using the same lazy-creation and
	/// extension-data handling as the other readers. A later occurrence of a field overwrites an
	/// earlier one.
	/// </summary>
	private static global::Protocol.C2S_CreateUserPartnership Read(global::Protocol.C2S_CreateUserPartnership obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_CreateUserPartnership();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_CreateUserPartnership();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				long target_user_id = reader.ReadInt64();
				obj.target_user_id = target_user_id;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_CreateUserPartnership();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				int npc_id = reader.ReadInt32();
				obj.npc_id = npc_id;
				break;
			}
			default:
				if (obj == null)
				{
					obj = new global::Protocol.C2S_CreateUserPartnership();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_CreateUserPartnership();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// C2S_DestroyPot has no known fields, so after the type check the only bytes written are any
	/// preserved extension data.
	/// </summary>
	private static void Write(global::Protocol.C2S_DestroyPot obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_DestroyPot))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_DestroyPot), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// With no known fields, every field header read is passed straight to extension data, so there
	/// is no switch on the field number.
	/// </summary>
	private static global::Protocol.C2S_DestroyPot Read(global::Protocol.C2S_DestroyPot obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new global::Protocol.C2S_DestroyPot();
				ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_DestroyPot();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Serializes C2S_Echo's message as a length-delimited string (wire type 2).
	/// </summary>
	private static void Write(global::Protocol.C2S_Echo obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_Echo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_Echo), ((object)obj).GetType());
		}
		string message = obj.message;
		// Only a null message is skipped. An empty string still produces a header and a zero
		// length prefix.
		if (message != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)2, writer);
			ProtoBuf.ProtoWriter.WriteString(message, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads field 1 as the message. Unknown fields go to extension data.
	/// </summary>
	private static global::Protocol.C2S_Echo Read(global::Protocol.C2S_Echo obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_Echo();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				string text = reader.ReadString();
				// A null result from ReadString leaves any existing message on a merged object
				// unchanged rather than clearing it.
				if (text != null)
				{
					obj.message = text;
				}
				break;
			}
			default:
				if (obj == null)
				{
					obj = new global::Protocol.C2S_Echo();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_Echo();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Serializes C2S_EntryFacebookId. Both user_id (1) and facebook_id (2) are written as int64
	/// varints even when they are zero.
	/// </summary>
	private static void Write(global::Protocol.C2S_EntryFacebookId obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_EntryFacebookId))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_EntryFacebookId), ((object)obj).GetType());
		}
		long v = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt64(v, writer);
		long v2 = obj.facebook_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt64(v2, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads the two int64 fields of C2S_EntryFacebookId, with the last occurrence of each field
	/// winning.
	/// </summary>
	private static global::Protocol.C2S_EntryFacebookId Read(global::Protocol.C2S_EntryFacebookId obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_EntryFacebookId();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_EntryFacebookId();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				long facebook_id = reader.ReadInt64();
				obj.facebook_id = facebook_id;
				break;
			}
			default:
				if (obj == null)
				{
					obj = new global::Protocol.C2S_EntryFacebookId();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_EntryFacebookId();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Serializes serial_code as field 1. A null code writes nothing for the field, while an empty
	/// string is written with a zero length prefix.
	/// </summary>
	private static void Write(global::Protocol.C2S_EntrySerialCode obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_EntrySerialCode))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_EntrySerialCode), ((object)obj).GetType());
		}
		string serial_code = obj.serial_code;
		if (serial_code != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)2, writer);
			ProtoBuf.ProtoWriter.WriteString(serial_code, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads serial_code from field 1. A non-null string replaces the current value.
	/// </summary>
	private static global::Protocol.C2S_EntrySerialCode Read(global::Protocol.C2S_EntrySerialCode obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_EntrySerialCode();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.serial_code = text;
				}
				break;
			}
			default:
				if (obj == null)
				{
					obj = new global::Protocol.C2S_EntrySerialCode();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_EntrySerialCode();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Serializes C2S_ExpandUserStamina. user_id (1, int64) and item_id (2, int32) are both written
	/// unconditionally.
	/// </summary>
	private static void Write(global::Protocol.C2S_ExpandUserStamina obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_ExpandUserStamina))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ExpandUserStamina), ((object)obj).GetType());
		}
		long v = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt64(v, writer);
		int v2 = obj.item_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt32(v2, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads user_id and item_id. Other field numbers are kept as extension data for re-emission by
	/// Write.
	/// </summary>
	private static global::Protocol.C2S_ExpandUserStamina Read(global::Protocol.C2S_ExpandUserStamina obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_ExpandUserStamina();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_ExpandUserStamina();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				int item_id = reader.ReadInt32();
				obj.item_id = item_id;
				break;
			}
			default:
				if (obj == null)
				{
					obj = new global::Protocol.C2S_ExpandUserStamina();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_ExpandUserStamina();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Serializes C2S_ExtendItemBag's user_id (1) and extension_level (2), writing both even when
	/// zero.
	/// </summary>
	private static void Write(global::Protocol.C2S_ExtendItemBag obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_ExtendItemBag))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ExtendItemBag), ((object)obj).GetType());
		}
		long v = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt64(v, writer);
		int v2 = obj.extension_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt32(v2, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads user_id and extension_level into a new or supplied C2S_ExtendItemBag.
	/// </summary>
	private static global::Protocol.C2S_ExtendItemBag Read(global::Protocol.C2S_ExtendItemBag obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_ExtendItemBag();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_ExtendItemBag();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				int extension_level = reader.ReadInt32();
				obj.extension_level = extension_level;
				break;
			}
			default:
				if (obj == null)
				{
					obj = new global::Protocol.C2S_ExtendItemBag();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_ExtendItemBag();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Serializes C2S_ForgeFickleItem. user_id goes in field 1, then the two enums are written as
	/// explicit varint codes in fields 2 and 3.
	/// </summary>
	private static void Write(global::Protocol.C2S_ForgeFickleItem obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_ForgeFickleItem))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_ForgeFickleItem), ((object)obj).GetType());
		}
		long v = obj.user_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt64(v, writer);
		// The header is written before the value switch. An out-of-range forging_type therefore
		// throws after a header has been emitted, and the partial output must not be used.
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, writer);
		// Each enum member maps to a fixed wire number rather than to its numeric value in C#. For
		// example, FORGING_TYPE_PREMIOR always goes out as 2, and any unlisted value throws.
		switch (obj.forging_type)
		{
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)obj.forging_type);
			break;
		case global::Protocol.ForgingType.FORGING_TYPE_NONE:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case global::Protocol.ForgingType.FORGING_TYPE_NORMAL:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		case global::Protocol.ForgingType.FORGING_TYPE_PREMIOR:
			ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, writer);
		// pay_type uses the same explicit mapping: PAY_TYPE_GEM becomes 0 and PAY_TYPE_GOLD
		// becomes 1. Anything else raises an enum exception.
		switch (obj.pay_type)
		{
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)obj.pay_type);
			break;
		case global::Protocol.PayType.PAY_TYPE_GEM:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case global::Protocol.PayType.PAY_TYPE_GOLD:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads a C2S_ForgeFickleItem, turning the two integer codes back into enum members through
	/// explicit switches.
	/// </summary>
	private static global::Protocol.C2S_ForgeFickleItem Read(global::Protocol.C2S_ForgeFickleItem obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_ForgeFickleItem();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				long user_id = reader.ReadInt64();
				obj.user_id = user_id;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_ForgeFickleItem();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				int forgingValue = reader.ReadInt32();
				// Only the codes 0, 1 and 2 are accepted. A code such as 5 throws through
				// ThrowEnumException instead of producing an undefined enum value.
				switch (forgingValue)
				{
				default:
					reader.ThrowEnumException(typeof(global::Protocol.ForgingType), forgingValue);
					break;
				case 0:
					obj.forging_type = global::Protocol.ForgingType.FORGING_TYPE_NONE;
					break;
				case 1:
					obj.forging_type = global::Protocol.ForgingType.FORGING_TYPE_NORMAL;
					break;
				case 2:
					obj.forging_type = global::Protocol.ForgingType.FORGING_TYPE_PREMIOR;
					break;
				}
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_ForgeFickleItem();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				int payValue = reader.ReadInt32();
				// Only the codes 0 and 1 are valid for pay_type, so a message carrying 2 here
				// fails to deserialize.
				switch (payValue)
				{
				default:
					reader.ThrowEnumException(typeof(global::Protocol.PayType), payValue);
					break;
				case 0:
					obj.pay_type = global::Protocol.PayType.PAY_TYPE_GEM;
					break;
				case 1:
					obj.pay_type = global::Protocol.PayType.PAY_TYPE_GOLD;
					break;
				}
				break;
			}
			default:
				if (obj == null)
				{
					obj = new global::Protocol.C2S_ForgeFickleItem();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_ForgeFickleItem();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// C2S_GetAcquaintanceList has no known fields, so writing emits only preserved extension data.
	/// </summary>
	private static void Write(global::Protocol.C2S_GetAcquaintanceList obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_GetAcquaintanceList))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_GetAcquaintanceList), ((object)obj).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Every incoming field is unknown for this type and is stored as extension data. An empty
	/// input still returns a new instance.
	/// </summary>
	private static global::Protocol.C2S_GetAcquaintanceList Read(global::Protocol.C2S_GetAcquaintanceList obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new global::Protocol.C2S_GetAcquaintanceList();
				ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_GetAcquaintanceList();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Serializes C2S_GetAssetServerInfo. The platform_type enum goes in field 1 and bundle_version
	/// in field 2.
	/// </summary>
	private static void Write(global::Protocol.C2S_GetAssetServerInfo obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_GetAssetServerInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_GetAssetServerInfo), ((object)obj).GetType());
		}
		// As with the other enums, the header precedes the value. An unlisted platform_type throws
		// after the header has been written.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, writer);
		// The wire codes are NONE = 0, ANDROID = 1, IOS = 2 and WEBPLAYER = 3.
		switch (obj.platform_type)
		{
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)obj.platform_type);
			break;
		case global::Protocol.PlatformType.PLATFORM_TYPE_NONE:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case global::Protocol.PlatformType.PLATFORM_TYPE_ANDROID:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		case global::Protocol.PlatformType.PLATFORM_TYPE_IOS:
			ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
		case global::Protocol.PlatformType.PLATFORM_TYPE_WEBPLAYER:
			ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			break;
		}
		// bundle_version is written even when it is zero.
		int v = obj.bundle_version;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt32(v, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads platform_type and bundle_version. The platform code is validated against the four
	/// known values.
	/// </summary>
	private static global::Protocol.C2S_GetAssetServerInfo Read(global::Protocol.C2S_GetAssetServerInfo obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_GetAssetServerInfo();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				int platformValue = reader.ReadInt32();
				// A code outside 0 to 3 throws rather than being stored, so senders using a newer
				// platform code cannot be parsed by this reader.
				switch (platformValue)
				{
				default:
					reader.ThrowEnumException(typeof(global::Protocol.PlatformType), platformValue);
					break;
				case 0:
					obj.platform_type = global::Protocol.PlatformType.PLATFORM_TYPE_NONE;
					break;
				case 1:
					obj.platform_type = global::Protocol.PlatformType.PLATFORM_TYPE_ANDROID;
					break;
				case 2:
					obj.platform_type = global::Protocol.PlatformType.PLATFORM_TYPE_IOS;
					break;
				case 3:
					obj.platform_type = global::Protocol.PlatformType.PLATFORM_TYPE_WEBPLAYER;
					break;
				}
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_GetAssetServerInfo();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				int bundle_version = reader.ReadInt32();
				obj.bundle_version = bundle_version;
				break;
			}
			default:
				if (obj == null)
				{
					obj = new global::Protocol.C2S_GetAssetServerInfo();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_GetAssetServerInfo();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Serializes C2S_GetEventRanking's event_dungeon_id as field 1, always written, followed by
	/// extension data.
	/// </summary>
	private static void Write(global::Protocol.C2S_GetEventRanking obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::Protocol.C2S_GetEventRanking))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.C2S_GetEventRanking), ((object)obj).GetType());
		}
		int v = obj.event_dungeon_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, writer);
		ProtoBuf.ProtoWriter.WriteInt32(v, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads event_dungeon_id from field 1 and keeps any other fields as extension data. It always
	/// returns a non-null object.
	/// </summary>
	private static global::Protocol.C2S_GetEventRanking Read(global::Protocol.C2S_GetEventRanking obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					obj = new global::Protocol.C2S_GetEventRanking();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				int event_dungeon_id = reader.ReadInt32();
				obj.event_dungeon_id = event_dungeon_id;
				break;
			}
			default:
				if (obj == null)
				{
					obj = new global::Protocol.C2S_GetEventRanking();
					ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
				break;
			}
		}
		if (obj == null)
		{
			obj = new global::Protocol.C2S_GetEventRanking();
			ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
		}
		return obj;
	}
}
