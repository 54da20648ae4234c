/*
 * Converts several message types to and from the protobuf wire format through a ProtoReader or
 * ProtoWriter, as part of a partial TypeModel class. Each Read loops over field headers, creates
 * its target only when needed and registers it with NoteObject, assigns known fields by number,
 * passes unknown ones to extension data, and never returns null. Each Write first rejects any
 * subclass of its exact type, then emits fields in ascending number order and ends by appending
 * the stored extension data, so unknown fields read earlier survive a round trip. Nested messages
 * are bracketed by StartSubItem and EndSubItem, and the Read or Write overload for the nested type
 * is picked by its static type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Runtime.CompilerServices;
using Protocol;

public sealed partial class PrpgSerializer : TypeModel
{
	/// <summary>
	/// Reads gem from field 1 and gem_art from field 2 as varint Int32 values. When grp is passed
	/// in, fields merge into that instance. The loop ends when ReadFieldHeader returns 0, which
	/// happens at the end of the stream or of the enclosing sub-item.
	/// </summary>
	private static S2C_ContinueUserDungeon Read(S2C_ContinueUserDungeon grp, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					// Any field number other than 1 or 2 lands here. The instance is created first
					// because the unknown field is stored on it as extension data.
					if (grp == null)
					{
						S2C_ContinueUserDungeon s2C_ContinueUserDungeon = new S2C_ContinueUserDungeon();
						// NoteObject registers the new instance with the reader before any field
						// is set; every creation site in these Read methods does the same.
						ProtoReader.NoteObject(s2C_ContinueUserDungeon, source);
						grp = s2C_ContinueUserDungeon;
					}
					// AppendExtensionData copies the unread field into the instance's extension
					// store, and the matching Write replays it through
					// ProtoWriter.AppendExtensionData.
					source.AppendExtensionData(grp);
				}
				else
				{
					if (grp == null)
					{
						S2C_ContinueUserDungeon s2C_ContinueUserDungeon2 = new S2C_ContinueUserDungeon();
						ProtoReader.NoteObject(s2C_ContinueUserDungeon2, source);
						grp = s2C_ContinueUserDungeon2;
					}
					// A repeated field 2 in the same input overwrites this value, following
					// protobuf's rule that the last scalar value wins.
					num2 = source.ReadInt32();
					grp.gem_art = num2;
				}
			}
			else
			{
				if (grp == null)
				{
					S2C_ContinueUserDungeon s2C_ContinueUserDungeon3 = new S2C_ContinueUserDungeon();
					ProtoReader.NoteObject(s2C_ContinueUserDungeon3, source);
					grp = s2C_ContinueUserDungeon3;
				}
				num2 = source.ReadInt32();
				grp.gem = num2;
			}
		}
		// A message with no field headers at all still yields a new instance, so callers never get
		// null back.
		if (grp == null)
		{
			S2C_ContinueUserDungeon s2C_ContinueUserDungeon4 = new S2C_ContinueUserDungeon();
			ProtoReader.NoteObject(s2C_ContinueUserDungeon4, source);
			grp = s2C_ContinueUserDungeon4;
		}
		return grp;
	}

	/// <summary>
	/// Both fields are written even when zero. For field 1 the header byte is (1 &lt;&lt; 3) | 0 =
	/// 0x08, and a gem of 150 follows as the two varint bytes 0x96 0x01.
	/// </summary>
	private static void Write(S2C_ContinueUserDungeon grp, ProtoWriter dest)
	{
		// Only the exact type passes; a derived instance throws before any byte is written,
		// because this method knows only the base type's fields.
		if (grp.GetType() != typeof(S2C_ContinueUserDungeon))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(S2C_ContinueUserDungeon), grp.GetType());
		}
		int gem = grp.gem;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(gem, dest);
		int gem_art = grp.gem_art;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(gem_art, dest);
		// Extension data goes last, after the known fields, so fields kept from an earlier Read
		// are emitted again within the same message.
		ProtoWriter.AppendExtensionData(grp, dest);
	}

	/// <summary>
	/// Writes no fields of its own; the output holds only the extension data the instance carries,
	/// which may be nothing at all.
	/// </summary>
	private static void Write(S2C_EntryFacebookId grp, ProtoWriter dest)
	{
		if (grp.GetType() != typeof(S2C_EntryFacebookId))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(S2C_EntryFacebookId), grp.GetType());
		}
		ProtoWriter.AppendExtensionData(grp, dest);
	}

	/// <summary>
	/// message goes out as field 1 with wire type String, meaning a length prefix followed by the
	/// UTF-8 bytes. A null message is left out, while an empty string is still written as a
	/// zero-length field.
	/// </summary>
	private static void Write(S2C_Echo grp, ProtoWriter dest)
	{
		if (grp.GetType() != typeof(S2C_Echo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(S2C_Echo), grp.GetType());
		}
		string text = grp.message;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		ProtoWriter.AppendExtensionData(grp, dest);
	}

	/// <summary>
	/// Reads message from field 1; a null from ReadString leaves any earlier value on the instance
	/// in place.
	/// </summary>
	private static S2C_Echo Read(S2C_Echo grp, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (grp == null)
				{
					S2C_Echo s2C_Echo = new S2C_Echo();
					ProtoReader.NoteObject(s2C_Echo, source);
					grp = s2C_Echo;
				}
				source.AppendExtensionData(grp);
			}
			else
			{
				if (grp == null)
				{
					S2C_Echo s2C_Echo2 = new S2C_Echo();
					ProtoReader.NoteObject(s2C_Echo2, source);
					grp = s2C_Echo2;
				}
				string text = source.ReadString();
				if (text != null)
				{
					grp.message = text;
				}
			}
		}
		if (grp == null)
		{
			S2C_Echo s2C_Echo3 = new S2C_Echo();
			ProtoReader.NoteObject(s2C_Echo3, source);
			grp = s2C_Echo3;
		}
		return grp;
	}

	/// <summary>
	/// Reads five Int32 fields: 1 stamina, 2 stamina_max, 3 recover_stamina_sec, 4 gold and 5
	/// gold_art. A field absent from the input keeps the value the instance already has, or the
	/// type's default for a new instance.
	/// </summary>
	private static S2C_CheckStartStage Read(S2C_CheckStartStage grp, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								// Unknown numbers, for example 6 or above, are kept as extension
								// data rather than dropped.
								if (grp == null)
								{
									S2C_CheckStartStage s2C_CheckStartStage = new S2C_CheckStartStage();
									ProtoReader.NoteObject(s2C_CheckStartStage, source);
									grp = s2C_CheckStartStage;
								}
								source.AppendExtensionData(grp);
							}
							else
							{
								if (grp == null)
								{
									S2C_CheckStartStage s2C_CheckStartStage2 = new S2C_CheckStartStage();
									ProtoReader.NoteObject(s2C_CheckStartStage2, source);
									grp = s2C_CheckStartStage2;
								}
								num2 = source.ReadInt32();
								grp.gold_art = num2;
							}
						}
						else
						{
							if (grp == null)
							{
								S2C_CheckStartStage s2C_CheckStartStage3 = new S2C_CheckStartStage();
								ProtoReader.NoteObject(s2C_CheckStartStage3, source);
								grp = s2C_CheckStartStage3;
							}
							num2 = source.ReadInt32();
							grp.gold = num2;
						}
					}
					else
					{
						if (grp == null)
						{
							S2C_CheckStartStage s2C_CheckStartStage4 = new S2C_CheckStartStage();
							ProtoReader.NoteObject(s2C_CheckStartStage4, source);
							grp = s2C_CheckStartStage4;
						}
						num2 = source.ReadInt32();
						grp.recover_stamina_sec = num2;
					}
				}
				else
				{
					if (grp == null)
					{
						S2C_CheckStartStage s2C_CheckStartStage5 = new S2C_CheckStartStage();
						ProtoReader.NoteObject(s2C_CheckStartStage5, source);
						grp = s2C_CheckStartStage5;
					}
					num2 = source.ReadInt32();
					grp.stamina_max = num2;
				}
			}
			else
			{
				if (grp == null)
				{
					S2C_CheckStartStage s2C_CheckStartStage6 = new S2C_CheckStartStage();
					ProtoReader.NoteObject(s2C_CheckStartStage6, source);
					grp = s2C_CheckStartStage6;
				}
				num2 = source.ReadInt32();
				grp.stamina = num2;
			}
		}
		if (grp == null)
		{
			S2C_CheckStartStage s2C_CheckStartStage7 = new S2C_CheckStartStage();
			ProtoReader.NoteObject(s2C_CheckStartStage7, source);
			grp = s2C_CheckStartStage7;
		}
		return grp;
	}

	/// <summary>
	/// Field 11 is handled by the switch before the if chain, and continue goes straight to the
	/// next header. The chain below therefore only sees fields 1 to 10 and unknown numbers.
	/// </summary>
	private static S2C_DestroyPot Read(S2C_DestroyPot grp, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num) {
				case 11: {
					// Here the instance is assigned before NoteObject is called; either order
					// registers the same object before any field is set.
					if (grp == null) { grp = new global::Protocol.S2C_DestroyPot(); global::ProtoBuf.ProtoReader.NoteObject(grp, source); }
					// StartSubItem reads the length prefix and bounds the nested Read, so its own
					// ReadFieldHeader loop returns 0 at the end of this element. EndSubItem then
					// moves the outer reader past it.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read build a fresh DailyMissionInfo for each
					// element. Add appends to the list the instance already holds, so three
					// field-11 entries add three items, and reading into an existing grp extends
					// its list rather than replacing it.
					grp.update_daily_mission.Add(Read((global::Protocol.DailyMissionInfo)null, source));
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					continue;
				}
			}
			int num2;
			// Fields 1 to 10 map in order to get_gold, get_gem, get_stamina, have_gold,
			// have_gold_art, have_gem, have_gem_art, have_stamina, recover_stamina_sec and
			// today_destroy_count, all Int32; Write uses the same numbers.
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (grp == null)
													{
														S2C_DestroyPot s2C_DestroyPot = new S2C_DestroyPot();
														ProtoReader.NoteObject(s2C_DestroyPot, source);
														grp = s2C_DestroyPot;
													}
													source.AppendExtensionData(grp);
												}
												else
												{
													if (grp == null)
													{
														S2C_DestroyPot s2C_DestroyPot2 = new S2C_DestroyPot();
														ProtoReader.NoteObject(s2C_DestroyPot2, source);
														grp = s2C_DestroyPot2;
													}
													num2 = source.ReadInt32();
													grp.today_destroy_count = num2;
												}
											}
											else
											{
												if (grp == null)
												{
													S2C_DestroyPot s2C_DestroyPot3 = new S2C_DestroyPot();
													ProtoReader.NoteObject(s2C_DestroyPot3, source);
													grp = s2C_DestroyPot3;
												}
												num2 = source.ReadInt32();
												grp.recover_stamina_sec = num2;
											}
										}
										else
										{
											if (grp == null)
											{
												S2C_DestroyPot s2C_DestroyPot4 = new S2C_DestroyPot();
												ProtoReader.NoteObject(s2C_DestroyPot4, source);
												grp = s2C_DestroyPot4;
											}
											num2 = source.ReadInt32();
											grp.have_stamina = num2;
										}
									}
									else
									{
										if (grp == null)
										{
											S2C_DestroyPot s2C_DestroyPot5 = new S2C_DestroyPot();
											ProtoReader.NoteObject(s2C_DestroyPot5, source);
											grp = s2C_DestroyPot5;
										}
										num2 = source.ReadInt32();
										grp.have_gem_art = num2;
									}
								}
								else
								{
									if (grp == null)
									{
										S2C_DestroyPot s2C_DestroyPot6 = new S2C_DestroyPot();
										ProtoReader.NoteObject(s2C_DestroyPot6, source);
										grp = s2C_DestroyPot6;
									}
									num2 = source.ReadInt32();
									grp.have_gem = num2;
								}
							}
							else
							{
								if (grp == null)
								{
									S2C_DestroyPot s2C_DestroyPot7 = new S2C_DestroyPot();
									ProtoReader.NoteObject(s2C_DestroyPot7, source);
									grp = s2C_DestroyPot7;
								}
								num2 = source.ReadInt32();
								grp.have_gold_art = num2;
							}
						}
						else
						{
							if (grp == null)
							{
								S2C_DestroyPot s2C_DestroyPot8 = new S2C_DestroyPot();
								ProtoReader.NoteObject(s2C_DestroyPot8, source);
								grp = s2C_DestroyPot8;
							}
							num2 = source.ReadInt32();
							grp.have_gold = num2;
						}
					}
					else
					{
						if (grp == null)
						{
							S2C_DestroyPot s2C_DestroyPot9 = new S2C_DestroyPot();
							ProtoReader.NoteObject(s2C_DestroyPot9, source);
							grp = s2C_DestroyPot9;
						}
						num2 = source.ReadInt32();
						grp.get_stamina = num2;
					}
				}
				else
				{
					if (grp == null)
					{
						S2C_DestroyPot s2C_DestroyPot10 = new S2C_DestroyPot();
						ProtoReader.NoteObject(s2C_DestroyPot10, source);
						grp = s2C_DestroyPot10;
					}
					num2 = source.ReadInt32();
					grp.get_gem = num2;
				}
			}
			else
			{
				if (grp == null)
				{
					S2C_DestroyPot s2C_DestroyPot11 = new S2C_DestroyPot();
					ProtoReader.NoteObject(s2C_DestroyPot11, source);
					grp = s2C_DestroyPot11;
				}
				num2 = source.ReadInt32();
				grp.get_gold = num2;
			}
		}
		if (grp == null)
		{
			S2C_DestroyPot s2C_DestroyPot12 = new S2C_DestroyPot();
			ProtoReader.NoteObject(s2C_DestroyPot12, source);
			grp = s2C_DestroyPot12;
		}
		return grp;
	}

	/// <summary>
	/// Fields 1 to 10 are written unconditionally, zeros included, so a Read into a fresh instance
	/// sets all ten.
	/// </summary>
	private static void Write(S2C_DestroyPot grp, ProtoWriter dest)
	{
		if (grp.GetType() != typeof(S2C_DestroyPot))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(S2C_DestroyPot), grp.GetType());
		}
		int num = grp.get_gold;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		int num2 = grp.get_gem;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		int num3 = grp.get_stamina;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num3, dest);
		int num4 = grp.have_gold;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num4, dest);
		int num5 = grp.have_gold_art;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num5, dest);
		int num6 = grp.have_gem;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num6, dest);
		int num7 = grp.have_gem_art;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num7, dest);
		int num8 = grp.have_stamina;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num8, dest);
		int num9 = grp.recover_stamina_sec;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num9, dest);
		int num10 = grp.today_destroy_count;
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num10, dest);
		// Each list element becomes its own field-11 entry: header byte (11 << 3) | 2 = 0x5A
		// followed by a length-prefixed body. An empty list writes no field 11 at all.
		foreach (var element in grp.update_daily_mission) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
			// StartSubItem opens a length-prefixed region for the element and EndSubItem closes it
			// with the final length, so the two calls must pair around the nested Write.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(element, dest);
			Write(element, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(grp, dest);
	}

	/// <summary>
	/// Reads new_mail_count from field 1; every other field number is kept as extension data.
	/// </summary>
	private static S2C_CheckUserLoginReward Read(S2C_CheckUserLoginReward grp, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (grp == null)
				{
					S2C_CheckUserLoginReward s2C_CheckUserLoginReward = new S2C_CheckUserLoginReward();
					ProtoReader.NoteObject(s2C_CheckUserLoginReward, source);
					grp = s2C_CheckUserLoginReward;
				}
				source.AppendExtensionData(grp);
			}
			else
			{
				if (grp == null)
				{
					S2C_CheckUserLoginReward s2C_CheckUserLoginReward2 = new S2C_CheckUserLoginReward();
					ProtoReader.NoteObject(s2C_CheckUserLoginReward2, source);
					grp = s2C_CheckUserLoginReward2;
				}
				int num2 = source.ReadInt32();
				grp.new_mail_count = num2;
			}
		}
		if (grp == null)
		{
			S2C_CheckUserLoginReward s2C_CheckUserLoginReward3 = new S2C_CheckUserLoginReward();
			ProtoReader.NoteObject(s2C_CheckUserLoginReward3, source);
			grp = s2C_CheckUserLoginReward3;
		}
		return grp;
	}

	/// <summary>
	/// new_mail_count is written even when zero. A negative Int32 written as a varint takes ten
	/// bytes, so -1 costs more than any positive count.
	/// </summary>
	private static void Write(S2C_CheckUserLoginReward grp, ProtoWriter dest)
	{
		if (grp.GetType() != typeof(S2C_CheckUserLoginReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(S2C_CheckUserLoginReward), grp.GetType());
		}
		int new_mail_count = grp.new_mail_count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(new_mail_count, dest);
		ProtoWriter.AppendExtensionData(grp, dest);
	}

	/// <summary>
	/// Reads field 1 user_id as Int64 and field 2 chara_index as Int32. Fields 3 user_info and 4
	/// user_facilities are nested messages, and field 5 is a Boolean. Fields 6, 8, 9 and 11 are
	/// strings, field 7 is server_unix_time, and field 10 is language_type as an enum.
	/// </summary>
	private static S2C_CreateChara Read(S2C_CreateChara grp, ProtoReader source)
	{
		// num holds the mapped enum value for field 10. num2 carries field numbers and is then
		// reused for Int32 values, but the loop condition reassigns num2 before each test, so this
		// reuse does not disturb the next header.
		LanguageType num = default(LanguageType);
		int num2;
		while ((num2 = source.ReadFieldHeader()) > 0)
		{
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (num2 != 3)
					{
						if (num2 != 4)
						{
							if (num2 != 5)
							{
								if (num2 != 6)
								{
									if (num2 != 7)
									{
										if (num2 != 8)
										{
											if (num2 != 9)
											{
												if (num2 != 10)
												{
													if (num2 != 11)
													{
														if (grp == null)
														{
															S2C_CreateChara s2C_CreateChara = new S2C_CreateChara();
															ProtoReader.NoteObject(s2C_CreateChara, source);
															grp = s2C_CreateChara;
														}
														source.AppendExtensionData(grp);
													}
													else
													{
														if (grp == null)
														{
															S2C_CreateChara s2C_CreateChara2 = new S2C_CreateChara();
															ProtoReader.NoteObject(s2C_CreateChara2, source);
															grp = s2C_CreateChara2;
														}
														// help_id is field 11. Write omits it when null or
														// empty, so a missing field 11 leaves help_id at
														// whatever the instance held.
														string text = source.ReadString();
														if (text != null)
														{
															grp.help_id = text;
														}
													}
												}
												else
												{
													if (grp == null)
													{
														S2C_CreateChara s2C_CreateChara3 = new S2C_CreateChara();
														ProtoReader.NoteObject(s2C_CreateChara3, source);
														grp = s2C_CreateChara3;
													}
													// The wire integer maps 0 to LANGUAGE_TYPE_ENGLISH
													// and 1 to LANGUAGE_TYPE_JAPANESE; any other value,
													// for example 2, goes to ThrowEnumException.
													int num3 = source.ReadInt32();
													if (num3 == 0)
													{
														num = LanguageType.LANGUAGE_TYPE_ENGLISH;
													}
													else
													{
														if (num3 != 1)
														{
															source.ThrowEnumException(typeof(LanguageType), num3);
														}
														num = LanguageType.LANGUAGE_TYPE_JAPANESE;
													}
													LanguageType language_type = num;
													grp.language_type = language_type;
												}
											}
											else
											{
												if (grp == null)
												{
													S2C_CreateChara s2C_CreateChara4 = new S2C_CreateChara();
													ProtoReader.NoteObject(s2C_CreateChara4, source);
													grp = s2C_CreateChara4;
												}
												string text = source.ReadString();
												if (text != null)
												{
													grp.country_code = text;
												}
											}
										}
										else
										{
											if (grp == null)
											{
												S2C_CreateChara s2C_CreateChara5 = new S2C_CreateChara();
												ProtoReader.NoteObject(s2C_CreateChara5, source);
												grp = s2C_CreateChara5;
											}
											string text = source.ReadString();
											if (text != null)
											{
												grp.server_version = text;
											}
										}
									}
									else
									{
										if (grp == null)
										{
											S2C_CreateChara s2C_CreateChara6 = new S2C_CreateChara();
											ProtoReader.NoteObject(s2C_CreateChara6, source);
											grp = s2C_CreateChara6;
										}
										// server_unix_time is an Int32 in field 7; Write omits it
										// when zero.
										num2 = source.ReadInt32();
										grp.server_unix_time = num2;
									}
								}
								else
								{
									if (grp == null)
									{
										S2C_CreateChara s2C_CreateChara7 = new S2C_CreateChara();
										ProtoReader.NoteObject(s2C_CreateChara7, source);
										grp = s2C_CreateChara7;
									}
									string text = source.ReadString();
									if (text != null)
									{
										grp.auth_ticket = text;
									}
								}
							}
							else
							{
								if (grp == null)
								{
									S2C_CreateChara s2C_CreateChara8 = new S2C_CreateChara();
									ProtoReader.NoteObject(s2C_CreateChara8, source);
									grp = s2C_CreateChara8;
								}
								// ReadBoolean reads field 5 as a varint. Write only sends it when
								// true, so for a new instance its absence means false.
								bool update_fb_friend = source.ReadBoolean();
								grp.update_fb_friend = update_fb_friend;
							}
						}
						else
						{
							if (grp == null)
							{
								S2C_CreateChara s2C_CreateChara9 = new S2C_CreateChara();
								ProtoReader.NoteObject(s2C_CreateChara9, source);
								grp = s2C_CreateChara9;
							}
							// The current user_facilities is passed in, so the nested Read merges
							// into it when present and creates one when null. The result is
							// assigned back only when non-null.
							UserFacilities user_facilities = grp.user_facilities;
							SubItemToken token = ProtoReader.StartSubItem(source);
							UserFacilities obj = Read(user_facilities, source);
							ProtoReader.EndSubItem(token, source);
							UserFacilities userFacilities = obj;
							if (userFacilities != null)
							{
								grp.user_facilities = userFacilities;
							}
						}
					}
					else
					{
						if (grp == null)
						{
							S2C_CreateChara s2C_CreateChara10 = new S2C_CreateChara();
							ProtoReader.NoteObject(s2C_CreateChara10, source);
							grp = s2C_CreateChara10;
						}
						// Same merge pattern as field 4: an existing user_info is filled in place
						// from the sub-item, which is bounded by StartSubItem and EndSubItem.
						UserInfo user_info = grp.user_info;
						SubItemToken token2 = ProtoReader.StartSubItem(source);
						UserInfo userInfo = Read(user_info, source);
						ProtoReader.EndSubItem(token2, source);
						UserInfo userInfo2 = userInfo;
						if (userInfo2 != null)
						{
							grp.user_info = userInfo2;
						}
					}
				}
				else
				{
					if (grp == null)
					{
						S2C_CreateChara s2C_CreateChara11 = new S2C_CreateChara();
						ProtoReader.NoteObject(s2C_CreateChara11, source);
						grp = s2C_CreateChara11;
					}
					num2 = source.ReadInt32();
					grp.chara_index = num2;
				}
			}
			else
			{
				if (grp == null)
				{
					S2C_CreateChara s2C_CreateChara12 = new S2C_CreateChara();
					ProtoReader.NoteObject(s2C_CreateChara12, source);
					grp = s2C_CreateChara12;
				}
				// user_id is read as a 64-bit varint; Write sends it with WriteInt64 under the
				// same field number.
				long user_id = source.ReadInt64();
				grp.user_id = user_id;
			}
		}
		if (grp == null)
		{
			S2C_CreateChara s2C_CreateChara13 = new S2C_CreateChara();
			ProtoReader.NoteObject(s2C_CreateChara13, source);
			grp = s2C_CreateChara13;
		}
		return grp;
	}

	/// <summary>
	/// user_id and chara_index are always written. The nested messages are written only when
	/// non-null, and the remaining fields only when they differ from their defaults.
	/// </summary>
	private static void Write(S2C_CreateChara grp, ProtoWriter dest)
	{
		if (grp.GetType() != typeof(S2C_CreateChara))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(S2C_CreateChara), grp.GetType());
		}
		long user_id = grp.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(user_id, dest);
		int chara_index = grp.chara_index;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(chara_index, dest);
		UserInfo user_info = grp.user_info;
		if (user_info != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(user_info, dest);
			Write(user_info, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		UserFacilities user_facilities = grp.user_facilities;
		if (user_facilities != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken token2 = ProtoWriter.StartSubItem(user_facilities, dest);
			Write(user_facilities, dest);
			ProtoWriter.EndSubItem(token2, dest);
		}
		bool update_fb_friend = grp.update_fb_friend;
		if (update_fb_friend)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(update_fb_friend, dest);
		}
		string auth_ticket = grp.auth_ticket;
		if (auth_ticket != null && !(auth_ticket == ""))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(auth_ticket, dest);
		}
		int server_unix_time = grp.server_unix_time;
		if (server_unix_time != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(server_unix_time, dest);
		}
		string server_version = grp.server_version;
		if (server_version != null && !(server_version == ""))
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(server_version, dest);
		}
		string country_code = grp.country_code;
		if (country_code != null && !(country_code == ""))
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
			ProtoWriter.WriteString(country_code, dest);
		}
		// The Write for this type skips fields that hold their default value: a false bool, a null
		// or "" string, a zero server_unix_time and LanguageType.LANGUAGE_TYPE_ENGLISH. A reader that never
		// sees such a field keeps the default, so the round trip gives the same values back in
		// fewer bytes.
		if (grp.language_type != LanguageType.LANGUAGE_TYPE_ENGLISH)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			LanguageType language_type = grp.language_type;
			// Maps the enum back to the wire integers Read accepts: LANGUAGE_TYPE_JAPANESE becomes
			// 1 and LANGUAGE_TYPE_ENGLISH becomes 0. Any other value goes to ThrowEnumException.
			if (language_type != LanguageType.LANGUAGE_TYPE_ENGLISH)
			{
				if (language_type != LanguageType.LANGUAGE_TYPE_JAPANESE)
				{
					ProtoWriter.ThrowEnumException(dest, language_type);
				}
				else
				{
					ProtoWriter.WriteInt32(1, dest);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(0, dest);
			}
		}
		string help_id = grp.help_id;
		if (help_id != null && !(help_id == ""))
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
			ProtoWriter.WriteString(help_id, dest);
		}
		ProtoWriter.AppendExtensionData(grp, dest);
	}

	/// <summary>
	/// Reads a single user_simple_info from field 1 as a nested message, merging into any instance
	/// already on grp.
	/// </summary>
	private static S2C_CreateUserBlockList Read(S2C_CreateUserBlockList grp, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (grp == null)
				{
					S2C_CreateUserBlockList s2C_CreateUserBlockList = new S2C_CreateUserBlockList();
					ProtoReader.NoteObject(s2C_CreateUserBlockList, source);
					grp = s2C_CreateUserBlockList;
				}
				source.AppendExtensionData(grp);
			}
			else
			{
				if (grp == null)
				{
					S2C_CreateUserBlockList s2C_CreateUserBlockList2 = new S2C_CreateUserBlockList();
					ProtoReader.NoteObject(s2C_CreateUserBlockList2, source);
					grp = s2C_CreateUserBlockList2;
				}
				// The existing value is passed down, so a second field 1 in the same input merges
				// into the first rather than replacing it.
				UserSimpleInfo user_simple_info = grp.user_simple_info;
				SubItemToken token = ProtoReader.StartSubItem(source);
				UserSimpleInfo obj = Read(user_simple_info, source);
				ProtoReader.EndSubItem(token, source);
				UserSimpleInfo userSimpleInfo = obj;
				if (userSimpleInfo != null)
				{
					grp.user_simple_info = userSimpleInfo;
				}
			}
		}
		if (grp == null)
		{
			S2C_CreateUserBlockList s2C_CreateUserBlockList3 = new S2C_CreateUserBlockList();
			ProtoReader.NoteObject(s2C_CreateUserBlockList3, source);
			grp = s2C_CreateUserBlockList3;
		}
		return grp;
	}

	/// <summary>
	/// user_simple_info goes out as a length-prefixed field 1 only when non-null. A null value
	/// leaves field 1 out, and Read then keeps whatever the instance held.
	/// </summary>
	private static void Write(S2C_CreateUserBlockList grp, ProtoWriter dest)
	{
		if (grp.GetType() != typeof(S2C_CreateUserBlockList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(S2C_CreateUserBlockList), grp.GetType());
		}
		UserSimpleInfo user_simple_info = grp.user_simple_info;
		if (user_simple_info != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(user_simple_info, dest);
			Write(user_simple_info, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(grp, dest);
	}

	/// <summary>
	/// Reads user_id from field 1 as a 64-bit varint; other numbers are kept as extension data.
	/// </summary>
	private static S2C_CreateUserNpc Read(S2C_CreateUserNpc grp, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (grp == null)
				{
					S2C_CreateUserNpc s2C_CreateUserNpc = new S2C_CreateUserNpc();
					ProtoReader.NoteObject(s2C_CreateUserNpc, source);
					grp = s2C_CreateUserNpc;
				}
				source.AppendExtensionData(grp);
			}
			else
			{
				if (grp == null)
				{
					S2C_CreateUserNpc s2C_CreateUserNpc2 = new S2C_CreateUserNpc();
					ProtoReader.NoteObject(s2C_CreateUserNpc2, source);
					grp = s2C_CreateUserNpc2;
				}
				long user_id = source.ReadInt64();
				grp.user_id = user_id;
			}
		}
		if (grp == null)
		{
			S2C_CreateUserNpc s2C_CreateUserNpc3 = new S2C_CreateUserNpc();
			ProtoReader.NoteObject(s2C_CreateUserNpc3, source);
			grp = s2C_CreateUserNpc3;
		}
		return grp;
	}

	/// <summary>
	/// user_id is written even when zero, so the reader always sees field 1.
	/// </summary>
	private static void Write(S2C_CreateUserNpc grp, ProtoWriter dest)
	{
		if (grp.GetType() != typeof(S2C_CreateUserNpc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(S2C_CreateUserNpc), grp.GetType());
		}
		long user_id = grp.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(user_id, dest);
		ProtoWriter.AppendExtensionData(grp, dest);
	}

	/// <summary>
	/// Same layout as the S2C_CreateUserBlockList reader: field 1 carries user_simple_info as a
	/// nested message, merged into the current value when one exists.
	/// </summary>
	private static S2C_CreateUserPartnership Read(S2C_CreateUserPartnership grp, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (grp == null)
				{
					S2C_CreateUserPartnership s2C_CreateUserPartnership = new S2C_CreateUserPartnership();
					ProtoReader.NoteObject(s2C_CreateUserPartnership, source);
					grp = s2C_CreateUserPartnership;
				}
				source.AppendExtensionData(grp);
			}
			else
			{
				if (grp == null)
				{
					S2C_CreateUserPartnership s2C_CreateUserPartnership2 = new S2C_CreateUserPartnership();
					ProtoReader.NoteObject(s2C_CreateUserPartnership2, source);
					grp = s2C_CreateUserPartnership2;
				}
				UserSimpleInfo user_simple_info = grp.user_simple_info;
				SubItemToken token = ProtoReader.StartSubItem(source);
				UserSimpleInfo obj = Read(user_simple_info, source);
				ProtoReader.EndSubItem(token, source);
				UserSimpleInfo userSimpleInfo = obj;
				if (userSimpleInfo != null)
				{
					grp.user_simple_info = userSimpleInfo;
				}
			}
		}
		if (grp == null)
		{
			S2C_CreateUserPartnership s2C_CreateUserPartnership3 = new S2C_CreateUserPartnership();
			ProtoReader.NoteObject(s2C_CreateUserPartnership3, source);
			grp = s2C_CreateUserPartnership3;
		}
		return grp;
	}

	/// <summary>
	/// Writes field 1 only for a non-null user_simple_info, wrapped in StartSubItem and EndSubItem
	/// so the length prefix matches the nested body.
	/// </summary>
	private static void Write(S2C_CreateUserPartnership grp, ProtoWriter dest)
	{
		if (grp.GetType() != typeof(S2C_CreateUserPartnership))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(S2C_CreateUserPartnership), grp.GetType());
		}
		UserSimpleInfo user_simple_info = grp.user_simple_info;
		if (user_simple_info != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(user_simple_info, dest);
			Write(user_simple_info, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(grp, dest);
	}
}
