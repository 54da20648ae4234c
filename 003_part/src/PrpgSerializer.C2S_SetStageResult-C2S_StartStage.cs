/*
 * Converts game protocol messages to and from the protobuf wire format using hand-written Read and
 * Write methods on a protobuf-net TypeModel. Each Write method first rejects derived types, then
 * emits the known fields in field-number order and finally appends any extension data kept from an
 * earlier read. Each Read method loops over field headers until the reader reports no more. It
 * creates the target object the first time any field arrives, and registers that object with the
 * reader. Nested messages and list elements are read by calling the matching Read overload of this
 * class inside a sub-item window. Field numbers that no case handles are kept as extension data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;
using Protocol;
public sealed partial class PrpgSerializer : TypeModel
{
	/// <summary>
	/// Builds or fills a C2S_SetStageResult from the reader. A non-null obj is filled in place, and
	/// a null obj is created when the first field arrives. Returns the same instance that
	/// ReadFieldHeader-driven parsing filled, and never returns null.
	/// </summary>
	private static C2S_SetStageResult Read(C2S_SetStageResult obj, ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item window, which
		// ends the loop. Any positive number is a field to dispatch.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			// Fields 25 and 26 are handled in a separate switch ahead of the main one. Both cases
			// end in continue, so they never reach the second switch. A number missing from both
			// switches falls through to the extension-data step at the bottom of the loop.
			switch (fieldNumber) {
				case 25: {
					// Lazy creation means an instance exists only once data arrives. NoteObject
					// registers the new instance with the reader right after construction, before
					// any nested read could need it.
					if (obj == null) { obj = new global::Protocol.C2S_SetStageResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					obj.kill_monster_count = reader.ReadInt32();
					continue;
				}
				case 26: {
					if (obj == null) { obj = new global::Protocol.C2S_SetStageResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					// StartSubItem reads the length prefix and limits the reader to that many
					// bytes. EndSubItem then checks that the window was consumed and restores the
					// outer limit.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Unlike the other nested fields, the value returned here is stored without a
					// null check. The current value is passed in so that repeated occurrences
					// merge into one instance.
					obj.daily_mission_record = Read(obj.daily_mission_record, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					continue;
				}
			}
			// Holds the field number of the repeated field being read, so that later headers can
			// be matched against it.
			int repeatedField;
			switch (fieldNumber)
			{
			case 1:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// user_id is a 64-bit varint, while the other numeric scalars in this message are
				// read as Int32.
				obj.user_id = reader.ReadInt64();
				continue;
			case 2:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.map_id = reader.ReadInt32();
				continue;
			case 4:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.stage_id = reader.ReadInt32();
				continue;
			case 5:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.dungeon_id = reader.ReadInt32();
				continue;
			case 6:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.floor_id = reader.ReadInt32();
				continue;
			case 7:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// A varint that is read as a boolean.
				obj.clear_flg = reader.ReadBoolean();
				continue;
			case 8:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.event_dungeon_id = reader.ReadInt32();
				continue;
			case 9:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Passing the existing score_detail lets a second occurrence of field 9 merge into
				// it instead of replacing it.
				ScoreDetail current = obj.score_detail;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				ScoreDetail parsed = PrpgSerializer.Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				ScoreDetail result = parsed;
				// If the nested Read yields null, the previous score_detail is kept.
				if (result != null)
				{
					obj.score_detail = result;
				}
				continue;
			}
			case 10:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				HandlingLog current = obj.handling_log;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				HandlingLog parsed = PrpgSerializer.Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				HandlingLog result = parsed;
				if (result != null)
				{
					obj.handling_log = result;
				}
				continue;
			}
			case 11:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				PlayLog current = obj.play_log;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				PlayLog parsed = PrpgSerializer.Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				PlayLog result = parsed;
				if (result != null)
				{
					obj.play_log = result;
				}
				continue;
			}
			case 12:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.gold = reader.ReadInt32();
				continue;
			case 13:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.job_exp = reader.ReadInt32();
				continue;
			case 14:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.clear_floor_count = reader.ReadInt32();
				continue;
			case 15:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// A new list is created when the field is null. Elements of this run of field 15
				// are appended to that list.
				List<ItemInfo> list = obj.use_item_info;
				if (list == null)
				{
					list = new List<ItemInfo>();
				}
				// Saves 15 so that the do/while can pick up consecutive entries of the same field
				// in one pass.
				repeatedField = reader.FieldNumber;
				do
				{
					List<ItemInfo> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// default(ItemInfo) is passed so that each element is parsed into a fresh
					// instance rather than merged into a previous one.
					ItemInfo item = PrpgSerializer.Read(default(ItemInfo), reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 16:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Same run-reading pattern as field 15, applied to field 16.
				List<ItemInfo> list = obj.get_item_info;
				if (list == null)
				{
					list = new List<ItemInfo>();
				}
				repeatedField = reader.FieldNumber;
				do
				{
					List<ItemInfo> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ItemInfo item = PrpgSerializer.Read(default(ItemInfo), reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 17:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<ItemInfo> list = obj.trash_item_info;
				if (list == null)
				{
					list = new List<ItemInfo>();
				}
				repeatedField = reader.FieldNumber;
				do
				{
					List<ItemInfo> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ItemInfo item = PrpgSerializer.Read(default(ItemInfo), reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 18:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<ItemInfo> list = obj.lost_item_info;
				if (list == null)
				{
					list = new List<ItemInfo>();
				}
				repeatedField = reader.FieldNumber;
				do
				{
					List<ItemInfo> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ItemInfo item = PrpgSerializer.Read(default(ItemInfo), reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 19:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 19 elements are MonsterAttackData, each read as its own length-delimited
				// sub-item.
				List<MonsterAttackData> list = obj.monster_attack_data;
				if (list == null)
				{
					list = new List<MonsterAttackData>();
				}
				repeatedField = reader.FieldNumber;
				do
				{
					List<MonsterAttackData> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					MonsterAttackData item = PrpgSerializer.Read(default(MonsterAttackData), reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 20:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 20 follows the same merge-and-keep-on-null rule as the other single nested
				// messages.
				FailedData current = obj.faild_data;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				FailedData parsed = PrpgSerializer.Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				FailedData result = parsed;
				if (result != null)
				{
					obj.faild_data = result;
				}
				continue;
			}
			case 21:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 21 collects CoffinGetData elements with the same run-reading loop.
				List<CoffinGetData> list = obj.coffin_get_data;
				if (list == null)
				{
					list = new List<CoffinGetData>();
				}
				repeatedField = reader.FieldNumber;
				do
				{
					List<CoffinGetData> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					CoffinGetData item = PrpgSerializer.Read(default(CoffinGetData), reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 22:
			{
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 22 collects SpellData elements the same way.
				List<SpellData> list = obj.use_spell_data;
				if (list == null)
				{
					list = new List<SpellData>();
				}
				repeatedField = reader.FieldNumber;
				do
				{
					List<SpellData> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					SpellData item = PrpgSerializer.Read(default(SpellData), reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 23:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.last_weapon_item_id = reader.ReadInt32();
				continue;
			case 24:
				if (obj == null)
				{
					C2S_SetStageResult created = new C2S_SetStageResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.last_shield_item_id = reader.ReadInt32();
				continue;
			}
			// Reached for any field number with no case, for example field 3. The object still has
			// to exist before the unknown data can be attached to it.
			if (obj == null)
			{
				C2S_SetStageResult created = new C2S_SetStageResult();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			// Stores the raw field in obj's extension data. A later Write re-emits it through
			// AppendExtensionData.
			reader.AppendExtensionData(obj);
		}
		// An empty payload never enters the loop, so an empty instance is created and returned
		// here. A caller therefore never gets null.
		if (obj == null)
		{
			C2S_SetStageResult created = new C2S_SetStageResult();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Serializes C2S_SetUserAbility as a single boolean field.
	/// </summary>
	private static void Write(C2S_SetUserAbility obj, ProtoWriter writer)
	{
		// An instance of a derived type throws here, so subclass data is never silently written
		// under the base layout.
		if (obj.GetType() != typeof(C2S_SetUserAbility))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(C2S_SetUserAbility), obj.GetType());
		}
		bool overwrite = obj.overwrite;
		// Field 1 is always written, even when overwrite is false. Its tag byte is (1 << 3) | 0 =
		// 8, followed by 0 or 1.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(overwrite, writer);
		// Appends the extension data stored by a previous Read, after all known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads C2S_SetUserAbility. Field 1 sets overwrite, and any other field is kept as extension
	/// data.
	/// </summary>
	private static C2S_SetUserAbility Read(C2S_SetUserAbility obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (obj == null)
				{
					C2S_SetUserAbility created = new C2S_SetUserAbility();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// The last occurrence of field 1 wins, because each occurrence overwrites the
				// previous value.
				obj.overwrite = reader.ReadBoolean();
				continue;
			}
			if (obj == null)
			{
				C2S_SetUserAbility created = new C2S_SetUserAbility();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			C2S_SetUserAbility created = new C2S_SetUserAbility();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes user_id as field 1, then chapter_data as nested field 2.
	/// </summary>
	private static void Write(C2S_SetUserChapterData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(C2S_SetUserChapterData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(C2S_SetUserChapterData), obj.GetType());
		}
		// user_id is written even when it is 0, so the receiver always sees field 1.
		long user_id = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(user_id, writer);
		ChapterData chapter_data = obj.chapter_data;
		// A null chapter_data is omitted entirely, and the reader then leaves its chapter_data
		// unchanged.
		if (chapter_data != null)
		{
			// WireType.String marks a length-delimited field. For field 2 the tag byte is (2 << 3)
			// | 2 = 18.
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			// The body is written between StartSubItem and EndSubItem so that its length prefix
			// can be filled in once the nested Write has finished.
			SubItemToken token = ProtoWriter.StartSubItem(chapter_data, writer);
			PrpgSerializer.Write(chapter_data, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads C2S_SetUserChapterData. user_id comes from field 1 and a nested ChapterData from field
	/// 2.
	/// </summary>
	private static C2S_SetUserChapterData Read(C2S_SetUserChapterData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (obj == null)
				{
					C2S_SetUserChapterData created = new C2S_SetUserChapterData();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.user_id = reader.ReadInt64();
				continue;
			case 2:
			{
				if (obj == null)
				{
					C2S_SetUserChapterData created = new C2S_SetUserChapterData();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// An existing chapter_data is passed in, so a repeated field 2 merges into it. A
				// null result keeps the old value.
				ChapterData current = obj.chapter_data;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				ChapterData parsed = PrpgSerializer.Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				ChapterData result = parsed;
				if (result != null)
				{
					obj.chapter_data = result;
				}
				continue;
			}
			}
			if (obj == null)
			{
				C2S_SetUserChapterData created = new C2S_SetUserChapterData();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			C2S_SetUserChapterData created = new C2S_SetUserChapterData();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Same layout as the chapter message: user_id is always written as field 1, and stage_data is
	/// written as length-delimited field 2 only when it is non-null.
	/// </summary>
	private static void Write(C2S_SetUserStageData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(C2S_SetUserStageData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(C2S_SetUserStageData), obj.GetType());
		}
		long user_id = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(user_id, writer);
		StageData stage_data = obj.stage_data;
		if (stage_data != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(stage_data, writer);
			PrpgSerializer.Write(stage_data, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads C2S_SetUserStageData. Field 2 merges into any existing stage_data, and unknown fields
	/// become extension data.
	/// </summary>
	private static C2S_SetUserStageData Read(C2S_SetUserStageData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (obj == null)
				{
					C2S_SetUserStageData created = new C2S_SetUserStageData();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.user_id = reader.ReadInt64();
				continue;
			case 2:
			{
				if (obj == null)
				{
					C2S_SetUserStageData created = new C2S_SetUserStageData();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				StageData current = obj.stage_data;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				StageData parsed = PrpgSerializer.Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				StageData result = parsed;
				if (result != null)
				{
					obj.stage_data = result;
				}
				continue;
			}
			}
			if (obj == null)
			{
				C2S_SetUserStageData created = new C2S_SetUserStageData();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			C2S_SetUserStageData created = new C2S_SetUserStageData();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Serializes C2S_StartStage. Fields 1, 2, 4, 5 and 6 are always written, fields 9 to 11 only
	/// when non-default, and the lists once per element.
	/// </summary>
	private static void Write(C2S_StartStage obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(C2S_StartStage))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(C2S_StartStage), obj.GetType());
		}
		// Field numbers go 1, 2, 4, 5, 6, and number 3 is never written by this method.
		long user_id = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(user_id, writer);
		int map_id = obj.map_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(map_id, writer);
		int stage_id = obj.stage_id;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(stage_id, writer);
		int dungeon_id = obj.dungeon_id;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(dungeon_id, writer);
		int floor_id = obj.floor_id;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(floor_id, writer);
		// friend_id is written unpacked, with a header per element. Its tag byte is (7 << 3) | 0 =
		// 56, so a list of 3 ids produces 3 headers, each followed by a varint. A null list writes
		// nothing.
		List<long> friend_id = obj.friend_id;
		if (friend_id != null)
		{
			foreach (long friendId in friend_id)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt64(friendId, writer);
			}
		}
		List<ItemInfo> appear_item = obj.appear_item;
		if (appear_item != null)
		{
			// Each appear_item element becomes its own length-delimited field 8, with tag byte (8
			// << 3) | 2 = 66.
			using (List<ItemInfo>.Enumerator enumerator = appear_item.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ItemInfo item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					PrpgSerializer.Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// exp_max is skipped when it is 0. On reading, a missing field 9 leaves whatever value the
		// constructor set.
		int exp_max = obj.exp_max;
		if (exp_max != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(exp_max, writer);
		}
		// enter_flg is written only when it is true, so false is transmitted by omission.
		bool enter_flg = obj.enter_flg;
		if (enter_flg)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(enter_flg, writer);
		}
		int event_dungeon_id = obj.event_dungeon_id;
		// event_dungeon_id follows the same rule and is omitted when it is 0.
		if (event_dungeon_id != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(event_dungeon_id, writer);
		}
		List<ItemInfo> start_use_item_info = obj.start_use_item_info;
		if (start_use_item_info != null)
		{
			// start_use_item_info is written like appear_item, one length-delimited field 12 per
			// element.
			foreach (ItemInfo startItem in start_use_item_info)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(startItem, writer);
				PrpgSerializer.Write(startItem, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads C2S_StartStage. Scalar fields overwrite, list fields gather elements into a list, and
	/// unknown numbers go to extension data.
	/// </summary>
	private static C2S_StartStage Read(C2S_StartStage obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			int repeatedField;
			switch (fieldNumber)
			{
			case 1:
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.user_id = reader.ReadInt64();
				continue;
			case 2:
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.map_id = reader.ReadInt32();
				continue;
			case 4:
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.stage_id = reader.ReadInt32();
				continue;
			case 5:
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.dungeon_id = reader.ReadInt32();
				continue;
			case 6:
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.floor_id = reader.ReadInt32();
				continue;
			case 7:
			{
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// A new list is made when friend_id is null. Ids from field 7 are appended to that
				// list.
				List<long> list = obj.friend_id;
				if (list == null)
				{
					list = new List<long>();
				}
				// Field 7 is accepted in both encodings. WireType.String means a packed block, a
				// single length prefix followed by back-to-back varints.
				if (reader.WireType == WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// HasSubValue stays true while bytes remain in the packed window. For example,
					// a 3-byte block holding ids 1, 2 and 3 adds three entries.
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadInt64());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				else
				{
					// For the unpacked form, each id has its own header, and consecutive headers
					// with field number 7 are consumed in this loop.
					repeatedField = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt64());
					}
					while (reader.TryReadFieldHeader(repeatedField));
				}
				continue;
			}
			case 8:
			{
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<ItemInfo> list = obj.appear_item;
				if (list == null)
				{
					list = new List<ItemInfo>();
				}
				repeatedField = reader.FieldNumber;
				do
				{
					List<ItemInfo> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each appear_item element is parsed from a fresh default, inside its own
					// sub-item window.
					ItemInfo item = PrpgSerializer.Read(default(ItemInfo), reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			case 9:
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Set only when field 9 is present, which matches the writer's omission of 0.
				obj.exp_max = reader.ReadInt32();
				continue;
			case 10:
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.enter_flg = reader.ReadBoolean();
				continue;
			case 11:
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				obj.event_dungeon_id = reader.ReadInt32();
				continue;
			case 12:
			{
				if (obj == null)
				{
					C2S_StartStage created = new C2S_StartStage();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// start_use_item_info is read with the same run pattern used for field 8.
				List<ItemInfo> list = obj.start_use_item_info;
				if (list == null)
				{
					list = new List<ItemInfo>();
				}
				repeatedField = reader.FieldNumber;
				do
				{
					List<ItemInfo> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ItemInfo item = PrpgSerializer.Read(default(ItemInfo), reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(repeatedField));
				continue;
			}
			}
			// Any field number not listed above, such as 3, lands here and is preserved as
			// extension data.
			if (obj == null)
			{
				C2S_StartStage created = new C2S_StartStage();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		// An empty message still yields a non-null, registered C2S_StartStage.
		if (obj == null)
		{
			C2S_StartStage created = new C2S_StartStage();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
}
