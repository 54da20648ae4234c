public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes the message as a protobuf body in ascending field order: field 1 (user_id) and
    /// field 4 (current_gem) are always written, field 2 only when create_item_info is set, and
    /// field 3 once per material entry. The Read overload below decodes the same field numbers, so
    /// a change to a number or wire type here must also be made there.
    /// </summary>
    private static void Write(Protocol.C2S_SynthesisUserEquip message, ProtoBuf.ProtoWriter writer) {
        // Only the exact C2S_SynthesisUserEquip type is accepted; a derived instance makes
        // ThrowUnexpectedSubtype raise, because this writer emits only the fields of this class
        // and would drop anything a subclass adds.
        if (message.GetType() != typeof(Protocol.C2S_SynthesisUserEquip))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.C2S_SynthesisUserEquip), message.GetType());
        long userId = message.user_id;
        // Field 1 is written even when user_id is 0, so the value is always present on the wire,
        // unlike list_no and is_last in C2S_UpdateUserFacebookFriend.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
        Protocol.ItemInfo createItem = message.create_item_info;
        // A null create_item_info emits nothing for field 2, so a reader that fills an existing
        // instance keeps its previous value.
        if (createItem != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested ItemInfo so its bytes go out as one
            // length-delimited block under the field-2 header; the token from StartSubItem must be
            // passed to the matching EndSubItem, and the body in between is produced by the
            // ItemInfo overload of Write.
            ProtoBuf.SubItemToken createToken = ProtoBuf.ProtoWriter.StartSubItem(createItem, writer);
            Write(createItem, writer);
            ProtoBuf.ProtoWriter.EndSubItem(createToken, writer);
        }
        // The list is written unpacked: every element gets its own field-3 header and its own
        // length-delimited ItemInfo block. A null or empty list writes nothing, so three materials
        // produce three field-3 entries in list order.
        System.Collections.Generic.List<Protocol.ItemInfo> materials = message.material_item_info;
        if (materials != null) {
            System.Collections.Generic.List<Protocol.ItemInfo>.Enumerator enumerator = materials.GetEnumerator();
            {
                while (enumerator.MoveNext()) {
                    Protocol.ItemInfo item = default(Protocol.ItemInfo);
                    item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(itemToken, writer);
                }
            }
        }
        // current_gem is always written as field 4 with a varint, including when it is 0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(message.current_gem, writer);
        // Writes back any unknown fields that Read stored through AppendExtensionData, so data
        // with field numbers this code does not know survives a read and write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field headers until ReadFieldHeader returns 0 at the end of the message or sub-item.
    /// The target instance is created lazily on the first field, or at the end if there were no
    /// fields, and registered with NoteObject. A non-null message argument is filled in place and
    /// returned, so fields already set and absent from the input keep their values.
    /// </summary>
    private static Protocol.C2S_SynthesisUserEquip Read(Protocol.C2S_SynthesisUserEquip message, ProtoBuf.ProtoReader reader) {
        ProtoBuf.SubItemToken token = default(ProtoBuf.SubItemToken);
        int field = default(int);
        // Fields may arrive in any order and may repeat; for a scalar field the last occurrence
        // wins, because each case simply overwrites the member.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Field 4 is handled in this first switch and ends with continue, so it never reaches
            // the second switch; without the continue, its default case would also treat field 4
            // as unknown and store it as extension data.
            switch (field) {
                case 4: {
                    // Same lazy-creation step as the other cases: allocate the message only if the
                    // caller passed none, then register it with the reader.
                    if (message == null) { message = new global::Protocol.C2S_SynthesisUserEquip(); global::ProtoBuf.ProtoReader.NoteObject(message, reader); }
                    message.current_gem = reader.ReadInt32();
                    continue;
                }
            }
            switch (field) {
                // Each case repeats the null check because any field can be the first one seen;
                // the first to arrive creates the instance and later cases reuse it.
                case 1: if (message == null) {
                    Protocol.C2S_SynthesisUserEquip created = new Protocol.C2S_SynthesisUserEquip();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                long userId = default(long);
                userId = reader.ReadInt64();
                message.user_id = userId;
                break;
                case 2: if (message == null) {
                    Protocol.C2S_SynthesisUserEquip created = new Protocol.C2S_SynthesisUserEquip();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The current create_item_info is handed to the ItemInfo Read, in the same way
                // these Read methods fill a passed-in instance; the result is assigned back only
                // when it is non-null.
                Protocol.ItemInfo current = message.create_item_info;
                ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                Protocol.ItemInfo readItem = Read(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(itemToken, reader);
                Protocol.ItemInfo createItem = readItem;
                if (createItem != null)
                    message.create_item_info = createItem;
                break;
                case 3: if (message == null) {
                    Protocol.C2S_SynthesisUserEquip created = new Protocol.C2S_SynthesisUserEquip();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<Protocol.ItemInfo> materials = message.material_item_info;
                if (materials == null) {
                    materials = new System.Collections.Generic.List<Protocol.ItemInfo>();
                }
                // The field number is captured so the do-while can keep consuming consecutive
                // field-3 entries in one pass. TryReadFieldHeader advances only when the next
                // header carries the same number; otherwise the header is left for the outer while
                // loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<Protocol.ItemInfo> target = materials;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element is read with a null seed, so every repeated entry becomes a
                    // separate ItemInfo instead of being merged into the previous one.
                    Protocol.ItemInfo item = Read(default(Protocol.ItemInfo), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
                // Any field number not handled above, for example a field 5 from a newer sender,
                // is kept as extension data on the message and not discarded.
                default: if (message == null) {
                    Protocol.C2S_SynthesisUserEquip created = new Protocol.C2S_SynthesisUserEquip();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
                break;
            }
        }
        // An empty body with no fields still returns a new, registered instance, so callers never
        // receive null from this method.
        if (message == null) {
            Protocol.C2S_SynthesisUserEquip created = new Protocol.C2S_SynthesisUserEquip();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Same layout as the equip request, but field 2 carries base_item_info and there is no field
    /// 4; user_id is always written, while base_item_info and the materials are written only when
    /// present.
    /// </summary>
    private static void Write(Protocol.C2S_SynthesisUserItem message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Protocol.C2S_SynthesisUserItem))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.C2S_SynthesisUserItem), message.GetType());
        long userId = message.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
        Protocol.ItemInfo baseItem = message.base_item_info;
        if (baseItem != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // The nested base item is framed as one length-delimited sub-message; the token ties
            // StartSubItem to its EndSubItem.
            ProtoBuf.SubItemToken baseToken = ProtoBuf.ProtoWriter.StartSubItem(baseItem, writer);
            Write(baseItem, writer);
            ProtoBuf.ProtoWriter.EndSubItem(baseToken, writer);
        }
        // Unpacked repeated field 3 with one header per element; an empty or null list contributes
        // no bytes.
        System.Collections.Generic.List<Protocol.ItemInfo> materials = message.material_item_info;
        if (materials != null) {
            System.Collections.Generic.List<Protocol.ItemInfo>.Enumerator enumerator = materials.GetEnumerator();
            {
                while (enumerator.MoveNext()) {
                    Protocol.ItemInfo item = default(Protocol.ItemInfo);
                    item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(itemToken, writer);
                }
            }
        }
        // Re-emits unknown fields collected by the matching Read, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes fields 1 to 3 into a lazily created or caller-supplied instance; field numbers
    /// outside 1 to 3 go to extension data, and input with no fields still yields a new instance.
    /// </summary>
    private static Protocol.C2S_SynthesisUserItem Read(Protocol.C2S_SynthesisUserItem message, ProtoBuf.ProtoReader reader) {
        ProtoBuf.SubItemToken token = default(ProtoBuf.SubItemToken);
        int field = default(int);
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: if (message == null) {
                    Protocol.C2S_SynthesisUserItem created = new Protocol.C2S_SynthesisUserItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                long userId = default(long);
                userId = reader.ReadInt64();
                message.user_id = userId;
                break;
                case 2: if (message == null) {
                    Protocol.C2S_SynthesisUserItem created = new Protocol.C2S_SynthesisUserItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The existing base_item_info is passed as the seed for the nested Read, and the
                // result replaces the member only when it is non-null.
                Protocol.ItemInfo current = message.base_item_info;
                ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                Protocol.ItemInfo readItem = Read(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(itemToken, reader);
                Protocol.ItemInfo baseItem = readItem;
                if (baseItem != null)
                    message.base_item_info = baseItem;
                break;
                case 3: if (message == null) {
                    Protocol.C2S_SynthesisUserItem created = new Protocol.C2S_SynthesisUserItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<Protocol.ItemInfo> materials = message.material_item_info;
                if (materials == null) {
                    materials = new System.Collections.Generic.List<Protocol.ItemInfo>();
                }
                // Consecutive field-3 entries are consumed in this inner loop; when a different
                // field number follows, TryReadFieldHeader leaves it for the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<Protocol.ItemInfo> target = materials;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A null seed gives each material its own ItemInfo instance.
                    Protocol.ItemInfo item = Read(default(Protocol.ItemInfo), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
                default: if (message == null) {
                    Protocol.C2S_SynthesisUserItem created = new Protocol.C2S_SynthesisUserItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Unknown field numbers are kept as extension data so that the Write overload can
                // emit them again.
                reader.AppendExtensionData(message);
                break;
            }
        }
        // With no fields read and no instance supplied, a fresh, registered message is returned
        // instead of null.
        if (message == null) {
            Protocol.C2S_SynthesisUserItem created = new Protocol.C2S_SynthesisUserItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// user_id is always written; each facebook_id value becomes its own varint entry under field
    /// 2, written unpacked; list_no and is_last are written only when they differ from their
    /// defaults.
    /// </summary>
    private static void Write(Protocol.C2S_UpdateUserFacebookFriend message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Protocol.C2S_UpdateUserFacebookFriend))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.C2S_UpdateUserFacebookFriend), message.GetType());
        long userId = message.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
        System.Collections.Generic.List<long> friendIds = message.facebook_id;
        if (friendIds != null) {
            System.Collections.Generic.List<long>.Enumerator enumerator = friendIds.GetEnumerator();
            {
                while (enumerator.MoveNext()) {
                    long friendId = default(long);
                    friendId = enumerator.Current;
                    // Unpacked encoding: a list of three ids produces three field-2 headers, each
                    // followed by one varint.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt64(friendId, writer);
                }
            }
        }
        int listNo = message.list_no;
        // A list_no of 0 is skipped entirely, so a reader sees field 3 as absent and keeps
        // whatever the instance already holds, which for a new instance is 0.
        if (listNo != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(listNo, writer);
        }
        bool isLast = message.is_last;
        // is_last is written only when true; false is expressed by leaving field 4 out.
        if (isLast) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(isLast, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes fields 1 to 4. Field 2 accepts both repeated encodings, unpacked or packed, while
    /// the Write overload here produces only the unpacked form.
    /// </summary>
    private static Protocol.C2S_UpdateUserFacebookFriend Read(Protocol.C2S_UpdateUserFacebookFriend message, ProtoBuf.ProtoReader reader) {
        int field = default(int);
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: if (message == null) {
                    Protocol.C2S_UpdateUserFacebookFriend created = new Protocol.C2S_UpdateUserFacebookFriend();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                long userId = default(long);
                userId = reader.ReadInt64();
                message.user_id = userId;
                break;
                case 2: if (message == null) {
                    Protocol.C2S_UpdateUserFacebookFriend created = new Protocol.C2S_UpdateUserFacebookFriend();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<long> friendIds = message.facebook_id;
                if (friendIds == null) {
                    friendIds = new System.Collections.Generic.List<long>();
                }
                // A wire type other than String means unpacked varints: one value per header, with
                // further field-2 headers taken in the same inner loop.
                if (reader.WireType != ProtoBuf.WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        friendIds.Add(reader.ReadInt64());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // A String wire type means packed encoding, with all ids in one
                    // length-delimited block. Values are read while HasSubValue reports data left
                    // in the block, then EndSubItem closes it; for example, a block holding three
                    // varints yields three ids.
                    ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        friendIds.Add(reader.ReadInt64());
                    ProtoBuf.ProtoReader.EndSubItem(packedToken, reader);
                }
                break;
                case 3: if (message == null) {
                    Protocol.C2S_UpdateUserFacebookFriend created = new Protocol.C2S_UpdateUserFacebookFriend();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int listNo = default(int);
                // Field 3 has no presence check on read; whatever value arrives, including 0,
                // overwrites list_no.
                listNo = reader.ReadInt32();
                message.list_no = listNo;
                break;
                case 4: if (message == null) {
                    Protocol.C2S_UpdateUserFacebookFriend created = new Protocol.C2S_UpdateUserFacebookFriend();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                bool isLast = default(bool);
                // Field 4 is read as a varint boolean; since Write emits it only when true, its
                // absence leaves is_last at the instance's current value.
                isLast = reader.ReadBoolean();
                message.is_last = isLast;
                break;
                default: if (message == null) {
                    Protocol.C2S_UpdateUserFacebookFriend created = new Protocol.C2S_UpdateUserFacebookFriend();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Unknown fields are preserved as extension data.
                reader.AppendExtensionData(message);
                break;
            }
        }
        // An empty body still produces a registered instance, never null.
        if (message == null) {
            Protocol.C2S_UpdateUserFacebookFriend created = new Protocol.C2S_UpdateUserFacebookFriend();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes user_id, then every added item under field 2 and every removed item under field 3,
    /// each as its own length-delimited ItemInfo, then the change reason as field 4.
    /// </summary>
    private static void Write(Protocol.C2S_UpdateUserItem message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Protocol.C2S_UpdateUserItem))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.C2S_UpdateUserItem), message.GetType());
        long userId = message.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
        System.Collections.Generic.List<Protocol.ItemInfo> addItems = message.add_item_info;
        if (addItems != null) {
            System.Collections.Generic.List<Protocol.ItemInfo>.Enumerator addEnumerator = addItems.GetEnumerator();
            {
                while (addEnumerator.MoveNext()) {
                    Protocol.ItemInfo addItem = default(Protocol.ItemInfo);
                    addItem = addEnumerator.Current;
                    // Each added item gets its own field-2 header; order on the wire follows list
                    // order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken addToken = ProtoBuf.ProtoWriter.StartSubItem(addItem, writer);
                    Write(addItem, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(addToken, writer);
                }
            }
        }
        System.Collections.Generic.List<Protocol.ItemInfo> delItems = message.del_item_info;
        if (delItems != null) {
            System.Collections.Generic.List<Protocol.ItemInfo>.Enumerator delEnumerator = delItems.GetEnumerator();
            {
                while (delEnumerator.MoveNext()) {
                    Protocol.ItemInfo delItem = default(Protocol.ItemInfo);
                    delItem = delEnumerator.Current;
                    // Removed items use field 3 with the same per-element framing as the added
                    // items.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken delToken = ProtoBuf.ProtoWriter.StartSubItem(delItem, writer);
                    Write(delItem, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(delToken, writer);
                }
            }
        }
        Protocol.ChangeItemReason reason = message.change_item_reason;
        // Field 4 is written even when the reason is CHANGE_ITEM_REASON_NONE, which goes out as 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        Protocol.ChangeItemReason reasonValue = reason;
        // The enum is mapped explicitly to wire numbers: NONE to 0, CHANGE_ITEM_REASON_TRASH to 1,
        // CHANGEE_ITEM_REASON_DELIVERY to 2. Any other value raises ThrowEnumException, so adding
        // a member to ChangeItemReason needs a branch here and in both Read methods that decode
        // it.
        if (reasonValue != Protocol.ChangeItemReason.CHANGE_ITEM_REASON_NONE) {
            if (reasonValue == Protocol.ChangeItemReason.CHANGE_ITEM_REASON_TRASH)
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            else if (reasonValue == Protocol.ChangeItemReason.CHANGEE_ITEM_REASON_DELIVERY)
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            else
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, reasonValue);
        } else
            ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes user_id, the added and removed item lists, and the change reason. The reason's wire
    /// number is translated back through the same 0, 1, 2 table that Write uses.
    /// </summary>
    private static Protocol.C2S_UpdateUserItem Read(Protocol.C2S_UpdateUserItem message, ProtoBuf.ProtoReader reader) {
        ProtoBuf.SubItemToken token = default(ProtoBuf.SubItemToken);
        int field = default(int);
        // The reason local is declared once, before the loop; case 4 assigns it for each accepted
        // wire value before storing it on the message.
        Protocol.ChangeItemReason reason = default(Protocol.ChangeItemReason);
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: if (message == null) {
                    Protocol.C2S_UpdateUserItem created = new Protocol.C2S_UpdateUserItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                long userId = default(long);
                userId = reader.ReadInt64();
                message.user_id = userId;
                break;
                case 2: if (message == null) {
                    Protocol.C2S_UpdateUserItem created = new Protocol.C2S_UpdateUserItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<Protocol.ItemInfo> addItems = message.add_item_info;
                if (addItems == null) {
                    addItems = new System.Collections.Generic.List<Protocol.ItemInfo>();
                }
                // Consecutive field-2 headers are consumed together; a different number ends the
                // inner loop and returns control to ReadFieldHeader.
                int addFieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<Protocol.ItemInfo> target = addItems;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each added entry is decoded from a null seed, giving a new ItemInfo per
                    // element.
                    Protocol.ItemInfo item = Read(default(Protocol.ItemInfo), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(addFieldNumber));
                break;
                case 3: if (message == null) {
                    Protocol.C2S_UpdateUserItem created = new Protocol.C2S_UpdateUserItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<Protocol.ItemInfo> delItems = message.del_item_info;
                if (delItems == null) {
                    delItems = new System.Collections.Generic.List<Protocol.ItemInfo>();
                }
                // Same inner loop for field 3; a field-3 run separated by other fields is handled
                // by a later pass through this case.
                int delFieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<Protocol.ItemInfo> target = delItems;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Protocol.ItemInfo item = Read(default(Protocol.ItemInfo), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(delFieldNumber));
                break;
                case 4: if (message == null) {
                    Protocol.C2S_UpdateUserItem created = new Protocol.C2S_UpdateUserItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int reasonValue = default(int);
                reasonValue = reader.ReadInt32();
                // Example: a wire value of 2 becomes CHANGEE_ITEM_REASON_DELIVERY, and 0 becomes
                // CHANGE_ITEM_REASON_NONE; a value such as 3 is rejected with ThrowEnumException.
                if (reasonValue != 0) {
                    if (reasonValue == 1)
                        reason = Protocol.ChangeItemReason.CHANGE_ITEM_REASON_TRASH;
                    else if (reasonValue == 2)
                        reason = Protocol.ChangeItemReason.CHANGEE_ITEM_REASON_DELIVERY;
                    else
                        reader.ThrowEnumException(typeof(Protocol.ChangeItemReason), reasonValue);
                } else
                    reason = Protocol.ChangeItemReason.CHANGE_ITEM_REASON_NONE;
                message.change_item_reason = reason;
                break;
                default: if (message == null) {
                    Protocol.C2S_UpdateUserItem created = new Protocol.C2S_UpdateUserItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Fields other than 1 to 4 are stored as extension data.
                reader.AppendExtensionData(message);
                break;
            }
        }
        // Input with no fields returns a new, registered instance.
        if (message == null) {
            Protocol.C2S_UpdateUserItem created = new Protocol.C2S_UpdateUserItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// user_id, buy_type and param are always written, as fields 1, 2 and 3; bag items follow as
    /// repeated field 4, one length-delimited ItemInfo per entry.
    /// </summary>
    private static void Write(Protocol.C2S_UseUserGem message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Protocol.C2S_UseUserGem))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.C2S_UseUserGem), message.GetType());
        long userId = message.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(userId, writer);
        Protocol.DungeonBuyType buyType = message.buy_type;
        // buy_type is written even when it is BUY_TYPE_NONE, as 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        Protocol.DungeonBuyType buyTypeValue = buyType;
        // Wire mapping: NONE 0, HP_RECOVER 1, MONSTER_KILL 2, SEND_WAREHOUSE 3, ESCAPE 4. Any
        // other DungeonBuyType value raises ThrowEnumException, and this table must match the one
        // in the Read overload.
        if (buyTypeValue != Protocol.DungeonBuyType.BUY_TYPE_NONE) {
            if (buyTypeValue == Protocol.DungeonBuyType.BUY_TYPE_HP_RECOVER)
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            else if (buyTypeValue == Protocol.DungeonBuyType.BUY_TYPE_MONSTER_KILL)
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            else if (buyTypeValue == Protocol.DungeonBuyType.BUY_TYPE_SEND_WAREHOUSE)
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            else if (buyTypeValue == Protocol.DungeonBuyType.BUY_TYPE_ESCAPE)
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            else
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, buyTypeValue);
        } else
            ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        int param = message.param;
        // param is a plain int32 varint with no default skipping; 0 is still emitted.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(param, writer);
        System.Collections.Generic.List<Protocol.ItemInfo> bagItems = message.bag_item;
        if (bagItems != null) {
            System.Collections.Generic.List<Protocol.ItemInfo>.Enumerator enumerator = bagItems.GetEnumerator();
            {
                while (enumerator.MoveNext()) {
                    Protocol.ItemInfo item = default(Protocol.ItemInfo);
                    item = enumerator.Current;
                    // Each bag item gets its own field-4 header, so the list is written unpacked
                    // in list order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(itemToken, writer);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes fields 1 to 4 of the gem-use request into a lazily created or supplied instance,
    /// translating buy_type back through the same 0 to 4 table that Write uses.
    /// </summary>
    private static Protocol.C2S_UseUserGem Read(Protocol.C2S_UseUserGem message, ProtoBuf.ProtoReader reader) {
        ProtoBuf.SubItemToken token = default(ProtoBuf.SubItemToken);
        int field = default(int);
        Protocol.DungeonBuyType buyType = default(Protocol.DungeonBuyType);
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: if (message == null) {
                    Protocol.C2S_UseUserGem created = new Protocol.C2S_UseUserGem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                long userId = default(long);
                userId = reader.ReadInt64();
                message.user_id = userId;
                break;
                case 2: if (message == null) {
                    Protocol.C2S_UseUserGem created = new Protocol.C2S_UseUserGem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int buyTypeValue = default(int);
                buyTypeValue = reader.ReadInt32();
                // Example: a wire value of 3 maps to BUY_TYPE_SEND_WAREHOUSE; any value outside 0
                // to 4 is passed to ThrowEnumException.
                if (buyTypeValue == 0) {
                    buyType = Protocol.DungeonBuyType.BUY_TYPE_NONE;
                    message.buy_type = buyType;
                } else if (buyTypeValue == 1) {
                    buyType = Protocol.DungeonBuyType.BUY_TYPE_HP_RECOVER;
                    message.buy_type = buyType;
                } else if (buyTypeValue == 2) {
                    buyType = Protocol.DungeonBuyType.BUY_TYPE_MONSTER_KILL;
                    message.buy_type = buyType;
                } else if (buyTypeValue == 3) {
                    buyType = Protocol.DungeonBuyType.BUY_TYPE_SEND_WAREHOUSE;
                    message.buy_type = buyType;
                } else if (buyTypeValue == 4) {
                    buyType = Protocol.DungeonBuyType.BUY_TYPE_ESCAPE;
                    message.buy_type = buyType;
                } else {
                    reader.ThrowEnumException(typeof(Protocol.DungeonBuyType), buyTypeValue);
                    message.buy_type = buyType;
                }
                break;
                case 3: if (message == null) {
                    Protocol.C2S_UseUserGem created = new Protocol.C2S_UseUserGem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int param = default(int);
                // Field 3 simply overwrites param; if the field repeats, the last occurrence wins.
                param = reader.ReadInt32();
                message.param = param;
                break;
                case 4: if (message == null) {
                    Protocol.C2S_UseUserGem created = new Protocol.C2S_UseUserGem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<Protocol.ItemInfo> bagItems = message.bag_item;
                if (bagItems == null) {
                    bagItems = new System.Collections.Generic.List<Protocol.ItemInfo>();
                }
                // Consecutive field-4 entries are read in one pass; TryReadFieldHeader stops at
                // the first header with a different number.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<Protocol.ItemInfo> target = bagItems;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each bag entry is decoded from a null seed into its own ItemInfo.
                    Protocol.ItemInfo item = Read(default(Protocol.ItemInfo), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                break;
                default: if (message == null) {
                    Protocol.C2S_UseUserGem created = new Protocol.C2S_UseUserGem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Unknown field numbers are kept on the message as extension data.
                reader.AppendExtensionData(message);
                break;
            }
        }
        // When the body holds no fields, a new, registered instance is returned.
        if (message == null) {
            Protocol.C2S_UseUserGem created = new Protocol.C2S_UseUserGem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// Writes a ChangeItemReason value on its own as field 1, with the same wire table as the
    /// C2S_UpdateUserItem reason field: NONE 0, TRASH 1, DELIVERY 2, anything else raising
    /// ThrowEnumException.
    /// </summary>
    private static void Write(Protocol.ChangeItemReason value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        if (value != Protocol.ChangeItemReason.CHANGE_ITEM_REASON_NONE) {
            if (value == Protocol.ChangeItemReason.CHANGE_ITEM_REASON_TRASH)
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            else if (value == Protocol.ChangeItemReason.CHANGEE_ITEM_REASON_DELIVERY)
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            else
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        } else
            ProtoBuf.ProtoWriter.WriteInt32(0, writer);
    }

    /// <summary>
    /// Reads one int32 straight from the current position without reading a field header, so the
    /// caller must already have consumed the header. The number is mapped 0, 1, 2 to the enum
    /// members, and any other number goes to ThrowEnumException.
    /// </summary>
    private static Protocol.ChangeItemReason Read(Protocol.ChangeItemReason value, ProtoBuf.ProtoReader reader) {
        Protocol.ChangeItemReason result = default(Protocol.ChangeItemReason);
        int rawValue = default(int);
        rawValue = reader.ReadInt32();
        // Example: a raw value of 1 returns CHANGE_ITEM_REASON_TRASH; 0 returns
        // CHANGE_ITEM_REASON_NONE.
        if (rawValue != 0) {
            if (rawValue == 1)
                result = Protocol.ChangeItemReason.CHANGE_ITEM_REASON_TRASH;
            else if (rawValue == 2)
                result = Protocol.ChangeItemReason.CHANGEE_ITEM_REASON_DELIVERY;
            else {
                reader.ThrowEnumException(typeof(Protocol.ChangeItemReason), rawValue);
            }
        } else {
            result = Protocol.ChangeItemReason.CHANGE_ITEM_REASON_NONE;
        }
        return result;
    }

    /// <summary>
    /// Writes map_id as field 1, state as field 3 and flag as field 4; no field 2 is written for
    /// this message, and all three values are emitted even when zero.
    /// </summary>
    private static void Write(Protocol.ChapterData message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Protocol.ChapterData))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.ChapterData), message.GetType());
        int mapId = message.map_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(mapId, writer);
        Protocol.MapState state = message.state;
        // The state field uses number 3; a field 2 arriving from elsewhere would fall into the
        // Read default case and be kept as extension data.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        Protocol.MapState stateValue = state;
        // MAP_STATE_NONE is the only MapState value with a wire mapping here, written as 0; any
        // other value raises ThrowEnumException, so new states need a branch here and in Read.
        if (stateValue == Protocol.MapState.MAP_STATE_NONE)
            ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        else
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, stateValue);
        // flag is written as a plain int32 varint, with no skipping of 0.
        int flag = message.flag;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(flag, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes fields 1, 3 and 4; any other number, including 2, is kept as extension data.
    /// </summary>
    private static Protocol.ChapterData Read(Protocol.ChapterData message, ProtoBuf.ProtoReader reader) {
        int field = default(int);
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: if (message == null) {
                    Protocol.ChapterData created = new Protocol.ChapterData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // number is declared in the case-1 section, but C# scopes it to the whole switch
                // block, so cases 3 and 4 reuse it; each case assigns it before reading it.
                int number = default(int);
                number = reader.ReadInt32();
                message.map_id = number;
                break;
                case 3: if (message == null) {
                    Protocol.ChapterData created = new Protocol.ChapterData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                Protocol.MapState state = default(Protocol.MapState);
                number = reader.ReadInt32();
                // Only 0 is accepted and becomes MAP_STATE_NONE; any other wire value goes to
                // ThrowEnumException.
                if (number == 0)
                    state = Protocol.MapState.MAP_STATE_NONE;
                else
                    reader.ThrowEnumException(typeof(Protocol.MapState), number);
                message.state = state;
                break;
                case 4: if (message == null) {
                    Protocol.ChapterData created = new Protocol.ChapterData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                number = reader.ReadInt32();
                // flag takes the raw int32 with no range check, so any value, including negatives,
                // is stored as received.
                message.flag = number;
                break;
                default: if (message == null) {
                    Protocol.ChapterData created = new Protocol.ChapterData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Unknown fields, for example a field 2, are preserved on the message as extension
                // data.
                reader.AppendExtensionData(message);
                break;
            }
        }
        // An empty body still returns a new, registered ChapterData instance, never null.
        if (message == null) {
            Protocol.ChapterData created = new Protocol.ChapterData();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
}
