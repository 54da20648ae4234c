using ProtoBuf;
using Protocol;

/// <summary>
/// 自動生成クラス
/// </summary>
public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Writes obj to writer through the Write overload bound to the numeric key type. The key, not
  /// the runtime type of obj, decides which overload runs. obj is cast to the type bound to that
  /// key, so an object of any other type throws InvalidCastException at the cast, and that case's
  /// Write is never reached. A null obj gets through the cast when the bound type is a class and
  /// throws when it is a value type. This method adds nothing to writer around the call, so any
  /// framing comes from the typed Write or the caller. Keys outside 0..282, negative ones included,
  /// match no case, and the method returns having written nothing and thrown nothing. A wrong key
  /// therefore shows up only as a missing value in the output, never as an error raised here.
  /// </summary>
  protected internal void Serialize(int type, object obj, ProtoWriter writer)
  {
    // The keys are dense: 283 cases, one per value from 0 to 282, with no gaps. Every case
    // returns, so code placed after this switch would run only for keys that matched no case.
    // Binding a key to a different type changes what is written for every caller still passing
    // that key. A key has to mean the same type wherever it is produced and wherever it is
    // consumed.
    switch (type)
    {
      // Key 0 is BuySpellType, which has no prefix. The client-to-server requests (C2S_*) follow
      // from 1 through 106, so the request block does not start at 0.
      case 0:
        // Every case has the same three steps: cast, write, return. The cast is the only check
        // that obj belongs to the key. It runs before anything reaches writer, so a mismatch
        // leaves writer untouched by this call.
        this.Write((Protocol.BuySpellType)obj, writer);
        return;
      case 1:
        this.Write((Protocol.C2S_AddFriend)obj, writer);
        return;
      case 2:
        this.Write((Protocol.C2S_AgreeFriendManual)obj, writer);
        return;
      case 3:
        this.Write((Protocol.C2S_ApplyFriendManual)obj, writer);
        return;
      case 4:
        this.Write((Protocol.C2S_BuyGem)obj, writer);
        return;
      case 5:
        this.Write((Protocol.C2S_BuyUserGold)obj, writer);
        return;
      case 6:
        this.Write((Protocol.C2S_BuyUserItem)obj, writer);
        return;
      case 7:
        this.Write((Protocol.C2S_BuyUserSpell)obj, writer);
        return;
      case 8:
        this.Write((Protocol.C2S_CancelUserBlockList)obj, writer);
        return;
      case 9:
        this.Write((Protocol.C2S_CancelUserNpc)obj, writer);
        return;
      case 10:
        this.Write((Protocol.C2S_CancelUserPartnership)obj, writer);
        return;
      case 11:
        this.Write((Protocol.C2S_ChangeGender)obj, writer);
        return;
      case 12:
        this.Write((Protocol.C2S_ChangeJob)obj, writer);
        return;
      case 13:
        this.Write((Protocol.C2S_ChangeUserAvatar)obj, writer);
        return;
      case 14:
        this.Write((Protocol.C2S_ChangeUserCurrentChapter)obj, writer);
        return;
      case 15:
        this.Write((Protocol.C2S_ChangeUserEquip)obj, writer);
        return;
      case 16:
        this.Write((Protocol.C2S_ChangeUserFacilitiesLevel)obj, writer);
        return;
      case 17:
        this.Write((Protocol.C2S_ChangeUserFavorite)obj, writer);
        return;
      case 18:
        this.Write((Protocol.C2S_ChangeUserHelp)obj, writer);
        return;
      case 19:
        this.Write((Protocol.C2S_ChangeUserItemBag)obj, writer);
        return;
      case 20:
        this.Write((Protocol.C2S_ChangeUserMessageFlg)obj, writer);
        return;
      case 21:
        this.Write((Protocol.C2S_ChangeUserOption)obj, writer);
        return;
      case 22:
        this.Write((Protocol.C2S_ChangeUserProfile)obj, writer);
        return;
      case 23:
        this.Write((Protocol.C2S_ChangeUserQuestStatus)obj, writer);
        return;
      case 24:
        this.Write((Protocol.C2S_ChangeUserRandomMsg)obj, writer);
        return;
      case 25:
        this.Write((Protocol.C2S_ChangeUserSequenceStatus)obj, writer);
        return;
      case 26:
        this.Write((Protocol.C2S_ChangeUserWarehouse)obj, writer);
        return;
      case 27:
        this.Write((Protocol.C2S_CheckNewArrivals)obj, writer);
        return;
      case 28:
        this.Write((Protocol.C2S_CheckStartStage)obj, writer);
        return;
      case 29:
        this.Write((Protocol.C2S_CheckUserLoginReward)obj, writer);
        return;
      case 30:
        this.Write((Protocol.C2S_ContinueUserDungeon)obj, writer);
        return;
      case 31:
        this.Write((Protocol.C2S_CreateChara)obj, writer);
        return;
      case 32:
        this.Write((Protocol.C2S_CreateUserBlockList)obj, writer);
        return;
      case 33:
        this.Write((Protocol.C2S_CreateUserNpc)obj, writer);
        return;
      case 34:
        this.Write((Protocol.C2S_CreateUserPartnership)obj, writer);
        return;
      case 35:
        this.Write((Protocol.C2S_DestroyPot)obj, writer);
        return;
      case 36:
        this.Write((Protocol.C2S_Echo)obj, writer);
        return;
      case 37:
        this.Write((Protocol.C2S_EntryFacebookId)obj, writer);
        return;
      case 38:
        this.Write((Protocol.C2S_EntrySerialCode)obj, writer);
        return;
      case 39:
        this.Write((Protocol.C2S_ExpandUserStamina)obj, writer);
        return;
      case 40:
        this.Write((Protocol.C2S_ExtendItemBag)obj, writer);
        return;
      case 41:
        this.Write((Protocol.C2S_ForgeFickleItem)obj, writer);
        return;
      case 42:
        this.Write((Protocol.C2S_GetAcquaintanceList)obj, writer);
        return;
      case 43:
        this.Write((Protocol.C2S_GetAssetServerInfo)obj, writer);
        return;
      case 44:
        this.Write((Protocol.C2S_GetEventRanking)obj, writer);
        return;
      case 45:
        this.Write((Protocol.C2S_GetEventRankingList)obj, writer);
        return;
      case 46:
        this.Write((Protocol.C2S_GetExcellentUserInfo)obj, writer);
        return;
      case 47:
        this.Write((Protocol.C2S_GetFickleForgingList)obj, writer);
        return;
      case 48:
        this.Write((Protocol.C2S_GetFriendApplication)obj, writer);
        return;
      case 49:
        this.Write((Protocol.C2S_GetInfomation)obj, writer);
        return;
      case 50:
        this.Write((Protocol.C2S_GetInterestsStageStatus)obj, writer);
        return;
      case 51:
        this.Write((Protocol.C2S_GetInvitationStatus)obj, writer);
        return;
      case 52:
        this.Write((Protocol.C2S_GetOpenSequenceInfoList)obj, writer);
        return;
      case 53:
        this.Write((Protocol.C2S_GetPartnershipCandidateList)obj, writer);
        return;
      case 54:
        this.Write((Protocol.C2S_GetServerData)obj, writer);
        return;
      case 55:
        this.Write((Protocol.C2S_GetSpellShopList)obj, writer);
        return;
      case 56:
        this.Write((Protocol.C2S_GetUserAbility)obj, writer);
        return;
      case 57:
        this.Write((Protocol.C2S_GetUserBlockList)obj, writer);
        return;
      case 58:
        this.Write((Protocol.C2S_GetUserChapterData)obj, writer);
        return;
      case 59:
        this.Write((Protocol.C2S_GetUserCoffinData)obj, writer);
        return;
      case 60:
        this.Write((Protocol.C2S_GetUserEndSequenceList)obj, writer);
        return;
      case 61:
        this.Write((Protocol.C2S_GetUserFacebookNotFriend)obj, writer);
        return;
      case 62:
        this.Write((Protocol.C2S_GetUserFellowshipRecord)obj, writer);
        return;
      case 63:
        this.Write((Protocol.C2S_GetUserFollowerList)obj, writer);
        return;
      case 64:
        this.Write((Protocol.C2S_GetUserFriendCode)obj, writer);
        return;
      case 65:
        this.Write((Protocol.C2S_GetUserFriendList)obj, writer);
        return;
      case 66:
        this.Write((Protocol.C2S_GetUserInfo)obj, writer);
        return;
      case 67:
        this.Write((Protocol.C2S_GetUserItemBox)obj, writer);
        return;
      case 68:
        this.Write((Protocol.C2S_GetUserItemInfo)obj, writer);
        return;
      case 69:
        this.Write((Protocol.C2S_GetUserJobList)obj, writer);
        return;
      case 70:
        this.Write((Protocol.C2S_GetUserNpcData)obj, writer);
        return;
      case 71:
        this.Write((Protocol.C2S_GetUserPartnershipData)obj, writer);
        return;
      case 72:
        this.Write((Protocol.C2S_GetUserQuestList)obj, writer);
        return;
      case 73:
        this.Write((Protocol.C2S_GetUserRanking)obj, writer);
        return;
      case 74:
        this.Write((Protocol.C2S_GetUserSequenceList)obj, writer);
        return;
      case 75:
        this.Write((Protocol.C2S_GetUserShopItemList)obj, writer);
        return;
      case 76:
        this.Write((Protocol.C2S_GetUserSimpleData)obj, writer);
        return;
      case 77:
        this.Write((Protocol.C2S_GetUserSpellList)obj, writer);
        return;
      case 78:
        this.Write((Protocol.C2S_GetUserStageData)obj, writer);
        return;
      case 79:
        this.Write((Protocol.C2S_GetUserStageScore)obj, writer);
        return;
      case 80:
        this.Write((Protocol.C2S_GetUserStageStar)obj, writer);
        return;
      case 81:
        this.Write((Protocol.C2S_GetUserStarList)obj, writer);
        return;
      case 82:
        this.Write((Protocol.C2S_Login)obj, writer);
        return;
      case 83:
        this.Write((Protocol.C2S_Logout)obj, writer);
        return;
      case 84:
        this.Write((Protocol.C2S_OpenUserItemBox)obj, writer);
        return;
      case 85:
        this.Write((Protocol.C2S_PlayAbilityGacha)obj, writer);
        return;
      case 86:
        this.Write((Protocol.C2S_PlayJobGacha)obj, writer);
        return;
      case 87:
        this.Write((Protocol.C2S_RecoverUserStamina)obj, writer);
        return;
      case 88:
        this.Write((Protocol.C2S_RemoveFacebookId)obj, writer);
        return;
      case 89:
        this.Write((Protocol.C2S_RemoveUserFriendList)obj, writer);
        return;
      case 90:
        this.Write((Protocol.C2S_ResetUserSequenceList)obj, writer);
        return;
      case 91:
        this.Write((Protocol.C2S_SaleUserItem)obj, writer);
        return;
      case 92:
        this.Write((Protocol.C2S_Sample)obj, writer);
        return;
      case 93:
        this.Write((Protocol.C2S_SearchUserData)obj, writer);
        return;
      case 94:
        this.Write((Protocol.C2S_SendCoffinItem)obj, writer);
        return;
      case 95:
        this.Write((Protocol.C2S_SendInvitationReward)obj, writer);
        return;
      case 96:
        this.Write((Protocol.C2S_SendUserStamina)obj, writer);
        return;
      case 97:
        this.Write((Protocol.C2S_SetStageResult)obj, writer);
        return;
      case 98:
        this.Write((Protocol.C2S_SetUserAbility)obj, writer);
        return;
      case 99:
        this.Write((Protocol.C2S_SetUserChapterData)obj, writer);
        return;
      case 100:
        this.Write((Protocol.C2S_SetUserStageData)obj, writer);
        return;
      case 101:
        this.Write((Protocol.C2S_StartStage)obj, writer);
        return;
      case 102:
        this.Write((Protocol.C2S_SynthesisUserEquip)obj, writer);
        return;
      case 103:
        this.Write((Protocol.C2S_SynthesisUserItem)obj, writer);
        return;
      case 104:
        this.Write((Protocol.C2S_UpdateUserFacebookFriend)obj, writer);
        return;
      case 105:
        this.Write((Protocol.C2S_UpdateUserItem)obj, writer);
        return;
      case 106:
        this.Write((Protocol.C2S_UseUserGem)obj, writer);
        return;
      // Keys 107 to 153 hold the types with neither the C2S_ nor the S2C_ prefix, from
      // ChangeItemReason through ResultDungeonSituation. They sit between the request block and
      // the response block. Any code that sorts keys into requests, responses and other types must
      // use these bounds.
      case 107:
        this.Write((Protocol.ChangeItemReason)obj, writer);
        return;
      case 108:
        this.Write((Protocol.ChapterData)obj, writer);
        return;
      case 109:
        this.Write((Protocol.CoffinData)obj, writer);
        return;
      case 110:
        this.Write((Protocol.CoffinGetData)obj, writer);
        return;
      case 111:
        this.Write((Protocol.CoffinMailData)obj, writer);
        return;
      case 112:
        this.Write((Protocol.Consts)obj, writer);
        return;
      case 113:
        this.Write((Protocol.CriticalCode)obj, writer);
        return;
      case 114:
        this.Write((Protocol.DungeonBuyType)obj, writer);
        return;
      case 115:
        this.Write((Protocol.FacilitiesType)obj, writer);
        return;
      case 116:
        this.Write((Protocol.Failed_reason)obj, writer);
        return;
      case 117:
        this.Write((Protocol.FailedData)obj, writer);
        return;
      case 118:
        this.Write((Protocol.ForgeItemInfo)obj, writer);
        return;
      case 119:
        this.Write((Protocol.ForgingType)obj, writer);
        return;
      case 120:
        this.Write((Protocol.FriendType)obj, writer);
        return;
      case 121:
        this.Write((Protocol.GameProgressStatusType)obj, writer);
        return;
      case 122:
        this.Write((Protocol.GenderType)obj, writer);
        return;
      case 123:
        this.Write((Protocol.HandlingLog)obj, writer);
        return;
      case 124:
        this.Write((Protocol.HspItemInfo)obj, writer);
        return;
      case 125:
        this.Write((Protocol.InfomationData)obj, writer);
        return;
      case 126:
        this.Write((Protocol.InfomationType)obj, writer);
        return;
      case 127:
        this.Write((Protocol.InventoryType)obj, writer);
        return;
      case 128:
        this.Write((Protocol.InvitationStatusType)obj, writer);
        return;
      case 129:
        this.Write((Protocol.ItemBoxInfo)obj, writer);
        return;
      case 130:
        this.Write((Protocol.ItemBoxType)obj, writer);
        return;
      case 131:
        this.Write((Protocol.ItemCategory)obj, writer);
        return;
      case 132:
        this.Write((Protocol.ItemInfo)obj, writer);
        return;
      case 133:
        this.Write((Protocol.ItemType)obj, writer);
        return;
      case 134:
        this.Write((Protocol.JobInfo)obj, writer);
        return;
      case 135:
        this.Write((Protocol.LanguageType)obj, writer);
        return;
      case 136:
        this.Write((Protocol.LinkUserInfo)obj, writer);
        return;
      case 137:
        this.Write((Protocol.MapFlag)obj, writer);
        return;
      case 138:
        this.Write((Protocol.MapState)obj, writer);
        return;
      case 139:
        this.Write((Protocol.MonsterAttackData)obj, writer);
        return;
      case 140:
        this.Write((Protocol.PartnerSelectType)obj, writer);
        return;
      case 141:
        this.Write((Protocol.PayType)obj, writer);
        return;
      case 142:
        this.Write((Protocol.PlatformType)obj, writer);
        return;
      case 143:
        this.Write((Protocol.PlayLog)obj, writer);
        return;
      case 144:
        this.Write((Protocol.PrpgMessage)obj, writer);
        return;
      case 145:
        this.Write((Protocol.PrpgMessageID)obj, writer);
        return;
      case 146:
        this.Write((Protocol.QuestData)obj, writer);
        return;
      case 147:
        this.Write((Protocol.QuestStatusType)obj, writer);
        return;
      case 148:
        this.Write((Protocol.RankingInfo)obj, writer);
        return;
      case 149:
        this.Write((Protocol.ReqSample)obj, writer);
        return;
      case 150:
        this.Write((Protocol.ResSample)obj, writer);
        return;
      case 151:
        this.Write((Protocol.ResultCode)obj, writer);
        return;
      case 152:
        this.Write((Protocol.ResultDungeon)obj, writer);
        return;
      case 153:
        this.Write((Protocol.ResultDungeonSituation)obj, writer);
        return;
      // S2C_* responses start here at 154. A response's key cannot be found by adding one fixed
      // offset to its request's key. Through S2C_GetUserStarList the gap is 153: C2S_AddFriend 1
      // gives 154, and C2S_GetUserStarList 81 gives 234. S2C_Header at 235 has no C2S_
      // counterpart, so from there on the gap is 154: C2S_Login 82 gives 236, C2S_Sample 92 gives
      // 246, and C2S_UseUserGem 106 gives 260.
      case 154:
        this.Write((Protocol.S2C_AddFriend)obj, writer);
        return;
      case 155:
        this.Write((Protocol.S2C_AgreeFriendManual)obj, writer);
        return;
      case 156:
        this.Write((Protocol.S2C_ApplyFriendManual)obj, writer);
        return;
      case 157:
        this.Write((Protocol.S2C_BuyGem)obj, writer);
        return;
      case 158:
        this.Write((Protocol.S2C_BuyUserGold)obj, writer);
        return;
      case 159:
        this.Write((Protocol.S2C_BuyUserItem)obj, writer);
        return;
      case 160:
        this.Write((Protocol.S2C_BuyUserSpell)obj, writer);
        return;
      case 161:
        this.Write((Protocol.S2C_CancelUserBlockList)obj, writer);
        return;
      case 162:
        this.Write((Protocol.S2C_CancelUserNpc)obj, writer);
        return;
      case 163:
        this.Write((Protocol.S2C_CancelUserPartnership)obj, writer);
        return;
      case 164:
        this.Write((Protocol.S2C_ChangeGender)obj, writer);
        return;
      case 165:
        this.Write((Protocol.S2C_ChangeJob)obj, writer);
        return;
      case 166:
        this.Write((Protocol.S2C_ChangeUserAvatar)obj, writer);
        return;
      case 167:
        this.Write((Protocol.S2C_ChangeUserCurrentChapter)obj, writer);
        return;
      case 168:
        this.Write((Protocol.S2C_ChangeUserEquip)obj, writer);
        return;
      case 169:
        this.Write((Protocol.S2C_ChangeUserFacilitiesLevel)obj, writer);
        return;
      case 170:
        this.Write((Protocol.S2C_ChangeUserFavorite)obj, writer);
        return;
      case 171:
        this.Write((Protocol.S2C_ChangeUserHelp)obj, writer);
        return;
      case 172:
        this.Write((Protocol.S2C_ChangeUserItemBag)obj, writer);
        return;
      case 173:
        this.Write((Protocol.S2C_ChangeUserMessageFlg)obj, writer);
        return;
      case 174:
        this.Write((Protocol.S2C_ChangeUserOption)obj, writer);
        return;
      case 175:
        this.Write((Protocol.S2C_ChangeUserProfile)obj, writer);
        return;
      case 176:
        this.Write((Protocol.S2C_ChangeUserQuestStatus)obj, writer);
        return;
      case 177:
        this.Write((Protocol.S2C_ChangeUserRandomMsg)obj, writer);
        return;
      case 178:
        this.Write((Protocol.S2C_ChangeUserSequenceStatus)obj, writer);
        return;
      case 179:
        this.Write((Protocol.S2C_ChangeUserWarehouse)obj, writer);
        return;
      case 180:
        this.Write((Protocol.S2C_CheckNewArrivals)obj, writer);
        return;
      case 181:
        this.Write((Protocol.S2C_CheckStartStage)obj, writer);
        return;
      case 182:
        this.Write((Protocol.S2C_CheckUserLoginReward)obj, writer);
        return;
      case 183:
        this.Write((Protocol.S2C_ContinueUserDungeon)obj, writer);
        return;
      case 184:
        this.Write((Protocol.S2C_CreateChara)obj, writer);
        return;
      case 185:
        this.Write((Protocol.S2C_CreateUserBlockList)obj, writer);
        return;
      case 186:
        this.Write((Protocol.S2C_CreateUserNpc)obj, writer);
        return;
      case 187:
        this.Write((Protocol.S2C_CreateUserPartnership)obj, writer);
        return;
      case 188:
        this.Write((Protocol.S2C_DestroyPot)obj, writer);
        return;
      case 189:
        this.Write((Protocol.S2C_Echo)obj, writer);
        return;
      case 190:
        this.Write((Protocol.S2C_EntryFacebookId)obj, writer);
        return;
      case 191:
        this.Write((Protocol.S2C_EntrySerialCode)obj, writer);
        return;
      case 192:
        this.Write((Protocol.S2C_ExpandUserStamina)obj, writer);
        return;
      case 193:
        this.Write((Protocol.S2C_ExtendItemBag)obj, writer);
        return;
      case 194:
        this.Write((Protocol.S2C_ForgeFickleItem)obj, writer);
        return;
      case 195:
        this.Write((Protocol.S2C_GetAcquaintanceList)obj, writer);
        return;
      case 196:
        this.Write((Protocol.S2C_GetAssetServerInfo)obj, writer);
        return;
      case 197:
        this.Write((Protocol.S2C_GetEventRanking)obj, writer);
        return;
      case 198:
        this.Write((Protocol.S2C_GetEventRankingList)obj, writer);
        return;
      case 199:
        this.Write((Protocol.S2C_GetExcellentUserInfo)obj, writer);
        return;
      case 200:
        this.Write((Protocol.S2C_GetFickleForgingList)obj, writer);
        return;
      case 201:
        this.Write((Protocol.S2C_GetFriendApplication)obj, writer);
        return;
      case 202:
        this.Write((Protocol.S2C_GetInfomation)obj, writer);
        return;
      case 203:
        this.Write((Protocol.S2C_GetInterestsStageStatus)obj, writer);
        return;
      case 204:
        this.Write((Protocol.S2C_GetInvitationStatus)obj, writer);
        return;
      case 205:
        this.Write((Protocol.S2C_GetOpenSequenceInfoList)obj, writer);
        return;
      case 206:
        this.Write((Protocol.S2C_GetPartnershipCandidateList)obj, writer);
        return;
      case 207:
        this.Write((Protocol.S2C_GetServerData)obj, writer);
        return;
      case 208:
        this.Write((Protocol.S2C_GetSpellShopList)obj, writer);
        return;
      case 209:
        this.Write((Protocol.S2C_GetUserAbility)obj, writer);
        return;
      case 210:
        this.Write((Protocol.S2C_GetUserBlockList)obj, writer);
        return;
      case 211:
        this.Write((Protocol.S2C_GetUserChapterData)obj, writer);
        return;
      case 212:
        this.Write((Protocol.S2C_GetUserCoffinData)obj, writer);
        return;
      case 213:
        this.Write((Protocol.S2C_GetUserEndSequenceList)obj, writer);
        return;
      case 214:
        this.Write((Protocol.S2C_GetUserFacebookNotFriend)obj, writer);
        return;
      case 215:
        this.Write((Protocol.S2C_GetUserFellowshipRecord)obj, writer);
        return;
      case 216:
        this.Write((Protocol.S2C_GetUserFollowerList)obj, writer);
        return;
      case 217:
        this.Write((Protocol.S2C_GetUserFriendCode)obj, writer);
        return;
      case 218:
        this.Write((Protocol.S2C_GetUserFriendList)obj, writer);
        return;
      case 219:
        this.Write((Protocol.S2C_GetUserInfo)obj, writer);
        return;
      case 220:
        this.Write((Protocol.S2C_GetUserItemBox)obj, writer);
        return;
      case 221:
        this.Write((Protocol.S2C_GetUserItemInfo)obj, writer);
        return;
      case 222:
        this.Write((Protocol.S2C_GetUserJobList)obj, writer);
        return;
      case 223:
        this.Write((Protocol.S2C_GetUserNpcData)obj, writer);
        return;
      case 224:
        this.Write((Protocol.S2C_GetUserPartnershipData)obj, writer);
        return;
      case 225:
        this.Write((Protocol.S2C_GetUserQuestList)obj, writer);
        return;
      case 226:
        this.Write((Protocol.S2C_GetUserRanking)obj, writer);
        return;
      case 227:
        this.Write((Protocol.S2C_GetUserSequenceList)obj, writer);
        return;
      case 228:
        this.Write((Protocol.S2C_GetUserShopItemList)obj, writer);
        return;
      case 229:
        this.Write((Protocol.S2C_GetUserSimpleData)obj, writer);
        return;
      case 230:
        this.Write((Protocol.S2C_GetUserSpellList)obj, writer);
        return;
      case 231:
        this.Write((Protocol.S2C_GetUserStageData)obj, writer);
        return;
      case 232:
        this.Write((Protocol.S2C_GetUserStageScore)obj, writer);
        return;
      case 233:
        this.Write((Protocol.S2C_GetUserStageStar)obj, writer);
        return;
      case 234:
        this.Write((Protocol.S2C_GetUserStarList)obj, writer);
        return;
      // S2C_Header is the only S2C_ type in this table without a matching C2S_ name. Its key is
      // what moves every later response one place further from its request. Any mapping from
      // request key to response key has to treat keys above 234 differently from those below.
      case 235:
        this.Write((Protocol.S2C_Header)obj, writer);
        return;
      case 236:
        this.Write((Protocol.S2C_Login)obj, writer);
        return;
      case 237:
        this.Write((Protocol.S2C_Logout)obj, writer);
        return;
      case 238:
        this.Write((Protocol.S2C_OpenUserItemBox)obj, writer);
        return;
      case 239:
        this.Write((Protocol.S2C_PlayAbilityGacha)obj, writer);
        return;
      case 240:
        this.Write((Protocol.S2C_PlayJobGacha)obj, writer);
        return;
      case 241:
        this.Write((Protocol.S2C_RecoverUserStamina)obj, writer);
        return;
      case 242:
        this.Write((Protocol.S2C_RemoveFacebookId)obj, writer);
        return;
      case 243:
        this.Write((Protocol.S2C_RemoveUserFriendList)obj, writer);
        return;
      case 244:
        this.Write((Protocol.S2C_ResetUserSequenceList)obj, writer);
        return;
      case 245:
        this.Write((Protocol.S2C_SaleUserItem)obj, writer);
        return;
      case 246:
        this.Write((Protocol.S2C_Sample)obj, writer);
        return;
      case 247:
        this.Write((Protocol.S2C_SearchUserData)obj, writer);
        return;
      case 248:
        this.Write((Protocol.S2C_SendCoffinItem)obj, writer);
        return;
      case 249:
        this.Write((Protocol.S2C_SendInvitationReward)obj, writer);
        return;
      case 250:
        this.Write((Protocol.S2C_SendUserStamina)obj, writer);
        return;
      case 251:
        this.Write((Protocol.S2C_SetStageResult)obj, writer);
        return;
      case 252:
        this.Write((Protocol.S2C_SetUserAbility)obj, writer);
        return;
      case 253:
        this.Write((Protocol.S2C_SetUserChapterData)obj, writer);
        return;
      case 254:
        this.Write((Protocol.S2C_SetUserStageData)obj, writer);
        return;
      case 255:
        this.Write((Protocol.S2C_StartStage)obj, writer);
        return;
      case 256:
        this.Write((Protocol.S2C_SynthesisUserEquip)obj, writer);
        return;
      case 257:
        this.Write((Protocol.S2C_SynthesisUserItem)obj, writer);
        return;
      case 258:
        this.Write((Protocol.S2C_UpdateUserFacebookFriend)obj, writer);
        return;
      case 259:
        this.Write((Protocol.S2C_UpdateUserItem)obj, writer);
        return;
      case 260:
        this.Write((Protocol.S2C_UseUserGem)obj, writer);
        return;
      // Keys 261 to 282 hold the rest of the types without either prefix, from ScoreDetail through
      // UserSimpleInfo. The prefix-free types therefore sit in three separate ranges: 0, 107 to
      // 153, and 261 to 282.
      case 261:
        this.Write((Protocol.ScoreDetail)obj, writer);
        return;
      case 262:
        this.Write((Protocol.SequenceData)obj, writer);
        return;
      case 263:
        this.Write((Protocol.SessionInfo)obj, writer);
        return;
      case 264:
        this.Write((Protocol.ShopItemData)obj, writer);
        return;
      case 265:
        this.Write((Protocol.SpellData)obj, writer);
        return;
      case 266:
        this.Write((Protocol.StageData)obj, writer);
        return;
      case 267:
        this.Write((Protocol.StageRanking)obj, writer);
        return;
      case 268:
        this.Write((Protocol.StageScore)obj, writer);
        return;
      case 269:
        this.Write((Protocol.StarData)obj, writer);
        return;
      case 270:
        this.Write((Protocol.StartFloorType)obj, writer);
        return;
      case 271:
        this.Write((Protocol.StartLevelType)obj, writer);
        return;
      case 272:
        this.Write((Protocol.StartOptionType)obj, writer);
        return;
      case 273:
        this.Write((Protocol.UserAbilityInfo)obj, writer);
        return;
      case 274:
        this.Write((Protocol.UserApplication)obj, writer);
        return;
      case 275:
        this.Write((Protocol.UserComment)obj, writer);
        return;
      case 276:
        this.Write((Protocol.UserDungeonStatus)obj, writer);
        return;
      case 277:
        this.Write((Protocol.UserFacilities)obj, writer);
        return;
      case 278:
        this.Write((Protocol.UserGameStatusType)obj, writer);
        return;
      case 279:
        this.Write((Protocol.UserInfo)obj, writer);
        return;
      case 280:
        this.Write((Protocol.UserReceiveStaminaStatus)obj, writer);
        return;
      case 281:
        this.Write((Protocol.UserSearchType)obj, writer);
        return;
      // 282 is the highest key in use. C# rejects a duplicate case label, so a newly added type
      // needs a key not already taken. Any code that checks or enumerates keys by range has to
      // grow with it.
      case 282:
        this.Write((Protocol.UserSimpleInfo)obj, writer);
        return;
    }
  }

}
