public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps a varint on the wire to a PrpgMessageID. The value argument is never read, so the
    /// result depends only on the stream. Any number without a case below raises an enum exception
    /// instead of being cast through.
    /// </summary>
    private static Protocol.PrpgMessageID Read(Protocol.PrpgMessageID value, ProtoBuf.ProtoReader source)
    {
        // This default is only returned if every case below assigns it or the default branch
        // throws, so no unmapped number can leave this method as a value.
        Protocol.PrpgMessageID result = default(Protocol.PrpgMessageID);
        // This reads a plain varint with no field header. The caller must already have consumed
        // the header of the field that holds the identifier.
        int fieldNumber = source.ReadInt32();
        switch (fieldNumber)
        {
            // Wire value 0 is a real identifier (NULL), not "absent". A zero on the wire therefore
            // decodes without error.
            case 0:
                {
                    result = Protocol.PrpgMessageID.NULL;
                    break;
                }
            case 101:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_POP_VERSION_Q;
                    break;
                }
            case 102:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_POP_VERSION_2_S;
                    break;
                }
            case 103:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_RGST_ENTER_GAME_Q;
                    break;
                }
            case 104:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_RGST_ENTER_GAME_2_S;
                    break;
                }
            case 105:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_RGST_START_TUTORIAL_Q;
                    break;
                }
            case 106:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_RGST_START_TUTORIAL_2_S;
                    break;
                }
            case 107:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_RGST_SET_USER_Q;
                    break;
                }
            case 108:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_RGST_SET_USER_2_S;
                    break;
                }
            case 109:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_RGST_BEGIN_Q;
                    break;
                }
            case 110:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_RGST_BEGIN_2_S;
                    break;
                }
            case 111:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_RGST_RETRY_BEGIN_Q;
                    break;
                }
            case 112:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_RGST_RETRY_BEGIN_2_S;
                    break;
                }
            case 113:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_RGST_SET_FRIEND_Q;
                    break;
                }
            case 114:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_RGST_SET_FRIEND_2_S;
                    break;
                }
            case 115:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_RGST_FINISH_Q;
                    break;
                }
            case 116:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_RGST_FINISH_2_S;
                    break;
                }
            case 117:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_RGST_FINISH_TUTORIAL_Q;
                    break;
                }
            case 118:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_RGST_FINISH_TUTORIAL_2_S;
                    break;
                }
            case 119:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_RGST_INSTALL_COMPLETE_Q;
                    break;
                }
            case 120:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_RGST_INSTALL_COMPLETE_2_S;
                    break;
                }
            case 121:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_BENEFIT_INFO_2_S;
                    break;
                }
            case 122:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_BENEFIT_GET_Q;
                    break;
                }
            case 123:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_BENEFIT_GET_2_S;
                    break;
                }
            case 124:
                {
                    result = Protocol.PrpgMessageID.NOTICE_PLAYER_FRIEND_REQUEST_2_S;
                    break;
                }
            case 125:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_FRIEND_LIST_2_S;
                    break;
                }
            case 126:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_FRIEND_ACCEPT_Q;
                    break;
                }
            case 127:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_FRIEND_ACCEPT_2_S;
                    break;
                }
            case 128:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_FRIEND_DECLINE_Q;
                    break;
                }
            case 129:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_FRIEND_DECLINE_2_S;
                    break;
                }
            case 130:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_FRIEND_REFUSE_Q;
                    break;
                }
            case 131:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_FRIEND_REFUSE_2_S;
                    break;
                }
            case 132:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_FRIEND_CANCEL_Q;
                    break;
                }
            case 133:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_FRIEND_CANCEL_2_S;
                    break;
                }
            case 134:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_FRIEND_REMOVE_Q;
                    break;
                }
            case 135:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_FRIEND_REMOVE_2_S;
                    break;
                }
            case 136:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_FRIEND_CHECK_Q;
                    break;
                }
            case 137:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_FRIEND_CHECK_2_S;
                    break;
                }
            case 138:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_FRIEND_QUERY_Q;
                    break;
                }
            case 139:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_FRIEND_QUERY_2_S;
                    break;
                }
            case 140:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_USER_SET_Q;
                    break;
                }
            case 141:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_USER_SET_2_S;
                    break;
                }
            case 142:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_USER_SET_PREORDER_CHECK_Q;
                    break;
                }
            case 143:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_USER_SET_PREORDER_CHECK_2_S;
                    break;
                }
            case 144:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_FIND_BLACK_LINK_2_S;
                    break;
                }
            case 145:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_RGST_START_GAME_Q;
                    break;
                }
            case 146:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_RGST_START_GAME_2_S;
                    break;
                }
            case 147:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_PATTERN_INFO_2_S;
                    break;
                }
            case 148:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_PATTERN_SETTING_Q;
                    break;
                }
            case 149:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_PATTERN_SETTING_2_S;
                    break;
                }
            case 150:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RANKING_INFO_2_S;
                    break;
                }
            case 151:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RANKING_GET_SCORE_Q;
                    break;
                }
            case 152:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RANKING_GET_SCORE_2_S;
                    break;
                }
            case 153:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RANKING_GET_FRIEND_SCORE_Q;
                    break;
                }
            case 154:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RANKING_GET_FRIEND_SCORE_2_S;
                    break;
                }
            case 155:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RANKING_SET_SCORE_Q;
                    break;
                }
            case 156:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RANKING_SET_SCORE_2_S;
                    break;
                }
            case 157:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_ARRIVE_2_S;
                    break;
                }
            case 158:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_ARTICLE_REFRESH_Q;
                    break;
                }
            case 159:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_REFRESH_2_S;
                    break;
                }
            case 160:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_ARTICLE_DELETE_Q;
                    break;
                }
            case 161:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_DELETE_2_S;
                    break;
                }
            case 162:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_ARTICLE_SETTING_Q;
                    break;
                }
            case 163:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_SETTING_2_S;
                    break;
                }
            case 164:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_ARTICLE_UPDATE_Q;
                    break;
                }
            case 165:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_UPDATE_2_S;
                    break;
                }
            case 166:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_ARTICLE_UPDATE_READ_TIME_Q;
                    break;
                }
            case 167:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_ARTICLE_EVAL_Q;
                    break;
                }
            case 168:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_STAMP_SEND_Q;
                    break;
                }
            case 169:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_STAMP_SEND_COUPON_Q;
                    break;
                }
            case 170:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_STAMP_SEND_2_S;
                    break;
                }
            case 171:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_INFO_2_S;
                    break;
                }
            case 172:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_EVAL_2_S;
                    break;
                }
            case 173:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_TIME_LIMIT_2_S;
                    break;
                }
            case 174:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_ARTICLE_FAVORITE_Q;
                    break;
                }
            case 175:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_FAVORITE_2_S;
                    break;
                }
            case 176:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_GET_2_S;
                    break;
                }
            case 177:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_STAMP_GET_2_S;
                    break;
                }
            case 178:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_ARTICLE_LIST_Q;
                    break;
                }
            case 179:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_LIST_2_S;
                    break;
                }
            case 180:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_ARTICLE_SEARCH_Q;
                    break;
                }
            case 181:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_SEARCH_2_S;
                    break;
                }
            case 182:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_PATTERN_SET_Q;
                    break;
                }
            case 183:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_PATTERN_SET_2_S;
                    break;
                }
            case 184:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_PATTERN_DELETE_Q;
                    break;
                }
            case 185:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_PATTERN_DELETE_2_S;
                    break;
                }
            case 186:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_PATTERN_GET_Q;
                    break;
                }
            case 187:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_PATTERN_GET_2_S;
                    break;
                }
            case 188:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RECRUITING_SET_Q;
                    break;
                }
            case 189:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RECRUITING_SET_2_S;
                    break;
                }
            case 190:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RECRUITING_SETUP_NOTICE_Q;
                    break;
                }
            case 191:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RECRUITING_SETUP_NOTICE_2_S;
                    break;
                }
            case 192:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RECRUITING_SETUP_FRIEND_Q;
                    break;
                }
            case 193:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RECRUITING_SETUP_FRIEND_2_S;
                    break;
                }
            case 194:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RECRUITING_SETUP_BLACKLIST_SEARCH_Q;
                    break;
                }
            case 195:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RECRUITING_SETUP_BLACKLIST_SEARCH_2_S;
                    break;
                }
            case 196:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RECRUITING_SETUP_RELEASE_Q;
                    break;
                }
            case 197:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RECRUITING_SETUP_RELEASE_2_S;
                    break;
                }
            case 198:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RECRUITING_SIGN_Q;
                    break;
                }
            case 199:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RECRUITING_SIGN_2_S;
                    break;
                }
            case 200:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RECRUITING_QUERY_Q;
                    break;
                }
            case 201:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RECRUITING_QUERY_2_S;
                    break;
                }
            case 202:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RECRUITING_SIGN_OFF_Q;
                    break;
                }
            case 203:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RECRUITING_SIGN_OFF_2_S;
                    break;
                }
            case 204:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_RECRUITING_DELETE_Q;
                    break;
                }
            // The numbers 205 and 206 have no case, so a message carrying either of them fails in
            // the default branch.
            case 207:
                {
                    result = Protocol.PrpgMessageID.METHOD_COMMUNITY_ARTICLE_ATTENTION_LIST_Q;
                    break;
                }
            case 208:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_ATTENTION_LIST_2_S;
                    break;
                }
            case 209:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_RECRUITING_INFO_2_S;
                    break;
                }
            case 210:
                {
                    result = Protocol.PrpgMessageID.METHOD_GACHA_DRAW_Q;
                    break;
                }
            case 211:
                {
                    result = Protocol.PrpgMessageID.DATA_GACHA_DRAW_2_S;
                    break;
                }
            case 212:
                {
                    result = Protocol.PrpgMessageID.METHOD_GACHA_PAY_DRAW_Q;
                    break;
                }
            case 213:
                {
                    result = Protocol.PrpgMessageID.METHOD_GACHA_PAY_DRAW_PLURAL_Q;
                    break;
                }
            case 214:
                {
                    result = Protocol.PrpgMessageID.DATA_GACHA_PAY_DRAW_2_S;
                    break;
                }
            case 215:
                {
                    result = Protocol.PrpgMessageID.METHOD_GACHA_LIST_Q;
                    break;
                }
            case 216:
                {
                    result = Protocol.PrpgMessageID.DATA_GACHA_LIST_2_S;
                    break;
                }
            case 217:
                {
                    result = Protocol.PrpgMessageID.METHOD_GACHA_EXCHANGE_MEDAL_Q;
                    break;
                }
            case 218:
                {
                    result = Protocol.PrpgMessageID.DATA_GACHA_EXCHANGE_MEDAL_2_S;
                    break;
                }
            case 219:
                {
                    result = Protocol.PrpgMessageID.METHOD_GACHA_UPDATE_Q;
                    break;
                }
            case 220:
                {
                    result = Protocol.PrpgMessageID.DATA_GACHA_UPDATE_2_S;
                    break;
                }
            case 221:
                {
                    result = Protocol.PrpgMessageID.METHOD_GACHA_MEDAL_LIST_Q;
                    break;
                }
            case 222:
                {
                    result = Protocol.PrpgMessageID.DATA_GACHA_MEDAL_LIST_2_S;
                    break;
                }
            case 223:
                {
                    result = Protocol.PrpgMessageID.DATA_COMMUNITY_ARTICLE_SEREACH_RECRUITING_2_S;
                    break;
                }
            case 224:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_INFO_GET_Q;
                    break;
                }
            case 225:
                {
                    result = Protocol.PrpgMessageID.DATA_LIBRARY_INFO_GET_2_S;
                    break;
                }
            case 226:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_ACHIEVEMENT_GET_Q;
                    break;
                }
            case 227:
                {
                    result = Protocol.PrpgMessageID.DATA_LIBRARY_ACHIEVEMENT_GET_2_S;
                    break;
                }
            case 228:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_MONSTER_GET_Q;
                    break;
                }
            case 229:
                {
                    result = Protocol.PrpgMessageID.DATA_LIBRARY_MONSTER_GET_2_S;
                    break;
                }
            case 230:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_DROP_BOOK_GET_Q;
                    break;
                }
            case 231:
                {
                    result = Protocol.PrpgMessageID.DATA_LIBRARY_DROP_BOOK_GET_2_S;
                    break;
                }
            case 232:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_TRIP_LOG_GET_Q;
                    break;
                }
            case 233:
                {
                    result = Protocol.PrpgMessageID.DATA_LIBRARY_TRIP_LOG_GET_2_S;
                    break;
                }
            case 234:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_TRIP_LOG_GET_SP_Q;
                    break;
                }
            case 235:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_ACHIEVEMENT_STAR_ITEM_CHANGE_Q;
                    break;
                }
            case 236:
                {
                    result = Protocol.PrpgMessageID.DATA_LIBRARY_ACHIEVEMENT_STAR_ITEM_CHANGE_2_S;
                    break;
                }
            case 237:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_STAMP_GET_Q;
                    break;
                }
            case 238:
                {
                    result = Protocol.PrpgMessageID.DATA_LIBRARY_STAMP_GET_2_S;
                    break;
                }
            case 239:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_STAMP_DICTIONARY_Q;
                    break;
                }
            case 240:
                {
                    result = Protocol.PrpgMessageID.DATA_LIBRARY_STAMP_DICTIONARY_2_S;
                    break;
                }
            case 241:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_ACHIEVEMENT_NICK_NAME_GET_Q;
                    break;
                }
            case 242:
                {
                    result = Protocol.PrpgMessageID.DATA_LIBRARY_ACHIEVEMENT_NICK_NAME_GET_2_S;
                    break;
                }
            case 243:
                {
                    result = Protocol.PrpgMessageID.METHOD_LIBRARY_NEW_ARRIVAL_Q;
                    break;
                }
            case 244:
                {
                    result = Protocol.PrpgMessageID.DATA_LIBRARY_NEW_ARRIVAL_2_S;
                    break;
                }
            case 245:
                {
                    result = Protocol.PrpgMessageID.METHOD_QUEST_COMPLETED_UI_Q;
                    break;
                }
            case 246:
                {
                    result = Protocol.PrpgMessageID.DATA_QUEST_COMPLETED_UI_2_S;
                    break;
                }
            case 247:
                {
                    result = Protocol.PrpgMessageID.METHOD_QUEST_LIST_Q;
                    break;
                }
            case 248:
                {
                    result = Protocol.PrpgMessageID.DATA_QUEST_LIST_2_S;
                    break;
                }
            case 249:
                {
                    result = Protocol.PrpgMessageID.METHOD_QUEST_PERIOD_ACCEPT_Q;
                    break;
                }
            case 250:
                {
                    result = Protocol.PrpgMessageID.DATA_QUEST_PERIOD_ACCEPT_2_S;
                    break;
                }
            case 251:
                {
                    result = Protocol.PrpgMessageID.METHOD_QUEST_CLEAR_REWARD_Q;
                    break;
                }
            case 252:
                {
                    result = Protocol.PrpgMessageID.DATA_QUEST_CLEAR_REWARD_2_S;
                    break;
                }
            case 253:
                {
                    result = Protocol.PrpgMessageID.METHOD_PLAYER_BENEFIT_BILLING_LOG_Q;
                    break;
                }
            case 254:
                {
                    result = Protocol.PrpgMessageID.DATA_PLAYER_BENEFIT_BILLING_LOG_2_S;
                    break;
                }
            // The numbers 255 to 258 have no case and fail in the default branch like any other
            // unknown value.
            case 259:
                {
                    result = Protocol.PrpgMessageID.METHOD_HOME_HOME_INFO_Q;
                    break;
                }
            case 260:
                {
                    result = Protocol.PrpgMessageID.DATA_HOME_HOME_INFO_2_S;
                    break;
                }
            case 261:
                {
                    result = Protocol.PrpgMessageID.METHOD_HOME_SAVE_DATA_Q;
                    break;
                }
            case 262:
                {
                    result = Protocol.PrpgMessageID.DATA_HOME_SAVE_DATA_2_S;
                    break;
                }
            case 263:
                {
                    result = Protocol.PrpgMessageID.METHOD_HOME_CHANGE_PARTY_Q;
                    break;
                }
            case 264:
                {
                    result = Protocol.PrpgMessageID.DATA_HOME_CHANGE_PARTY_2_S;
                    break;
                }
            case 265:
                {
                    result = Protocol.PrpgMessageID.METHOD_HOME_DEFENSE_PARTY_Q;
                    break;
                }
            case 266:
                {
                    result = Protocol.PrpgMessageID.DATA_HOME_DEFENSE_PARTY_2_S;
                    break;
                }
            case 267:
                {
                    result = Protocol.PrpgMessageID.METHOD_HOME_OTHER_PARTY_Q;
                    break;
                }
            case 268:
                {
                    result = Protocol.PrpgMessageID.DATA_HOME_OTHER_PARTY_2_S;
                    break;
                }
            case 269:
                {
                    result = Protocol.PrpgMessageID.METHOD_HOME_MONSTER_CHANGE_Q;
                    break;
                }
            case 270:
                {
                    result = Protocol.PrpgMessageID.DATA_HOME_MONSTER_CHANGE_2_S;
                    break;
                }
            case 271:
                {
                    result = Protocol.PrpgMessageID.METHOD_HOME_TOWN_RUB_Q;
                    break;
                }
            case 272:
                {
                    result = Protocol.PrpgMessageID.DATA_HOME_TOWN_RUB_2_S;
                    break;
                }
            case 273:
                {
                    result = Protocol.PrpgMessageID.METHOD_HOME_STAMINA_GET_Q;
                    break;
                }
            case 274:
                {
                    result = Protocol.PrpgMessageID.DATA_HOME_STAMINA_GET_2_S;
                    break;
                }
            case 275:
                {
                    result = Protocol.PrpgMessageID.METHOD_STAMINA_USE_ITEM_Q;
                    break;
                }
            case 276:
                {
                    result = Protocol.PrpgMessageID.DATA_STAMINA_USE_ITEM_2_S;
                    break;
                }
            case 277:
                {
                    result = Protocol.PrpgMessageID.METHOD_BATTLE_SAVE_DATA_Q;
                    break;
                }
            case 278:
                {
                    result = Protocol.PrpgMessageID.DATA_BATTLE_SAVE_DATA_2_S;
                    break;
                }
            case 279:
                {
                    result = Protocol.PrpgMessageID.METHOD_BATTLE_RUB_RUN_COMPLETE_Q;
                    break;
                }
            case 280:
                {
                    result = Protocol.PrpgMessageID.DATA_BATTLE_RUB_RUN_COMPLETE_2_S;
                    break;
                }
            case 281:
                {
                    result = Protocol.PrpgMessageID.METHOD_BATTLE_TOWN_ENTRY_Q;
                    break;
                }
            case 282:
                {
                    result = Protocol.PrpgMessageID.DATA_BATTLE_TOWN_ENTRY_2_S;
                    break;
                }
            case 283:
                {
                    result = Protocol.PrpgMessageID.METHOD_BATTLE_TOWN_CONTINUE_Q;
                    break;
                }
            case 284:
                {
                    result = Protocol.PrpgMessageID.DATA_BATTLE_TOWN_CONTINUE_2_S;
                    break;
                }
            case 285:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_SHOP_LIST_Q;
                    break;
                }
            case 286:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_SHOP_LIST_2_S;
                    break;
                }
            case 287:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_ITEM_LIST_Q;
                    break;
                }
            case 288:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_ITEM_LIST_2_S;
                    break;
                }
            case 289:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_SMITH_LIST_Q;
                    break;
                }
            case 290:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_SMITH_LIST_2_S;
                    break;
                }
            case 291:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_BUY_Q;
                    break;
                }
            case 292:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_BUY_2_S;
                    break;
                }
            case 293:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_SALE_Q;
                    break;
                }
            case 294:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_SALE_2_S;
                    break;
                }
            case 295:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_BUY_NUM_Q;
                    break;
                }
            case 296:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_BUY_NUM_2_S;
                    break;
                }
            case 297:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_BUY_COOK_Q;
                    break;
                }
            case 298:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_BUY_COOK_2_S;
                    break;
                }
            case 299:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_BUY_DRINK_Q;
                    break;
                }
            case 300:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_BUY_DRINK_2_S;
                    break;
                }
            case 301:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_BUY_FOR_MON_NUM_Q;
                    break;
                }
            case 302:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_BUY_FOR_MON_NUM_2_S;
                    break;
                }
            case 303:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_SALE_MON_Q;
                    break;
                }
            case 304:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_SALE_MON_2_S;
                    break;
                }
            case 305:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_DEFENSE_PARTS_Q;
                    break;
                }
            case 306:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_DEFENSE_PARTS_2_S;
                    break;
                }
            case 307:
                {
                    result = Protocol.PrpgMessageID.METHOD_SHOP_BUY_TREASRE_MAP_NUM_Q;
                    break;
                }
            case 308:
                {
                    result = Protocol.PrpgMessageID.DATA_SHOP_BUY_TREASRE_MAP_NUM_2_S;
                    break;
                }
            case 309:
                {
                    result = Protocol.PrpgMessageID.METHOD_QUEST_TOWN_ENTRY_Q;
                    break;
                }
            case 310:
                {
                    result = Protocol.PrpgMessageID.DATA_QUEST_TOWN_ENTRY_2_S;
                    break;
                }
            case 311:
                {
                    result = Protocol.PrpgMessageID.METHOD_QUEST_TOWN_END_Q;
                    break;
                }
            case 312:
                {
                    result = Protocol.PrpgMessageID.DATA_QUEST_TOWN_END_2_S;
                    break;
                }
            case 313:
                {
                    result = Protocol.PrpgMessageID.METHOD_QUEST_RUB_ENTRY_Q;
                    break;
                }
            case 314:
                {
                    result = Protocol.PrpgMessageID.DATA_QUEST_RUB_ENTRY_2_S;
                    break;
                }
            case 315:
                {
                    result = Protocol.PrpgMessageID.METHOD_QUEST_RUB_STOCK_Q;
                    break;
                }
            case 316:
                {
                    result = Protocol.PrpgMessageID.DATA_QUEST_RUB_STOCK_2_S;
                    break;
                }
            case 317:
                {
                    result = Protocol.PrpgMessageID.METHOD_QUEST_RUB_RETURN_STOCK_Q;
                    break;
                }
            case 318:
                {
                    result = Protocol.PrpgMessageID.DATA_QUEST_RUB_RETURN_STOCK_2_S;
                    break;
                }
            // ThrowEnumException reports the raw number. The break after it is reached only if
            // that call returns, and then result keeps its default.
            default:
                {
                    source.ThrowEnumException(typeof(Protocol.PrpgMessageID), fieldNumber);
                    break;
                }
        }
        return result;
    }
    /// <summary>
    /// Writes a QuestData as two varint fields followed by any preserved unknown fields. Both
    /// fields are written even when they are zero. Example: quest_id 5 with status 1 encodes as the
    /// bytes 08 05 10 01, where tag 0x08 is (1 &lt;&lt; 3) | 0 and tag 0x10 is (2 &lt;&lt; 3) | 0.
    /// </summary>
    private static void Write(Protocol.QuestData value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance throws here, because this model maps
        // no subtypes and would otherwise drop their extra members silently.
        if (((object)value).GetType() != typeof(Protocol.QuestData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.QuestData), ((object)value).GetType());
        int quest_id = value.quest_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        // A negative quest_id is written sign-extended as a 64-bit varint, which takes 10 bytes
        // instead of 1 to 5.
        ProtoBuf.ProtoWriter.WriteInt32(quest_id, dest);
        Protocol.QuestStatusType quest_status_type = value.quest_status_type;
        // The field 2 header is emitted before the status is checked. If an unknown status throws
        // below, the writer already holds a header with no value, so that output cannot be used.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
        // Only statuses 0, 1 and 2 are written. Any other value, including one produced by casting
        // an arbitrary int, throws rather than reaching the wire.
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
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)quest_status_type);
                    break;
                }
        }
        // Writes back the unknown fields captured when this object was read, so a read-then-write
        // round trip keeps fields this model does not know about.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)value, dest);
    }
    /// <summary>
    /// Reads a QuestData until the current message or sub-item ends. A non-null value is updated in
    /// place, so fields absent from the stream keep their existing values. A repeated field number
    /// overwrites the earlier one, so the last occurrence wins.
    /// </summary>
    private static Protocol.QuestData Read(Protocol.QuestData value, ProtoBuf.ProtoReader source)
    {
        // This is declared outside the loop and assigned from the latest field 2. It is stored
        // immediately, so it never carries over into a field it does not belong to.
        Protocol.QuestStatusType questStatusType = default(Protocol.QuestStatusType);
        // ReadFieldHeader returns 0 at the end of the message or sub-item. That value ends the
        // loop, and nothing after it is consumed.
        for (int num = default(int); (num = source.ReadFieldHeader()) > 0; )
        {
            if (num == 1)
            {
                // The instance is created lazily on the first field. It is registered with
                // NoteObject before any further reading so that the reader's object tracking sees
                // it at its proper position.
                if ((object)value == null)
                {
                    value = new Protocol.QuestData();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                int num4;
                // num4 only receives a copy of the value and is not read afterwards.
                value.quest_id = num4 = source.ReadInt32();
                continue;
            }
            if (num == 2)
            {
                if ((object)value == null)
                {
                    value = new Protocol.QuestData();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // The status arrives as a varint, and only 0, 1 and 2 are accepted. Any other
                // number throws, and the message is not kept with an out-of-range status.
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
                            source.ThrowEnumException(typeof(Protocol.QuestStatusType), fieldNumber);
                            break;
                        }
                }
                value.quest_status_type = questStatusType;
                continue;
            }
            // Any field number other than 1 or 2 is not an error. It is stored in the instance's
            // extension data so that Write can emit it again.
            if ((object)value == null)
            {
                value = new Protocol.QuestData();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)(object)value);
        }
        // An empty message still yields a new QuestData, never null. Both fields then hold their
        // defaults: quest_id 0 and status 0.
        if ((object)value == null)
        {
            value = new Protocol.QuestData();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a bare QuestStatusType wrapped as field 1, for when the enum is serialized as a
    /// top-level value. Example: status 2 encodes as the bytes 08 02.
    /// </summary>
    private static void Write(Protocol.QuestStatusType value, ProtoBuf.ProtoWriter dest)
    {
        // As in the QuestData writer, the header precedes the check. An unknown value throws after
        // the tag is already written.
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
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)value);
                    break;
                }
        }
    }
    /// <summary>
    /// Reads a bare QuestStatusType varint, with no header, and ignores the value argument. Only 0,
    /// 1 and 2 pass; anything else throws.
    /// </summary>
    private static Protocol.QuestStatusType Read(Protocol.QuestStatusType value, ProtoBuf.ProtoReader source)
    {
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
                    source.ThrowEnumException(typeof(Protocol.QuestStatusType), fieldNumber);
                    break;
                }
        }
        return result;
    }
    /// <summary>
    /// Writes a RankingInfo as an optional nested user record followed by rank, score and friend
    /// flag. All fields appear in ascending field-number order. rank, score and is_friend are
    /// always written, even when they are zero or false.
    /// </summary>
    private static void Write(Protocol.RankingInfo value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance throws rather than being written as
        // its base type.
        if (((object)value).GetType() != typeof(Protocol.RankingInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Protocol.RankingInfo), ((object)value).GetType());
        Protocol.UserSimpleInfo user_info = value.user_info;
        // A null user_info omits field 1 entirely. A reader then sees no user, not an empty one.
        if ((object)user_info != null)
        {
            // Wire type 2 is length-delimited. The tag byte is (1 << 3) | 2 = 0x0A.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)2, dest);
            // StartSubItem and EndSubItem must bracket the nested write in this order, because the
            // length prefix is filled in only once EndSubItem knows how many bytes the nested
            // write produced. Passing the object lets the writer detect a record that contains
            // itself.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)user_info, dest);
            // This calls the overload for UserSimpleInfo, not this method.
            Write(user_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        int rank = value.rank;
        // The tags for fields 2, 3 and 4 are 0x10, 0x18 and 0x20. Example: rank 3, score 1200,
        // is_friend true encode as 10 03 18 B0 09 20 01.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
        // As with quest_id, a negative rank or score is sign-extended and takes 10 bytes on the
        // wire.
        ProtoBuf.ProtoWriter.WriteInt32(rank, dest);
        int score = value.score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(score, dest);
        bool is_friend = value.is_friend;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType)0, dest);
        // The boolean is written as a varint: 1 for true and 0 for false.
        ProtoBuf.ProtoWriter.WriteBoolean(is_friend, dest);
        // This goes last, so fields captured from an earlier read follow the known fields in the
        // output.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)value, dest);
    }
}
