/*
 * Serializes and deserializes the StageRanking, StageScore and StarData protocol messages using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each message has its own static overload
 * on the partial PrpgSerializer type model. Each Write first checks the runtime type, then emits
 * fields in tag order with their protobuf wire type, and finally appends any extension data the
 * object carries. Each Read loops over field headers, dispatches on the tag number, and creates
 * the target object lazily. StageRanking's two enum fields are translated between enum members and
 * fixed wire numbers by explicit switches, one in each direction. Nested JobInfo values go through
 * same-named overloads inside a length-prefixed sub-item.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class PrpgSerializer : TypeModel
{
		/// <summary>
		/// Writes a StageRanking as protobuf fields 1 to 12. Fields 1, 3 and 4 are always emitted,
		/// even when zero. Name is written only when not null. The rest are written only when they
		/// differ from their type's default, so a reader sees no field for those defaults and keeps
		/// whatever value its object already holds.
		/// </summary>
		private static void Write(Protocol.StageRanking a, ProtoBuf.ProtoWriter b)
		{
		// Only the exact StageRanking type passes. A derived runtime type is handed to
		// ThrowUnexpectedSubtype with both types, because the field list below covers only
		// StageRanking's own members.
		if(a.GetType() != typeof(Protocol.StageRanking)) ThrowUnexpectedSubtype(typeof(Protocol.StageRanking), a.GetType());
			{ //user_id      
				long val = a.user_id;
				// Field 1 uses the varint wire type and WriteInt64 encodes the long directly. For
				// example, 300 takes two value bytes plus a one-byte header, and zero still costs
				// two bytes because this field is unconditional.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt64(val, b);
			}
			{ //name      
				string val = a.name;
				// A null name writes nothing, so on read the field is absent and the receiving
				// object's name is not touched.
				if (val != null)
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(val, b);
				}
			}
			{ //rank      
				int val = a.rank;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
				// Under protobuf int32 varint encoding, a negative rank such as -1 is
				// sign-extended to 64 bits and takes ten bytes on the wire.
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //value      
				// Like rank, value is always written, so a zero here is explicit on the wire
				// rather than absent.
				int val = a.value;
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //friend_type      
				int val = a.friend_type;
				// Zero is skipped entirely. On read, friend_type then stays at whatever the target
				// object held, which for a newly created object is its initial value.
				if (val != default(int))
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
				}
			}
			{ //facebook_id      
				long val = a.facebook_id;
				// Same skip-on-zero rule as friend_type, applied to a 64-bit value written with
				// WriteInt64.
				if (val != default(long))
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt64(val, b);
				}
			}
			{ //avatar_id      
				int val = a.avatar_id;
				if (val != default(int))
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
				}
			}
			{ //result_dungeon      
				Protocol.ResultDungeon val = a.result_dungeon;
				// The comparison is against the enum's zero value, not against a named member.
				// Whichever member has underlying value zero, if any, is therefore never written
				// and the field is omitted.
				if (val != default(Protocol.ResultDungeon))
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
				// Each member maps to a fixed wire number rather than its underlying value: steps
				// of 10 from 0 up to 140, then steps of 1 from 150 to 172. For example,
				// DEAD_MONSTER_TRAP writes 50 and BOSS_RESIGN writes 151. The switch in Read must
				// stay the exact inverse of this table, or values will not round-trip.
				switch (val)
				{
				case Protocol.ResultDungeon.FLOOR_BOSS:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)0, b);
				break;
case Protocol.ResultDungeon.ITEM_RETURN_PORTAL:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)10, b);
				break;
case Protocol.ResultDungeon.ITEM_TIME_BOMB:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)20, b);
				break;
case Protocol.ResultDungeon.ITEM_ENERGY_SOURCE:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)30, b);
				break;
case Protocol.ResultDungeon.DEAD:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)40, b);
				break;
case Protocol.ResultDungeon.DEAD_MONSTER_TRAP:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)50, b);
				break;
case Protocol.ResultDungeon.DEAD_BOMB_EXPLOSION:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)60, b);
				break;
case Protocol.ResultDungeon.DEAD_ENERGY_DRAIN:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)70, b);
				break;
case Protocol.ResultDungeon.WIPEOUT_WITHDRAW_WARP:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)80, b);
				break;
case Protocol.ResultDungeon.WIPEOUT_WITHDRAW:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)90, b);
				break;
case Protocol.ResultDungeon.WIPEOUT_FLOOR_MOVE:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)100, b);
				break;
case Protocol.ResultDungeon.WIPEOUT_GIVE_UP:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)110, b);
				break;
case Protocol.ResultDungeon.WIPEOUT_BACK_TOWN:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)120, b);
				break;
case Protocol.ResultDungeon.WIPEOUT_BACK_HOME:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)130, b);
				break;
case Protocol.ResultDungeon.RANKING_CLOSE:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)140, b);
				break;
case Protocol.ResultDungeon.BOSS_WAIT:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)150, b);
				break;
case Protocol.ResultDungeon.BOSS_RESIGN:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)151, b);
				break;
case Protocol.ResultDungeon.AUTO_SANCTUARY_CONDITION:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)152, b);
				break;
case Protocol.ResultDungeon.DEAD_MONSTER_HIGH:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)153, b);
				break;
case Protocol.ResultDungeon.DEAD_BATTLE_HIGH:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)154, b);
				break;
case Protocol.ResultDungeon.DEAD_MONSTER_LOW:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)155, b);
				break;
case Protocol.ResultDungeon.DEAD_BREAD:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)156, b);
				break;
case Protocol.ResultDungeon.DEAD_GIMMICK_BOMB:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)157, b);
				break;
case Protocol.ResultDungeon.DEAD_GIMMICK_FIRE:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)158, b);
				break;
case Protocol.ResultDungeon.DEAD_GIMMICK_LIFT_UP:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)159, b);
				break;
case Protocol.ResultDungeon.DEAD_GIMMICK_LIFT:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)160, b);
				break;
case Protocol.ResultDungeon.DEAD_GIMMICK_PUSH:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)161, b);
				break;
case Protocol.ResultDungeon.DEAD_SATAN:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)162, b);
				break;
case Protocol.ResultDungeon.DEAD_FALL_CEILING:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)163, b);
				break;
case Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_LAVA:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)164, b);
				break;
case Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)165, b);
				break;
case Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON_DRIP:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)166, b);
				break;
case Protocol.ResultDungeon.ERR_NOT_NORMAL_TERM:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)167, b);
				break;
case Protocol.ResultDungeon.ESCAPE:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)168, b);
				break;
case Protocol.ResultDungeon.EXIT:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)169, b);
				break;
case Protocol.ResultDungeon.INVALID_PERIOD:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)170, b);
				break;
case Protocol.ResultDungeon.LOSE_HOME:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)171, b);
				break;
case Protocol.ResultDungeon.RESUME_DEAD:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)172, b);
				break;
				default:
				// Any value outside the listed members, such as an arbitrary integer cast to the
				// enum, goes to protobuf-net's ThrowEnumException instead of being written as an
				// unmapped number.
				ProtoBuf.ProtoWriter.ThrowEnumException(b, val);
				break;
				}
				}
			}
			{ //result_dungeon_param      
				int val = a.result_dungeon_param;
				if (val != default(int))
				{
				// The parameter is written independently of its enum: a non-zero
				// result_dungeon_param is sent even when result_dungeon was omitted as default,
				// and vice versa.
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
				}
			}
			{ //result_dungeon_situation      
				Protocol.ResultDungeonSituation val = a.result_dungeon_situation;
				if (val != default(Protocol.ResultDungeonSituation))
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
				// Wire numbers run in steps of 10, from NORMAL at 0 to MONSTER at 160; for
				// example, MAP_CLEAR is 60. The default check above uses the enum's zero value,
				// independently of this table.
				switch (val)
				{
				case Protocol.ResultDungeonSituation.NORMAL:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)0, b);
				break;
case Protocol.ResultDungeonSituation.NEW_RECORD:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)10, b);
				break;
case Protocol.ResultDungeonSituation.TEST_PLAY:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)20, b);
				break;
case Protocol.ResultDungeonSituation.RESCUE_VICTIM:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)30, b);
				break;
case Protocol.ResultDungeonSituation.TREASURE:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)40, b);
				break;
case Protocol.ResultDungeonSituation.GET_ITEM:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)50, b);
				break;
case Protocol.ResultDungeonSituation.MAP_CLEAR:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)60, b);
				break;
case Protocol.ResultDungeonSituation.MAKE_SOUL:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)70, b);
				break;
case Protocol.ResultDungeonSituation.SANCTUARY_T2:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)80, b);
				break;
case Protocol.ResultDungeonSituation.SANCTUARY_TE:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)90, b);
				break;
case Protocol.ResultDungeonSituation.CRYSTAL_HUGE:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)100, b);
				break;
case Protocol.ResultDungeonSituation.STAIR:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)110, b);
				break;
case Protocol.ResultDungeonSituation.MAGIC_SEAL:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)120, b);
				break;
case Protocol.ResultDungeonSituation.BARGAIN_SYOP:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)130, b);
				break;
case Protocol.ResultDungeonSituation.TREASURE_CHEST:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)140, b);
				break;
case Protocol.ResultDungeonSituation.GIVE:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)150, b);
				break;
case Protocol.ResultDungeonSituation.MONSTER:
				ProtoBuf.ProtoWriter.WriteInt32((Int32)160, b);
				break;
				default:
				// Unlisted values are rejected here just as in the ResultDungeon switch.
				ProtoBuf.ProtoWriter.ThrowEnumException(b, val);
				break;
				}
				}
			}
			{ //result_dungeon_situation_param      
				int val = a.result_dungeon_situation_param;
				if (val != default(int))
				{
				// Tag 11 mirrors tag 9: it is skipped when zero and written regardless of whether
				// the situation enum itself was written.
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
				}
			}
			{ //job_info      
				Protocol.JobInfo val = a.job_info;
				if (val != null)
				{
				// JobInfo is a nested message, so its header uses the length-delimited wire type.
				// StartSubItem marks where the body begins, the JobInfo overload of Write fills
				// the body, and EndSubItem completes the length prefix. The token must go back to
				// EndSubItem on the same writer, and these three calls must stay in this order.
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, b);
				ProtoBuf.SubItemToken token_job_info = ProtoBuf.ProtoWriter.StartSubItem(val, b);
				Write(val, b);
				ProtoBuf.ProtoWriter.EndSubItem(token_job_info, b);
				}
			}
			// Re-emits any unknown fields this object captured in an earlier Read (see the default
			// branch there). They come after all known fields, so they survive a read-write round
			// trip.
			ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Reads fields until ReadFieldHeader returns zero, which happens at the end of the stream
		/// or of the enclosing sub-item. If a is given, fields are merged into it and only fields
		/// present on the wire overwrite. If a is null, an instance is created at the first field,
		/// or after the loop for an empty message, so the result is never null.
		/// </summary>
		private static Protocol.StageRanking Read(Protocol.StageRanking a, ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
			switch (num) {
			case 1:
			{ //user_id    
				// This lazy-creation block repeats in every case because any tag can arrive first.
				// The new instance is passed to NoteObject as soon as it exists, before any value
				// is read into it, so protobuf-net's reference tracking sees the object that will
				// be returned.
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				// Fields may arrive in any order and may repeat. A repeated scalar tag simply
				// overwrites, so the last occurrence wins.
				var x = b.ReadInt64();
				a.user_id = x;
			}
			break;
			case 2:
			{ //name    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadString();
				// A null result leaves the existing name in place instead of clearing it.
				if(x != null) a.name = x;
			}
			break;
			case 3:
			{ //rank    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.rank = x;
			}
			break;
			case 4:
			{ //value    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.value = x;
			}
			break;
			case 5:
			{ //friend_type    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.friend_type = x;
			}
			break;
			case 6:
			{ //facebook_id    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt64();
				a.facebook_id = x;
			}
			break;
			case 7:
			{ //avatar_id    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.avatar_id = x;
			}
			break;
			case 8:
			{ //result_dungeon    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				// The wire number is read as a plain int and translated back through the inverse
				// of the Write table; for example, 153 becomes DEAD_MONSTER_HIGH. A number not in
				// the table, such as 5 or 173, goes to ThrowEnumException, which throws, so the
				// default value y starts with is never stored.
				var x = b.ReadInt32();
				Protocol.ResultDungeon y = default(Protocol.ResultDungeon);
				switch (x)
				{
				case 0: y = Protocol.ResultDungeon.FLOOR_BOSS; break;
				case 10: y = Protocol.ResultDungeon.ITEM_RETURN_PORTAL; break;
				case 20: y = Protocol.ResultDungeon.ITEM_TIME_BOMB; break;
				case 30: y = Protocol.ResultDungeon.ITEM_ENERGY_SOURCE; break;
				case 40: y = Protocol.ResultDungeon.DEAD; break;
				case 50: y = Protocol.ResultDungeon.DEAD_MONSTER_TRAP; break;
				case 60: y = Protocol.ResultDungeon.DEAD_BOMB_EXPLOSION; break;
				case 70: y = Protocol.ResultDungeon.DEAD_ENERGY_DRAIN; break;
				case 80: y = Protocol.ResultDungeon.WIPEOUT_WITHDRAW_WARP; break;
				case 90: y = Protocol.ResultDungeon.WIPEOUT_WITHDRAW; break;
				case 100: y = Protocol.ResultDungeon.WIPEOUT_FLOOR_MOVE; break;
				case 110: y = Protocol.ResultDungeon.WIPEOUT_GIVE_UP; break;
				case 120: y = Protocol.ResultDungeon.WIPEOUT_BACK_TOWN; break;
				case 130: y = Protocol.ResultDungeon.WIPEOUT_BACK_HOME; break;
				case 140: y = Protocol.ResultDungeon.RANKING_CLOSE; break;
				case 150: y = Protocol.ResultDungeon.BOSS_WAIT; break;
				case 151: y = Protocol.ResultDungeon.BOSS_RESIGN; break;
				case 152: y = Protocol.ResultDungeon.AUTO_SANCTUARY_CONDITION; break;
				case 153: y = Protocol.ResultDungeon.DEAD_MONSTER_HIGH; break;
				case 154: y = Protocol.ResultDungeon.DEAD_BATTLE_HIGH; break;
				case 155: y = Protocol.ResultDungeon.DEAD_MONSTER_LOW; break;
				case 156: y = Protocol.ResultDungeon.DEAD_BREAD; break;
				case 157: y = Protocol.ResultDungeon.DEAD_GIMMICK_BOMB; break;
				case 158: y = Protocol.ResultDungeon.DEAD_GIMMICK_FIRE; break;
				case 159: y = Protocol.ResultDungeon.DEAD_GIMMICK_LIFT_UP; break;
				case 160: y = Protocol.ResultDungeon.DEAD_GIMMICK_LIFT; break;
				case 161: y = Protocol.ResultDungeon.DEAD_GIMMICK_PUSH; break;
				case 162: y = Protocol.ResultDungeon.DEAD_SATAN; break;
				case 163: y = Protocol.ResultDungeon.DEAD_FALL_CEILING; break;
				case 164: y = Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_LAVA; break;
				case 165: y = Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON; break;
				case 166: y = Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON_DRIP; break;
				case 167: y = Protocol.ResultDungeon.ERR_NOT_NORMAL_TERM; break;
				case 168: y = Protocol.ResultDungeon.ESCAPE; break;
				case 169: y = Protocol.ResultDungeon.EXIT; break;
				case 170: y = Protocol.ResultDungeon.INVALID_PERIOD; break;
				case 171: y = Protocol.ResultDungeon.LOSE_HOME; break;
				case 172: y = Protocol.ResultDungeon.RESUME_DEAD; break;
				default: b.ThrowEnumException(typeof(Protocol.ResultDungeon), x); break;
				}
				a.result_dungeon = y;
			}
			break;
			case 9:
			{ //result_dungeon_param    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.result_dungeon_param = x;
			}
			break;
			case 10:
			{ //result_dungeon_situation    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				// Same scheme for the situation enum: multiples of 10 from 0 to 160 map back to
				// members, e.g. 120 to MAGIC_SEAL, and any other number, such as 15 or 170,
				// throws.
				var x = b.ReadInt32();
				Protocol.ResultDungeonSituation y = default(Protocol.ResultDungeonSituation);
				switch (x)
				{
				case 0: y = Protocol.ResultDungeonSituation.NORMAL; break;
				case 10: y = Protocol.ResultDungeonSituation.NEW_RECORD; break;
				case 20: y = Protocol.ResultDungeonSituation.TEST_PLAY; break;
				case 30: y = Protocol.ResultDungeonSituation.RESCUE_VICTIM; break;
				case 40: y = Protocol.ResultDungeonSituation.TREASURE; break;
				case 50: y = Protocol.ResultDungeonSituation.GET_ITEM; break;
				case 60: y = Protocol.ResultDungeonSituation.MAP_CLEAR; break;
				case 70: y = Protocol.ResultDungeonSituation.MAKE_SOUL; break;
				case 80: y = Protocol.ResultDungeonSituation.SANCTUARY_T2; break;
				case 90: y = Protocol.ResultDungeonSituation.SANCTUARY_TE; break;
				case 100: y = Protocol.ResultDungeonSituation.CRYSTAL_HUGE; break;
				case 110: y = Protocol.ResultDungeonSituation.STAIR; break;
				case 120: y = Protocol.ResultDungeonSituation.MAGIC_SEAL; break;
				case 130: y = Protocol.ResultDungeonSituation.BARGAIN_SYOP; break;
				case 140: y = Protocol.ResultDungeonSituation.TREASURE_CHEST; break;
				case 150: y = Protocol.ResultDungeonSituation.GIVE; break;
				case 160: y = Protocol.ResultDungeonSituation.MONSTER; break;
				default: b.ThrowEnumException(typeof(Protocol.ResultDungeonSituation), x); break;
				}
				a.result_dungeon_situation = y;
			}
			break;
			case 11:
			{ //result_dungeon_situation_param    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.result_dungeon_situation_param = x;
			}
			break;
			case 12:
			{ //job_info    
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				// The current job_info, possibly null, is passed into the JobInfo overload of Read
				// so the nested fields merge into an existing instance. StartSubItem limits that
				// inner read to the length prefix, and EndSubItem restores the outer limit so the
				// loop continues with the next StageRanking field.
				var x = a.job_info;
				ProtoBuf.SubItemToken token_x = ProtoBuf.ProtoReader.StartSubItem(b);
				x = Read(x, b);
				ProtoBuf.ProtoReader.EndSubItem(token_x, b);
				var y = x;
				// Assigning only when non-null keeps a previously held JobInfo if the overload
				// returns null.
				if(y != null) a.job_info = y;
			}
			break;
			default :
			{
				if(a == null) {
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				// Unknown tags are not dropped: AppendExtensionData copies the raw field into the
				// object's extension storage, and Write re-emits it at the end. Fields this code
				// does not know therefore survive a read-write round trip.
				b.AppendExtensionData(a);
			}
			break;
			}
			}
			// Reached when the message had no fields at all, e.g. a zero-length sub-item. An empty
			// instance is still created, noted and returned.
			if(a == null)
			{
				Protocol.StageRanking __a = new Protocol.StageRanking();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
			}
			return a;
		}
		/// <summary>
		/// Writes StageScore as tags 1 to 22. Tags 1 to 19 are always written, including zero and
		/// false values, so every count, floor, position and date field is present on the wire.
		/// Only the three clear flags at tags 20 to 22 are written, and only when true.
		/// </summary>
		private static void Write(Protocol.StageScore a, ProtoBuf.ProtoWriter b)
		{
		// Same exact-type guard as for StageRanking; a subclass instance is not serialized.
		if(a.GetType() != typeof(Protocol.StageScore)) ThrowUnexpectedSubtype(typeof(Protocol.StageScore), a.GetType());
			{ //user_id      
				long val = a.user_id;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt64(val, b);
			}
			{ //play_count      
				int val = a.play_count;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //death_count      
				int val = a.death_count;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //last_floor      
				int val = a.last_floor;
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //last_floor_cleared      
				bool val = a.last_floor_cleared;
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
				// WriteBoolean emits a varint 1 or 0. Because this flag is unconditional, false
				// still costs two bytes: header and value.
				ProtoBuf.ProtoWriter.WriteBoolean(val, b);
			}
			{ //best_floor      
				int val = a.best_floor;
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //best_floor_cleared      
				bool val = a.best_floor_cleared;
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteBoolean(val, b);
			}
			{ //last_monster_count      
				int val = a.last_monster_count;
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //best_monster_count      
				int val = a.best_monster_count;
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //last_weapon      
				int val = a.last_weapon;
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //last_skill      
				int val = a.last_skill;
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //death_position_x      
				int val = a.death_position_x;
				// Positions are plain int32 varints, so a negative coordinate such as -3 encodes
				// in ten bytes under the protobuf int32 rule.
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //death_position_y      
				int val = a.death_position_y;
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //death_reason      
				int val = a.death_reason;
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //death_reason_param      
				int val = a.death_reason_param;
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //death_date      
				// Dates are stored and sent as int, with no conversion in the serializer, so
				// whatever unit the caller stores is passed through unchanged.
				int val = a.death_date;
				ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //last_date      
				int val = a.last_date;
				ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //best_date      
				int val = a.best_date;
				ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //clear_date      
				int val = a.clear_date;
				ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //bronze_clear      
				bool val = a.bronze_clear;
				// Only true is written; false produces no bytes. A reader merging into an existing
				// StageScore whose flag is already true therefore keeps it true.
				if (val)
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteBoolean(val, b);
				}
			}
			{ //silver_clear      
				bool val = a.silver_clear;
				if (val)
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteBoolean(val, b);
				}
			}
			{ //gold_clear      
				bool val = a.gold_clear;
				if (val)
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteBoolean(val, b);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Follows the same loop, lazy creation and merge rules as the StageRanking reader. There
		/// are no enum or nested fields here: each known tag maps to one ReadInt32, ReadInt64 or
		/// ReadBoolean call into the matching member.
		/// </summary>
		private static Protocol.StageScore Read(Protocol.StageScore a, ProtoBuf.ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
			switch (num) {
			case 1:
			{ //user_id    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				// Tag 1 is read with ReadInt64 to match the writer's WriteInt64. Reading it as
				// int32 would not accept values beyond the int range.
				var x = b.ReadInt64();
				a.user_id = x;
			}
			break;
			case 2:
			{ //play_count    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.play_count = x;
			}
			break;
			case 3:
			{ //death_count    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.death_count = x;
			}
			break;
			case 4:
			{ //last_floor    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.last_floor = x;
			}
			break;
			case 5:
			{ //last_floor_cleared    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadBoolean();
				a.last_floor_cleared = x;
			}
			break;
			case 6:
			{ //best_floor    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.best_floor = x;
			}
			break;
			case 7:
			{ //best_floor_cleared    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadBoolean();
				a.best_floor_cleared = x;
			}
			break;
			case 8:
			{ //last_monster_count    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.last_monster_count = x;
			}
			break;
			case 9:
			{ //best_monster_count    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.best_monster_count = x;
			}
			break;
			case 10:
			{ //last_weapon    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.last_weapon = x;
			}
			break;
			case 11:
			{ //last_skill    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.last_skill = x;
			}
			break;
			case 12:
			{ //death_position_x    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.death_position_x = x;
			}
			break;
			case 13:
			{ //death_position_y    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.death_position_y = x;
			}
			break;
			case 14:
			{ //death_reason    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.death_reason = x;
			}
			break;
			case 15:
			{ //death_reason_param    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.death_reason_param = x;
			}
			break;
			case 16:
			{ //death_date    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.death_date = x;
			}
			break;
			case 17:
			{ //last_date    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.last_date = x;
			}
			break;
			case 18:
			{ //best_date    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.best_date = x;
			}
			break;
			case 19:
			{ //clear_date    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadInt32();
				a.clear_date = x;
			}
			break;
			case 20:
			{ //bronze_clear    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadBoolean();
				// Since the writer omits false, this case only runs when the sender's flag was
				// true, or when the data came from another writer that emits false explicitly.
				a.bronze_clear = x;
			}
			break;
			case 21:
			{ //silver_clear    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadBoolean();
				a.silver_clear = x;
			}
			break;
			case 22:
			{ //gold_clear    
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				var x = b.ReadBoolean();
				a.gold_clear = x;
			}
			break;
			default :
			{
				if(a == null) {
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
				}
				// Unknown tags are stored as extension data here too, and the StageScore writer
				// re-emits them after tag 22.
				b.AppendExtensionData(a);
			}
			break;
			}
			}
			// Ensures a non-null StageScore even for an empty message, matching the StageRanking
			// reader.
			if(a == null)
			{
				Protocol.StageScore __a = new Protocol.StageScore();
				ProtoBuf.ProtoReader.NoteObject(__a, b);
				a = __a;
			}
			return a;
		}
		/// <summary>
		/// Writes StarData as up to four fields: stage_id and value always, best_floor only when
		/// non-zero, and best_floor_cleared only when true. For example, stage_id 3 and value 2
		/// with the rest at default produce only tags 1 and 2, four bytes in all: headers 0x08 and
		/// 0x10, each followed by a one-byte value.
		/// </summary>
		private static void Write(Protocol.StarData a, ProtoBuf.ProtoWriter b)
		{
		if(a.GetType() != typeof(Protocol.StarData)) ThrowUnexpectedSubtype(typeof(Protocol.StarData), a.GetType());
			{ //stage_id      
				int val = a.stage_id;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //value      
				int val = a.value;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
			}
			{ //best_floor      
				int val = a.best_floor;
				// Tags 3 and 4 share names with StageScore's tags 6 and 7 but use different
				// numbers and a skip-on-default rule, so the field layouts of the two messages are
				// not interchangeable.
				if (val != default(int))
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(val, b);
				}
			}
			{ //best_floor_cleared      
				bool val = a.best_floor_cleared;
				if (val)
				{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteBoolean(val, b);
				}
			}
			// Extension data goes last, after tag 4, as in the other writers, so unknown fields
			// from a prior read are kept.
			ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
}
