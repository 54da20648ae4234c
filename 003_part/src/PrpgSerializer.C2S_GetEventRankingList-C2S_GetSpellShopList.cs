/*
 * Serialization routines for client-to-server request messages, written against protobuf-net's
 * ProtoWriter and ProtoReader. Each message type gets a static Write and a static Read. Write
 * rejects subclasses, emits the known fields as varint field headers and values, and then appends
 * any stored extension data. Read loops over field headers until the reader reports none are left,
 * assigns the fields it knows, and stores unknown ones as extension data. The target object is
 * created lazily on the first field, or at the end if no field arrived, and registered with
 * NoteObject. Enum fields are translated through explicit switches to fixed wire integers, and
 * values outside those cases throw in both directions.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PrpgSerializer : TypeModel {	private static void Write(Protocol.C2S_GetEventRankingList obj, ProtoWriter writer) {
// Only the exact type passes this check, because Write emits just the fields declared here. A
// subclass instance throws instead of being written with its extra fields dropped.
if(obj.GetType() != typeof(Protocol.C2S_GetEventRankingList)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetEventRankingList), obj.GetType());
}
{
// All four fields are written even when they are zero or false. An event_dungeon_id of 0 still
// produces header 1 followed by a single 0 varint byte.
int value = obj.event_dungeon_id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
{
bool value = obj.all;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
ProtoWriter.WriteBoolean(value, writer);
}
{
int value = obj.offset;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
{
int value = obj.limit;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
// Extension data is appended last. Unknown fields that Read captured on this object are therefore
// re-emitted after the known ones.
ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// obj can be an existing instance to merge into, or null. Fields present in the input overwrite
/// their members, and members whose fields are absent keep their current values.
/// </summary>
private static Protocol.C2S_GetEventRankingList Read(Protocol.C2S_GetEventRankingList obj, ProtoReader reader) {
int fieldNumber;
// ReadFieldHeader returns 0 when the message has no more fields, which ends the loop. Fields are
// accepted in any order, and a repeated field number leaves its last value.
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
// The same create-and-NoteObject block appears in every case, so whichever field arrives first
// creates the instance. After that, obj is non-null and the block is skipped.
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetEventRankingList(), reader);
}
int value = reader.ReadInt32();
obj.event_dungeon_id = value;
continue;
}
case 2: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetEventRankingList(), reader);
}
bool value = reader.ReadBoolean();
obj.all = value;
continue;
}
case 3: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetEventRankingList(), reader);
}
int value = reader.ReadInt32();
obj.offset = value;
continue;
}
case 4: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetEventRankingList(), reader);
}
int value = reader.ReadInt32();
obj.limit = value;
continue;
}
// Any field number not listed above, such as 9, is kept as extension data on the object instead of
// being discarded. Write can then emit it again.
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetEventRankingList(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
// An input with no fields at all still returns a new default instance, never null.
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetEventRankingList(), reader);
}
return obj;
}	private static void Write(Protocol.C2S_GetExcellentUserInfo obj, ProtoWriter writer) {
if(obj.GetType() != typeof(Protocol.C2S_GetExcellentUserInfo)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetExcellentUserInfo), obj.GetType());
}
{
// The long user_id is written as an Int64 varint under field 1, and map_id as an Int32 under field
// 2. Both are written even when zero.
long value = obj.user_id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(value, writer);
}
{
int value = obj.map_id;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
ProtoWriter.AppendExtensionData(obj, writer);
}
private static Protocol.C2S_GetExcellentUserInfo Read(Protocol.C2S_GetExcellentUserInfo obj, ProtoReader reader) {
int fieldNumber;
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetExcellentUserInfo(), reader);
}
long value = reader.ReadInt64();
obj.user_id = value;
continue;
}
case 2: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetExcellentUserInfo(), reader);
}
int value = reader.ReadInt32();
obj.map_id = value;
continue;
}
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetExcellentUserInfo(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetExcellentUserInfo(), reader);
}
return obj;
}	private static void Write(Protocol.C2S_GetFickleForgingList obj, ProtoWriter writer) {
if(obj.GetType() != typeof(Protocol.C2S_GetFickleForgingList)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetFickleForgingList), obj.GetType());
}
{
long value = obj.user_id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(value, writer);
}
{
// Enum members are mapped by name to the wire integers 0 to 2 rather than by casting. A value
// outside those members, such as (ForgingType)5, reaches ThrowEnumException and nothing is written
// for the value.
Protocol.ForgingType value = obj.forging_type;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
switch(value) {
case Protocol.ForgingType.FORGING_TYPE_NONE:
ProtoWriter.WriteInt32(0, writer); break;
case Protocol.ForgingType.FORGING_TYPE_NORMAL:
ProtoWriter.WriteInt32(1, writer); break;
case Protocol.ForgingType.FORGING_TYPE_PREMIOR:
ProtoWriter.WriteInt32(2, writer); break;
default:
ProtoWriter.ThrowEnumException(writer, value); break;
}
}
ProtoWriter.AppendExtensionData(obj, writer);
}
private static Protocol.C2S_GetFickleForgingList Read(Protocol.C2S_GetFickleForgingList obj, ProtoReader reader) {
int fieldNumber;
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetFickleForgingList(), reader);
}
long value = reader.ReadInt64();
obj.user_id = value;
continue;
}
case 2: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetFickleForgingList(), reader);
}
// value starts at the enum default so that it is definitely assigned after the switch. The
// compiler does not treat the ThrowEnumException call as ending the default branch.
Protocol.ForgingType value = default(Protocol.ForgingType);
// Wire 1 becomes FORGING_TYPE_NORMAL. A wire value of 3 matches no case and goes to
// ThrowEnumException.
int num = reader.ReadInt32();
switch(num)
{
          	case 0: value = Protocol.ForgingType.FORGING_TYPE_NONE; break;
          	case 1: value = Protocol.ForgingType.FORGING_TYPE_NORMAL; break;
          	case 2: value = Protocol.ForgingType.FORGING_TYPE_PREMIOR; break;
          	default: reader.ThrowEnumException(typeof(Protocol.ForgingType), num); break;
          }
obj.forging_type = value;
continue;
}
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetFickleForgingList(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetFickleForgingList(), reader);
}
return obj;
}	private static void Write(Protocol.C2S_GetFriendApplication obj, ProtoWriter writer) {
if(obj.GetType() != typeof(Protocol.C2S_GetFriendApplication)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetFriendApplication), obj.GetType());
}
{
long value = obj.user_id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(value, writer);
}
{
// Unlike the earlier messages, is_recipient is written only when true. On read, the field's
// absence leaves the member at its existing value, which is false on a new instance.
bool value = obj.is_recipient;
if(value) {
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
ProtoWriter.WriteBoolean(value, writer);
}
}
{
// limit and offset are omitted when zero. With both at zero and is_recipient false, the output
// holds only field 1.
int value = obj.limit;
if(value != 0) {
ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
}
{
// Field 4 carries offset here, while field 3 carries limit. C2S_GetEventRankingList uses the
// opposite order, so the field numbers must not be copied between the two messages.
int value = obj.offset;
if(value != 0) {
ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
}
ProtoWriter.AppendExtensionData(obj, writer);
}
private static Protocol.C2S_GetFriendApplication Read(Protocol.C2S_GetFriendApplication obj, ProtoReader reader) {
int fieldNumber;
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetFriendApplication(), reader);
}
long value = reader.ReadInt64();
obj.user_id = value;
continue;
}
case 2: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetFriendApplication(), reader);
}
bool value = reader.ReadBoolean();
obj.is_recipient = value;
continue;
}
case 3: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetFriendApplication(), reader);
}
int value = reader.ReadInt32();
obj.limit = value;
continue;
}
case 4: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetFriendApplication(), reader);
}
int value = reader.ReadInt32();
obj.offset = value;
continue;
}
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetFriendApplication(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetFriendApplication(), reader);
}
return obj;
}	private static void Write(Protocol.C2S_GetInfomation obj, ProtoWriter writer) {
if(obj.GetType() != typeof(Protocol.C2S_GetInfomation)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetInfomation), obj.GetType());
}
{
long value = obj.user_id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(value, writer);
}
{
// Four enum members map to the wire integers 0 to 3. Any other value throws before the value is
// written.
Protocol.InfomationType value = obj.infomation_type;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
switch(value) {
case Protocol.InfomationType.INFOMATION_TYPE_NONE:
ProtoWriter.WriteInt32(0, writer); break;
case Protocol.InfomationType.INFOMATION_TYPE_ALL:
ProtoWriter.WriteInt32(1, writer); break;
case Protocol.InfomationType.INFOMATION_TYPE_INFO_LIST:
ProtoWriter.WriteInt32(2, writer); break;
case Protocol.InfomationType.INFOMATION_TYPE_ROTATION_BANNAR:
ProtoWriter.WriteInt32(3, writer); break;
default:
ProtoWriter.ThrowEnumException(writer, value); break;
}
}
{
// offset and limit are written unconditionally as fields 3 and 4, even when zero.
// C2S_GetFriendApplication instead omits zero values.
int value = obj.offset;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
{
int value = obj.limit;
ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
ProtoWriter.AppendExtensionData(obj, writer);
}
private static Protocol.C2S_GetInfomation Read(Protocol.C2S_GetInfomation obj, ProtoReader reader) {
int fieldNumber;
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInfomation(), reader);
}
long value = reader.ReadInt64();
obj.user_id = value;
continue;
}
case 2: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInfomation(), reader);
}
Protocol.InfomationType value = default(Protocol.InfomationType);
int num = reader.ReadInt32();
switch(num)
{
          	// Wire integers 0 to 3 map back to the same members used by Write. Anything else, such
          	// as -1, throws.
          	case 0: value = Protocol.InfomationType.INFOMATION_TYPE_NONE; break;
          	case 1: value = Protocol.InfomationType.INFOMATION_TYPE_ALL; break;
          	case 2: value = Protocol.InfomationType.INFOMATION_TYPE_INFO_LIST; break;
          	case 3: value = Protocol.InfomationType.INFOMATION_TYPE_ROTATION_BANNAR; break;
          	default: reader.ThrowEnumException(typeof(Protocol.InfomationType), num); break;
          }
obj.infomation_type = value;
continue;
}
case 3: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInfomation(), reader);
}
int value = reader.ReadInt32();
obj.offset = value;
continue;
}
case 4: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInfomation(), reader);
}
int value = reader.ReadInt32();
obj.limit = value;
continue;
}
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInfomation(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInfomation(), reader);
}
return obj;
}	private static void Write(Protocol.C2S_GetInterestsStageStatus obj, ProtoWriter writer) {
if(obj.GetType() != typeof(Protocol.C2S_GetInterestsStageStatus)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetInterestsStageStatus), obj.GetType());
}
{
long value = obj.user_id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(value, writer);
}
{
int value = obj.map_id;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
{
// limit and offset use field numbers 4 and 5, and field 3 is neither written nor read by these
// methods. Both are omitted when zero.
int value = obj.limit;
if(value != 0) {
ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
}
{
int value = obj.offset;
if(value != 0) {
ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
}
ProtoWriter.AppendExtensionData(obj, writer);
}
private static Protocol.C2S_GetInterestsStageStatus Read(Protocol.C2S_GetInterestsStageStatus obj, ProtoReader reader) {
int fieldNumber;
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInterestsStageStatus(), reader);
}
long value = reader.ReadInt64();
obj.user_id = value;
continue;
}
case 2: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInterestsStageStatus(), reader);
}
int value = reader.ReadInt32();
obj.map_id = value;
continue;
}
// There is no case 3, so an incoming field 3 falls to the default branch and is stored as
// extension data.
case 4: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInterestsStageStatus(), reader);
}
int value = reader.ReadInt32();
obj.limit = value;
continue;
}
case 5: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInterestsStageStatus(), reader);
}
int value = reader.ReadInt32();
obj.offset = value;
continue;
}
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInterestsStageStatus(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInterestsStageStatus(), reader);
}
return obj;
}	private static void Write(Protocol.C2S_GetInvitationStatus obj, ProtoWriter writer) {
if(obj.GetType() != typeof(Protocol.C2S_GetInvitationStatus)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetInvitationStatus), obj.GetType());
}
// This message declares no fields, so its output consists only of any stored extension data. That
// output can be empty.
ProtoWriter.AppendExtensionData(obj, writer);
}
/// <summary>
/// With no known fields, every header goes to the default branch. An empty input returns a fresh
/// instance through the block after the loop.
/// </summary>
private static Protocol.C2S_GetInvitationStatus Read(Protocol.C2S_GetInvitationStatus obj, ProtoReader reader) {
int fieldNumber;
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInvitationStatus(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetInvitationStatus(), reader);
}
return obj;
}	private static void Write(Protocol.C2S_GetOpenSequenceInfoList obj, ProtoWriter writer) {
if(obj.GetType() != typeof(Protocol.C2S_GetOpenSequenceInfoList)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetOpenSequenceInfoList), obj.GetType());
}
{
// user_id is the only field and is always written, so even an id of 0 produces a field 1 header
// and value.
long value = obj.user_id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(value, writer);
}
ProtoWriter.AppendExtensionData(obj, writer);
}
private static Protocol.C2S_GetOpenSequenceInfoList Read(Protocol.C2S_GetOpenSequenceInfoList obj, ProtoReader reader) {
int fieldNumber;
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetOpenSequenceInfoList(), reader);
}
long value = reader.ReadInt64();
obj.user_id = value;
continue;
}
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetOpenSequenceInfoList(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetOpenSequenceInfoList(), reader);
}
return obj;
}	private static void Write(Protocol.C2S_GetPartnershipCandidateList obj, ProtoWriter writer) {
if(obj.GetType() != typeof(Protocol.C2S_GetPartnershipCandidateList)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetPartnershipCandidateList), obj.GetType());
}
{
long value = obj.user_id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(value, writer);
}
{
// list_count is written unconditionally as an Int32, even when zero.
int value = obj.list_count;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
ProtoWriter.WriteInt32(value, writer);
}
{
// select_type maps its three members to the wire integers 0 to 2. Unlisted values throw before
// anything is written for this field.
Protocol.PartnerSelectType value = obj.select_type;
ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
switch(value) {
case Protocol.PartnerSelectType.PARTNER_SELECT_TYPE_NONE:
ProtoWriter.WriteInt32(0, writer); break;
case Protocol.PartnerSelectType.PARTNER_SELECT_TYPE_FACEBOOK:
ProtoWriter.WriteInt32(1, writer); break;
case Protocol.PartnerSelectType.PARTNER_SELECT_TYPE_RANDOM:
ProtoWriter.WriteInt32(2, writer); break;
default:
ProtoWriter.ThrowEnumException(writer, value); break;
}
}
ProtoWriter.AppendExtensionData(obj, writer);
}
private static Protocol.C2S_GetPartnershipCandidateList Read(Protocol.C2S_GetPartnershipCandidateList obj, ProtoReader reader) {
int fieldNumber;
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetPartnershipCandidateList(), reader);
}
long value = reader.ReadInt64();
obj.user_id = value;
continue;
}
case 2: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetPartnershipCandidateList(), reader);
}
int value = reader.ReadInt32();
obj.list_count = value;
continue;
}
case 3: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetPartnershipCandidateList(), reader);
}
// The default initialization again satisfies definite assignment. A wire value of 2 becomes
// PARTNER_SELECT_TYPE_RANDOM, and values above 2 throw.
Protocol.PartnerSelectType value = default(Protocol.PartnerSelectType);
int num = reader.ReadInt32();
switch(num)
{
          	case 0: value = Protocol.PartnerSelectType.PARTNER_SELECT_TYPE_NONE; break;
          	case 1: value = Protocol.PartnerSelectType.PARTNER_SELECT_TYPE_FACEBOOK; break;
          	case 2: value = Protocol.PartnerSelectType.PARTNER_SELECT_TYPE_RANDOM; break;
          	default: reader.ThrowEnumException(typeof(Protocol.PartnerSelectType), num); break;
          }
obj.select_type = value;
continue;
}
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetPartnershipCandidateList(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetPartnershipCandidateList(), reader);
}
return obj;
}	private static void Write(Protocol.C2S_GetServerData obj, ProtoWriter writer) {
if(obj.GetType() != typeof(Protocol.C2S_GetServerData)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetServerData), obj.GetType());
}
// Like C2S_GetInvitationStatus, this message has no declared fields, so only extension data, if
// any, reaches the writer.
ProtoWriter.AppendExtensionData(obj, writer);
}
private static Protocol.C2S_GetServerData Read(Protocol.C2S_GetServerData obj, ProtoReader reader) {
int fieldNumber;
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
// Every field number read here is unknown to this message and is kept as extension data on the
// instance.
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetServerData(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetServerData(), reader);
}
return obj;
}	private static void Write(Protocol.C2S_GetSpellShopList obj, ProtoWriter writer) {
if(obj.GetType() != typeof(Protocol.C2S_GetSpellShopList)) {
ThrowUnexpectedSubtype(typeof(Protocol.C2S_GetSpellShopList), obj.GetType());
}
{
// The single user_id field is written as an Int64 varint even when zero. It is followed by any
// extension data.
long value = obj.user_id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt64(value, writer);
}
ProtoWriter.AppendExtensionData(obj, writer);
}
private static Protocol.C2S_GetSpellShopList Read(Protocol.C2S_GetSpellShopList obj, ProtoReader reader) {
int fieldNumber;
while((fieldNumber = reader.ReadFieldHeader()) > 0) {
switch(fieldNumber) {
case 1: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetSpellShopList(), reader);
}
// A repeated field 1 overwrites user_id, so the last occurrence in the input wins.
long value = reader.ReadInt64();
obj.user_id = value;
continue;
}
default: {
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetSpellShopList(), reader);
}
reader.AppendExtensionData(obj);
continue;
}
}
}
// Reached directly when the input has no fields. This covers the empty-input case and returns a
// new default instance.
if(obj == null) {
ProtoReader.NoteObject(obj = new Protocol.C2S_GetSpellShopList(), reader);
}
return obj;
}}
