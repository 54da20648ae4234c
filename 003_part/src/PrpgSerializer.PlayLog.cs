/*
 * Serializes and deserializes Protocol.PlayLog with protobuf-net, each value as a varint Int32.
 * Write always emits fields 1 to 12 and 17, emits fields 13 to 16 only when they are non-zero, and
 * then appends any unknown fields kept on the object. Read loops over field headers, sets each
 * known field by its number, and stores unknown fields as extension data for Write to emit again
 * later. The two static methods share no state. Their field numbers must stay matched, or a round
 * trip sends values to the wrong members.
 */
using System;
using ProtoBuf.Meta;
using Protocol;
using ProtoBuf;

public sealed partial class PrpgSerializer : TypeModel
{
	private static void Write(PlayLog obj, ProtoWriter writer)
			{
				global::System.Type type = obj.GetType();
				// The check is for the exact type, so any type derived from PlayLog reaches
				// ThrowUnexpectedSubtype and is never written.
				if (type != typeof(global::Protocol.PlayLog))
				{
					TypeModel.ThrowUnexpectedSubtype(typeof(global::Protocol.PlayLog), type);
				}
				int max_floor = obj.max_floor;
				// A Variant header with WriteInt32 stores small non-negative values in a few
				// bytes, but a negative int takes ten bytes under the protobuf varint rules.
				// Fields 1 to 12 are written even when they are zero.
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(max_floor, writer);
				int max_level = obj.max_level;
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(max_level, writer);
				int gain_gold = obj.gain_gold;
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(gain_gold, writer);
				int use_skill_count = obj.use_skill_count;
				ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(use_skill_count, writer);
				int use_recover_item_count = obj.use_recover_item_count;
				ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(use_recover_item_count, writer);
				int use_food_count = obj.use_food_count;
				ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(use_food_count, writer);
				int continue_count = obj.continue_count;
				ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(continue_count, writer);
				int use_spell1_count = obj.use_spell1_count;
				ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(use_spell1_count, writer);
				int use_spell2_count = obj.use_spell2_count;
				ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(use_spell2_count, writer);
				int use_spell3_count = obj.use_spell3_count;
				ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(use_spell3_count, writer);
				int max_attack_value = obj.max_attack_value;
				ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(max_attack_value, writer);
				int max_hp = obj.max_hp;
				ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(max_hp, writer);
				int gain_gold_from_monster = obj.gain_gold_from_monster;
				// A zero here is left out of the output. After a round trip the field reads back
				// as zero only if a new PlayLog starts with zero in this member.
				if (gain_gold_from_monster != 0)
				{
					ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
					ProtoWriter.WriteInt32(gain_gold_from_monster, writer);
				}
				int gain_gold_from_gold_bag = obj.gain_gold_from_gold_bag;
				if (gain_gold_from_gold_bag != 0)
				{
					ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
					ProtoWriter.WriteInt32(gain_gold_from_gold_bag, writer);
				}
				int gain_gold_from_floor_bonus = obj.gain_gold_from_floor_bonus;
				if (gain_gold_from_floor_bonus != 0)
				{
					ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
					ProtoWriter.WriteInt32(gain_gold_from_floor_bonus, writer);
				}
				int play_second = obj.play_second;
				if (play_second != 0)
				{
					ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
					ProtoWriter.WriteInt32(play_second, writer);
				}
				// Field 17 is written whatever its value, so a zero is sent on the wire, unlike
				// fields 13 to 16.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(obj.gain_gold_from_ability, writer);
				// This goes after all the known fields. It re-emits unrecognised fields that Read
				// stored with reader.AppendExtensionData, so data this code does not know is
				// passed on rather than dropped.
				ProtoWriter.AppendExtensionData(obj, writer);
			}

			/// <summary>
			/// obj may be null or an existing instance. For an existing instance, fields in the
			/// stream overwrite its members and fields that are absent are left as they were. If a
			/// field repeats, the last value wins: field 2 sent as 5 and then 9 leaves max_level at
			/// 9.
			/// </summary>
			private static global::Protocol.PlayLog Read(global::Protocol.PlayLog obj, ProtoReader reader)
			{
				int num;
				// ReadFieldHeader returns zero or less when the message ends, and that ends the
				// loop.
				while ((num = reader.ReadFieldHeader()) > 0)
				{
					switch (num) {
						// Field 17 is checked in the switch before the if-chain below. It behaves
						// like every other field: create the object if needed, then assign.
						case 17: {
							// NoteObject registers the new instance with the reader as soon as it
							// is created, before its first value is read, and each branch below
							// repeats this.
							if (obj == null) { obj = new global::Protocol.PlayLog(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
							obj.gain_gold_from_ability = reader.ReadInt32();
							continue;
						}
					}
					// Field 1 is not handled in this chain. It falls through to the outer else,
					// which sets max_floor.
					if (num != 1)
					{
						if (num == 2)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog, reader);
								obj = playLog;
							}
							// The lazy creation above means an object is allocated only when the
							// stream holds at least one field.
							int num2 = reader.ReadInt32();
							obj.max_level = num2;
						}
						else if (num == 3)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog2 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog2, reader);
								obj = playLog2;
							}
							int num3 = reader.ReadInt32();
							obj.gain_gold = num3;
						}
						else if (num == 4)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog3 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog3, reader);
								obj = playLog3;
							}
							int num4 = reader.ReadInt32();
							obj.use_skill_count = num4;
						}
						else if (num == 5)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog4 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog4, reader);
								obj = playLog4;
							}
							int num5 = reader.ReadInt32();
							obj.use_recover_item_count = num5;
						}
						else if (num == 6)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog5 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog5, reader);
								obj = playLog5;
							}
							int num6 = reader.ReadInt32();
							obj.use_food_count = num6;
						}
						else if (num == 7)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog6 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog6, reader);
								obj = playLog6;
							}
							int num7 = reader.ReadInt32();
							obj.continue_count = num7;
						}
						else if (num == 8)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog7 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog7, reader);
								obj = playLog7;
							}
							int num8 = reader.ReadInt32();
							obj.use_spell1_count = num8;
						}
						else if (num == 9)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog8 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog8, reader);
								obj = playLog8;
							}
							int num9 = reader.ReadInt32();
							obj.use_spell2_count = num9;
						}
						else if (num == 10)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog9 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog9, reader);
								obj = playLog9;
							}
							int num10 = reader.ReadInt32();
							obj.use_spell3_count = num10;
						}
						else if (num == 11)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog10 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog10, reader);
								obj = playLog10;
							}
							int num11 = reader.ReadInt32();
							obj.max_attack_value = num11;
						}
						else if (num == 12)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog11 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog11, reader);
								obj = playLog11;
							}
							int num12 = reader.ReadInt32();
							obj.max_hp = num12;
						}
						else if (num == 13)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog12 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog12, reader);
								obj = playLog12;
							}
							int num13 = reader.ReadInt32();
							obj.gain_gold_from_monster = num13;
						}
						else if (num == 14)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog13 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog13, reader);
								obj = playLog13;
							}
							int num14 = reader.ReadInt32();
							obj.gain_gold_from_gold_bag = num14;
						}
						else if (num == 15)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog14 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog14, reader);
								obj = playLog14;
							}
							int num15 = reader.ReadInt32();
							obj.gain_gold_from_floor_bonus = num15;
						}
						else if (num == 16)
						{
							if (obj == null)
							{
								global::Protocol.PlayLog playLog15 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog15, reader);
								obj = playLog15;
							}
							int num16 = reader.ReadInt32();
							obj.play_second = num16;
						}
						else
						{
							// Any number not matched above, for example 18, is passed to
							// reader.AppendExtensionData. That call consumes the field's data
							// before the loop reads the next header, and keeps it for Write to
							// emit later.
							if (obj == null)
							{
								global::Protocol.PlayLog playLog16 = new global::Protocol.PlayLog();
								ProtoReader.NoteObject(playLog16, reader);
								obj = playLog16;
							}
							reader.AppendExtensionData(obj);
						}
					}
					else
					{
						// max_floor gets the same create-then-assign steps as the other fields.
						if (obj == null)
						{
							global::Protocol.PlayLog playLog17 = new global::Protocol.PlayLog();
							ProtoReader.NoteObject(playLog17, reader);
							obj = playLog17;
						}
						int num17 = reader.ReadInt32();
						obj.max_floor = num17;
					}
				}
				// This is reached when the input has no fields and no instance was passed in. A
				// new PlayLog is still created and registered, so Read never returns null.
				if (obj == null)
				{
					global::Protocol.PlayLog playLog18 = new global::Protocol.PlayLog();
					ProtoReader.NoteObject(playLog18, reader);
					obj = playLog18;
				}
				// If the caller passed an instance, that same instance is returned after being
				// updated in place.
				return obj;
			}
}
