/*
 * Encodes and decodes a set of protobuf message types with protobuf-net, pairing each type with a
 * static Write that emits its fields to a ProtoWriter and a static Read that rebuilds it from a
 * ProtoReader. Writers emit known fields in ascending field-number order. Scalars are written
 * unconditionally, and lists are written as one length-delimited sub-item per element. Any unknown
 * fields kept from an earlier read are replayed last. Readers loop over field headers until the
 * message or enclosing sub-item ends, creating the object lazily and stashing unrecognized fields
 * as extension data. Nested element types go through their own Write/Read overloads, bracketed by
 * StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Protocol;
public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes map_id as field 1, then each chapter_data_list entry as field 2. The instance must be
    /// non-null, since calling GetType on null throws NullReferenceException.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserChapterData instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserChapterData typedInstance = instance;
        // Only the exact type is accepted, so a derived instance is rejected by
        // ThrowUnexpectedSubtype rather than written with just these fields.
        if (instance.GetType() != typeof(Protocol.S2C_GetUserChapterData)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserChapterData), instance.GetType());
        }
        int val = typedInstance.map_id;
        // The int is written even when it is zero: map_id = 0 becomes tag byte 0x08, that is (1 <<
        // 3) | 0 for varint, followed by 0x00. Under protobuf's int32 encoding, a negative value
        // takes ten varint bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        List<Protocol.ChapterData> list = typedInstance.chapter_data_list;
        // A null list and an empty list both write nothing for field 2, so the two cases look the
        // same to a reader.
        if (list != null)
        {
            List<Protocol.ChapterData>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext())
            {
                Protocol.ChapterData item = en.Current;{
                    // Each element gets its own field-2 header, tag 0x12 or (2 << 3) | 2 for
                    // length-delimited. A three-element list therefore produces three consecutive
                    // 0x12 records rather than one packed block.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves the length prefix, and EndSubItem fills it in once the
                    // nested Write has finished. The two calls must stay paired on the same token,
                    // or the prefix and the stream position fall out of step.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // Unknown fields captured by an earlier Read are re-emitted here, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Fills the instance that was passed in, or a new object when it is null. Fields may arrive in
    /// any order, because each header is dispatched through the switch as it is read.
    /// </summary>
    private static Protocol.S2C_GetUserChapterData Read(Protocol.S2C_GetUserChapterData instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the input. Inside a sub-item it also returns 0
        // at the end of the length-bounded range, which is how a nested Read knows to stop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        // The object is created only when its first field appears, and NoteObject
                        // registers it with the reader before any of its contents are read.
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserChapterData(), source);
                    }
                    // If field 1 appears more than once, each read overwrites the last, so the
                    // final map_id in the stream wins.
                    instance.map_id = source.ReadInt32();
                    break;
                }
                case 2:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserChapterData(), source);
                    }
                    List<Protocol.ChapterData> list = instance.chapter_data_list;
                    if (list == null)
                    {
                        list = new List<Protocol.ChapterData>();
                    }
                    // The current field number is saved so the loop below can read a run of
                    // same-numbered entries in one pass.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // StartSubItem reads the element's length prefix and confines the nested
                        // Read to those bytes. EndSubItem then checks that the element was read to
                        // its end and restores the outer limit.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the ChapterData reader build a fresh element for each
                        // entry.
                        Protocol.ChapterData item = Read((Protocol.ChapterData)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserChapterData(), source);
                    }
                    // Any field other than 1 or 2 is kept as extension data on the instance, so a
                    // later Write emits it again instead of dropping it.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // An empty message has no headers at all, yet this step still produces an object, so Read
        // never returns null.
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserChapterData(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes only the repeated coffin_data field, as field 1. With a null or empty list, only
    /// extension data is emitted, which may be nothing at all.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserCoffinData instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserCoffinData typedInstance = instance;
        if (instance.GetType() != typeof(Protocol.S2C_GetUserCoffinData)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserCoffinData), instance.GetType());
        }
        List<Protocol.CoffinData> list = typedInstance.coffin_data;
        if (list != null)
        {
            List<Protocol.CoffinData>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext())
            {
                Protocol.CoffinData item = en.Current;{
                    // Every element is preceded by tag 0x0A, that is (1 << 3) | 2.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Follows the same loop as the chapter reader, with field 1 as its only known field.
    /// </summary>
    private static Protocol.S2C_GetUserCoffinData Read(Protocol.S2C_GetUserCoffinData instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserCoffinData(), source);
                    }
                    List<Protocol.CoffinData> list = instance.coffin_data;
                    if (list == null)
                    {
                        list = new List<Protocol.CoffinData>();
                    }
                    // Field 1 entries that are adjacent are read as one run. A later field-1
                    // record separated by another field re-enters case 1 through the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each CoffinData is decoded from scratch inside its own length-bounded
                        // range.
                        Protocol.CoffinData item = Read((Protocol.CoffinData)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserCoffinData(), source);
                    }
                    // Every field number other than 1 is preserved for re-serialization.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // This step covers input with no fields, such as a zero-length sub-item.
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserCoffinData(), source);
        }
        return instance;
    }

    /// <summary>
    /// Has the same shape as the coffin writer, emitting each sequence_data element as a field-1
    /// sub-item.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserEndSequenceList instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserEndSequenceList typedInstance = instance;
        if (instance.GetType() != typeof(Protocol.S2C_GetUserEndSequenceList)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserEndSequenceList), instance.GetType());
        }
        List<Protocol.SequenceData> list = typedInstance.sequence_data;
        if (list != null)
        {
            List<Protocol.SequenceData>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext())
            {
                Protocol.SequenceData item = en.Current;{
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // The SequenceData overload writes the element's own fields inside the length
                    // reserved by StartSubItem.
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Decodes sequence_data entries from field 1 and keeps every other field as extension data.
    /// </summary>
    private static Protocol.S2C_GetUserEndSequenceList Read(Protocol.S2C_GetUserEndSequenceList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserEndSequenceList(), source);
                    }
                    List<Protocol.SequenceData> list = instance.sequence_data;
                    if (list == null)
                    {
                        list = new List<Protocol.SequenceData>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Protocol.SequenceData item = Read((Protocol.SequenceData)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserEndSequenceList(), source);
                    }
                    // Unknown fields are stored so that the Write overload above can replay them.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserEndSequenceList(), source);
        }
        return instance;
    }

    /// <summary>
    /// Emits user_simple_info entries as field-1 sub-items. The elements are encoded by the
    /// UserSimpleInfo overload, the same one the follower-list writer uses for its field 2.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserFacebookNotFriend instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserFacebookNotFriend typedInstance = instance;
        if (instance.GetType() != typeof(Protocol.S2C_GetUserFacebookNotFriend)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserFacebookNotFriend), instance.GetType());
        }
        List<Protocol.UserSimpleInfo> list = typedInstance.user_simple_info;
        if (list != null)
        {
            List<Protocol.UserSimpleInfo>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext())
            {
                Protocol.UserSimpleInfo item = en.Current;{
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // The nested element cannot be null at this point unless the list itself holds
                    // a null entry.
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Decodes field-1 UserSimpleInfo entries and keeps all other fields as extension data.
    /// </summary>
    private static Protocol.S2C_GetUserFacebookNotFriend Read(Protocol.S2C_GetUserFacebookNotFriend instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFacebookNotFriend(), source);
                    }
                    List<Protocol.UserSimpleInfo> list = instance.user_simple_info;
                    if (list == null)
                    {
                        list = new List<Protocol.UserSimpleInfo>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Builds a fresh UserSimpleInfo for each entry, and the element reader
                        // stops at the boundary set by StartSubItem.
                        Protocol.UserSimpleInfo item = Read((Protocol.UserSimpleInfo)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFacebookNotFriend(), source);
                    }
                    // Unknown fields are appended to the instance's extension data in the order
                    // they arrive.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFacebookNotFriend(), source);
        }
        return instance;
    }

    /// <summary>
    /// Emits link_user_info entries as field-1 sub-items through the LinkUserInfo overload, which
    /// the friend-list writer also uses.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserFellowshipRecord instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserFellowshipRecord typedInstance = instance;
        if (instance.GetType() != typeof(Protocol.S2C_GetUserFellowshipRecord)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserFellowshipRecord), instance.GetType());
        }
        List<Protocol.LinkUserInfo> list = typedInstance.link_user_info;
        if (list != null)
        {
            List<Protocol.LinkUserInfo>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext())
            {
                Protocol.LinkUserInfo item = en.Current;{
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Reads field-1 LinkUserInfo entries, and any other field goes to extension data.
    /// </summary>
    private static Protocol.S2C_GetUserFellowshipRecord Read(Protocol.S2C_GetUserFellowshipRecord instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFellowshipRecord(), source);
                    }
                    List<Protocol.LinkUserInfo> list = instance.link_user_info;
                    if (list == null)
                    {
                        list = new List<Protocol.LinkUserInfo>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each entry has its own length prefix, so one element's fields cannot
                        // spill into the next.
                        Protocol.LinkUserInfo item = Read((Protocol.LinkUserInfo)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFellowshipRecord(), source);
                    }
                    // Unrecognized fields are kept for a later Write.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFellowshipRecord(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes count as field 1, then info_list as field 2. Nothing ties count to the list length:
    /// each is written exactly as stored.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserFollowerList instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserFollowerList typedInstance = instance;
        if (instance.GetType() != typeof(Protocol.S2C_GetUserFollowerList)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserFollowerList), instance.GetType());
        }
        int val = typedInstance.count;
        // For example, count = 5 becomes 0x08 0x05, and count = 0 is still written as 0x08 0x00.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        List<Protocol.UserSimpleInfo> list = typedInstance.info_list;
        if (list != null)
        {
            List<Protocol.UserSimpleInfo>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext())
            {
                Protocol.UserSimpleInfo item = en.Current;{
                    // List elements carry tag 0x12, field 2 length-delimited, which keeps them
                    // apart from the count varint at field 1.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Reads count and info_list in whatever order they appear; everything else becomes extension
    /// data.
    /// </summary>
    private static Protocol.S2C_GetUserFollowerList Read(Protocol.S2C_GetUserFollowerList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFollowerList(), source);
                    }
                    // count is taken straight from the wire and is not compared with the number of
                    // entries that follow.
                    instance.count = source.ReadInt32();
                    break;
                }
                case 2:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFollowerList(), source);
                    }
                    List<Protocol.UserSimpleInfo> list = instance.info_list;
                    if (list == null)
                    {
                        list = new List<Protocol.UserSimpleInfo>();
                    }
                    // Saves the field number that TryReadFieldHeader below compares against, which
                    // is 2 here.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Protocol.UserSimpleInfo item = Read((Protocol.UserSimpleInfo)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFollowerList(), source);
                    }
                    // Fields other than 1 and 2 are retained as extension data.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFollowerList(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes friend_code as field 1 only when it is non-null. A null value leaves the field out,
    /// while an empty string writes tag 0x0A followed by a zero length.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserFriendCode instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserFriendCode typedInstance = instance;
        if (instance.GetType() != typeof(Protocol.S2C_GetUserFriendCode)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserFriendCode), instance.GetType());
        }
        string val = typedInstance.friend_code;
        if (val != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // WriteString emits the UTF-8 byte length as a varint, then the bytes themselves.
            ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Reads friend_code from field 1; if the field repeats, the last value read is kept.
    /// </summary>
    private static Protocol.S2C_GetUserFriendCode Read(Protocol.S2C_GetUserFriendCode instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFriendCode(), source);
                    }
                    string val = source.ReadString();
                    // Only a non-null result is assigned, so an existing friend_code is left in
                    // place when nothing is produced.
                    if (val != null)
                    {
                        instance.friend_code = val;
                    }
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFriendCode(), source);
                    }
                    // Every field other than 1 goes to extension data.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFriendCode(), source);
        }
        return instance;
    }

    /// <summary>
    /// Emits each user_info entry as a field-1 LinkUserInfo sub-item, followed by any extension
    /// data.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserFriendList instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserFriendList typedInstance = instance;
        if (instance.GetType() != typeof(Protocol.S2C_GetUserFriendList)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserFriendList), instance.GetType());
        }
        List<Protocol.LinkUserInfo> list = typedInstance.user_info;
        if (list != null)
        {
            List<Protocol.LinkUserInfo>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext())
            {
                Protocol.LinkUserInfo item = en.Current;{
                    // Tag 0x0A is written once per element, so N entries produce N separate
                    // records.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Reads field-1 LinkUserInfo entries and keeps all other fields as extension data.
    /// </summary>
    private static Protocol.S2C_GetUserFriendList Read(Protocol.S2C_GetUserFriendList instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFriendList(), source);
                    }
                    List<Protocol.LinkUserInfo> list = instance.user_info;
                    if (list == null)
                    {
                        list = new List<Protocol.LinkUserInfo>();
                    }
                    // Field 1 is saved so that only adjacent field-1 headers continue the run
                    // below.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Protocol.LinkUserInfo item = Read((Protocol.LinkUserInfo)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFriendList(), source);
                    }
                    // Unknown fields are preserved on the instance.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserFriendList(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the single nested user_info as field 1 only when it is set. When user_info is null,
    /// the message carries extension data at most.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserInfo instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserInfo typedInstance = instance;
        if (instance.GetType() != typeof(Protocol.S2C_GetUserInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserInfo), instance.GetType());
        }
        Protocol.UserInfo tmpQ = typedInstance.user_info;
        if (tmpQ != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // The nested UserInfo overload writes the fields inside a length prefix that is filled
            // in by EndSubItem.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmpQ, dest);
            Write(tmpQ, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Reads a single nested UserInfo from field 1 and keeps all other fields as extension data.
    /// </summary>
    private static Protocol.S2C_GetUserInfo Read(Protocol.S2C_GetUserInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserInfo(), source);
                    }
                    // The current user_info is handed to the nested reader, so a second field-1
                    // record merges into the object from the first rather than replacing it,
                    // following protobuf's rule for repeated singular message fields.
                    Protocol.UserInfo existing = instance.user_info;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    Protocol.UserInfo userInfo = Read(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // Only a non-null result is stored back onto the instance.
                    if (userInfo != null)
                    {
                        instance.user_info = userInfo;
                    }
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserInfo(), source);
                    }
                    // Anything other than field 1 goes to extension data.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserInfo(), source);
        }
        return instance;
    }

    /// <summary>
    /// Uses the same two-field layout as the follower list: item_box_count as field 1, then
    /// info_list entries as field-2 sub-items. There is no check that the count matches the list.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserItemBox instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserItemBox typedInstance = instance;
        if (instance.GetType() != typeof(Protocol.S2C_GetUserItemBox)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserItemBox), instance.GetType());
        }
        int val = typedInstance.item_box_count;
        // item_box_count is written even when it is 0; for example, 3 becomes 0x08 0x03.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        List<Protocol.ItemBoxInfo> list = typedInstance.info_list;
        if (list != null)
        {
            List<Protocol.ItemBoxInfo>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext())
            {
                Protocol.ItemBoxInfo item = en.Current;{
                    // Each ItemBoxInfo is framed by its own 0x12 tag and length prefix.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Reads item_box_count and the ItemBoxInfo entries in any order; all other fields go to
    /// extension data.
    /// </summary>
    private static Protocol.S2C_GetUserItemBox Read(Protocol.S2C_GetUserItemBox instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserItemBox(), source);
                    }
                    // If the count field repeats, the last value read wins.
                    instance.item_box_count = source.ReadInt32();
                    break;
                }
                case 2:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserItemBox(), source);
                    }
                    List<Protocol.ItemBoxInfo> list = instance.info_list;
                    if (list == null)
                    {
                        list = new List<Protocol.ItemBoxInfo>();
                    }
                    // The run below continues only while the next header is also field 2.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Protocol.ItemBoxInfo item = Read((Protocol.ItemBoxInfo)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserItemBox(), source);
                    }
                    // Fields other than 1 and 2 are retained as extension data.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserItemBox(), source);
        }
        return instance;
    }

    /// <summary>
    /// Emits each item_info entry as a field-1 ItemInfo sub-item, then any extension data.
    /// </summary>
    private static void Write(Protocol.S2C_GetUserItemInfo instance, ProtoBuf.ProtoWriter dest)
    {
        Protocol.S2C_GetUserItemInfo typedInstance = instance;
        if (instance.GetType() != typeof(Protocol.S2C_GetUserItemInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.S2C_GetUserItemInfo), instance.GetType());
        }
        List<Protocol.ItemInfo> list = typedInstance.item_info;
        if (list != null)
        {
            List<Protocol.ItemInfo>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext())
            {
                Protocol.ItemInfo item = en.Current;{
                    // Writes tag 0x0A, field 1 length-delimited, for each element.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(typedInstance, dest);
    }
    /// <summary>
    /// Reads field-1 ItemInfo entries and stores every other field as extension data.
    /// </summary>
    private static Protocol.S2C_GetUserItemInfo Read(Protocol.S2C_GetUserItemInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserItemInfo(), source);
                    }
                    List<Protocol.ItemInfo> list = instance.item_info;
                    if (list == null)
                    {
                        list = new List<Protocol.ItemInfo>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each entry is decoded into a new ItemInfo, bounded by its own length
                        // prefix.
                        Protocol.ItemInfo item = Read((Protocol.ItemInfo)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:{
                    if (instance == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserItemInfo(), source);
                    }
                    // Unknown fields are kept so a later Write can emit them again.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // An input with no fields still yields an empty S2C_GetUserItemInfo rather than null.
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new Protocol.S2C_GetUserItemInfo(), source);
        }
        return instance;
    }

}
