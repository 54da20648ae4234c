public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Turns one enum value from the wire into a PrpgMessageID. It reads a single varint with
    /// ReadInt32 and reads no field header first. The caller must therefore have already consumed
    /// the header of the field that holds the message ID, leaving the reader at its value. Each
    /// accepted number maps to exactly one member through the switch, and any number without a case
    /// goes to the default branch. For example, a wire value of 107 yields C2S_LOGIN.
    /// </summary>
    private static Protocol.PrpgMessageID Read(Protocol.PrpgMessageID value, ProtoBuf.ProtoReader source)
    {
        // Starts at the enum's default so that the variable is definitely assigned at the return.
        // Every case that completes overwrites it and the default case throws, so this starting
        // value itself is never what comes back.
        Protocol.PrpgMessageID result = default(Protocol.PrpgMessageID);
        // The raw number is read as a plain int32 varint and compared against the case labels
        // below. The member chosen depends on this number alone, so the same number gives the same
        // member in any message.
        int fieldNumber = source.ReadInt32();
        switch (fieldNumber)
        {
            // Zero is accepted and maps to UNKNOWN_MESSAGE_ID, so a zero on the wire is a valid ID
            // rather than an error. There is no case for 1 through 100, so those values go to the
            // default branch and throw.
            case 0:
                {
                    result = Protocol.PrpgMessageID.UNKNOWN_MESSAGE_ID;
                    break;
                }
            // 101 and 102 form the first request and response pair, named with REQ_ and RES_
            // rather than the C2S_ and S2C_ prefixes used from 103 onward.
            case 101:
                {
                    result = Protocol.PrpgMessageID.REQ_SAMPLE;
                    break;
                }
            case 102:
                {
                    result = Protocol.PrpgMessageID.RES_SAMPLE;
                    break;
                }
            case 103:
                {
                    result = Protocol.PrpgMessageID.C2S_ECHO;
                    break;
                }
            // From 103 upward, each odd number in these cases maps to a C2S_ member and the next
            // even number maps to the S2C_ member of the same name. For example, 105 gives
            // C2S_CREATE_CHARA and 106 gives S2C_CREATE_CHARA.
            case 104:
                {
                    result = Protocol.PrpgMessageID.S2C_ECHO;
                    break;
                }
            case 105:
                {
                    result = Protocol.PrpgMessageID.C2S_CREATE_CHARA;
                    break;
                }
            case 106:
                {
                    result = Protocol.PrpgMessageID.S2C_CREATE_CHARA;
                    break;
                }
            case 107:
                {
                    result = Protocol.PrpgMessageID.C2S_LOGIN;
                    break;
                }
            case 108:
                {
                    result = Protocol.PrpgMessageID.S2C_LOGIN;
                    break;
                }
            case 109:
                {
                    result = Protocol.PrpgMessageID.C2S_LOGOUT;
                    break;
                }
            case 110:
                {
                    result = Protocol.PrpgMessageID.S2C_LOGOUT;
                    break;
                }
            case 111:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_INFO;
                    break;
                }
            case 112:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_INFO;
                    break;
                }
            case 113:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_ITEM_INFO;
                    break;
                }
            case 114:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_ITEM_INFO;
                    break;
                }
            case 115:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_STAGE_SCORE;
                    break;
                }
            case 116:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_STAGE_SCORE;
                    break;
                }
            case 117:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_RANKING;
                    break;
                }
            case 118:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_RANKING;
                    break;
                }
            case 119:
                {
                    result = Protocol.PrpgMessageID.C2S_START_STAGE;
                    break;
                }
            case 120:
                {
                    result = Protocol.PrpgMessageID.S2C_START_STAGE;
                    break;
                }
            case 121:
                {
                    result = Protocol.PrpgMessageID.C2S_SET_STAGE_RESULT;
                    break;
                }
            // The order of the cases does not change the result, since each label is a distinct
            // constant and at most one case matches a given number.
            case 122:
                {
                    result = Protocol.PrpgMessageID.S2C_SET_STAGE_RESULT;
                    break;
                }
            case 123:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_COFFIN_DATA;
                    break;
                }
            case 124:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_COFFIN_DATA;
                    break;
                }
            case 125:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_FELLOWSHIP_RECORD;
                    break;
                }
            case 126:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_FELLOWSHIP_RECORD;
                    break;
                }
            case 127:
                {
                    result = Protocol.PrpgMessageID.C2S_CREATE_USER_NPC;
                    break;
                }
            case 128:
                {
                    result = Protocol.PrpgMessageID.S2C_CREATE_USER_NPC;
                    break;
                }
            case 129:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_NPC_DATA;
                    break;
                }
            case 130:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_NPC_DATA;
                    break;
                }
            case 131:
                {
                    result = Protocol.PrpgMessageID.C2S_CANCEL_USER_NPC;
                    break;
                }
            case 132:
                {
                    result = Protocol.PrpgMessageID.S2C_CANCEL_USER_NPC;
                    break;
                }
            case 133:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_PARTNERSHIP_DATA;
                    break;
                }
            case 134:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_PARTNERSHIP_DATA;
                    break;
                }
            case 135:
                {
                    result = Protocol.PrpgMessageID.C2S_CREATE_USER_PARTNERSHIP;
                    break;
                }
            case 136:
                {
                    result = Protocol.PrpgMessageID.S2C_CREATE_USER_PARTNERSHIP;
                    break;
                }
            case 137:
                {
                    result = Protocol.PrpgMessageID.C2S_CANCEL_USER_PARTNERSHIP;
                    break;
                }
            case 138:
                {
                    result = Protocol.PrpgMessageID.S2C_CANCEL_USER_PARTNERSHIP;
                    break;
                }
            case 139:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_SIMPLE_DATA;
                    break;
                }
            case 140:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_SIMPLE_DATA;
                    break;
                }
            case 141:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_SEQUENCE_LIST;
                    break;
                }
            case 142:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_SEQUENCE_LIST;
                    break;
                }
            case 143:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_SEQUENCE_STATUS;
                    break;
                }
            case 144:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_SEQUENCE_STATUS;
                    break;
                }
            case 145:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_ITEM_BAG;
                    break;
                }
            case 146:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_ITEM_BAG;
                    break;
                }
            case 147:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_WAREHOUSE;
                    break;
                }
            case 148:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_WAREHOUSE;
                    break;
                }
            case 149:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_ITEM_BOX;
                    break;
                }
            case 150:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_ITEM_BOX;
                    break;
                }
            case 151:
                {
                    result = Protocol.PrpgMessageID.C2S_OPEN_USER_ITEM_BOX;
                    break;
                }
            case 152:
                {
                    result = Protocol.PrpgMessageID.S2C_OPEN_USER_ITEM_BOX;
                    break;
                }
            case 153:
                {
                    result = Protocol.PrpgMessageID.C2S_SET_USER_STAGE_DATA;
                    break;
                }
            case 154:
                {
                    result = Protocol.PrpgMessageID.S2C_SET_USER_STAGE_DATA;
                    break;
                }
            case 155:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_STAGE_DATA;
                    break;
                }
            case 156:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_STAGE_DATA;
                    break;
                }
            case 157:
                {
                    result = Protocol.PrpgMessageID.C2S_SET_USER_CHAPTER_DATA;
                    break;
                }
            case 158:
                {
                    result = Protocol.PrpgMessageID.S2C_SET_USER_CHAPTER_DATA;
                    break;
                }
            case 159:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_CHAPTER_DATA;
                    break;
                }
            case 160:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_CHAPTER_DATA;
                    break;
                }
            case 161:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_EQUIP;
                    break;
                }
            case 162:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_EQUIP;
                    break;
                }
            case 163:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_FAVORITE;
                    break;
                }
            case 164:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_FAVORITE;
                    break;
                }
            case 165:
                {
                    result = Protocol.PrpgMessageID.C2S_USE_USER_GEM;
                    break;
                }
            case 166:
                {
                    result = Protocol.PrpgMessageID.S2C_USE_USER_GEM;
                    break;
                }
            case 167:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_SHOP_ITEM_LIST;
                    break;
                }
            case 168:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_SHOP_ITEM_LIST;
                    break;
                }
            case 169:
                {
                    result = Protocol.PrpgMessageID.C2S_BUY_USER_ITEM;
                    break;
                }
            case 170:
                {
                    result = Protocol.PrpgMessageID.S2C_BUY_USER_ITEM;
                    break;
                }
            case 171:
                {
                    result = Protocol.PrpgMessageID.C2S_SALE_USER_ITEM;
                    break;
                }
            case 172:
                {
                    result = Protocol.PrpgMessageID.S2C_SALE_USER_ITEM;
                    break;
                }
            case 173:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_OPEN_SEQUENCE_INFO_LIST;
                    break;
                }
            case 174:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_OPEN_SEQUENCE_INFO_LIST;
                    break;
                }
            case 175:
                {
                    result = Protocol.PrpgMessageID.C2S_ENTRY_FACEBOOK_ID;
                    break;
                }
            case 176:
                {
                    result = Protocol.PrpgMessageID.S2C_ENTRY_FACEBOOK_ID;
                    break;
                }
            case 177:
                {
                    result = Protocol.PrpgMessageID.C2S_UPDATE_USER_FACEBOOK_FRIEND;
                    break;
                }
            case 178:
                {
                    result = Protocol.PrpgMessageID.S2C_UPDATE_USER_FACEBOOK_FRIEND;
                    break;
                }
            case 179:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_FRIEND_LIST;
                    break;
                }
            case 180:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_FRIEND_LIST;
                    break;
                }
            case 181:
                {
                    result = Protocol.PrpgMessageID.C2S_REMOVE_USER_FRIEND_LIST;
                    break;
                }
            case 182:
                {
                    result = Protocol.PrpgMessageID.S2C_REMOVE_USER_FRIEND_LIST;
                    break;
                }
            case 183:
                {
                    result = Protocol.PrpgMessageID.C2S_APPLY_FRIEND_MANUAL;
                    break;
                }
            case 184:
                {
                    result = Protocol.PrpgMessageID.S2C_APPLY_FRIEND_MANUAL;
                    break;
                }
            case 185:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_FRIEND_APPLICATION;
                    break;
                }
            case 186:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_FRIEND_APPLICATION;
                    break;
                }
            case 187:
                {
                    result = Protocol.PrpgMessageID.C2S_AGREE_FRIEND_MANUAL;
                    break;
                }
            case 188:
                {
                    result = Protocol.PrpgMessageID.S2C_AGREE_FRIEND_MANUAL;
                    break;
                }
            case 189:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_INTERESTS_STAGE_STATUS;
                    break;
                }
            case 190:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_INTERESTS_STAGE_STATUS;
                    break;
                }
            case 191:
                {
                    result = Protocol.PrpgMessageID.C2S_REMOVE_FACEBOOK_ID;
                    break;
                }
            case 192:
                {
                    result = Protocol.PrpgMessageID.S2C_REMOVE_FACEBOOK_ID;
                    break;
                }
            case 193:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_PARTNERSHIP_CANDIDATE_LIST;
                    break;
                }
            case 194:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_PARTNERSHIP_CANDIDATE_LIST;
                    break;
                }
            case 195:
                {
                    result = Protocol.PrpgMessageID.C2S_SEARCH_USER_DATA;
                    break;
                }
            case 196:
                {
                    result = Protocol.PrpgMessageID.S2C_SEARCH_USER_DATA;
                    break;
                }
            case 197:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_BLOCK_LIST;
                    break;
                }
            case 198:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_BLOCK_LIST;
                    break;
                }
            case 199:
                {
                    result = Protocol.PrpgMessageID.C2S_CREATE_USER_BLOCK_LIST;
                    break;
                }
            case 200:
                {
                    result = Protocol.PrpgMessageID.S2C_CREATE_USER_BLOCK_LIST;
                    break;
                }
            case 201:
                {
                    result = Protocol.PrpgMessageID.C2S_CANCEL_USER_BLOCK_LIST;
                    break;
                }
            case 202:
                {
                    result = Protocol.PrpgMessageID.S2C_CANCEL_USER_BLOCK_LIST;
                    break;
                }
            case 203:
                {
                    result = Protocol.PrpgMessageID.C2S_CHECK_NEW_ARRIVALS;
                    break;
                }
            case 204:
                {
                    result = Protocol.PrpgMessageID.S2C_CHECK_NEW_ARRIVALS;
                    break;
                }
            // No case exists for 205 or 206. A message ID with either value reaches the default
            // branch and throws, even though the numbers on both sides of it are accepted.
            case 207:
                {
                    result = Protocol.PrpgMessageID.C2S_RECOVER_USER_STAMINA;
                    break;
                }
            case 208:
                {
                    result = Protocol.PrpgMessageID.S2C_RECOVER_USER_STAMINA;
                    break;
                }
            case 209:
                {
                    result = Protocol.PrpgMessageID.C2S_EXPAND_USER_STAMINA;
                    break;
                }
            case 210:
                {
                    result = Protocol.PrpgMessageID.S2C_EXPAND_USER_STAMINA;
                    break;
                }
            case 211:
                {
                    result = Protocol.PrpgMessageID.C2S_CHECK_START_STAGE;
                    break;
                }
            case 212:
                {
                    result = Protocol.PrpgMessageID.S2C_CHECK_START_STAGE;
                    break;
                }
            case 213:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_FRIEND_CODE;
                    break;
                }
            case 214:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_FRIEND_CODE;
                    break;
                }
            case 215:
                {
                    result = Protocol.PrpgMessageID.C2S_SYNTHESIS_USER_ITEM;
                    break;
                }
            case 216:
                {
                    result = Protocol.PrpgMessageID.S2C_SYNTHESIS_USER_ITEM;
                    break;
                }
            case 217:
                {
                    result = Protocol.PrpgMessageID.C2S_UPDATE_USER_ITEM;
                    break;
                }
            case 218:
                {
                    result = Protocol.PrpgMessageID.S2C_UPDATE_USER_ITEM;
                    break;
                }
            case 219:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_STAGE_STAR;
                    break;
                }
            case 220:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_STAGE_STAR;
                    break;
                }
            case 221:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_AVATAR;
                    break;
                }
            case 222:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_AVATAR;
                    break;
                }
            case 223:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_FACILITIES_LEVEL;
                    break;
                }
            case 224:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_FACILITIES_LEVEL;
                    break;
                }
            case 225:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_FICKLE_FORGING_LIST;
                    break;
                }
            case 226:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_FICKLE_FORGING_LIST;
                    break;
                }
            case 227:
                {
                    result = Protocol.PrpgMessageID.C2S_FORGE_FICKLE_ITEM;
                    break;
                }
            case 228:
                {
                    result = Protocol.PrpgMessageID.S2C_FORGE_FICKLE_ITEM;
                    break;
                }
            case 229:
                {
                    result = Protocol.PrpgMessageID.C2S_BUY_USER_SPELL;
                    break;
                }
            case 230:
                {
                    result = Protocol.PrpgMessageID.S2C_BUY_USER_SPELL;
                    break;
                }
            case 231:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_SPELL_SHOP_LIST;
                    break;
                }
            case 232:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_SPELL_SHOP_LIST;
                    break;
                }
            case 233:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_SPELL_LIST;
                    break;
                }
            case 234:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_SPELL_LIST;
                    break;
                }
            case 235:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_END_SEQUENCE_LIST;
                    break;
                }
            case 236:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_END_SEQUENCE_LIST;
                    break;
                }
            case 237:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_EXCELLENT_USER_INFO;
                    break;
                }
            case 238:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_EXCELLENT_USER_INFO;
                    break;
                }
            case 239:
                {
                    result = Protocol.PrpgMessageID.C2S_SEND_COFFIN_ITEM;
                    break;
                }
            case 240:
                {
                    result = Protocol.PrpgMessageID.S2C_SEND_COFFIN_ITEM;
                    break;
                }
            case 241:
                {
                    result = Protocol.PrpgMessageID.C2S_RESET_USER_SEQUENCE_LIST;
                    break;
                }
            case 242:
                {
                    result = Protocol.PrpgMessageID.S2C_RESET_USER_SEQUENCE_LIST;
                    break;
                }
            case 243:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_CURRENT_CHAPTER;
                    break;
                }
            case 244:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_CURRENT_CHAPTER;
                    break;
                }
            case 245:
                {
                    result = Protocol.PrpgMessageID.C2S_BUY_USER_GOLD;
                    break;
                }
            case 246:
                {
                    result = Protocol.PrpgMessageID.S2C_BUY_USER_GOLD;
                    break;
                }
            case 247:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_STAR_LIST;
                    break;
                }
            case 248:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_STAR_LIST;
                    break;
                }
            case 249:
                {
                    result = Protocol.PrpgMessageID.C2S_CONTINUE_USER_DUNGEON;
                    break;
                }
            case 250:
                {
                    result = Protocol.PrpgMessageID.S2C_CONTINUE_USER_DUNGEON;
                    break;
                }
            case 251:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_HELP;
                    break;
                }
            case 252:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_HELP;
                    break;
                }
            case 253:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_MESSAGE_FLG;
                    break;
                }
            case 254:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_MESSAGE_FLG;
                    break;
                }
            // Likewise, 255 through 258 have no case, so after 254 the next accepted value is 259,
            // which gives C2S_SYNTHESIS_USER_EQUIP.
            case 259:
                {
                    result = Protocol.PrpgMessageID.C2S_SYNTHESIS_USER_EQUIP;
                    break;
                }
            case 260:
                {
                    result = Protocol.PrpgMessageID.S2C_SYNTHESIS_USER_EQUIP;
                    break;
                }
            case 261:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_INFOMATION;
                    break;
                }
            case 262:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_INFOMATION;
                    break;
                }
            case 263:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_ASSET_SERVER_INFO;
                    break;
                }
            case 264:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_ASSET_SERVER_INFO;
                    break;
                }
            case 265:
                {
                    result = Protocol.PrpgMessageID.C2S_EXTEND_ITEM_BAG;
                    break;
                }
            case 266:
                {
                    result = Protocol.PrpgMessageID.S2C_EXTEND_ITEM_BAG;
                    break;
                }
            case 267:
                {
                    result = Protocol.PrpgMessageID.C2S_PLAY_JOB_GACHA;
                    break;
                }
            case 268:
                {
                    result = Protocol.PrpgMessageID.S2C_PLAY_JOB_GACHA;
                    break;
                }
            case 269:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_JOB;
                    break;
                }
            case 270:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_JOB;
                    break;
                }
            case 271:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_JOB_LIST;
                    break;
                }
            case 272:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_JOB_LIST;
                    break;
                }
            case 273:
                {
                    result = Protocol.PrpgMessageID.C2S_ADD_FRIEND;
                    break;
                }
            case 274:
                {
                    result = Protocol.PrpgMessageID.S2C_ADD_FRIEND;
                    break;
                }
            case 275:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_FOLLOWER_LIST;
                    break;
                }
            case 276:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_FOLLOWER_LIST;
                    break;
                }
            case 277:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_FACEBOOK_NOT_FRIEND;
                    break;
                }
            case 278:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_FACEBOOK_NOT_FRIEND;
                    break;
                }
            case 279:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_GENDER;
                    break;
                }
            case 280:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_GENDER;
                    break;
                }
            case 281:
                {
                    result = Protocol.PrpgMessageID.C2S_SEND_USER_STAMINA;
                    break;
                }
            case 282:
                {
                    result = Protocol.PrpgMessageID.S2C_SEND_USER_STAMINA;
                    break;
                }
            case 283:
                {
                    result = Protocol.PrpgMessageID.C2S_ENTRY_SERIAL_CODE;
                    break;
                }
            case 284:
                {
                    result = Protocol.PrpgMessageID.S2C_ENTRY_SERIAL_CODE;
                    break;
                }
            case 285:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_EVENT_RANKING;
                    break;
                }
            case 286:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_EVENT_RANKING;
                    break;
                }
            case 287:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_EVENT_RANKING_LIST;
                    break;
                }
            case 288:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_EVENT_RANKING_LIST;
                    break;
                }
            case 289:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_ACQUAINTANCE_LIST;
                    break;
                }
            case 290:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_ACQUAINTANCE_LIST;
                    break;
                }
            case 291:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_QUEST_LIST;
                    break;
                }
            case 292:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_QUEST_LIST;
                    break;
                }
            case 293:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_QUEST_STATUS;
                    break;
                }
            case 294:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_QUEST_STATUS;
                    break;
                }
            case 295:
                {
                    result = Protocol.PrpgMessageID.C2S_BUY_GEM;
                    break;
                }
            case 296:
                {
                    result = Protocol.PrpgMessageID.S2C_BUY_GEM;
                    break;
                }
            case 297:
                {
                    result = Protocol.PrpgMessageID.C2S_DESTROY_POT;
                    break;
                }
            case 298:
                {
                    result = Protocol.PrpgMessageID.S2C_DESTROY_POT;
                    break;
                }
            case 299:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_INVITATION_STATUS;
                    break;
                }
            case 300:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_INVITATION_STATUS;
                    break;
                }
            case 301:
                {
                    result = Protocol.PrpgMessageID.C2S_SEND_INVITATION_REWARD;
                    break;
                }
            case 302:
                {
                    result = Protocol.PrpgMessageID.S2C_SEND_INVITATION_REWARD;
                    break;
                }
            case 303:
                {
                    result = Protocol.PrpgMessageID.C2S_PLAY_ABILITY_GACHA;
                    break;
                }
            case 304:
                {
                    result = Protocol.PrpgMessageID.S2C_PLAY_ABILITY_GACHA;
                    break;
                }
            case 305:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_USER_ABILITY;
                    break;
                }
            case 306:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_USER_ABILITY;
                    break;
                }
            case 307:
                {
                    result = Protocol.PrpgMessageID.C2S_SET_USER_ABILITY;
                    break;
                }
            case 308:
                {
                    result = Protocol.PrpgMessageID.S2C_SET_USER_ABILITY;
                    break;
                }
            case 309:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_SERVER_DATA;
                    break;
                }
            case 310:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_SERVER_DATA;
                    break;
                }
            case 311:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_PROFILE;
                    break;
                }
            case 312:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_PROFILE;
                    break;
                }
            case 313:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_RANDOM_MSG;
                    break;
                }
            case 314:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_RANDOM_MSG;
                    break;
                }
            case 315:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_USER_OPTION;
                    break;
                }
            case 316:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_USER_OPTION;
                    break;
                }
            case 317:
                {
                    result = Protocol.PrpgMessageID.C2S_CHECK_USER_LOGIN_REWARD;
                    break;
                }
            case 318:
                {
                    result = Protocol.PrpgMessageID.S2C_CHECK_USER_LOGIN_REWARD;
                    break;
                }
            case 319:
                {
                    result = Protocol.PrpgMessageID.C2S_CHANGE_JOB_COLOR;
                    break;
                }
            case 320:
                {
                    result = Protocol.PrpgMessageID.S2C_CHANGE_JOB_COLOR;
                    break;
                }
            case 321:
                {
                    result = Protocol.PrpgMessageID.C2S_CHECK_FOLLOWER;
                    break;
                }
            case 322:
                {
                    result = Protocol.PrpgMessageID.S2C_CHECK_FOLLOWER;
                    break;
                }
            case 323:
                {
                    result = Protocol.PrpgMessageID.C2S_EXTEND_WAREHOUSE;
                    break;
                }
            case 324:
                {
                    result = Protocol.PrpgMessageID.S2C_EXTEND_WAREHOUSE;
                    break;
                }
            case 325:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_COOP_MISSION_LIST;
                    break;
                }
            case 326:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_COOP_MISSION_LIST;
                    break;
                }
            case 327:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_DAILY_MISSION_LIST;
                    break;
                }
            case 328:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_DAILY_MISSION_LIST;
                    break;
                }
            case 329:
                {
                    result = Protocol.PrpgMessageID.C2S_GET_DESTROY_POT_COUNT;
                    break;
                }
            case 330:
                {
                    result = Protocol.PrpgMessageID.S2C_GET_DESTROY_POT_COUNT;
                    break;
                }
            case 331:
                {
                    result = Protocol.PrpgMessageID.C2S_USE_SATORI;
                    break;
                }
            case 332:
                {
                    result = Protocol.PrpgMessageID.S2C_USE_SATORI;
                    break;
                }
            case 333:
                {
                    result = Protocol.PrpgMessageID.C2S_DELIVER_ITEMS;
                    break;
                }
            // 334 is the highest accepted value; anything larger falls to the default branch.
            case 334:
                {
                    result = Protocol.PrpgMessageID.S2C_DELIVER_ITEMS;
                    break;
                }
            // The unmatched numbers are: negatives, 1 through 100, the gaps 205–206 and 255–258,
            // and anything above 334. Throwing here stops the decode of the enclosing message
            // instead of carrying an invented member forward.
            default:
                {
                    // ThrowEnumException throws, naming the enum type and the raw number, so the
                    // break and the return after it are not reached for these numbers.
                    source.ThrowEnumException(typeof(Protocol.PrpgMessageID), fieldNumber);
                    break;
                }
        }
        // Reached only through a matched case, so result always holds the member that case
        // assigned.
        return result;
    }
    /// <summary>
    /// Serializes a QuestData body: field 1 quest_id and field 2 quest_status_type, both as
    /// varints, followed by any unknown fields kept on the object. Both fields are written on every
    /// call, even when quest_id or the status is 0, so the output never omits them. Example:
    /// quest_id 5 with status 1 gives the bytes 08 05 10 01, where 08 and 10 are the headers for
    /// fields 1 and 2 with wire type 0.
    /// </summary>
    private static void Write(Protocol.QuestData value, ProtoBuf.ProtoWriter dest)
    {
        // Only an object whose runtime type is exactly QuestData gets past this line, since this
        // method writes only QuestData's two fields. An instance of a subclass throws through
        // ThrowUnexpectedSubtype. A null value fails at the GetType call, so callers must pass a
        // non-null object.
        if (((object)value).GetType() != typeof(Protocol.QuestData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.QuestData), ((object)value).GetType());
        // A negative quest_id is still written. The standard protobuf int32 encoding sign-extends
        // it, so it takes ten bytes on the wire.
        int quest_id = value.quest_id;
        // Wire type 0 is the varint encoding. The header always goes out before its value, and
        // field 1 is always written before field 2, which keeps the field numbers ascending.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(quest_id, dest);
        Protocol.QuestStatusType quest_status_type = value.quest_status_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
        // The status is written by its numeric value, but only 0, 1 and 2 are allowed. Each case
        // writes its own number, so any other number cast into the enum is caught here instead of
        // being sent.
        switch (quest_status_type)
        {
            case (Protocol.QuestStatusType)0:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                }
            case (Protocol.QuestStatusType)1:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
            case (Protocol.QuestStatusType)2:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
            default:
                {
                    // An out-of-range status throws after the field 2 header has already been
                    // written, so dest holds a header with no value when the exception escapes.
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)quest_status_type);
                    break;
                }
        }
        // Unknown fields that Read stored on this object through AppendExtensionData are written
        // back here, after the known fields. This lets fields this code does not know survive a
        // read followed by a write.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)value, dest);
    }
    /// <summary>
    /// Reads QuestData fields from the reader into value, creating an instance when value is null.
    /// It loops over field headers until ReadFieldHeader returns 0, which marks the end of the
    /// message or enclosing sub-item. Fields absent from the input keep whatever value already
    /// held, so passing in an existing object merges the input into it. Example: bytes 08 05 10 02
    /// set quest_id to 5 and quest_status_type to (QuestStatusType)2, and then the loop ends.
    /// </summary>
    private static Protocol.QuestData Read(Protocol.QuestData value, ProtoBuf.ProtoReader source)
    {
        // Declared once outside the loop. Each field 2 occurrence reassigns it before it is
        // stored, so when field 2 repeats, the last occurrence wins.
        Protocol.QuestStatusType questStatusType = default(Protocol.QuestStatusType);
        // ReadFieldHeader consumes the next header and returns its field number, or 0 when no
        // fields remain. The body then dispatches on that number.
        for (int num = default(int); (num = source.ReadFieldHeader()) > 0; )
        {
            if (num == 1)
            {
                // The object is created lazily, on the first field, so that an instance supplied
                // by the caller is filled in rather than replaced. NoteObject records the new
                // instance with the reader right after construction, before any field value is
                // stored into it.
                if ((object)value == null)
                {
                    value = new Protocol.QuestData();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                int num4;
                // Each field 1 occurrence overwrites quest_id, so a repeated field 1 leaves the
                // last value.
                value.quest_id = num4 = source.ReadInt32();
                continue;
            }
            if (num == 2)
            {
                // The same lazy creation as for field 1. The check repeats in each branch because
                // any field can be the first to arrive.
                if ((object)value == null)
                {
                    value = new Protocol.QuestData();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // The header was already consumed by ReadFieldHeader, so only the varint value is
                // read here. It is checked against the same 0, 1, 2 set the writer accepts.
                int fieldNumber = source.ReadInt32();
                switch (fieldNumber)
                {
                    case 0:
                        {
                            questStatusType = (Protocol.QuestStatusType)0;
                            break;
                        }
                    case 1:
                        {
                            questStatusType = (Protocol.QuestStatusType)1;
                            break;
                        }
                    case 2:
                        {
                            questStatusType = (Protocol.QuestStatusType)2;
                            break;
                        }
                    default:
                        {
                            // An unknown status number throws here. Any fields read before it have
                            // already been stored on value, and the rest of the input is left
                            // unread.
                            source.ThrowEnumException(typeof(Protocol.QuestStatusType), fieldNumber);
                            break;
                        }
                }
                // Reached only with a matched status, so the stored value is always 0, 1 or 2.
                value.quest_status_type = questStatusType;
                continue;
            }
            // Any field number other than 1 or 2 lands here, and it also gets a fresh object if
            // none exists yet.
            if ((object)value == null)
            {
                value = new Protocol.QuestData();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Copies the current unknown field into the object's extension data, so that Write can
            // emit it again later instead of dropping it.
            source.AppendExtensionData((ProtoBuf.IExtensible)(object)value);
        }
        // For an empty input, the first ReadFieldHeader returns 0 and the loop body never runs.
        // This block then supplies a fresh QuestData, so the method never returns null.
        if ((object)value == null)
        {
            value = new Protocol.QuestData();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        // Returns the instance passed in when value was non-null, otherwise the one created above.
        return value;
    }
    /// <summary>
    /// Writes a QuestStatusType on its own as field 1 with varint encoding; for example, the value
    /// 2 becomes the bytes 08 02. As in the QuestData writer, only 0, 1 and 2 are accepted.
    /// </summary>
    private static void Write(Protocol.QuestStatusType value, ProtoBuf.ProtoWriter dest)
    {
        // The header is written before the value is checked. For an invalid value, the exception
        // therefore leaves a field 1 header in dest with nothing after it.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        switch (value)
        {
            case (Protocol.QuestStatusType)0:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                }
            case (Protocol.QuestStatusType)1:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
            case (Protocol.QuestStatusType)2:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
            default:
                {
                    // Any value outside 0 to 2, such as (QuestStatusType)3, throws here instead of
                    // being written.
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)value);
                    break;
                }
        }
    }
    /// <summary>
    /// Reads one QuestStatusType as a bare varint. No field header is read here, so the reader must
    /// already be positioned at the value. The accepted numbers 0, 1 and 2 come back as the same
    /// numeric enum value; for example, a wire value of 1 yields (QuestStatusType)1.
    /// </summary>
    private static Protocol.QuestStatusType Read(Protocol.QuestStatusType value, ProtoBuf.ProtoReader source)
    {
        // Every matched case overwrites this and the default case throws, so the starting value is
        // never what comes back.
        Protocol.QuestStatusType result = default(Protocol.QuestStatusType);
        int fieldNumber = source.ReadInt32();
        switch (fieldNumber)
        {
            case 0:
                {
                    result = (Protocol.QuestStatusType)0;
                    break;
                }
            case 1:
                {
                    result = (Protocol.QuestStatusType)1;
                    break;
                }
            case 2:
                {
                    result = (Protocol.QuestStatusType)2;
                    break;
                }
            default:
                {
                    // Negative numbers and anything above 2 stop here with an exception that names
                    // QuestStatusType and the raw number.
                    source.ThrowEnumException(typeof(Protocol.QuestStatusType), fieldNumber);
                    break;
                }
        }
        return result;
    }
    /// <summary>
    /// Serializes a RankingInfo body in this order: an optional nested user_info as field 1, then
    /// rank, score and is_friend as varint fields 2 to 4, then any unknown fields kept on the
    /// object. The last three fields are written on every call, even when zero or false. Example
    /// with a null user_info, rank 3, score 1200 and is_friend true: 10 03, then 18 B0 09, then 20
    /// 01. The score bytes come from 1200 being 0x4B0: its low seven bits are 0x30, written as B0
    /// with the continuation bit set, followed by 09.
    /// </summary>
    private static void Write(Protocol.RankingInfo value, ProtoBuf.ProtoWriter dest)
    {
        // The same exact-type check as for QuestData: a subclass instance throws, and a null value
        // fails at GetType.
        if (((object)value).GetType() != typeof(Protocol.RankingInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.RankingInfo), ((object)value).GetType());
        Protocol.UserSimpleInfo user_info = value.user_info;
        // A null user_info writes nothing for field 1, not even a header, so a reader sees the
        // field as absent rather than as an empty nested message.
        if ((object)user_info != null)
        {
            // Wire type 2 is length-delimited, the encoding protobuf uses for nested messages. The
            // length of the nested body is not yet known when this header is written.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)2, dest);
            // StartSubItem opens the nested message and returns a token. The matching EndSubItem
            // call with that token closes the message and settles its length prefix. The nested
            // Write must run between the two calls, and the token must go back to the same writer.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)user_info, dest);
            // This resolves to the UserSimpleInfo overload of Write, chosen by the static type of
            // user_info.
            Write(user_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // rank is always written as a plain int32 varint; a rank of 0 still produces the two bytes
        // 10 00.
        int rank = value.rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(rank, dest);
        // score follows the same rule. A negative score is sign-extended to a ten-byte varint, as
        // with quest_id.
        int score = value.score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(score, dest);
        bool is_friend = value.is_friend;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType)0, dest);
        // A boolean is written as the varint 1 for true and 0 for false, so is_friend always takes
        // two bytes including its header.
        ProtoBuf.ProtoWriter.WriteBoolean(is_friend, dest);
        // Unknown fields stored on this object are written last, after field 4, keeping anything a
        // previous read preserved.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)value, dest);
    }
}
