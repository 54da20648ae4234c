/*
 * Converts a group of server-to-client protocol messages to and from the protobuf wire format,
 * using static Write and Read overloads chosen by the message type. Each Write first checks that
 * the runtime type is exactly the expected one. It then emits the known fields as tagged varints
 * or as length-prefixed nested messages, delegating each nested value to the Write overload for
 * its type, and finishes by appending any extension data the message holds. Each Read loops over
 * field headers until the reader reports the end of the current message, creates the target
 * message lazily, and stores unrecognised fields as extension data. Every nested Write or Read
 * must sit between a StartSubItem call and an EndSubItem call that receives the same token.
 */
using System;
using System.Collections.Generic;
using Protocol;
using ProtoBuf.Meta;

public sealed partial class PrpgSerializer : TypeModel {
      /// <summary>
      /// Writes each job_info_list entry as its own field 1 record with wire type String
      /// (length-delimited), so the tag (1 &lt;&lt; 3) | 2 = 0x0A precedes every entry; a null or
      /// empty list produces no field 1 bytes at all.
      /// </summary>
      private static void Write(S2C_GetUserJobList message, ProtoBuf.ProtoWriter writer) {
            // The comparison is on the exact type, so an instance of a derived class is rejected
            // by ThrowUnexpectedSubtype before any byte is written rather than being encoded with
            // this message's field layout.
            if (((object)message).GetType() != typeof(S2C_GetUserJobList)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserJobList),
                                                 ((object)message).GetType());
            }
            var jobInfoList = message.job_info_list;
            if (jobInfoList != null) {
                        // Every element gets its own header, which is the unpacked encoding of a
                        // repeated message field; the reader rebuilds the list by treating
                        // consecutive records with the same field number as one sequence.
                        foreach (var jobInfo in jobInfoList) {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                                  1, ProtoBuf.WireType.String,
                                                                  writer);
                            // StartSubItem returns a token marking where the nested message
                            // begins, so that EndSubItem can close it with the right length
                            // prefix; the nested Write must run between the two calls and the
                            // tokens must not be swapped between entries.
                            var token = ProtoBuf.ProtoWriter.StartSubItem((object)jobInfo, writer);
                            // Overload resolution on the element's static type selects the
                            // matching Write in this class, so each nested message is encoded by
                            // its own field layout.
                            Write(jobInfo, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
            // Runs after all known fields, so raw fields captured as extension data during an
            // earlier Read are written back out and survive a read-write round trip.
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

      /// <summary>
      /// Reads into the supplied message if there is one, otherwise creates one; ReadFieldHeader
      /// returns zero or less at the end of the current message or sub-item, which ends the loop.
      /// Only field 1 is decoded; every other number becomes extension data.
      /// </summary>
      private static S2C_GetUserJobList Read(S2C_GetUserJobList message, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                // An unrecognised field number still forces the message to exist, because
                // extension data needs an IExtensible instance to hold the raw field.
                if (fieldNumber != 1) {
                    if (message == null) {
                        var created = new S2C_GetUserJobList();
                        // NoteObject registers the newly created instance with the reader as soon
                        // as it exists, before any of its content is consumed.
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    // The cast requires the message type to implement ProtoBuf.IExtensible; this
                    // call consumes the unknown field's payload, so the next ReadFieldHeader
                    // starts at the following field.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
                if (message == null) {
                    var created = new S2C_GetUserJobList();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    message = created;
                }

                var list = message.job_info_list;
                // When the message has no list yet, a fresh List<JobInfo> becomes the target for
                // the entries read below.
                if (list == null) {
                    list = new List<JobInfo>();
                }
                // Saves the number of the header just read so that the do-while keeps consuming
                // entries while the following headers carry the same number. For example, three
                // back-to-back field 1 records run the body three times; a following field 7
                // header makes TryReadFieldHeader return false, and the outer while handles it.
                int listFieldNumber = reader.FieldNumber;
                do {
                    var target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null means each entry is decoded into a fresh JobInfo instead of
                    // being merged into an earlier element.
                    JobInfo item = Read((JobInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(listFieldNumber));
            }
            // An empty payload never enters the loop, so without this step a null argument would
            // come back as null; instead the caller always receives an instance, and a message
            // that was passed in is returned as it was.
            if (message == null) {
                var created = new S2C_GetUserJobList();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }
            return message;
        }

      /// <summary>
      /// Writes the single user_simple_info nested message as field 1 only when it is set; a null
      /// value leaves the field out entirely.
      /// </summary>
      private static void Write(S2C_GetUserNpcData message, ProtoBuf.ProtoWriter writer) {
            if (((object)message).GetType() != typeof(S2C_GetUserNpcData)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserNpcData),
                                                 ((object)message).GetType());
            }
            var userSimpleInfo = message.user_simple_info;
            if (userSimpleInfo != null) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                              1, ProtoBuf.WireType.String, writer);
                        var token = ProtoBuf.ProtoWriter.StartSubItem((object)userSimpleInfo, writer);
                        Write(userSimpleInfo, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }

            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

      /// <summary>
      /// Decodes field 1 into user_simple_info and stores every other field number as extension
      /// data; the loop ends on a header value of zero or less.
      /// </summary>
      private static S2C_GetUserNpcData Read(S2C_GetUserNpcData message, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                if (fieldNumber != 1) {
                    if (message == null) {
                        var created = new S2C_GetUserNpcData();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
                if (message == null) {
                    var created = new S2C_GetUserNpcData();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    message = created;
                }

                // The current value is passed to the nested Read, so a second field 1 record
                // merges into the object already on the message instead of replacing it, which
                // matches protobuf's merge rule for singular message fields.
                var existing = message.user_simple_info;
                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                UserSimpleInfo readValue = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                var value = readValue;
                // The result is assigned only when it is non-null, so a nested read that yields
                // null leaves the earlier value untouched.
                if (value != null) {
                    message.user_simple_info = value;
                }
            }
            // Ensures that a payload with no fields at all still yields a non-null message.
            if (message == null) {
                var created = new S2C_GetUserNpcData();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            return message;
        }

      /// <summary>
      /// Uses the same layout as the job list: each link_user_info entry becomes a separate
      /// length-delimited field 1 record, and a null list emits nothing before the extension data.
      /// </summary>
      private static void Write(S2C_GetUserPartnershipData message, ProtoBuf.ProtoWriter writer) {
            if (((object)message).GetType() != typeof(S2C_GetUserPartnershipData)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserPartnershipData),
                                                 ((object)message).GetType());
            }
            var linkUserInfoList = message.link_user_info;
            if (linkUserInfoList != null) {
                        foreach (var linkUserInfo in linkUserInfoList) {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                                  1, ProtoBuf.WireType.String,
                                                                  writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem((object)linkUserInfo, writer);
                            Write(linkUserInfo, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }

            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

      /// <summary>
      /// Gathers consecutive field 1 records into LinkUserInfo entries and routes every other
      /// number to extension data; the returned message is never null.
      /// </summary>
      private static S2C_GetUserPartnershipData Read(
          S2C_GetUserPartnershipData message, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                if (fieldNumber != 1) {
                    if (message == null) {
                        var created = new S2C_GetUserPartnershipData();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
                if (message == null) {
                    var created = new S2C_GetUserPartnershipData();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    message = created;
                }

                var list = message.link_user_info;
                // With no existing list on the message, a new List<LinkUserInfo> receives the
                // entries decoded below.
                if (list == null) {
                    list = new List<LinkUserInfo>();
                }
                // The inner do-while reads one entry per iteration and continues only while the
                // next header repeats this same field number, so a run of n records costs n
                // iterations but only one pass of the outer loop.
                int listFieldNumber = reader.FieldNumber;
                do {
                    var target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each LinkUserInfo is decoded from null into a fresh object, so entries never
                    // share state with one another.
                    LinkUserInfo item = Read((LinkUserInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(listFieldNumber));
            }
            // Covers the empty-payload case, where no header ever created the message.
            if (message == null) {
                var created = new S2C_GetUserPartnershipData();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            return message;
        }

      /// <summary>
      /// Encodes quest_data as repeated field 1 records, one length-delimited nested QuestData
      /// each, followed by any extension data.
      /// </summary>
      private static void Write(S2C_GetUserQuestList message, ProtoBuf.ProtoWriter writer) {
            if (((object)message).GetType() != typeof(S2C_GetUserQuestList)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserQuestList),
                                                 ((object)message).GetType());
            }
            var questDataList = message.quest_data;
            if (questDataList != null) {
                        foreach (var questData in questDataList) {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                                  1, ProtoBuf.WireType.String,
                                                                  writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem((object)questData, writer);
                            Write(questData, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

      /// <summary>
      /// Decodes the repeated field 1 into QuestData entries; a header with any other number goes
      /// to extension data, and a message is created even when the payload is empty.
      /// </summary>
      private static S2C_GetUserQuestList Read(S2C_GetUserQuestList message, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                if (fieldNumber != 1) {
                    if (message == null) {
                        var created = new S2C_GetUserQuestList();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
                if (message == null) {
                    var created = new S2C_GetUserQuestList();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    message = created;
                }

                var list = message.quest_data;
                // Supplies a new List<QuestData> as the target when the message does not already
                // carry one.
                if (list == null) {
                    list = new List<QuestData>();
                }
                // Captures the field number so that TryReadFieldHeader only consumes further
                // headers with the same number; a header with a different number is left in place
                // for the outer loop to read.
                int listFieldNumber = reader.FieldNumber;
                do {
                    var target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    QuestData item = Read((QuestData)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(listFieldNumber));
            }
            if (message == null) {
                var created = new S2C_GetUserQuestList();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            return message;
        }

      /// <summary>
      /// map_id and stage_id are written unconditionally, even when they are zero, so each one
      /// always costs a header byte plus at least one varint byte; for example, map_id 0 encodes as
      /// 0x08 0x00. This message does not use field 2; the ranking entries follow as field 4.
      /// </summary>
      private static void Write(S2C_GetUserRanking message, ProtoBuf.ProtoWriter writer) {
            if (((object)message).GetType() != typeof(S2C_GetUserRanking)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserRanking),
                                                 ((object)message).GetType());
            }
            int mapId = message.map_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // WriteInt32 produces a varint, so small non-negative ids take one or two bytes, while
            // a negative id takes ten bytes because int32 varints are sign-extended to 64 bits.
            ProtoBuf.ProtoWriter.WriteInt32(mapId, writer);
            int stageId = message.stage_id;
            // The stage id uses field 3, tag (3 << 3) | 0 = 0x18; these numbers must match the 1,
            // 3 and 4 that the Read overload below dispatches on.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(stageId, writer);
            var stageRankingList = message.stageRanking;
            if (stageRankingList != null) {
                        foreach (var stageRanking in stageRankingList) {
                            // Field 4 with wire type String gives the tag (4 << 3) | 2 = 0x22
                            // before each nested StageRanking entry.
                            ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                                  4, ProtoBuf.WireType.String,
                                                                  writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem((object)stageRanking, writer);
                            Write(stageRanking, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }

            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

      /// <summary>
      /// Uses an endless loop whose only exit is the return on an end-of-message header, and
      /// creates the message lazily in every branch, so the result is never null. Fields 1 and 3
      /// are ints, field 4 is the repeated ranking list, and anything else becomes extension data.
      /// </summary>
      private static S2C_GetUserRanking Read(S2C_GetUserRanking message, ProtoBuf.ProtoReader reader) {
            while (true) {
                int fieldNumber;
                // A value of zero or less marks the end of this message or sub-item; returning
                // here is the only way out of the loop.
                if ((fieldNumber = reader.ReadFieldHeader()) <= 0) {
                    if (message == null) {
                        var created = new S2C_GetUserRanking();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    return message;
                }
                if (fieldNumber == 1) {
                    if (message == null) {
                        var created = new S2C_GetUserRanking();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }

                    // If field 1 appears more than once, each occurrence overwrites the previous
                    // value, so the last one on the wire wins; the same applies to field 3 below.
                    int mapId = reader.ReadInt32();
                    message.map_id = mapId;
                } else if (fieldNumber == 3) {
                    if (message == null) {
                        var created = new S2C_GetUserRanking();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }

                    int stageId = reader.ReadInt32();
                    message.stage_id = stageId;
                } else if (fieldNumber == 4) {
                    if (message == null) {
                        var created = new S2C_GetUserRanking();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }

                    var list = message.stageRanking;
                    // When stageRanking is null, a new List<StageRanking> becomes the target for
                    // the entries read in the do-while.
                    if (list == null) {
                        list = new List<StageRanking>();
                    }
                    // Repeated field 4 records that arrive back to back are consumed here in one
                    // run; if they are interleaved with other fields, the outer loop re-enters
                    // this branch for each new run.
                    int listFieldNumber = reader.FieldNumber;
                    do {
                        var target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each ranking entry is read from null into a new StageRanking, so later
                        // entries cannot modify earlier ones.
                        StageRanking item = Read((StageRanking)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(listFieldNumber));
                } else {
                    if (message == null) {
                        var created = new S2C_GetUserRanking();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    // Stores any field other than 1, 3 or 4, including field 2, in the message's
                    // extension data.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                }
            }
        }

      /// <summary>
      /// Sequence entries use field 2, not 1, so each is preceded by the tag (2 &lt;&lt; 3) | 2 =
      /// 0x12; the Read overload below looks for that same number.
      /// </summary>
      private static void Write(S2C_GetUserSequenceList message, ProtoBuf.ProtoWriter writer) {
            if (((object)message).GetType() != typeof(S2C_GetUserSequenceList)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserSequenceList),
                                                 ((object)message).GetType());
            }
            var sequenceDataList = message.sequence_data;
            if (sequenceDataList != null) {
                        foreach (var sequenceData in sequenceDataList) {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                                  2, ProtoBuf.WireType.String,
                                                                  writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem((object)sequenceData, writer);
                            Write(sequenceData, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

      /// <summary>
      /// Decodes only field 2 into SequenceData entries; here a field 1 record counts as unknown
      /// and is kept as extension data like any other number.
      /// </summary>
      private static S2C_GetUserSequenceList Read(
          S2C_GetUserSequenceList message, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                if (fieldNumber != 2) {
                    if (message == null) {
                        var created = new S2C_GetUserSequenceList();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
                if (message == null) {
                    var created = new S2C_GetUserSequenceList();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    message = created;
                }

                var list = message.sequence_data;
                // Provides a new List<SequenceData> as the target when sequence_data is not set.
                if (list == null) {
                    list = new List<SequenceData>();
                }
                // The do-while continues only while the next header is field 2 again, grouping a
                // contiguous run of sequence records into one pass.
                int listFieldNumber = reader.FieldNumber;
                do {
                    var target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    SequenceData item = Read((SequenceData)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(listFieldNumber));
            }
            // Guarantees an instance even when the payload contained no headers.
            if (message == null) {
                var created = new S2C_GetUserSequenceList();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            return message;
        }

      /// <summary>
      /// Writes two repeated ShopItemData lists under separate numbers, 1 for normal_item_info and
      /// 2 for option_item_info, and then next_update_date as field 3. The field number is the only
      /// thing that separates the two lists on the wire.
      /// </summary>
      private static void Write(S2C_GetUserShopItemList message, ProtoBuf.ProtoWriter writer) {
            if (((object)message).GetType() != typeof(S2C_GetUserShopItemList)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserShopItemList),
                                                 ((object)message).GetType());
            }
            var normalItemList = message.normal_item_info;
            if (normalItemList != null) {
                        foreach (var normalItem in normalItemList) {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                                  1, ProtoBuf.WireType.String,
                                                                  writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem((object)normalItem, writer);
                            Write(normalItem, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
            var optionItemList = message.option_item_info;
            if (optionItemList != null) {
                        foreach (var optionItem in optionItemList) {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                                  2, ProtoBuf.WireType.String,
                                                                  writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem((object)optionItem, writer);
                            Write(optionItem, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
            int nextUpdateDate = message.next_update_date;
            // Unlike the id fields of the ranking and score messages, next_update_date is skipped
            // when it is zero, so reading back a zero and reading back an absent field give the
            // same result.
            if (nextUpdateDate != 0) {
                  // Field 3 as a varint uses the tag (3 << 3) | 0 = 0x18, followed by the int32
                  // varint of the value.
                  ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                        3, ProtoBuf.WireType.Variant, writer);
                  ProtoBuf.ProtoWriter.WriteInt32(nextUpdateDate, writer);
              }

            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

      /// <summary>
      /// Dispatches on field 1 (normal items), field 2 (option items) and field 3
      /// (next_update_date); any other number becomes extension data, and the loop's only exit
      /// returns a non-null message.
      /// </summary>
      private static S2C_GetUserShopItemList Read(
          S2C_GetUserShopItemList message, ProtoBuf.ProtoReader reader) {
            while (true) {
                int fieldNumber;
                if ((fieldNumber = reader.ReadFieldHeader()) <= 0) {
                    if (message == null) {
                        var created = new S2C_GetUserShopItemList();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    return message;
                }
                if (fieldNumber == 1) {
                    if (message == null) {
                        var created = new S2C_GetUserShopItemList();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }

                    var list = message.normal_item_info;
                    // Both list branches decode the same ShopItemData type and differ only in
                    // which list they target, so matching the numbers against Write is what keeps
                    // normal and option items apart.
                    if (list == null) {
                        list = new List<ShopItemData>();
                    }
                    // Consecutive field 1 records are read in one run; a following field 2 header
                    // ends this do-while and is then picked up by the outer loop, which enters the
                    // next branch.
                    int listFieldNumber = reader.FieldNumber;
                    do {
                        var target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ShopItemData item = Read((ShopItemData)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(listFieldNumber));
                } else if (fieldNumber == 2) {
                    if (message == null) {
                        var created = new S2C_GetUserShopItemList();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }

                    var list = message.option_item_info;
                    // When option_item_info is null, a new List<ShopItemData> receives the entries
                    // read below.
                    if (list == null) {
                        list = new List<ShopItemData>();
                    }
                    // Only further field 2 headers continue this run, so the two lists never
                    // absorb each other's entries even when they appear back to back.
                    int listFieldNumber = reader.FieldNumber;
                    do {
                        var target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ShopItemData item = Read((ShopItemData)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(listFieldNumber));
                } else if (fieldNumber == 3) {
                    if (message == null) {
                        var created = new S2C_GetUserShopItemList();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }

                    // Write omits zero, so a payload without field 3 leaves next_update_date
                    // untouched on the message that is returned.
                    int nextUpdateDate = reader.ReadInt32();
                    message.next_update_date = nextUpdateDate;
                } else {
                    if (message == null) {
                        var created = new S2C_GetUserShopItemList();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                }
            }
        }

      /// <summary>
      /// Emits user_simple_info as a single length-delimited field 1 record when it is non-null,
      /// with the same layout as the NPC data message.
      /// </summary>
      private static void Write(S2C_GetUserSimpleData message, ProtoBuf.ProtoWriter writer) {
            if (((object)message).GetType() != typeof(S2C_GetUserSimpleData)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserSimpleData),
                                                 ((object)message).GetType());
            }
            var userSimpleInfo = message.user_simple_info;
            if (userSimpleInfo != null) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                              1, ProtoBuf.WireType.String, writer);
                        var token = ProtoBuf.ProtoWriter.StartSubItem((object)userSimpleInfo, writer);
                        Write(userSimpleInfo, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }

            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

      /// <summary>
      /// Reads field 1 as one nested UserSimpleInfo and sends every other field number to extension
      /// data; the returned message is never null.
      /// </summary>
      private static S2C_GetUserSimpleData Read(
          S2C_GetUserSimpleData message, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                if (fieldNumber != 1) {
                    if (message == null) {
                        var created = new S2C_GetUserSimpleData();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
                if (message == null) {
                    var created = new S2C_GetUserSimpleData();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    message = created;
                }

                // The existing value is handed to the nested Read so that repeated field 1 records
                // merge into one object rather than the last one replacing the others.
                var existing = message.user_simple_info;
                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                UserSimpleInfo readValue = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                var value = readValue;
                // A null result from the nested Read does not clear a value that is already set.
                if (value != null) {
                    message.user_simple_info = value;
                }
            }
            // Handles an empty payload by returning a new message instead of null.
            if (message == null) {
                var created = new S2C_GetUserSimpleData();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            return message;
        }

      /// <summary>
      /// Writes each spell_data entry as its own length-delimited field 1 record, tag 0x0A, and
      /// nothing for a null or empty list.
      /// </summary>
      private static void Write(S2C_GetUserSpellList message, ProtoBuf.ProtoWriter writer) {
            if (((object)message).GetType() != typeof(S2C_GetUserSpellList)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserSpellList),
                                                 ((object)message).GetType());
            }
            var spellDataList = message.spell_data;
            if (spellDataList != null) {
                        foreach (var spellData in spellDataList) {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                                  1, ProtoBuf.WireType.String,
                                                                  writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem((object)spellData, writer);
                            Write(spellData, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

      /// <summary>
      /// Collects contiguous runs of field 1 records into SpellData entries; other numbers become
      /// extension data, and an empty payload still yields a message.
      /// </summary>
      private static S2C_GetUserSpellList Read(S2C_GetUserSpellList message, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                if (fieldNumber != 1) {
                    if (message == null) {
                        var created = new S2C_GetUserSpellList();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
                if (message == null) {
                    var created = new S2C_GetUserSpellList();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    message = created;
                }

                var list = message.spell_data;
                // A new List<SpellData> is the target whenever spell_data has not been set.
                if (list == null) {
                    list = new List<SpellData>();
                }
                // The loop continues only while the next header is field 1 again; for example, two
                // spell records followed by the end of the message run the body twice, and the
                // outer while then reads zero and stops.
                int listFieldNumber = reader.FieldNumber;
                do {
                    var target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    SpellData item = Read((SpellData)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(listFieldNumber));
            }
            // Creates the message when no header was read at all.
            if (message == null) {
                var created = new S2C_GetUserSpellList();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            return message;
        }

      /// <summary>
      /// Stage entries use field 2, tag (2 &lt;&lt; 3) | 2 = 0x12; field 1 is not written by this
      /// message.
      /// </summary>
      private static void Write(S2C_GetUserStageData message, ProtoBuf.ProtoWriter writer) {
            if (((object)message).GetType() != typeof(S2C_GetUserStageData)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserStageData),
                                                 ((object)message).GetType());
            }
            var stageDataList = message.stage_data_list;
            if (stageDataList != null) {
                        foreach (var stageData in stageDataList) {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(
                                                                  2, ProtoBuf.WireType.String,
                                                                  writer);
                            var token = ProtoBuf.ProtoWriter.StartSubItem((object)stageData, writer);
                            Write(stageData, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

      /// <summary>
      /// Treats field 2 as the stage list and every other number, including 1, as extension data;
      /// the message is created on the first header or, for an empty payload, at the end.
      /// </summary>
      private static S2C_GetUserStageData Read(S2C_GetUserStageData message, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
                if (fieldNumber != 2) {
                    if (message == null) {
                        var created = new S2C_GetUserStageData();
                        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
                if (message == null) {
                    var created = new S2C_GetUserStageData();
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    message = created;
                }

                var list = message.stage_data_list;
                // Provides a new List<StageData> as the target when stage_data_list is null.
                if (list == null) {
                    list = new List<StageData>();
                }
                // Keeps reading StageData entries while the following headers repeat field 2,
                // leaving any other header for the outer loop.
                int listFieldNumber = reader.FieldNumber;
                do {
                    var target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    StageData item = Read((StageData)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(listFieldNumber));
            }
            // Returns a new, empty message rather than null when nothing was read.
            if (message == null) {
                var created = new S2C_GetUserStageData();
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                message = created;
            }

            return message;
        }

      /// <summary>
      /// Uses the same id layout as the ranking message: fields 1 and 3 are always written, even
      /// when zero. Field 4 holds one nested stageScore rather than a list, so it appears at most
      /// once and is left out when the value is null.
      /// </summary>
      private static void Write(S2C_GetUserStageScore message, ProtoBuf.ProtoWriter writer) {
            if (((object)message).GetType() != typeof(S2C_GetUserStageScore)) {
                TypeModel.ThrowUnexpectedSubtype(
                                                 typeof(S2C_GetUserStageScore),
                                                 ((object)message).GetType());
            }
            int mapId = message.map_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(mapId, writer);
            int stageId = message.stage_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(stageId, writer);
            var stageScore = message.stageScore;
            if (stageScore != null) {
                  // The tag for field 4 with wire type String is (4 << 3) | 2 = 0x22; the nested
                  // score is then framed by the StartSubItem and EndSubItem token pair.
                  ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                  var token = ProtoBuf.ProtoWriter.StartSubItem((object)stageScore, writer);
                  Write(stageScore, writer);
                  ProtoBuf.ProtoWriter.EndSubItem(token, writer);
              }

            // Appends extension data last, after the fixed fields and the optional field 4, so
            // that unknown fields read earlier are preserved on output.
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }
  }
