/*
 * Reads one Protocol.PrpgMessage from a protobuf stream with protobuf-net's ProtoReader. It fills
 * a message passed in by the caller, or creates one when the first field arrives. A loop takes
 * field headers until the reader reports the end, then dispatches on the field number. Field 1 is
 * a nested session_info item, and field 2 is an id checked against a fixed list of accepted
 * values. Each field from 101 to 334, except 205, 206 and 255 to 258, holds one nested body. Every
 * nested item is read with the same call order on the one shared reader: StartSubItem, the Read
 * overload for that property's type, then EndSubItem with the same token.
 */
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class PrpgSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Returns the caller's message with the stream's fields merged into it, or a new message when
    /// instance is null. Properties whose fields are absent from the stream keep their current
    /// values. For a repeated nested field, the value stored so far is passed back into the nested
    /// Read. Nothing in this method sets instance back to null, so the result is never null.
    /// </summary>
    private static global::Protocol.PrpgMessage Read(global::Protocol.PrpgMessage instance, global::ProtoBuf.ProtoReader source)
    {
        // Holds the checked id between the validation switch and the property store. It starts at
        // 0, which is itself an accepted value, and it is written to the message only inside the
        // field 2 case. A stream without field 2 therefore leaves instance.msg_id as it was.
        Protocol.PrpgMessageID msg_id = default;
        // ReadFieldHeader returns the next field number, or 0 at the end of the stream or of the
        // current nested item. The is var pattern always matches and only names the value, so the
        // loop runs until that 0. Field numbers may come in any order, and each one is dispatched
        // on its own.
        while (source.ReadFieldHeader() is var fieldNumber && fieldNumber > 0)
            switch(fieldNumber)
            {
                // Field 1 carries session_info as a length-prefixed nested item. It may arrive
                // after body fields or after field 2 and still lands here.
                case 1:
                    // Every case repeats this null check because any field may be the first one
                    // read. The first field to arrive creates the message, and later fields find
                    // it already set.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        // NoteObject records the new message with the reader right after it is
                        // created and before any nested Read runs. The reader therefore has the
                        // parent before any of its children is read.
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // StartSubItem reads the length prefix and bounds the reader to that many
                    // bytes. It returns a token that must be handed to the matching EndSubItem.
                    // The nested Read below uses the same reader within that bound.
                    var subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The current session_info is passed in, so a second field 1 is read with the
                    // first one's result in hand. The Read overload that runs is fixed at compile
                    // time by the type of session_info.
                    var newItem = Read(instance.session_info, source);
                    // EndSubItem takes the token from the StartSubItem above and restores the
                    // outer bound once the nested item is consumed. Without this call the reader
                    // would stay bound to the session item, and later fields of the message would
                    // not be reached.
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    var value = newItem;
                    // A null result leaves the existing session_info in place instead of clearing
                    // it. A session_info set by the caller survives a nested read that returns
                    // null.
                    if (value is not null)
                    {
                        instance.session_info = value;
                    }
                    break;
                // Field 2 is a plain varint holding the message id. Unlike the other cases, it
                // opens no nested item.
                case 2:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // ReadInt32 returns the raw number without checking it against the enum. The
                    // switch below does that check before any cast.
                    int msgIdValue = source.ReadInt32();
                    // Accepted values are 0 and the ranges 101 to 204, 207 to 254 and 259 to 334.
                    // Not accepted: 205, 206, 255 to 258, anything from 1 to 100, anything above
                    // 334, and any negative value. For example, 150 is stored as it is, while 205
                    // or 256 goes to the default branch and ends the read with an exception. A
                    // value added to the enum also needs a case here, or messages carrying it will
                    // fail to read.
                    switch (msgIdValue)
                    {
                        // 0 is accepted alongside the three runs of ids. No body field carries the
                        // number 0, so id 0 has no field of the same number.
                        case 0:
                        case 101:
                        case 102:
                        case 103:
                        case 104:
                        case 105:
                        case 106:
                        case 107:
                        case 108:
                        case 109:
                        case 110:
                        case 111:
                        case 112:
                        case 113:
                        case 114:
                        case 115:
                        case 116:
                        case 117:
                        case 118:
                        case 119:
                        case 120:
                        case 121:
                        case 122:
                        case 123:
                        case 124:
                        case 125:
                        case 126:
                        case 127:
                        case 128:
                        case 129:
                        case 130:
                        case 131:
                        case 132:
                        case 133:
                        case 134:
                        case 135:
                        case 136:
                        case 137:
                        case 138:
                        case 139:
                        case 140:
                        case 141:
                        case 142:
                        case 143:
                        case 144:
                        case 145:
                        case 146:
                        case 147:
                        case 148:
                        case 149:
                        case 150:
                        case 151:
                        case 152:
                        case 153:
                        case 154:
                        case 155:
                        case 156:
                        case 157:
                        case 158:
                        case 159:
                        case 160:
                        case 161:
                        case 162:
                        case 163:
                        case 164:
                        case 165:
                        case 166:
                        case 167:
                        case 168:
                        case 169:
                        case 170:
                        case 171:
                        case 172:
                        case 173:
                        case 174:
                        case 175:
                        case 176:
                        case 177:
                        case 178:
                        case 179:
                        case 180:
                        case 181:
                        case 182:
                        case 183:
                        case 184:
                        case 185:
                        case 186:
                        case 187:
                        case 188:
                        case 189:
                        case 190:
                        case 191:
                        case 192:
                        case 193:
                        case 194:
                        case 195:
                        case 196:
                        case 197:
                        case 198:
                        case 199:
                        case 200:
                        case 201:
                        case 202:
                        case 203:
                        // 204 closes the first run of accepted ids, which holds 104 values
                        // starting at 101.
                        case 204:
                        // 207 opens the second run, which holds 48 values and ends at 254.
                        case 207:
                        case 208:
                        case 209:
                        case 210:
                        case 211:
                        case 212:
                        case 213:
                        case 214:
                        case 215:
                        case 216:
                        case 217:
                        case 218:
                        case 219:
                        case 220:
                        case 221:
                        case 222:
                        case 223:
                        case 224:
                        case 225:
                        case 226:
                        case 227:
                        case 228:
                        case 229:
                        case 230:
                        case 231:
                        case 232:
                        case 233:
                        case 234:
                        case 235:
                        case 236:
                        case 237:
                        case 238:
                        case 239:
                        case 240:
                        case 241:
                        case 242:
                        case 243:
                        case 244:
                        case 245:
                        case 246:
                        case 247:
                        case 248:
                        case 249:
                        case 250:
                        case 251:
                        case 252:
                        case 253:
                        // 254 ends the second run, and 255 to 258 fall through to the throw.
                        case 254:
                        // 259 opens the last run of 76 values, which ends at 334. Together with
                        // the two earlier runs, these are exactly the body field numbers handled
                        // in the outer switch.
                        case 259:
                        case 260:
                        case 261:
                        case 262:
                        case 263:
                        case 264:
                        case 265:
                        case 266:
                        case 267:
                        case 268:
                        case 269:
                        case 270:
                        case 271:
                        case 272:
                        case 273:
                        case 274:
                        case 275:
                        case 276:
                        case 277:
                        case 278:
                        case 279:
                        case 280:
                        case 281:
                        case 282:
                        case 283:
                        case 284:
                        case 285:
                        case 286:
                        case 287:
                        case 288:
                        case 289:
                        case 290:
                        case 291:
                        case 292:
                        case 293:
                        case 294:
                        case 295:
                        case 296:
                        case 297:
                        case 298:
                        case 299:
                        case 300:
                        case 301:
                        case 302:
                        case 303:
                        case 304:
                        case 305:
                        case 306:
                        case 307:
                        case 308:
                        case 309:
                        case 310:
                        case 311:
                        case 312:
                        case 313:
                        case 314:
                        case 315:
                        case 316:
                        case 317:
                        case 318:
                        case 319:
                        case 320:
                        case 321:
                        case 322:
                        case 323:
                        case 324:
                        case 325:
                        case 326:
                        case 327:
                        case 328:
                        case 329:
                        case 330:
                        case 331:
                        case 332:
                        case 333:
                        // 334 is the highest accepted id, and 335 or any larger number throws.
                        case 334:
                            // The cast runs only after the number has matched one of the listed
                            // cases, so msg_id never holds a value outside the list.
                            msg_id = (Protocol.PrpgMessageID)msgIdValue;
                            break;
                        default:
                            // ThrowEnumException throws, so the read stops here and the id is not
                            // stored. Fields read before this point have already been written to
                            // instance.
                            source.ThrowEnumException(typeof(Protocol.PrpgMessageID), msgIdValue);
                            break;
                    }
                    // The id is stored on every accepted field 2, so when field 2 repeats, the
                    // last accepted value wins. For example, ids 150 then 207 leave msg_id at 207.
                    instance.msg_id = msg_id;
                    break;
                // Fields 101 to 334 each hold one request or reply body, and the field number
                // matches the property suffix: field 101 goes to msg_101, field 150 to msg_150.
                // Each case repeats the steps of field 1: make the message if needed, bound the
                // reader to the embedded item, hand the current body to the nested reader for its
                // type, close the item, and keep the result only when it is not null. Several
                // bodies may be present in one message. Each is stored in its own property, and
                // none clears another.
                case 101:
                    // Field 101 is the first body field and fills msg_101 through subItemToken1,
                    // as 101 minus 100 is 1. That offset of 100 holds for every body field up to
                    // 204.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken1 ties this StartSubItem to the EndSubItem below, and msg_101 is
                    // read only within the length it declares.
                    var subItemToken1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem1 = Read(instance.msg_101, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken1, source);
                    var value1 = newItem1;
                    if (value1 is not null)
                    {
                        instance.msg_101 = value1;
                    }
                    break;
                // Field 102 fills msg_102 through subItemToken2, as 102 minus 100 is 2. Field 2
                // also accepts id 102, but nothing here checks that the id and the body fields
                // agree.
                case 102:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken2 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem2 = Read(instance.msg_102, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken2, source);
                    var value2 = newItem2;
                    if (value2 is not null)
                    {
                        instance.msg_102 = value2;
                    }
                    break;
                case 103:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken3 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 103, this call gets the current msg_103. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem3 = Read(instance.msg_103, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken3, source);
                    var value3 = newItem3;
                    if (value3 is not null)
                    {
                        instance.msg_103 = value3;
                    }
                    break;
                case 104:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken4 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_104 item.
                    var subItemToken4 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem4 = Read(instance.msg_104, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken4, source);
                    var value4 = newItem4;
                    if (value4 is not null)
                    {
                        instance.msg_104 = value4;
                    }
                    break;
                case 105:
                    // If field 105 comes first and no message was passed in, the message is made
                    // here, before msg_105 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken5 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem5 = Read(instance.msg_105, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken5, source);
                    var value5 = newItem5;
                    if (value5 is not null)
                    {
                        instance.msg_105 = value5;
                    }
                    break;
                // Field 106 writes only msg_106. The other bodies, session_info and msg_id keep
                // their values, so fields 106 and 107 in one stream can leave both set.
                case 106:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken6 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem6 = Read(instance.msg_106, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken6, source);
                    var value6 = newItem6;
                    if (value6 is not null)
                    {
                        instance.msg_106 = value6;
                    }
                    break;
                case 107:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_107 is fixed by the property's type, while the
                    // token suffix counts body cases: field 107 uses subItemToken7, as 107 minus
                    // 100 is 7.
                    var subItemToken7 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem7 = Read(instance.msg_107, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken7, source);
                    var value7 = newItem7;
                    if (value7 is not null)
                    {
                        instance.msg_107 = value7;
                    }
                    break;
                // Field 108 fills msg_108 through subItemToken8, as 108 minus 100 is 8. Field 2
                // also accepts id 108, but nothing here checks that the id and the body fields
                // agree.
                case 108:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken8 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem8 = Read(instance.msg_108, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken8, source);
                    var value8 = newItem8;
                    if (value8 is not null)
                    {
                        instance.msg_108 = value8;
                    }
                    break;
                case 109:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken9 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 109, this call gets the current msg_109. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem9 = Read(instance.msg_109, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken9, source);
                    var value9 = newItem9;
                    if (value9 is not null)
                    {
                        instance.msg_109 = value9;
                    }
                    break;
                case 110:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken10 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_110 item.
                    var subItemToken10 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem10 = Read(instance.msg_110, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken10, source);
                    var value10 = newItem10;
                    if (value10 is not null)
                    {
                        instance.msg_110 = value10;
                    }
                    break;
                case 111:
                    // If field 111 comes first and no message was passed in, the message is made
                    // here, before msg_111 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken11 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem11 = Read(instance.msg_111, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken11, source);
                    var value11 = newItem11;
                    if (value11 is not null)
                    {
                        instance.msg_111 = value11;
                    }
                    break;
                // Field 112 writes only msg_112. The other bodies, session_info and msg_id keep
                // their values, so fields 112 and 113 in one stream can leave both set.
                case 112:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken12 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem12 = Read(instance.msg_112, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken12, source);
                    var value12 = newItem12;
                    if (value12 is not null)
                    {
                        instance.msg_112 = value12;
                    }
                    break;
                case 113:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_113 is fixed by the property's type, while the
                    // token suffix counts body cases: field 113 uses subItemToken13, as 113 minus
                    // 100 is 13.
                    var subItemToken13 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem13 = Read(instance.msg_113, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken13, source);
                    var value13 = newItem13;
                    if (value13 is not null)
                    {
                        instance.msg_113 = value13;
                    }
                    break;
                // Field 114 fills msg_114 through subItemToken14, as 114 minus 100 is 14. Field 2
                // also accepts id 114, but nothing here checks that the id and the body fields
                // agree.
                case 114:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken14 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem14 = Read(instance.msg_114, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken14, source);
                    var value14 = newItem14;
                    if (value14 is not null)
                    {
                        instance.msg_114 = value14;
                    }
                    break;
                case 115:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken15 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 115, this call gets the current msg_115. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem15 = Read(instance.msg_115, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken15, source);
                    var value15 = newItem15;
                    if (value15 is not null)
                    {
                        instance.msg_115 = value15;
                    }
                    break;
                case 116:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken16 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_116 item.
                    var subItemToken16 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem16 = Read(instance.msg_116, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken16, source);
                    var value16 = newItem16;
                    if (value16 is not null)
                    {
                        instance.msg_116 = value16;
                    }
                    break;
                case 117:
                    // If field 117 comes first and no message was passed in, the message is made
                    // here, before msg_117 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken17 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem17 = Read(instance.msg_117, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken17, source);
                    var value17 = newItem17;
                    if (value17 is not null)
                    {
                        instance.msg_117 = value17;
                    }
                    break;
                // Field 118 writes only msg_118. The other bodies, session_info and msg_id keep
                // their values, so fields 118 and 119 in one stream can leave both set.
                case 118:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken18 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem18 = Read(instance.msg_118, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken18, source);
                    var value18 = newItem18;
                    if (value18 is not null)
                    {
                        instance.msg_118 = value18;
                    }
                    break;
                case 119:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_119 is fixed by the property's type, while the
                    // token suffix counts body cases: field 119 uses subItemToken19, as 119 minus
                    // 100 is 19.
                    var subItemToken19 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem19 = Read(instance.msg_119, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken19, source);
                    var value19 = newItem19;
                    if (value19 is not null)
                    {
                        instance.msg_119 = value19;
                    }
                    break;
                // Field 120 fills msg_120 through subItemToken20, as 120 minus 100 is 20. Field 2
                // also accepts id 120, but nothing here checks that the id and the body fields
                // agree.
                case 120:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken20 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem20 = Read(instance.msg_120, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken20, source);
                    var value20 = newItem20;
                    if (value20 is not null)
                    {
                        instance.msg_120 = value20;
                    }
                    break;
                case 121:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken21 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 121, this call gets the current msg_121. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem21 = Read(instance.msg_121, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken21, source);
                    var value21 = newItem21;
                    if (value21 is not null)
                    {
                        instance.msg_121 = value21;
                    }
                    break;
                case 122:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken22 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_122 item.
                    var subItemToken22 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem22 = Read(instance.msg_122, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken22, source);
                    var value22 = newItem22;
                    if (value22 is not null)
                    {
                        instance.msg_122 = value22;
                    }
                    break;
                case 123:
                    // If field 123 comes first and no message was passed in, the message is made
                    // here, before msg_123 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken23 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem23 = Read(instance.msg_123, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken23, source);
                    var value23 = newItem23;
                    if (value23 is not null)
                    {
                        instance.msg_123 = value23;
                    }
                    break;
                // Field 124 writes only msg_124. The other bodies, session_info and msg_id keep
                // their values, so fields 124 and 125 in one stream can leave both set.
                case 124:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken24 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem24 = Read(instance.msg_124, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken24, source);
                    var value24 = newItem24;
                    if (value24 is not null)
                    {
                        instance.msg_124 = value24;
                    }
                    break;
                case 125:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_125 is fixed by the property's type, while the
                    // token suffix counts body cases: field 125 uses subItemToken25, as 125 minus
                    // 100 is 25.
                    var subItemToken25 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem25 = Read(instance.msg_125, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken25, source);
                    var value25 = newItem25;
                    if (value25 is not null)
                    {
                        instance.msg_125 = value25;
                    }
                    break;
                // Field 126 fills msg_126 through subItemToken26, as 126 minus 100 is 26. Field 2
                // also accepts id 126, but nothing here checks that the id and the body fields
                // agree.
                case 126:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken26 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem26 = Read(instance.msg_126, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken26, source);
                    var value26 = newItem26;
                    if (value26 is not null)
                    {
                        instance.msg_126 = value26;
                    }
                    break;
                case 127:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken27 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 127, this call gets the current msg_127. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem27 = Read(instance.msg_127, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken27, source);
                    var value27 = newItem27;
                    if (value27 is not null)
                    {
                        instance.msg_127 = value27;
                    }
                    break;
                case 128:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken28 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_128 item.
                    var subItemToken28 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem28 = Read(instance.msg_128, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken28, source);
                    var value28 = newItem28;
                    if (value28 is not null)
                    {
                        instance.msg_128 = value28;
                    }
                    break;
                case 129:
                    // If field 129 comes first and no message was passed in, the message is made
                    // here, before msg_129 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken29 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem29 = Read(instance.msg_129, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken29, source);
                    var value29 = newItem29;
                    if (value29 is not null)
                    {
                        instance.msg_129 = value29;
                    }
                    break;
                // Field 130 writes only msg_130. The other bodies, session_info and msg_id keep
                // their values, so fields 130 and 131 in one stream can leave both set.
                case 130:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken30 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem30 = Read(instance.msg_130, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken30, source);
                    var value30 = newItem30;
                    if (value30 is not null)
                    {
                        instance.msg_130 = value30;
                    }
                    break;
                case 131:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_131 is fixed by the property's type, while the
                    // token suffix counts body cases: field 131 uses subItemToken31, as 131 minus
                    // 100 is 31.
                    var subItemToken31 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem31 = Read(instance.msg_131, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken31, source);
                    var value31 = newItem31;
                    if (value31 is not null)
                    {
                        instance.msg_131 = value31;
                    }
                    break;
                // Field 132 fills msg_132 through subItemToken32, as 132 minus 100 is 32. Field 2
                // also accepts id 132, but nothing here checks that the id and the body fields
                // agree.
                case 132:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken32 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem32 = Read(instance.msg_132, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken32, source);
                    var value32 = newItem32;
                    if (value32 is not null)
                    {
                        instance.msg_132 = value32;
                    }
                    break;
                case 133:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken33 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 133, this call gets the current msg_133. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem33 = Read(instance.msg_133, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken33, source);
                    var value33 = newItem33;
                    if (value33 is not null)
                    {
                        instance.msg_133 = value33;
                    }
                    break;
                case 134:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken34 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_134 item.
                    var subItemToken34 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem34 = Read(instance.msg_134, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken34, source);
                    var value34 = newItem34;
                    if (value34 is not null)
                    {
                        instance.msg_134 = value34;
                    }
                    break;
                case 135:
                    // If field 135 comes first and no message was passed in, the message is made
                    // here, before msg_135 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken35 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem35 = Read(instance.msg_135, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken35, source);
                    var value35 = newItem35;
                    if (value35 is not null)
                    {
                        instance.msg_135 = value35;
                    }
                    break;
                // Field 136 writes only msg_136. The other bodies, session_info and msg_id keep
                // their values, so fields 136 and 137 in one stream can leave both set.
                case 136:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken36 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem36 = Read(instance.msg_136, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken36, source);
                    var value36 = newItem36;
                    if (value36 is not null)
                    {
                        instance.msg_136 = value36;
                    }
                    break;
                case 137:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_137 is fixed by the property's type, while the
                    // token suffix counts body cases: field 137 uses subItemToken37, as 137 minus
                    // 100 is 37.
                    var subItemToken37 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem37 = Read(instance.msg_137, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken37, source);
                    var value37 = newItem37;
                    if (value37 is not null)
                    {
                        instance.msg_137 = value37;
                    }
                    break;
                // Field 138 fills msg_138 through subItemToken38, as 138 minus 100 is 38. Field 2
                // also accepts id 138, but nothing here checks that the id and the body fields
                // agree.
                case 138:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken38 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem38 = Read(instance.msg_138, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken38, source);
                    var value38 = newItem38;
                    if (value38 is not null)
                    {
                        instance.msg_138 = value38;
                    }
                    break;
                case 139:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken39 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 139, this call gets the current msg_139. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem39 = Read(instance.msg_139, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken39, source);
                    var value39 = newItem39;
                    if (value39 is not null)
                    {
                        instance.msg_139 = value39;
                    }
                    break;
                case 140:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken40 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_140 item.
                    var subItemToken40 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem40 = Read(instance.msg_140, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken40, source);
                    var value40 = newItem40;
                    if (value40 is not null)
                    {
                        instance.msg_140 = value40;
                    }
                    break;
                case 141:
                    // If field 141 comes first and no message was passed in, the message is made
                    // here, before msg_141 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken41 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem41 = Read(instance.msg_141, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken41, source);
                    var value41 = newItem41;
                    if (value41 is not null)
                    {
                        instance.msg_141 = value41;
                    }
                    break;
                // Field 142 writes only msg_142. The other bodies, session_info and msg_id keep
                // their values, so fields 142 and 143 in one stream can leave both set.
                case 142:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken42 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem42 = Read(instance.msg_142, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken42, source);
                    var value42 = newItem42;
                    if (value42 is not null)
                    {
                        instance.msg_142 = value42;
                    }
                    break;
                case 143:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_143 is fixed by the property's type, while the
                    // token suffix counts body cases: field 143 uses subItemToken43, as 143 minus
                    // 100 is 43.
                    var subItemToken43 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem43 = Read(instance.msg_143, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken43, source);
                    var value43 = newItem43;
                    if (value43 is not null)
                    {
                        instance.msg_143 = value43;
                    }
                    break;
                // Field 144 fills msg_144 through subItemToken44, as 144 minus 100 is 44. Field 2
                // also accepts id 144, but nothing here checks that the id and the body fields
                // agree.
                case 144:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken44 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem44 = Read(instance.msg_144, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken44, source);
                    var value44 = newItem44;
                    if (value44 is not null)
                    {
                        instance.msg_144 = value44;
                    }
                    break;
                case 145:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken45 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 145, this call gets the current msg_145. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem45 = Read(instance.msg_145, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken45, source);
                    var value45 = newItem45;
                    if (value45 is not null)
                    {
                        instance.msg_145 = value45;
                    }
                    break;
                case 146:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken46 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_146 item.
                    var subItemToken46 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem46 = Read(instance.msg_146, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken46, source);
                    var value46 = newItem46;
                    if (value46 is not null)
                    {
                        instance.msg_146 = value46;
                    }
                    break;
                case 147:
                    // If field 147 comes first and no message was passed in, the message is made
                    // here, before msg_147 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken47 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem47 = Read(instance.msg_147, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken47, source);
                    var value47 = newItem47;
                    if (value47 is not null)
                    {
                        instance.msg_147 = value47;
                    }
                    break;
                // Field 148 writes only msg_148. The other bodies, session_info and msg_id keep
                // their values, so fields 148 and 149 in one stream can leave both set.
                case 148:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken48 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem48 = Read(instance.msg_148, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken48, source);
                    var value48 = newItem48;
                    if (value48 is not null)
                    {
                        instance.msg_148 = value48;
                    }
                    break;
                case 149:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_149 is fixed by the property's type, while the
                    // token suffix counts body cases: field 149 uses subItemToken49, as 149 minus
                    // 100 is 49.
                    var subItemToken49 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem49 = Read(instance.msg_149, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken49, source);
                    var value49 = newItem49;
                    if (value49 is not null)
                    {
                        instance.msg_149 = value49;
                    }
                    break;
                // Field 150 fills msg_150 through subItemToken50, as 150 minus 100 is 50. Field 2
                // also accepts id 150, but nothing here checks that the id and the body fields
                // agree.
                case 150:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken50 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem50 = Read(instance.msg_150, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken50, source);
                    var value50 = newItem50;
                    if (value50 is not null)
                    {
                        instance.msg_150 = value50;
                    }
                    break;
                case 151:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken51 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 151, this call gets the current msg_151. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem51 = Read(instance.msg_151, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken51, source);
                    var value51 = newItem51;
                    if (value51 is not null)
                    {
                        instance.msg_151 = value51;
                    }
                    break;
                case 152:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken52 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_152 item.
                    var subItemToken52 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem52 = Read(instance.msg_152, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken52, source);
                    var value52 = newItem52;
                    if (value52 is not null)
                    {
                        instance.msg_152 = value52;
                    }
                    break;
                case 153:
                    // If field 153 comes first and no message was passed in, the message is made
                    // here, before msg_153 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken53 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem53 = Read(instance.msg_153, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken53, source);
                    var value53 = newItem53;
                    if (value53 is not null)
                    {
                        instance.msg_153 = value53;
                    }
                    break;
                // Field 154 writes only msg_154. The other bodies, session_info and msg_id keep
                // their values, so fields 154 and 155 in one stream can leave both set.
                case 154:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken54 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem54 = Read(instance.msg_154, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken54, source);
                    var value54 = newItem54;
                    if (value54 is not null)
                    {
                        instance.msg_154 = value54;
                    }
                    break;
                case 155:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_155 is fixed by the property's type, while the
                    // token suffix counts body cases: field 155 uses subItemToken55, as 155 minus
                    // 100 is 55.
                    var subItemToken55 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem55 = Read(instance.msg_155, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken55, source);
                    var value55 = newItem55;
                    if (value55 is not null)
                    {
                        instance.msg_155 = value55;
                    }
                    break;
                // Field 156 fills msg_156 through subItemToken56, as 156 minus 100 is 56. Field 2
                // also accepts id 156, but nothing here checks that the id and the body fields
                // agree.
                case 156:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken56 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem56 = Read(instance.msg_156, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken56, source);
                    var value56 = newItem56;
                    if (value56 is not null)
                    {
                        instance.msg_156 = value56;
                    }
                    break;
                case 157:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken57 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 157, this call gets the current msg_157. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem57 = Read(instance.msg_157, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken57, source);
                    var value57 = newItem57;
                    if (value57 is not null)
                    {
                        instance.msg_157 = value57;
                    }
                    break;
                case 158:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken58 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_158 item.
                    var subItemToken58 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem58 = Read(instance.msg_158, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken58, source);
                    var value58 = newItem58;
                    if (value58 is not null)
                    {
                        instance.msg_158 = value58;
                    }
                    break;
                case 159:
                    // If field 159 comes first and no message was passed in, the message is made
                    // here, before msg_159 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken59 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem59 = Read(instance.msg_159, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken59, source);
                    var value59 = newItem59;
                    if (value59 is not null)
                    {
                        instance.msg_159 = value59;
                    }
                    break;
                // Field 160 writes only msg_160. The other bodies, session_info and msg_id keep
                // their values, so fields 160 and 161 in one stream can leave both set.
                case 160:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken60 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem60 = Read(instance.msg_160, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken60, source);
                    var value60 = newItem60;
                    if (value60 is not null)
                    {
                        instance.msg_160 = value60;
                    }
                    break;
                case 161:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_161 is fixed by the property's type, while the
                    // token suffix counts body cases: field 161 uses subItemToken61, as 161 minus
                    // 100 is 61.
                    var subItemToken61 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem61 = Read(instance.msg_161, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken61, source);
                    var value61 = newItem61;
                    if (value61 is not null)
                    {
                        instance.msg_161 = value61;
                    }
                    break;
                // Field 162 fills msg_162 through subItemToken62, as 162 minus 100 is 62. Field 2
                // also accepts id 162, but nothing here checks that the id and the body fields
                // agree.
                case 162:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken62 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem62 = Read(instance.msg_162, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken62, source);
                    var value62 = newItem62;
                    if (value62 is not null)
                    {
                        instance.msg_162 = value62;
                    }
                    break;
                case 163:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken63 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 163, this call gets the current msg_163. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem63 = Read(instance.msg_163, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken63, source);
                    var value63 = newItem63;
                    if (value63 is not null)
                    {
                        instance.msg_163 = value63;
                    }
                    break;
                case 164:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken64 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_164 item.
                    var subItemToken64 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem64 = Read(instance.msg_164, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken64, source);
                    var value64 = newItem64;
                    if (value64 is not null)
                    {
                        instance.msg_164 = value64;
                    }
                    break;
                case 165:
                    // If field 165 comes first and no message was passed in, the message is made
                    // here, before msg_165 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken65 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem65 = Read(instance.msg_165, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken65, source);
                    var value65 = newItem65;
                    if (value65 is not null)
                    {
                        instance.msg_165 = value65;
                    }
                    break;
                // Field 166 writes only msg_166. The other bodies, session_info and msg_id keep
                // their values, so fields 166 and 167 in one stream can leave both set.
                case 166:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken66 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem66 = Read(instance.msg_166, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken66, source);
                    var value66 = newItem66;
                    if (value66 is not null)
                    {
                        instance.msg_166 = value66;
                    }
                    break;
                case 167:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_167 is fixed by the property's type, while the
                    // token suffix counts body cases: field 167 uses subItemToken67, as 167 minus
                    // 100 is 67.
                    var subItemToken67 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem67 = Read(instance.msg_167, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken67, source);
                    var value67 = newItem67;
                    if (value67 is not null)
                    {
                        instance.msg_167 = value67;
                    }
                    break;
                // Field 168 fills msg_168 through subItemToken68, as 168 minus 100 is 68. Field 2
                // also accepts id 168, but nothing here checks that the id and the body fields
                // agree.
                case 168:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken68 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem68 = Read(instance.msg_168, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken68, source);
                    var value68 = newItem68;
                    if (value68 is not null)
                    {
                        instance.msg_168 = value68;
                    }
                    break;
                case 169:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken69 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 169, this call gets the current msg_169. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem69 = Read(instance.msg_169, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken69, source);
                    var value69 = newItem69;
                    if (value69 is not null)
                    {
                        instance.msg_169 = value69;
                    }
                    break;
                case 170:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken70 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_170 item.
                    var subItemToken70 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem70 = Read(instance.msg_170, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken70, source);
                    var value70 = newItem70;
                    if (value70 is not null)
                    {
                        instance.msg_170 = value70;
                    }
                    break;
                case 171:
                    // If field 171 comes first and no message was passed in, the message is made
                    // here, before msg_171 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken71 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem71 = Read(instance.msg_171, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken71, source);
                    var value71 = newItem71;
                    if (value71 is not null)
                    {
                        instance.msg_171 = value71;
                    }
                    break;
                // Field 172 writes only msg_172. The other bodies, session_info and msg_id keep
                // their values, so fields 172 and 173 in one stream can leave both set.
                case 172:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken72 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem72 = Read(instance.msg_172, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken72, source);
                    var value72 = newItem72;
                    if (value72 is not null)
                    {
                        instance.msg_172 = value72;
                    }
                    break;
                case 173:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_173 is fixed by the property's type, while the
                    // token suffix counts body cases: field 173 uses subItemToken73, as 173 minus
                    // 100 is 73.
                    var subItemToken73 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem73 = Read(instance.msg_173, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken73, source);
                    var value73 = newItem73;
                    if (value73 is not null)
                    {
                        instance.msg_173 = value73;
                    }
                    break;
                // Field 174 fills msg_174 through subItemToken74, as 174 minus 100 is 74. Field 2
                // also accepts id 174, but nothing here checks that the id and the body fields
                // agree.
                case 174:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken74 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem74 = Read(instance.msg_174, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken74, source);
                    var value74 = newItem74;
                    if (value74 is not null)
                    {
                        instance.msg_174 = value74;
                    }
                    break;
                case 175:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken75 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 175, this call gets the current msg_175. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem75 = Read(instance.msg_175, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken75, source);
                    var value75 = newItem75;
                    if (value75 is not null)
                    {
                        instance.msg_175 = value75;
                    }
                    break;
                case 176:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken76 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_176 item.
                    var subItemToken76 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem76 = Read(instance.msg_176, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken76, source);
                    var value76 = newItem76;
                    if (value76 is not null)
                    {
                        instance.msg_176 = value76;
                    }
                    break;
                case 177:
                    // If field 177 comes first and no message was passed in, the message is made
                    // here, before msg_177 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken77 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem77 = Read(instance.msg_177, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken77, source);
                    var value77 = newItem77;
                    if (value77 is not null)
                    {
                        instance.msg_177 = value77;
                    }
                    break;
                // Field 178 writes only msg_178. The other bodies, session_info and msg_id keep
                // their values, so fields 178 and 179 in one stream can leave both set.
                case 178:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken78 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem78 = Read(instance.msg_178, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken78, source);
                    var value78 = newItem78;
                    if (value78 is not null)
                    {
                        instance.msg_178 = value78;
                    }
                    break;
                case 179:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_179 is fixed by the property's type, while the
                    // token suffix counts body cases: field 179 uses subItemToken79, as 179 minus
                    // 100 is 79.
                    var subItemToken79 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem79 = Read(instance.msg_179, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken79, source);
                    var value79 = newItem79;
                    if (value79 is not null)
                    {
                        instance.msg_179 = value79;
                    }
                    break;
                // Field 180 fills msg_180 through subItemToken80, as 180 minus 100 is 80. Field 2
                // also accepts id 180, but nothing here checks that the id and the body fields
                // agree.
                case 180:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken80 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem80 = Read(instance.msg_180, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken80, source);
                    var value80 = newItem80;
                    if (value80 is not null)
                    {
                        instance.msg_180 = value80;
                    }
                    break;
                case 181:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken81 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 181, this call gets the current msg_181. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem81 = Read(instance.msg_181, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken81, source);
                    var value81 = newItem81;
                    if (value81 is not null)
                    {
                        instance.msg_181 = value81;
                    }
                    break;
                case 182:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken82 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_182 item.
                    var subItemToken82 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem82 = Read(instance.msg_182, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken82, source);
                    var value82 = newItem82;
                    if (value82 is not null)
                    {
                        instance.msg_182 = value82;
                    }
                    break;
                case 183:
                    // If field 183 comes first and no message was passed in, the message is made
                    // here, before msg_183 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken83 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem83 = Read(instance.msg_183, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken83, source);
                    var value83 = newItem83;
                    if (value83 is not null)
                    {
                        instance.msg_183 = value83;
                    }
                    break;
                // Field 184 writes only msg_184. The other bodies, session_info and msg_id keep
                // their values, so fields 184 and 185 in one stream can leave both set.
                case 184:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken84 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem84 = Read(instance.msg_184, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken84, source);
                    var value84 = newItem84;
                    if (value84 is not null)
                    {
                        instance.msg_184 = value84;
                    }
                    break;
                case 185:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_185 is fixed by the property's type, while the
                    // token suffix counts body cases: field 185 uses subItemToken85, as 185 minus
                    // 100 is 85.
                    var subItemToken85 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem85 = Read(instance.msg_185, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken85, source);
                    var value85 = newItem85;
                    if (value85 is not null)
                    {
                        instance.msg_185 = value85;
                    }
                    break;
                // Field 186 fills msg_186 through subItemToken86, as 186 minus 100 is 86. Field 2
                // also accepts id 186, but nothing here checks that the id and the body fields
                // agree.
                case 186:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken86 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem86 = Read(instance.msg_186, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken86, source);
                    var value86 = newItem86;
                    if (value86 is not null)
                    {
                        instance.msg_186 = value86;
                    }
                    break;
                case 187:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken87 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 187, this call gets the current msg_187. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem87 = Read(instance.msg_187, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken87, source);
                    var value87 = newItem87;
                    if (value87 is not null)
                    {
                        instance.msg_187 = value87;
                    }
                    break;
                case 188:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken88 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_188 item.
                    var subItemToken88 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem88 = Read(instance.msg_188, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken88, source);
                    var value88 = newItem88;
                    if (value88 is not null)
                    {
                        instance.msg_188 = value88;
                    }
                    break;
                case 189:
                    // If field 189 comes first and no message was passed in, the message is made
                    // here, before msg_189 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken89 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem89 = Read(instance.msg_189, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken89, source);
                    var value89 = newItem89;
                    if (value89 is not null)
                    {
                        instance.msg_189 = value89;
                    }
                    break;
                // Field 190 writes only msg_190. The other bodies, session_info and msg_id keep
                // their values, so fields 190 and 191 in one stream can leave both set.
                case 190:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken90 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem90 = Read(instance.msg_190, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken90, source);
                    var value90 = newItem90;
                    if (value90 is not null)
                    {
                        instance.msg_190 = value90;
                    }
                    break;
                case 191:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_191 is fixed by the property's type, while the
                    // token suffix counts body cases: field 191 uses subItemToken91, as 191 minus
                    // 100 is 91.
                    var subItemToken91 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem91 = Read(instance.msg_191, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken91, source);
                    var value91 = newItem91;
                    if (value91 is not null)
                    {
                        instance.msg_191 = value91;
                    }
                    break;
                // Field 192 fills msg_192 through subItemToken92, as 192 minus 100 is 92. Field 2
                // also accepts id 192, but nothing here checks that the id and the body fields
                // agree.
                case 192:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken92 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem92 = Read(instance.msg_192, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken92, source);
                    var value92 = newItem92;
                    if (value92 is not null)
                    {
                        instance.msg_192 = value92;
                    }
                    break;
                case 193:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken93 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 193, this call gets the current msg_193. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem93 = Read(instance.msg_193, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken93, source);
                    var value93 = newItem93;
                    if (value93 is not null)
                    {
                        instance.msg_193 = value93;
                    }
                    break;
                case 194:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken94 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_194 item.
                    var subItemToken94 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem94 = Read(instance.msg_194, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken94, source);
                    var value94 = newItem94;
                    if (value94 is not null)
                    {
                        instance.msg_194 = value94;
                    }
                    break;
                case 195:
                    // If field 195 comes first and no message was passed in, the message is made
                    // here, before msg_195 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken95 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem95 = Read(instance.msg_195, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken95, source);
                    var value95 = newItem95;
                    if (value95 is not null)
                    {
                        instance.msg_195 = value95;
                    }
                    break;
                // Field 196 writes only msg_196. The other bodies, session_info and msg_id keep
                // their values, so fields 196 and 197 in one stream can leave both set.
                case 196:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken96 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem96 = Read(instance.msg_196, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken96, source);
                    var value96 = newItem96;
                    if (value96 is not null)
                    {
                        instance.msg_196 = value96;
                    }
                    break;
                case 197:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_197 is fixed by the property's type, while the
                    // token suffix counts body cases: field 197 uses subItemToken97, as 197 minus
                    // 100 is 97.
                    var subItemToken97 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem97 = Read(instance.msg_197, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken97, source);
                    var value97 = newItem97;
                    if (value97 is not null)
                    {
                        instance.msg_197 = value97;
                    }
                    break;
                // Field 198 fills msg_198 through subItemToken98, as 198 minus 100 is 98. Field 2
                // also accepts id 198, but nothing here checks that the id and the body fields
                // agree.
                case 198:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken98 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem98 = Read(instance.msg_198, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken98, source);
                    var value98 = newItem98;
                    if (value98 is not null)
                    {
                        instance.msg_198 = value98;
                    }
                    break;
                case 199:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken99 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 199, this call gets the current msg_199. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem99 = Read(instance.msg_199, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken99, source);
                    var value99 = newItem99;
                    if (value99 is not null)
                    {
                        instance.msg_199 = value99;
                    }
                    break;
                case 200:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken100 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_200 item.
                    var subItemToken100 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem100 = Read(instance.msg_200, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken100, source);
                    var value100 = newItem100;
                    if (value100 is not null)
                    {
                        instance.msg_200 = value100;
                    }
                    break;
                case 201:
                    // If field 201 comes first and no message was passed in, the message is made
                    // here, before msg_201 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken101 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem101 = Read(instance.msg_201, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken101, source);
                    var value101 = newItem101;
                    if (value101 is not null)
                    {
                        instance.msg_201 = value101;
                    }
                    break;
                // Field 202 writes only msg_202. The other bodies, session_info and msg_id keep
                // their values, so fields 202 and 203 in one stream can leave both set.
                case 202:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken102 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem102 = Read(instance.msg_202, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken102, source);
                    var value102 = newItem102;
                    if (value102 is not null)
                    {
                        instance.msg_202 = value102;
                    }
                    break;
                case 203:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_203 is fixed by the property's type, while the
                    // token suffix counts body cases: field 203 uses subItemToken103, as 203 minus
                    // 100 is 103.
                    var subItemToken103 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem103 = Read(instance.msg_203, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken103, source);
                    var value103 = newItem103;
                    if (value103 is not null)
                    {
                        instance.msg_203 = value103;
                    }
                    break;
                // Field 204 is the last field of the first run and fills msg_204 through
                // subItemToken104, as 204 minus 100 is 104. Fields 205 and 206 have no case and
                // are kept as extension data, while the same numbers as ids in field 2 throw.
                case 204:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken104 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem104 = Read(instance.msg_204, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken104, source);
                    var value104 = newItem104;
                    if (value104 is not null)
                    {
                        instance.msg_204 = value104;
                    }
                    break;
                // Field 207 opens the second run. From here the token suffix is the field number
                // minus 102, because the skipped numbers 205 and 206 take no token, so field 207
                // uses subItemToken105.
                case 207:
                    // If field 207 comes first and no message was passed in, the message is made
                    // here, before msg_207 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken105 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem105 = Read(instance.msg_207, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken105, source);
                    var value105 = newItem105;
                    if (value105 is not null)
                    {
                        instance.msg_207 = value105;
                    }
                    break;
                // Field 208 writes only msg_208. The other bodies, session_info and msg_id keep
                // their values, so fields 208 and 209 in one stream can leave both set.
                case 208:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken106 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem106 = Read(instance.msg_208, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken106, source);
                    var value106 = newItem106;
                    if (value106 is not null)
                    {
                        instance.msg_208 = value106;
                    }
                    break;
                case 209:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_209 is fixed by the property's type, while the
                    // token suffix counts body cases: field 209 uses subItemToken107, as 209 minus
                    // 102 is 107.
                    var subItemToken107 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem107 = Read(instance.msg_209, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken107, source);
                    var value107 = newItem107;
                    if (value107 is not null)
                    {
                        instance.msg_209 = value107;
                    }
                    break;
                // Field 210 fills msg_210 through subItemToken108, as 210 minus 102 is 108. Field
                // 2 also accepts id 210, but nothing here checks that the id and the body fields
                // agree.
                case 210:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken108 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem108 = Read(instance.msg_210, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken108, source);
                    var value108 = newItem108;
                    if (value108 is not null)
                    {
                        instance.msg_210 = value108;
                    }
                    break;
                case 211:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken109 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 211, this call gets the current msg_211. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem109 = Read(instance.msg_211, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken109, source);
                    var value109 = newItem109;
                    if (value109 is not null)
                    {
                        instance.msg_211 = value109;
                    }
                    break;
                case 212:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken110 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_212 item.
                    var subItemToken110 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem110 = Read(instance.msg_212, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken110, source);
                    var value110 = newItem110;
                    if (value110 is not null)
                    {
                        instance.msg_212 = value110;
                    }
                    break;
                case 213:
                    // If field 213 comes first and no message was passed in, the message is made
                    // here, before msg_213 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken111 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem111 = Read(instance.msg_213, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken111, source);
                    var value111 = newItem111;
                    if (value111 is not null)
                    {
                        instance.msg_213 = value111;
                    }
                    break;
                // Field 214 writes only msg_214. The other bodies, session_info and msg_id keep
                // their values, so fields 214 and 215 in one stream can leave both set.
                case 214:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken112 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem112 = Read(instance.msg_214, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken112, source);
                    var value112 = newItem112;
                    if (value112 is not null)
                    {
                        instance.msg_214 = value112;
                    }
                    break;
                case 215:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_215 is fixed by the property's type, while the
                    // token suffix counts body cases: field 215 uses subItemToken113, as 215 minus
                    // 102 is 113.
                    var subItemToken113 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem113 = Read(instance.msg_215, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken113, source);
                    var value113 = newItem113;
                    if (value113 is not null)
                    {
                        instance.msg_215 = value113;
                    }
                    break;
                // Field 216 fills msg_216 through subItemToken114, as 216 minus 102 is 114. Field
                // 2 also accepts id 216, but nothing here checks that the id and the body fields
                // agree.
                case 216:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken114 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem114 = Read(instance.msg_216, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken114, source);
                    var value114 = newItem114;
                    if (value114 is not null)
                    {
                        instance.msg_216 = value114;
                    }
                    break;
                case 217:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken115 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 217, this call gets the current msg_217. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem115 = Read(instance.msg_217, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken115, source);
                    var value115 = newItem115;
                    if (value115 is not null)
                    {
                        instance.msg_217 = value115;
                    }
                    break;
                case 218:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken116 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_218 item.
                    var subItemToken116 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem116 = Read(instance.msg_218, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken116, source);
                    var value116 = newItem116;
                    if (value116 is not null)
                    {
                        instance.msg_218 = value116;
                    }
                    break;
                case 219:
                    // If field 219 comes first and no message was passed in, the message is made
                    // here, before msg_219 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken117 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem117 = Read(instance.msg_219, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken117, source);
                    var value117 = newItem117;
                    if (value117 is not null)
                    {
                        instance.msg_219 = value117;
                    }
                    break;
                // Field 220 writes only msg_220. The other bodies, session_info and msg_id keep
                // their values, so fields 220 and 221 in one stream can leave both set.
                case 220:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken118 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem118 = Read(instance.msg_220, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken118, source);
                    var value118 = newItem118;
                    if (value118 is not null)
                    {
                        instance.msg_220 = value118;
                    }
                    break;
                case 221:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_221 is fixed by the property's type, while the
                    // token suffix counts body cases: field 221 uses subItemToken119, as 221 minus
                    // 102 is 119.
                    var subItemToken119 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem119 = Read(instance.msg_221, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken119, source);
                    var value119 = newItem119;
                    if (value119 is not null)
                    {
                        instance.msg_221 = value119;
                    }
                    break;
                // Field 222 fills msg_222 through subItemToken120, as 222 minus 102 is 120. Field
                // 2 also accepts id 222, but nothing here checks that the id and the body fields
                // agree.
                case 222:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken120 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem120 = Read(instance.msg_222, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken120, source);
                    var value120 = newItem120;
                    if (value120 is not null)
                    {
                        instance.msg_222 = value120;
                    }
                    break;
                case 223:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken121 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 223, this call gets the current msg_223. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem121 = Read(instance.msg_223, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken121, source);
                    var value121 = newItem121;
                    if (value121 is not null)
                    {
                        instance.msg_223 = value121;
                    }
                    break;
                case 224:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken122 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_224 item.
                    var subItemToken122 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem122 = Read(instance.msg_224, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken122, source);
                    var value122 = newItem122;
                    if (value122 is not null)
                    {
                        instance.msg_224 = value122;
                    }
                    break;
                case 225:
                    // If field 225 comes first and no message was passed in, the message is made
                    // here, before msg_225 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken123 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem123 = Read(instance.msg_225, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken123, source);
                    var value123 = newItem123;
                    if (value123 is not null)
                    {
                        instance.msg_225 = value123;
                    }
                    break;
                // Field 226 writes only msg_226. The other bodies, session_info and msg_id keep
                // their values, so fields 226 and 227 in one stream can leave both set.
                case 226:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken124 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem124 = Read(instance.msg_226, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken124, source);
                    var value124 = newItem124;
                    if (value124 is not null)
                    {
                        instance.msg_226 = value124;
                    }
                    break;
                case 227:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_227 is fixed by the property's type, while the
                    // token suffix counts body cases: field 227 uses subItemToken125, as 227 minus
                    // 102 is 125.
                    var subItemToken125 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem125 = Read(instance.msg_227, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken125, source);
                    var value125 = newItem125;
                    if (value125 is not null)
                    {
                        instance.msg_227 = value125;
                    }
                    break;
                // Field 228 fills msg_228 through subItemToken126, as 228 minus 102 is 126. Field
                // 2 also accepts id 228, but nothing here checks that the id and the body fields
                // agree.
                case 228:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken126 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem126 = Read(instance.msg_228, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken126, source);
                    var value126 = newItem126;
                    if (value126 is not null)
                    {
                        instance.msg_228 = value126;
                    }
                    break;
                case 229:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken127 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 229, this call gets the current msg_229. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem127 = Read(instance.msg_229, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken127, source);
                    var value127 = newItem127;
                    if (value127 is not null)
                    {
                        instance.msg_229 = value127;
                    }
                    break;
                case 230:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken128 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_230 item.
                    var subItemToken128 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem128 = Read(instance.msg_230, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken128, source);
                    var value128 = newItem128;
                    if (value128 is not null)
                    {
                        instance.msg_230 = value128;
                    }
                    break;
                case 231:
                    // If field 231 comes first and no message was passed in, the message is made
                    // here, before msg_231 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken129 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem129 = Read(instance.msg_231, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken129, source);
                    var value129 = newItem129;
                    if (value129 is not null)
                    {
                        instance.msg_231 = value129;
                    }
                    break;
                // Field 232 writes only msg_232. The other bodies, session_info and msg_id keep
                // their values, so fields 232 and 233 in one stream can leave both set.
                case 232:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken130 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem130 = Read(instance.msg_232, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken130, source);
                    var value130 = newItem130;
                    if (value130 is not null)
                    {
                        instance.msg_232 = value130;
                    }
                    break;
                case 233:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_233 is fixed by the property's type, while the
                    // token suffix counts body cases: field 233 uses subItemToken131, as 233 minus
                    // 102 is 131.
                    var subItemToken131 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem131 = Read(instance.msg_233, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken131, source);
                    var value131 = newItem131;
                    if (value131 is not null)
                    {
                        instance.msg_233 = value131;
                    }
                    break;
                // Field 234 fills msg_234 through subItemToken132, as 234 minus 102 is 132. Field
                // 2 also accepts id 234, but nothing here checks that the id and the body fields
                // agree.
                case 234:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken132 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem132 = Read(instance.msg_234, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken132, source);
                    var value132 = newItem132;
                    if (value132 is not null)
                    {
                        instance.msg_234 = value132;
                    }
                    break;
                case 235:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken133 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 235, this call gets the current msg_235. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem133 = Read(instance.msg_235, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken133, source);
                    var value133 = newItem133;
                    if (value133 is not null)
                    {
                        instance.msg_235 = value133;
                    }
                    break;
                case 236:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken134 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_236 item.
                    var subItemToken134 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem134 = Read(instance.msg_236, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken134, source);
                    var value134 = newItem134;
                    if (value134 is not null)
                    {
                        instance.msg_236 = value134;
                    }
                    break;
                case 237:
                    // If field 237 comes first and no message was passed in, the message is made
                    // here, before msg_237 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken135 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem135 = Read(instance.msg_237, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken135, source);
                    var value135 = newItem135;
                    if (value135 is not null)
                    {
                        instance.msg_237 = value135;
                    }
                    break;
                // Field 238 writes only msg_238. The other bodies, session_info and msg_id keep
                // their values, so fields 238 and 239 in one stream can leave both set.
                case 238:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken136 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem136 = Read(instance.msg_238, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken136, source);
                    var value136 = newItem136;
                    if (value136 is not null)
                    {
                        instance.msg_238 = value136;
                    }
                    break;
                case 239:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_239 is fixed by the property's type, while the
                    // token suffix counts body cases: field 239 uses subItemToken137, as 239 minus
                    // 102 is 137.
                    var subItemToken137 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem137 = Read(instance.msg_239, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken137, source);
                    var value137 = newItem137;
                    if (value137 is not null)
                    {
                        instance.msg_239 = value137;
                    }
                    break;
                // Field 240 fills msg_240 through subItemToken138, as 240 minus 102 is 138. Field
                // 2 also accepts id 240, but nothing here checks that the id and the body fields
                // agree.
                case 240:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken138 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem138 = Read(instance.msg_240, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken138, source);
                    var value138 = newItem138;
                    if (value138 is not null)
                    {
                        instance.msg_240 = value138;
                    }
                    break;
                case 241:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken139 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 241, this call gets the current msg_241. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem139 = Read(instance.msg_241, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken139, source);
                    var value139 = newItem139;
                    if (value139 is not null)
                    {
                        instance.msg_241 = value139;
                    }
                    break;
                case 242:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken140 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_242 item.
                    var subItemToken140 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem140 = Read(instance.msg_242, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken140, source);
                    var value140 = newItem140;
                    if (value140 is not null)
                    {
                        instance.msg_242 = value140;
                    }
                    break;
                case 243:
                    // If field 243 comes first and no message was passed in, the message is made
                    // here, before msg_243 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken141 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem141 = Read(instance.msg_243, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken141, source);
                    var value141 = newItem141;
                    if (value141 is not null)
                    {
                        instance.msg_243 = value141;
                    }
                    break;
                // Field 244 writes only msg_244. The other bodies, session_info and msg_id keep
                // their values, so fields 244 and 245 in one stream can leave both set.
                case 244:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken142 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem142 = Read(instance.msg_244, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken142, source);
                    var value142 = newItem142;
                    if (value142 is not null)
                    {
                        instance.msg_244 = value142;
                    }
                    break;
                case 245:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_245 is fixed by the property's type, while the
                    // token suffix counts body cases: field 245 uses subItemToken143, as 245 minus
                    // 102 is 143.
                    var subItemToken143 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem143 = Read(instance.msg_245, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken143, source);
                    var value143 = newItem143;
                    if (value143 is not null)
                    {
                        instance.msg_245 = value143;
                    }
                    break;
                // Field 246 fills msg_246 through subItemToken144, as 246 minus 102 is 144. Field
                // 2 also accepts id 246, but nothing here checks that the id and the body fields
                // agree.
                case 246:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken144 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem144 = Read(instance.msg_246, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken144, source);
                    var value144 = newItem144;
                    if (value144 is not null)
                    {
                        instance.msg_246 = value144;
                    }
                    break;
                case 247:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken145 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 247, this call gets the current msg_247. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem145 = Read(instance.msg_247, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken145, source);
                    var value145 = newItem145;
                    if (value145 is not null)
                    {
                        instance.msg_247 = value145;
                    }
                    break;
                case 248:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken146 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_248 item.
                    var subItemToken146 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem146 = Read(instance.msg_248, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken146, source);
                    var value146 = newItem146;
                    if (value146 is not null)
                    {
                        instance.msg_248 = value146;
                    }
                    break;
                case 249:
                    // If field 249 comes first and no message was passed in, the message is made
                    // here, before msg_249 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken147 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem147 = Read(instance.msg_249, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken147, source);
                    var value147 = newItem147;
                    if (value147 is not null)
                    {
                        instance.msg_249 = value147;
                    }
                    break;
                // Field 250 writes only msg_250. The other bodies, session_info and msg_id keep
                // their values, so fields 250 and 251 in one stream can leave both set.
                case 250:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken148 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem148 = Read(instance.msg_250, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken148, source);
                    var value148 = newItem148;
                    if (value148 is not null)
                    {
                        instance.msg_250 = value148;
                    }
                    break;
                case 251:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_251 is fixed by the property's type, while the
                    // token suffix counts body cases: field 251 uses subItemToken149, as 251 minus
                    // 102 is 149.
                    var subItemToken149 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem149 = Read(instance.msg_251, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken149, source);
                    var value149 = newItem149;
                    if (value149 is not null)
                    {
                        instance.msg_251 = value149;
                    }
                    break;
                // Field 252 fills msg_252 through subItemToken150, as 252 minus 102 is 150. Field
                // 2 also accepts id 252, but nothing here checks that the id and the body fields
                // agree.
                case 252:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken150 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem150 = Read(instance.msg_252, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken150, source);
                    var value150 = newItem150;
                    if (value150 is not null)
                    {
                        instance.msg_252 = value150;
                    }
                    break;
                case 253:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken151 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 253, this call gets the current msg_253. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem151 = Read(instance.msg_253, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken151, source);
                    var value151 = newItem151;
                    if (value151 is not null)
                    {
                        instance.msg_253 = value151;
                    }
                    break;
                // Field 254 is the last field of the second run and uses subItemToken152. Fields
                // 255 to 258 have no case, so they are kept as extension data rather than read as
                // bodies.
                case 254:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken152 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_254 item.
                    var subItemToken152 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem152 = Read(instance.msg_254, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken152, source);
                    var value152 = newItem152;
                    if (value152 is not null)
                    {
                        instance.msg_254 = value152;
                    }
                    break;
                // From here the suffix is the field number minus 106: field 259 uses
                // subItemToken153, and field 334 ends the list at subItemToken228. That is also
                // the number of body fields: 104 plus 48 plus 76.
                case 259:
                    // Field 259 opens the third run. It checks for a missing message like every
                    // other case, because a stream may hold nothing but this one field.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken153 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 259, this call gets the current msg_259. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem153 = Read(instance.msg_259, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken153, source);
                    var value153 = newItem153;
                    if (value153 is not null)
                    {
                        instance.msg_259 = value153;
                    }
                    break;
                case 260:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken154 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_260 item.
                    var subItemToken154 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem154 = Read(instance.msg_260, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken154, source);
                    var value154 = newItem154;
                    if (value154 is not null)
                    {
                        instance.msg_260 = value154;
                    }
                    break;
                case 261:
                    // If field 261 comes first and no message was passed in, the message is made
                    // here, before msg_261 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken155 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem155 = Read(instance.msg_261, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken155, source);
                    var value155 = newItem155;
                    if (value155 is not null)
                    {
                        instance.msg_261 = value155;
                    }
                    break;
                // Field 262 writes only msg_262. The other bodies, session_info and msg_id keep
                // their values, so fields 262 and 263 in one stream can leave both set.
                case 262:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken156 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem156 = Read(instance.msg_262, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken156, source);
                    var value156 = newItem156;
                    if (value156 is not null)
                    {
                        instance.msg_262 = value156;
                    }
                    break;
                case 263:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_263 is fixed by the property's type, while the
                    // token suffix counts body cases: field 263 uses subItemToken157, as 263 minus
                    // 106 is 157.
                    var subItemToken157 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem157 = Read(instance.msg_263, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken157, source);
                    var value157 = newItem157;
                    if (value157 is not null)
                    {
                        instance.msg_263 = value157;
                    }
                    break;
                // Field 264 fills msg_264 through subItemToken158, as 264 minus 106 is 158. Field
                // 2 also accepts id 264, but nothing here checks that the id and the body fields
                // agree.
                case 264:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken158 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem158 = Read(instance.msg_264, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken158, source);
                    var value158 = newItem158;
                    if (value158 is not null)
                    {
                        instance.msg_264 = value158;
                    }
                    break;
                case 265:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken159 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 265, this call gets the current msg_265. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem159 = Read(instance.msg_265, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken159, source);
                    var value159 = newItem159;
                    if (value159 is not null)
                    {
                        instance.msg_265 = value159;
                    }
                    break;
                case 266:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken160 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_266 item.
                    var subItemToken160 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem160 = Read(instance.msg_266, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken160, source);
                    var value160 = newItem160;
                    if (value160 is not null)
                    {
                        instance.msg_266 = value160;
                    }
                    break;
                case 267:
                    // If field 267 comes first and no message was passed in, the message is made
                    // here, before msg_267 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken161 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem161 = Read(instance.msg_267, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken161, source);
                    var value161 = newItem161;
                    if (value161 is not null)
                    {
                        instance.msg_267 = value161;
                    }
                    break;
                // Field 268 writes only msg_268. The other bodies, session_info and msg_id keep
                // their values, so fields 268 and 269 in one stream can leave both set.
                case 268:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken162 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem162 = Read(instance.msg_268, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken162, source);
                    var value162 = newItem162;
                    if (value162 is not null)
                    {
                        instance.msg_268 = value162;
                    }
                    break;
                case 269:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_269 is fixed by the property's type, while the
                    // token suffix counts body cases: field 269 uses subItemToken163, as 269 minus
                    // 106 is 163.
                    var subItemToken163 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem163 = Read(instance.msg_269, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken163, source);
                    var value163 = newItem163;
                    if (value163 is not null)
                    {
                        instance.msg_269 = value163;
                    }
                    break;
                // Field 270 fills msg_270 through subItemToken164, as 270 minus 106 is 164. Field
                // 2 also accepts id 270, but nothing here checks that the id and the body fields
                // agree.
                case 270:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken164 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem164 = Read(instance.msg_270, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken164, source);
                    var value164 = newItem164;
                    if (value164 is not null)
                    {
                        instance.msg_270 = value164;
                    }
                    break;
                case 271:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken165 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 271, this call gets the current msg_271. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem165 = Read(instance.msg_271, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken165, source);
                    var value165 = newItem165;
                    if (value165 is not null)
                    {
                        instance.msg_271 = value165;
                    }
                    break;
                case 272:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken166 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_272 item.
                    var subItemToken166 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem166 = Read(instance.msg_272, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken166, source);
                    var value166 = newItem166;
                    if (value166 is not null)
                    {
                        instance.msg_272 = value166;
                    }
                    break;
                case 273:
                    // If field 273 comes first and no message was passed in, the message is made
                    // here, before msg_273 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken167 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem167 = Read(instance.msg_273, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken167, source);
                    var value167 = newItem167;
                    if (value167 is not null)
                    {
                        instance.msg_273 = value167;
                    }
                    break;
                // Field 274 writes only msg_274. The other bodies, session_info and msg_id keep
                // their values, so fields 274 and 275 in one stream can leave both set.
                case 274:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken168 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem168 = Read(instance.msg_274, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken168, source);
                    var value168 = newItem168;
                    if (value168 is not null)
                    {
                        instance.msg_274 = value168;
                    }
                    break;
                case 275:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_275 is fixed by the property's type, while the
                    // token suffix counts body cases: field 275 uses subItemToken169, as 275 minus
                    // 106 is 169.
                    var subItemToken169 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem169 = Read(instance.msg_275, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken169, source);
                    var value169 = newItem169;
                    if (value169 is not null)
                    {
                        instance.msg_275 = value169;
                    }
                    break;
                // Field 276 fills msg_276 through subItemToken170, as 276 minus 106 is 170. Field
                // 2 also accepts id 276, but nothing here checks that the id and the body fields
                // agree.
                case 276:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken170 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem170 = Read(instance.msg_276, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken170, source);
                    var value170 = newItem170;
                    if (value170 is not null)
                    {
                        instance.msg_276 = value170;
                    }
                    break;
                case 277:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken171 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 277, this call gets the current msg_277. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem171 = Read(instance.msg_277, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken171, source);
                    var value171 = newItem171;
                    if (value171 is not null)
                    {
                        instance.msg_277 = value171;
                    }
                    break;
                case 278:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken172 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_278 item.
                    var subItemToken172 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem172 = Read(instance.msg_278, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken172, source);
                    var value172 = newItem172;
                    if (value172 is not null)
                    {
                        instance.msg_278 = value172;
                    }
                    break;
                case 279:
                    // If field 279 comes first and no message was passed in, the message is made
                    // here, before msg_279 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken173 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem173 = Read(instance.msg_279, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken173, source);
                    var value173 = newItem173;
                    if (value173 is not null)
                    {
                        instance.msg_279 = value173;
                    }
                    break;
                // Field 280 writes only msg_280. The other bodies, session_info and msg_id keep
                // their values, so fields 280 and 281 in one stream can leave both set.
                case 280:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken174 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem174 = Read(instance.msg_280, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken174, source);
                    var value174 = newItem174;
                    if (value174 is not null)
                    {
                        instance.msg_280 = value174;
                    }
                    break;
                case 281:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_281 is fixed by the property's type, while the
                    // token suffix counts body cases: field 281 uses subItemToken175, as 281 minus
                    // 106 is 175.
                    var subItemToken175 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem175 = Read(instance.msg_281, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken175, source);
                    var value175 = newItem175;
                    if (value175 is not null)
                    {
                        instance.msg_281 = value175;
                    }
                    break;
                // Field 282 fills msg_282 through subItemToken176, as 282 minus 106 is 176. Field
                // 2 also accepts id 282, but nothing here checks that the id and the body fields
                // agree.
                case 282:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken176 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem176 = Read(instance.msg_282, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken176, source);
                    var value176 = newItem176;
                    if (value176 is not null)
                    {
                        instance.msg_282 = value176;
                    }
                    break;
                case 283:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken177 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 283, this call gets the current msg_283. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem177 = Read(instance.msg_283, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken177, source);
                    var value177 = newItem177;
                    if (value177 is not null)
                    {
                        instance.msg_283 = value177;
                    }
                    break;
                case 284:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken178 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_284 item.
                    var subItemToken178 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem178 = Read(instance.msg_284, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken178, source);
                    var value178 = newItem178;
                    if (value178 is not null)
                    {
                        instance.msg_284 = value178;
                    }
                    break;
                case 285:
                    // If field 285 comes first and no message was passed in, the message is made
                    // here, before msg_285 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken179 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem179 = Read(instance.msg_285, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken179, source);
                    var value179 = newItem179;
                    if (value179 is not null)
                    {
                        instance.msg_285 = value179;
                    }
                    break;
                // Field 286 writes only msg_286. The other bodies, session_info and msg_id keep
                // their values, so fields 286 and 287 in one stream can leave both set.
                case 286:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken180 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem180 = Read(instance.msg_286, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken180, source);
                    var value180 = newItem180;
                    if (value180 is not null)
                    {
                        instance.msg_286 = value180;
                    }
                    break;
                case 287:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_287 is fixed by the property's type, while the
                    // token suffix counts body cases: field 287 uses subItemToken181, as 287 minus
                    // 106 is 181.
                    var subItemToken181 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem181 = Read(instance.msg_287, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken181, source);
                    var value181 = newItem181;
                    if (value181 is not null)
                    {
                        instance.msg_287 = value181;
                    }
                    break;
                // Field 288 fills msg_288 through subItemToken182, as 288 minus 106 is 182. Field
                // 2 also accepts id 288, but nothing here checks that the id and the body fields
                // agree.
                case 288:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken182 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem182 = Read(instance.msg_288, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken182, source);
                    var value182 = newItem182;
                    if (value182 is not null)
                    {
                        instance.msg_288 = value182;
                    }
                    break;
                case 289:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken183 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 289, this call gets the current msg_289. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem183 = Read(instance.msg_289, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken183, source);
                    var value183 = newItem183;
                    if (value183 is not null)
                    {
                        instance.msg_289 = value183;
                    }
                    break;
                case 290:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken184 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_290 item.
                    var subItemToken184 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem184 = Read(instance.msg_290, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken184, source);
                    var value184 = newItem184;
                    if (value184 is not null)
                    {
                        instance.msg_290 = value184;
                    }
                    break;
                case 291:
                    // If field 291 comes first and no message was passed in, the message is made
                    // here, before msg_291 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken185 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem185 = Read(instance.msg_291, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken185, source);
                    var value185 = newItem185;
                    if (value185 is not null)
                    {
                        instance.msg_291 = value185;
                    }
                    break;
                // Field 292 writes only msg_292. The other bodies, session_info and msg_id keep
                // their values, so fields 292 and 293 in one stream can leave both set.
                case 292:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken186 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem186 = Read(instance.msg_292, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken186, source);
                    var value186 = newItem186;
                    if (value186 is not null)
                    {
                        instance.msg_292 = value186;
                    }
                    break;
                case 293:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_293 is fixed by the property's type, while the
                    // token suffix counts body cases: field 293 uses subItemToken187, as 293 minus
                    // 106 is 187.
                    var subItemToken187 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem187 = Read(instance.msg_293, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken187, source);
                    var value187 = newItem187;
                    if (value187 is not null)
                    {
                        instance.msg_293 = value187;
                    }
                    break;
                // Field 294 fills msg_294 through subItemToken188, as 294 minus 106 is 188. Field
                // 2 also accepts id 294, but nothing here checks that the id and the body fields
                // agree.
                case 294:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken188 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem188 = Read(instance.msg_294, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken188, source);
                    var value188 = newItem188;
                    if (value188 is not null)
                    {
                        instance.msg_294 = value188;
                    }
                    break;
                case 295:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken189 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 295, this call gets the current msg_295. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem189 = Read(instance.msg_295, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken189, source);
                    var value189 = newItem189;
                    if (value189 is not null)
                    {
                        instance.msg_295 = value189;
                    }
                    break;
                case 296:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken190 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_296 item.
                    var subItemToken190 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem190 = Read(instance.msg_296, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken190, source);
                    var value190 = newItem190;
                    if (value190 is not null)
                    {
                        instance.msg_296 = value190;
                    }
                    break;
                case 297:
                    // If field 297 comes first and no message was passed in, the message is made
                    // here, before msg_297 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken191 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem191 = Read(instance.msg_297, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken191, source);
                    var value191 = newItem191;
                    if (value191 is not null)
                    {
                        instance.msg_297 = value191;
                    }
                    break;
                // Field 298 writes only msg_298. The other bodies, session_info and msg_id keep
                // their values, so fields 298 and 299 in one stream can leave both set.
                case 298:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken192 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem192 = Read(instance.msg_298, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken192, source);
                    var value192 = newItem192;
                    if (value192 is not null)
                    {
                        instance.msg_298 = value192;
                    }
                    break;
                case 299:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_299 is fixed by the property's type, while the
                    // token suffix counts body cases: field 299 uses subItemToken193, as 299 minus
                    // 106 is 193.
                    var subItemToken193 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem193 = Read(instance.msg_299, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken193, source);
                    var value193 = newItem193;
                    if (value193 is not null)
                    {
                        instance.msg_299 = value193;
                    }
                    break;
                // Field 300 fills msg_300 through subItemToken194, as 300 minus 106 is 194. Field
                // 2 also accepts id 300, but nothing here checks that the id and the body fields
                // agree.
                case 300:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken194 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem194 = Read(instance.msg_300, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken194, source);
                    var value194 = newItem194;
                    if (value194 is not null)
                    {
                        instance.msg_300 = value194;
                    }
                    break;
                case 301:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken195 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 301, this call gets the current msg_301. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem195 = Read(instance.msg_301, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken195, source);
                    var value195 = newItem195;
                    if (value195 is not null)
                    {
                        instance.msg_301 = value195;
                    }
                    break;
                case 302:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken196 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_302 item.
                    var subItemToken196 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem196 = Read(instance.msg_302, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken196, source);
                    var value196 = newItem196;
                    if (value196 is not null)
                    {
                        instance.msg_302 = value196;
                    }
                    break;
                case 303:
                    // If field 303 comes first and no message was passed in, the message is made
                    // here, before msg_303 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken197 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem197 = Read(instance.msg_303, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken197, source);
                    var value197 = newItem197;
                    if (value197 is not null)
                    {
                        instance.msg_303 = value197;
                    }
                    break;
                // Field 304 writes only msg_304. The other bodies, session_info and msg_id keep
                // their values, so fields 304 and 305 in one stream can leave both set.
                case 304:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken198 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem198 = Read(instance.msg_304, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken198, source);
                    var value198 = newItem198;
                    if (value198 is not null)
                    {
                        instance.msg_304 = value198;
                    }
                    break;
                case 305:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_305 is fixed by the property's type, while the
                    // token suffix counts body cases: field 305 uses subItemToken199, as 305 minus
                    // 106 is 199.
                    var subItemToken199 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem199 = Read(instance.msg_305, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken199, source);
                    var value199 = newItem199;
                    if (value199 is not null)
                    {
                        instance.msg_305 = value199;
                    }
                    break;
                // Field 306 fills msg_306 through subItemToken200, as 306 minus 106 is 200. Field
                // 2 also accepts id 306, but nothing here checks that the id and the body fields
                // agree.
                case 306:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken200 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem200 = Read(instance.msg_306, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken200, source);
                    var value200 = newItem200;
                    if (value200 is not null)
                    {
                        instance.msg_306 = value200;
                    }
                    break;
                case 307:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken201 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 307, this call gets the current msg_307. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem201 = Read(instance.msg_307, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken201, source);
                    var value201 = newItem201;
                    if (value201 is not null)
                    {
                        instance.msg_307 = value201;
                    }
                    break;
                case 308:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken202 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_308 item.
                    var subItemToken202 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem202 = Read(instance.msg_308, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken202, source);
                    var value202 = newItem202;
                    if (value202 is not null)
                    {
                        instance.msg_308 = value202;
                    }
                    break;
                case 309:
                    // If field 309 comes first and no message was passed in, the message is made
                    // here, before msg_309 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken203 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem203 = Read(instance.msg_309, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken203, source);
                    var value203 = newItem203;
                    if (value203 is not null)
                    {
                        instance.msg_309 = value203;
                    }
                    break;
                // Field 310 writes only msg_310. The other bodies, session_info and msg_id keep
                // their values, so fields 310 and 311 in one stream can leave both set.
                case 310:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken204 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem204 = Read(instance.msg_310, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken204, source);
                    var value204 = newItem204;
                    if (value204 is not null)
                    {
                        instance.msg_310 = value204;
                    }
                    break;
                case 311:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_311 is fixed by the property's type, while the
                    // token suffix counts body cases: field 311 uses subItemToken205, as 311 minus
                    // 106 is 205.
                    var subItemToken205 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem205 = Read(instance.msg_311, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken205, source);
                    var value205 = newItem205;
                    if (value205 is not null)
                    {
                        instance.msg_311 = value205;
                    }
                    break;
                // Field 312 fills msg_312 through subItemToken206, as 312 minus 106 is 206. Field
                // 2 also accepts id 312, but nothing here checks that the id and the body fields
                // agree.
                case 312:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken206 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem206 = Read(instance.msg_312, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken206, source);
                    var value206 = newItem206;
                    if (value206 is not null)
                    {
                        instance.msg_312 = value206;
                    }
                    break;
                case 313:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken207 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 313, this call gets the current msg_313. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem207 = Read(instance.msg_313, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken207, source);
                    var value207 = newItem207;
                    if (value207 is not null)
                    {
                        instance.msg_313 = value207;
                    }
                    break;
                case 314:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken208 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_314 item.
                    var subItemToken208 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem208 = Read(instance.msg_314, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken208, source);
                    var value208 = newItem208;
                    if (value208 is not null)
                    {
                        instance.msg_314 = value208;
                    }
                    break;
                case 315:
                    // If field 315 comes first and no message was passed in, the message is made
                    // here, before msg_315 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken209 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem209 = Read(instance.msg_315, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken209, source);
                    var value209 = newItem209;
                    if (value209 is not null)
                    {
                        instance.msg_315 = value209;
                    }
                    break;
                // Field 316 writes only msg_316. The other bodies, session_info and msg_id keep
                // their values, so fields 316 and 317 in one stream can leave both set.
                case 316:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken210 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem210 = Read(instance.msg_316, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken210, source);
                    var value210 = newItem210;
                    if (value210 is not null)
                    {
                        instance.msg_316 = value210;
                    }
                    break;
                case 317:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_317 is fixed by the property's type, while the
                    // token suffix counts body cases: field 317 uses subItemToken211, as 317 minus
                    // 106 is 211.
                    var subItemToken211 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem211 = Read(instance.msg_317, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken211, source);
                    var value211 = newItem211;
                    if (value211 is not null)
                    {
                        instance.msg_317 = value211;
                    }
                    break;
                // Field 318 ends the original range; 319 to 334 follow it. Each
                // matches a type accepted in field 2, and any field above 334 goes to the default
                // branch, as the gaps do.
                case 318:
                    // Field 318 fills msg_318 through subItemToken212, as 318 minus 106 is 212.
                    // Field 2 also accepts id 318, but nothing here checks that the id and the
                    // body fields agree.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken212 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 318, this call gets the current msg_318. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem212 = Read(instance.msg_318, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken212, source);
                    var value212 = newItem212;
                    if (value212 is not null)
                    {
                        instance.msg_318 = value212;
                    }
                    break;
                case 319:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken213 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 319, this call gets the current msg_319. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem213 = Read(instance.msg_319, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken213, source);
                    var value213 = newItem213;
                    if (value213 is not null)
                    {
                        instance.msg_319 = value213;
                    }
                    break;
                case 320:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken214 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_320 item.
                    var subItemToken214 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem214 = Read(instance.msg_320, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken214, source);
                    var value214 = newItem214;
                    if (value214 is not null)
                    {
                        instance.msg_320 = value214;
                    }
                    break;
                case 321:
                    // If field 321 comes first and no message was passed in, the message is made
                    // here, before msg_321 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken215 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem215 = Read(instance.msg_321, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken215, source);
                    var value215 = newItem215;
                    if (value215 is not null)
                    {
                        instance.msg_321 = value215;
                    }
                    break;
                // Field 322 writes only msg_322. The other bodies, session_info and msg_id keep
                // their values, so fields 322 and 323 in one stream can leave both set.
                case 322:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken216 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem216 = Read(instance.msg_322, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken216, source);
                    var value216 = newItem216;
                    if (value216 is not null)
                    {
                        instance.msg_322 = value216;
                    }
                    break;
                case 323:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_323 is fixed by the property's type, while the
                    // token suffix counts body cases: field 323 uses subItemToken217, as 323 minus
                    // 106 is 217.
                    var subItemToken217 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem217 = Read(instance.msg_323, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken217, source);
                    var value217 = newItem217;
                    if (value217 is not null)
                    {
                        instance.msg_323 = value217;
                    }
                    break;
                // Field 324 fills msg_324 through subItemToken218, as 324 minus 106 is 218. Field
                // 2 also accepts id 324, but nothing here checks that the id and the body fields
                // agree.
                case 324:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken218 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem218 = Read(instance.msg_324, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken218, source);
                    var value218 = newItem218;
                    if (value218 is not null)
                    {
                        instance.msg_324 = value218;
                    }
                    break;
                case 325:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken219 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 325, this call gets the current msg_325. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem219 = Read(instance.msg_325, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken219, source);
                    var value219 = newItem219;
                    if (value219 is not null)
                    {
                        instance.msg_325 = value219;
                    }
                    break;
                case 326:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken220 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_326 item.
                    var subItemToken220 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem220 = Read(instance.msg_326, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken220, source);
                    var value220 = newItem220;
                    if (value220 is not null)
                    {
                        instance.msg_326 = value220;
                    }
                    break;
                case 327:
                    // If field 327 comes first and no message was passed in, the message is made
                    // here, before msg_327 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken221 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem221 = Read(instance.msg_327, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken221, source);
                    var value221 = newItem221;
                    if (value221 is not null)
                    {
                        instance.msg_327 = value221;
                    }
                    break;
                // Field 328 writes only msg_328. The other bodies, session_info and msg_id keep
                // their values, so fields 328 and 329 in one stream can leave both set.
                case 328:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken222 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem222 = Read(instance.msg_328, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken222, source);
                    var value222 = newItem222;
                    if (value222 is not null)
                    {
                        instance.msg_328 = value222;
                    }
                    break;
                case 329:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The Read overload for msg_329 is fixed by the property's type, while the
                    // token suffix counts body cases: field 329 uses subItemToken223, as 329 minus
                    // 106 is 223.
                    var subItemToken223 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem223 = Read(instance.msg_329, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken223, source);
                    var value223 = newItem223;
                    if (value223 is not null)
                    {
                        instance.msg_329 = value223;
                    }
                    break;
                // Field 330 fills msg_330 through subItemToken224, as 330 minus 106 is 224. Field
                // 2 also accepts id 330, but nothing here checks that the id and the body fields
                // agree.
                case 330:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken224 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem224 = Read(instance.msg_330, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken224, source);
                    var value224 = newItem224;
                    if (value224 is not null)
                    {
                        instance.msg_330 = value224;
                    }
                    break;
                case 331:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken225 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // For a repeated field 331, this call gets the current msg_331. A non-null
                    // return replaces it, and a null return keeps the body read earlier.
                    var newItem225 = Read(instance.msg_331, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken225, source);
                    var value225 = newItem225;
                    if (value225 is not null)
                    {
                        instance.msg_331 = value225;
                    }
                    break;
                case 332:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // subItemToken226 ties this StartSubItem to the EndSubItem below. Without the
                    // end call, the reader would stay bound to the msg_332 item.
                    var subItemToken226 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem226 = Read(instance.msg_332, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken226, source);
                    var value226 = newItem226;
                    if (value226 is not null)
                    {
                        instance.msg_332 = value226;
                    }
                    break;
                case 333:
                    // If field 333 comes first and no message was passed in, the message is made
                    // here, before msg_333 is read, so the body has a parent to go into.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken227 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem227 = Read(instance.msg_333, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken227, source);
                    var value227 = newItem227;
                    if (value227 is not null)
                    {
                        instance.msg_333 = value227;
                    }
                    break;
                // Field 334 writes only msg_334. The other bodies, session_info and msg_id keep
                // their values, so fields 333 and 334 in one stream can leave both set. This is
                // the last body case and subItemToken228 the last token, so field 335 or higher
                // goes to the default branch.
                case 334:
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    var subItemToken228 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem228 = Read(instance.msg_334, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken228, source);
                    var value228 = newItem228;
                    if (value228 is not null)
                    {
                        instance.msg_334 = value228;
                    }
                    break;
                // Any field number without a case lands here: 3 to 100, 205, 206, 255 to 258, and
                // anything above 334. The message is still created first, so a payload holding
                // only unknown fields still yields a message that carries them.
                default:
                    // The message is made here too, so AppendExtensionData has an object to attach
                    // the unknown field to. This also happens when the unknown field is the first
                    // one in the stream.
                    if(instance is null)
                    {
                        instance = new Protocol.PrpgMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // AppendExtensionData takes the current field's raw data from the reader and
                    // stores it on the message, moving past those bytes so the loop can read the
                    // next header. This accepts an unexpected field number instead of failing,
                    // unlike an unexpected id value in field 2.
                    source.AppendExtensionData(instance);
                    break;
            }

        // Reached with a null instance only when the stream held no fields at all and no message
        // was passed in. Creating the message here means the method never returns null.
        if(instance is null)
        {
            instance = new Protocol.PrpgMessage();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        // When the caller passed a message, this is that same object with the stream's fields
        // applied.
        return instance;
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
