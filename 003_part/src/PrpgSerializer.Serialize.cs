/*
 * Turns a numeric key and an untyped object into one strongly typed Write call, as the writing
 * half of a protobuf-net TypeModel. Each key from 0 to 305 is bound to exactly one type from the
 * Protocol namespace. The switch casts obj to that type, so the compiler picks the matching Write
 * overload for each case. No state is kept between calls, and the ProtoWriter is passed straight
 * through without being read, checked or reset. Keys 0 to 282 follow one ordered list of type
 * names, and keys 283 to 305 extend that list.
 */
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
  /// framing comes from the typed Write or the caller. Keys outside 0..305, negative ones included,
  /// match no case, and the method returns having written nothing and thrown nothing. A wrong key
  /// therefore shows up only as a missing value in the output, never as an error raised here.
  /// </summary>
  protected override void Serialize(int type, object obj, ProtoWriter writer)
  {
    // The keys are dense: 306 cases, one per value from 0 to 305, with no gaps. Every case
    // returns, so code placed after this switch would run only for keys that matched no case.
    // Binding a key to a different type changes what is written for every caller still passing
    // that key. A key has to mean the same type wherever it is produced and wherever it is
    // consumed.
    switch (type)
    {
      // Zero is the default value of an int, so a key that was never assigned lands here and casts
      // obj as BuySpellType instead of matching no case.
      case 0:
        Write((Protocol.BuySpellType)obj, writer);
        return;
      // In the ordered range each request type has a response partner 153 keys higher:
      // C2S_AddFriend is 1 and S2C_AddFriend is 1 + 153 = 154. The offset holds through
      // C2S_GetUserStarList at 81.
      case 1:
        Write((Protocol.C2S_AddFriend)obj, writer);
        return;
      case 2:
        Write((Protocol.C2S_AgreeFriendManual)obj, writer);
        return;
      case 3:
        Write((Protocol.C2S_ApplyFriendManual)obj, writer);
        return;
      // Worked pair: C2S_BuyGem at 4 plus the offset 153 gives S2C_BuyGem at 157. The two types
      // are not interchangeable, so an S2C_BuyGem passed with key 4 has to survive the cast to
      // C2S_BuyGem or it throws there.
      case 4:
        Write((Protocol.C2S_BuyGem)obj, writer);
        return;
      case 5:
        Write((Protocol.C2S_BuyUserGold)obj, writer);
        return;
      case 6:
        Write((Protocol.C2S_BuyUserItem)obj, writer);
        return;
      // C2S_BuyUserSpell at 7 and BuySpellType at 0 have similar names but separate keys. Each key
      // casts only to its own bound type.
      case 7:
        Write((Protocol.C2S_BuyUserSpell)obj, writer);
        return;
      case 8:
        Write((Protocol.C2S_CancelUserBlockList)obj, writer);
        return;
      // The block-list request types sit apart: Cancel at 8, Create at 32 and Get at 57. A key
      // chosen from one of them does not serve the others.
      case 9:
        Write((Protocol.C2S_CancelUserNpc)obj, writer);
        return;
      case 10:
        Write((Protocol.C2S_CancelUserPartnership)obj, writer);
        return;
      case 11:
        Write((Protocol.C2S_ChangeGender)obj, writer);
        return;
      case 12:
        Write((Protocol.C2S_ChangeJob)obj, writer);
        return;
      case 13:
        Write((Protocol.C2S_ChangeUserAvatar)obj, writer);
        return;
      case 14:
        Write((Protocol.C2S_ChangeUserCurrentChapter)obj, writer);
        return;
      case 15:
        Write((Protocol.C2S_ChangeUserEquip)obj, writer);
        return;
      case 16:
        Write((Protocol.C2S_ChangeUserFacilitiesLevel)obj, writer);
        return;
      case 17:
        Write((Protocol.C2S_ChangeUserFavorite)obj, writer);
        return;
      case 18:
        Write((Protocol.C2S_ChangeUserHelp)obj, writer);
        return;
      case 19:
        Write((Protocol.C2S_ChangeUserItemBag)obj, writer);
        return;
      case 20:
        Write((Protocol.C2S_ChangeUserMessageFlg)obj, writer);
        return;
      case 21:
        Write((Protocol.C2S_ChangeUserOption)obj, writer);
        return;
      case 22:
        Write((Protocol.C2S_ChangeUserProfile)obj, writer);
        return;
      case 23:
        Write((Protocol.C2S_ChangeUserQuestStatus)obj, writer);
        return;
      case 24:
        Write((Protocol.C2S_ChangeUserRandomMsg)obj, writer);
        return;
      case 25:
        Write((Protocol.C2S_ChangeUserSequenceStatus)obj, writer);
        return;
      // ChangeItemReason is the first key after the request block, which holds 106 keys from 1 to
      // 106. The shared, non-paired types run from here to 153.
      case 26:
        Write((Protocol.C2S_ChangeUserWarehouse)obj, writer);
        return;
      // C2S_ChangeUserWarehouse at 26 and C2S_ExtendWarehouse at 292 are separate types with
      // unrelated keys. Their closeness in name says nothing about their keys.
      case 27:
        Write((Protocol.C2S_CheckNewArrivals)obj, writer);
        return;
      case 28:
        Write((Protocol.C2S_CheckStartStage)obj, writer);
        return;
      case 29:
        Write((Protocol.C2S_CheckUserLoginReward)obj, writer);
        return;
      case 30:
        Write((Protocol.C2S_ContinueUserDungeon)obj, writer);
        return;
      case 31:
        Write((Protocol.C2S_CreateChara)obj, writer);
        return;
      case 32:
        Write((Protocol.C2S_CreateUserBlockList)obj, writer);
        return;
      case 33:
        Write((Protocol.C2S_CreateUserNpc)obj, writer);
        return;
      case 34:
        Write((Protocol.C2S_CreateUserPartnership)obj, writer);
        return;
      // C2S_DestroyPot at 35 pairs with S2C_DestroyPot at 188 (35 + 153). C2S_GetDestroyPotCount
      // is a different type, keyed much later at 298.
      case 35:
        Write((Protocol.C2S_DestroyPot)obj, writer);
        return;
      // Worked pair: C2S_Echo at 36 plus 153 gives S2C_Echo at 189.
      case 36:
        Write((Protocol.C2S_Echo)obj, writer);
        return;
      case 37:
        Write((Protocol.C2S_EntryFacebookId)obj, writer);
        return;
      case 38:
        Write((Protocol.C2S_EntrySerialCode)obj, writer);
        return;
      case 39:
        Write((Protocol.C2S_ExpandUserStamina)obj, writer);
        return;
      case 40:
        Write((Protocol.C2S_ExtendItemBag)obj, writer);
        return;
      case 41:
        Write((Protocol.C2S_ForgeFickleItem)obj, writer);
        return;
      case 42:
        Write((Protocol.C2S_GetAcquaintanceList)obj, writer);
        return;
      case 43:
        Write((Protocol.C2S_GetAssetServerInfo)obj, writer);
        return;
      case 44:
        Write((Protocol.C2S_GetEventRanking)obj, writer);
        return;
      case 45:
        Write((Protocol.C2S_GetEventRankingList)obj, writer);
        return;
      case 46:
        Write((Protocol.C2S_GetExcellentUserInfo)obj, writer);
        return;
      case 47:
        Write((Protocol.C2S_GetFickleForgingList)obj, writer);
        return;
      case 48:
        Write((Protocol.C2S_GetFriendApplication)obj, writer);
        return;
      // C2S_GetInfomation at 49 pairs with S2C_GetInfomation at 202. InfomationData (125) and
      // InfomationType (126) are spelled the same way and keyed on their own. The spelling is part
      // of each type name and of the key binding.
      case 49:
        Write((Protocol.C2S_GetInfomation)obj, writer);
        return;
      case 50:
        Write((Protocol.C2S_GetInterestsStageStatus)obj, writer);
        return;
      case 51:
        Write((Protocol.C2S_GetInvitationStatus)obj, writer);
        return;
      case 52:
        Write((Protocol.C2S_GetOpenSequenceInfoList)obj, writer);
        return;
      case 53:
        Write((Protocol.C2S_GetPartnershipCandidateList)obj, writer);
        return;
      case 54:
        Write((Protocol.C2S_GetServerData)obj, writer);
        return;
      case 55:
        Write((Protocol.C2S_GetSpellShopList)obj, writer);
        return;
      case 56:
        Write((Protocol.C2S_GetUserAbility)obj, writer);
        return;
      case 57:
        Write((Protocol.C2S_GetUserBlockList)obj, writer);
        return;
      case 58:
        Write((Protocol.C2S_GetUserChapterData)obj, writer);
        return;
      case 59:
        Write((Protocol.C2S_GetUserCoffinData)obj, writer);
        return;
      case 60:
        Write((Protocol.C2S_GetUserEndSequenceList)obj, writer);
        return;
      case 61:
        Write((Protocol.C2S_GetUserFacebookNotFriend)obj, writer);
        return;
      case 62:
        Write((Protocol.C2S_GetUserFellowshipRecord)obj, writer);
        return;
      // C2S_GetUserFollowerList at 63 and C2S_CheckFollower at 290 are separate types. Only the
      // first follows the offset-153 pairing, giving 216 for its response.
      case 63:
        Write((Protocol.C2S_GetUserFollowerList)obj, writer);
        return;
      case 64:
        Write((Protocol.C2S_GetUserFriendCode)obj, writer);
        return;
      case 65:
        Write((Protocol.C2S_GetUserFriendList)obj, writer);
        return;
      case 66:
        Write((Protocol.C2S_GetUserInfo)obj, writer);
        return;
      case 67:
        Write((Protocol.C2S_GetUserItemBox)obj, writer);
        return;
      case 68:
        Write((Protocol.C2S_GetUserItemInfo)obj, writer);
        return;
      case 69:
        Write((Protocol.C2S_GetUserJobList)obj, writer);
        return;
      case 70:
        Write((Protocol.C2S_GetUserNpcData)obj, writer);
        return;
      case 71:
        Write((Protocol.C2S_GetUserPartnershipData)obj, writer);
        return;
      case 72:
        Write((Protocol.C2S_GetUserQuestList)obj, writer);
        return;
      case 73:
        Write((Protocol.C2S_GetUserRanking)obj, writer);
        return;
      case 74:
        Write((Protocol.C2S_GetUserSequenceList)obj, writer);
        return;
      case 75:
        Write((Protocol.C2S_GetUserShopItemList)obj, writer);
        return;
      case 76:
        Write((Protocol.C2S_GetUserSimpleData)obj, writer);
        return;
      case 77:
        Write((Protocol.C2S_GetUserSpellList)obj, writer);
        return;
      case 78:
        Write((Protocol.C2S_GetUserStageData)obj, writer);
        return;
      case 79:
        Write((Protocol.C2S_GetUserStageScore)obj, writer);
        return;
      case 80:
        Write((Protocol.C2S_GetUserStageStar)obj, writer);
        return;
      // C2S_GetUserStarList at 81 is the last request whose response sits 153 keys higher (81 +
      // 153 = 234). From C2S_Login onward the gap is 154.
      case 81:
        Write((Protocol.C2S_GetUserStarList)obj, writer);
        return;
      // C2S_Login at 82 pairs with S2C_Login at 236, which is 82 + 154. The extra step comes from
      // S2C_Header taking key 235 in the response block.
      case 82:
        Write((Protocol.C2S_Login)obj, writer);
        return;
      case 83:
        Write((Protocol.C2S_Logout)obj, writer);
        return;
      case 84:
        Write((Protocol.C2S_OpenUserItemBox)obj, writer);
        return;
      // C2S_PlayAbilityGacha at 85 and C2S_PlayJobGacha at 86 pair with 239 and 240, each 154
      // higher.
      case 85:
        Write((Protocol.C2S_PlayAbilityGacha)obj, writer);
        return;
      case 86:
        Write((Protocol.C2S_PlayJobGacha)obj, writer);
        return;
      case 87:
        Write((Protocol.C2S_RecoverUserStamina)obj, writer);
        return;
      case 88:
        Write((Protocol.C2S_RemoveFacebookId)obj, writer);
        return;
      case 89:
        Write((Protocol.C2S_RemoveUserFriendList)obj, writer);
        return;
      case 90:
        Write((Protocol.C2S_ResetUserSequenceList)obj, writer);
        return;
      case 91:
        Write((Protocol.C2S_SaleUserItem)obj, writer);
        return;
      // C2S_Sample at 92, ReqSample at 149, ResSample at 150 and S2C_Sample at 246 are four
      // sample-named types with four separate keys.
      case 92:
        Write((Protocol.C2S_Sample)obj, writer);
        return;
      case 93:
        Write((Protocol.C2S_SearchUserData)obj, writer);
        return;
      case 94:
        Write((Protocol.C2S_SendCoffinItem)obj, writer);
        return;
      case 95:
        Write((Protocol.C2S_SendInvitationReward)obj, writer);
        return;
      case 96:
        Write((Protocol.C2S_SendUserStamina)obj, writer);
        return;
      case 97:
        Write((Protocol.C2S_SetStageResult)obj, writer);
        return;
      case 98:
        Write((Protocol.C2S_SetUserAbility)obj, writer);
        return;
      case 99:
        Write((Protocol.C2S_SetUserChapterData)obj, writer);
        return;
      case 100:
        Write((Protocol.C2S_SetUserStageData)obj, writer);
        return;
      case 101:
        Write((Protocol.C2S_StartStage)obj, writer);
        return;
      case 102:
        Write((Protocol.C2S_SynthesisUserEquip)obj, writer);
        return;
      case 103:
        Write((Protocol.C2S_SynthesisUserItem)obj, writer);
        return;
      case 104:
        Write((Protocol.C2S_UpdateUserFacebookFriend)obj, writer);
        return;
      case 105:
        Write((Protocol.C2S_UpdateUserItem)obj, writer);
        return;
      // C2S_UseUserGem at 106 closes the request block. Its response S2C_UseUserGem sits at 106 +
      // 154 = 260.
      case 106:
        Write((Protocol.C2S_UseUserGem)obj, writer);
        return;
      case 107:
        Write((Protocol.ChangeItemReason)obj, writer);
        return;
      case 108:
        Write((Protocol.ChapterData)obj, writer);
        return;
      case 109:
        Write((Protocol.CoffinData)obj, writer);
        return;
      case 110:
        Write((Protocol.CoffinGetData)obj, writer);
        return;
      case 111:
        Write((Protocol.CoffinMailData)obj, writer);
        return;
      // Consts is bound to a key like any message type, so this key writes a Consts object through
      // its own Write overload.
      case 112:
        Write((Protocol.Consts)obj, writer);
        return;
      case 113:
        Write((Protocol.CriticalCode)obj, writer);
        return;
      case 114:
        Write((Protocol.DungeonBuyType)obj, writer);
        return;
      case 115:
        Write((Protocol.FacilitiesType)obj, writer);
        return;
      // Failed_reason at 116 and FailedData at 117 differ only after "Failed". An object of one
      // cast under the other's key reaches the wrong cast.
      case 116:
        Write((Protocol.Failed_reason)obj, writer);
        return;
      case 117:
        Write((Protocol.FailedData)obj, writer);
        return;
      case 118:
        Write((Protocol.ForgeItemInfo)obj, writer);
        return;
      case 119:
        Write((Protocol.ForgingType)obj, writer);
        return;
      case 120:
        Write((Protocol.FriendType)obj, writer);
        return;
      case 121:
        Write((Protocol.GameProgressStatusType)obj, writer);
        return;
      case 122:
        Write((Protocol.GenderType)obj, writer);
        return;
      // HandlingLog at 123 and PlayLog at 143 are log-named types keyed apart within the shared
      // range.
      case 123:
        Write((Protocol.HandlingLog)obj, writer);
        return;
      case 124:
        Write((Protocol.HspItemInfo)obj, writer);
        return;
      case 125:
        Write((Protocol.InfomationData)obj, writer);
        return;
      case 126:
        Write((Protocol.InfomationType)obj, writer);
        return;
      case 127:
        Write((Protocol.InventoryType)obj, writer);
        return;
      case 128:
        Write((Protocol.InvitationStatusType)obj, writer);
        return;
      case 129:
        Write((Protocol.ItemBoxInfo)obj, writer);
        return;
      case 130:
        Write((Protocol.ItemBoxType)obj, writer);
        return;
      case 131:
        Write((Protocol.ItemCategory)obj, writer);
        return;
      case 132:
        Write((Protocol.ItemInfo)obj, writer);
        return;
      case 133:
        Write((Protocol.ItemType)obj, writer);
        return;
      case 134:
        Write((Protocol.JobInfo)obj, writer);
        return;
      case 135:
        Write((Protocol.LanguageType)obj, writer);
        return;
      case 136:
        Write((Protocol.LinkUserInfo)obj, writer);
        return;
      // MapFlag at 137 and MapState at 138 take adjacent keys but are distinct bound types.
      case 137:
        Write((Protocol.MapFlag)obj, writer);
        return;
      case 138:
        Write((Protocol.MapState)obj, writer);
        return;
      case 139:
        Write((Protocol.MonsterAttackData)obj, writer);
        return;
      case 140:
        Write((Protocol.PartnerSelectType)obj, writer);
        return;
      case 141:
        Write((Protocol.PayType)obj, writer);
        return;
      case 142:
        Write((Protocol.PlatformType)obj, writer);
        return;
      case 143:
        Write((Protocol.PlayLog)obj, writer);
        return;
      // PrpgMessage at 144 and PrpgMessageID at 145 are separate keys. Passing one with the
      // other's key fails at the cast or writes through the wrong overload.
      case 144:
        Write((Protocol.PrpgMessage)obj, writer);
        return;
      case 145:
        Write((Protocol.PrpgMessageID)obj, writer);
        return;
      case 146:
        Write((Protocol.QuestData)obj, writer);
        return;
      case 147:
        Write((Protocol.QuestStatusType)obj, writer);
        return;
      case 148:
        Write((Protocol.RankingInfo)obj, writer);
        return;
      case 149:
        Write((Protocol.ReqSample)obj, writer);
        return;
      case 150:
        Write((Protocol.ResSample)obj, writer);
        return;
      // ResultCode at 151 shares a prefix with ResultDungeon (152) and ResultDungeonSituation
      // (153), the last key before the response block.
      case 151:
        Write((Protocol.ResultCode)obj, writer);
        return;
      case 152:
        Write((Protocol.ResultDungeon)obj, writer);
        return;
      case 153:
        Write((Protocol.ResultDungeonSituation)obj, writer);
        return;
      // The response block starts here and runs to 260, which is 107 keys. That is one more than
      // the request block, because S2C_Header has no request partner.
      case 154:
        Write((Protocol.S2C_AddFriend)obj, writer);
        return;
      case 155:
        Write((Protocol.S2C_AgreeFriendManual)obj, writer);
        return;
      case 156:
        Write((Protocol.S2C_ApplyFriendManual)obj, writer);
        return;
      case 157:
        Write((Protocol.S2C_BuyGem)obj, writer);
        return;
      case 158:
        Write((Protocol.S2C_BuyUserGold)obj, writer);
        return;
      case 159:
        Write((Protocol.S2C_BuyUserItem)obj, writer);
        return;
      case 160:
        Write((Protocol.S2C_BuyUserSpell)obj, writer);
        return;
      case 161:
        Write((Protocol.S2C_CancelUserBlockList)obj, writer);
        return;
      case 162:
        Write((Protocol.S2C_CancelUserNpc)obj, writer);
        return;
      case 163:
        Write((Protocol.S2C_CancelUserPartnership)obj, writer);
        return;
      case 164:
        Write((Protocol.S2C_ChangeGender)obj, writer);
        return;
      case 165:
        Write((Protocol.S2C_ChangeJob)obj, writer);
        return;
      case 166:
        Write((Protocol.S2C_ChangeUserAvatar)obj, writer);
        return;
      case 167:
        Write((Protocol.S2C_ChangeUserCurrentChapter)obj, writer);
        return;
      case 168:
        Write((Protocol.S2C_ChangeUserEquip)obj, writer);
        return;
      case 169:
        Write((Protocol.S2C_ChangeUserFacilitiesLevel)obj, writer);
        return;
      case 170:
        Write((Protocol.S2C_ChangeUserFavorite)obj, writer);
        return;
      case 171:
        Write((Protocol.S2C_ChangeUserHelp)obj, writer);
        return;
      case 172:
        Write((Protocol.S2C_ChangeUserItemBag)obj, writer);
        return;
      case 173:
        Write((Protocol.S2C_ChangeUserMessageFlg)obj, writer);
        return;
      case 174:
        Write((Protocol.S2C_ChangeUserOption)obj, writer);
        return;
      case 175:
        Write((Protocol.S2C_ChangeUserProfile)obj, writer);
        return;
      case 176:
        Write((Protocol.S2C_ChangeUserQuestStatus)obj, writer);
        return;
      case 177:
        Write((Protocol.S2C_ChangeUserRandomMsg)obj, writer);
        return;
      case 178:
        Write((Protocol.S2C_ChangeUserSequenceStatus)obj, writer);
        return;
      case 179:
        Write((Protocol.S2C_ChangeUserWarehouse)obj, writer);
        return;
      case 180:
        Write((Protocol.S2C_CheckNewArrivals)obj, writer);
        return;
      case 181:
        Write((Protocol.S2C_CheckStartStage)obj, writer);
        return;
      case 182:
        Write((Protocol.S2C_CheckUserLoginReward)obj, writer);
        return;
      case 183:
        Write((Protocol.S2C_ContinueUserDungeon)obj, writer);
        return;
      case 184:
        Write((Protocol.S2C_CreateChara)obj, writer);
        return;
      case 185:
        Write((Protocol.S2C_CreateUserBlockList)obj, writer);
        return;
      case 186:
        Write((Protocol.S2C_CreateUserNpc)obj, writer);
        return;
      case 187:
        Write((Protocol.S2C_CreateUserPartnership)obj, writer);
        return;
      case 188:
        Write((Protocol.S2C_DestroyPot)obj, writer);
        return;
      // S2C_Echo at 189 is the response to C2S_Echo at 36. It is the first key before S2C_Header
      // whose partner lies exactly 153 below.
      case 189:
        Write((Protocol.S2C_Echo)obj, writer);
        return;
      case 190:
        Write((Protocol.S2C_EntryFacebookId)obj, writer);
        return;
      case 191:
        Write((Protocol.S2C_EntrySerialCode)obj, writer);
        return;
      case 192:
        Write((Protocol.S2C_ExpandUserStamina)obj, writer);
        return;
      case 193:
        Write((Protocol.S2C_ExtendItemBag)obj, writer);
        return;
      case 194:
        Write((Protocol.S2C_ForgeFickleItem)obj, writer);
        return;
      case 195:
        Write((Protocol.S2C_GetAcquaintanceList)obj, writer);
        return;
      case 196:
        Write((Protocol.S2C_GetAssetServerInfo)obj, writer);
        return;
      case 197:
        Write((Protocol.S2C_GetEventRanking)obj, writer);
        return;
      case 198:
        Write((Protocol.S2C_GetEventRankingList)obj, writer);
        return;
      case 199:
        Write((Protocol.S2C_GetExcellentUserInfo)obj, writer);
        return;
      case 200:
        Write((Protocol.S2C_GetFickleForgingList)obj, writer);
        return;
      case 201:
        Write((Protocol.S2C_GetFriendApplication)obj, writer);
        return;
      case 202:
        Write((Protocol.S2C_GetInfomation)obj, writer);
        return;
      case 203:
        Write((Protocol.S2C_GetInterestsStageStatus)obj, writer);
        return;
      case 204:
        Write((Protocol.S2C_GetInvitationStatus)obj, writer);
        return;
      case 205:
        Write((Protocol.S2C_GetOpenSequenceInfoList)obj, writer);
        return;
      case 206:
        Write((Protocol.S2C_GetPartnershipCandidateList)obj, writer);
        return;
      case 207:
        Write((Protocol.S2C_GetServerData)obj, writer);
        return;
      case 208:
        Write((Protocol.S2C_GetSpellShopList)obj, writer);
        return;
      case 209:
        Write((Protocol.S2C_GetUserAbility)obj, writer);
        return;
      case 210:
        Write((Protocol.S2C_GetUserBlockList)obj, writer);
        return;
      case 211:
        Write((Protocol.S2C_GetUserChapterData)obj, writer);
        return;
      case 212:
        Write((Protocol.S2C_GetUserCoffinData)obj, writer);
        return;
      case 213:
        Write((Protocol.S2C_GetUserEndSequenceList)obj, writer);
        return;
      case 214:
        Write((Protocol.S2C_GetUserFacebookNotFriend)obj, writer);
        return;
      case 215:
        Write((Protocol.S2C_GetUserFellowshipRecord)obj, writer);
        return;
      case 216:
        Write((Protocol.S2C_GetUserFollowerList)obj, writer);
        return;
      case 217:
        Write((Protocol.S2C_GetUserFriendCode)obj, writer);
        return;
      case 218:
        Write((Protocol.S2C_GetUserFriendList)obj, writer);
        return;
      case 219:
        Write((Protocol.S2C_GetUserInfo)obj, writer);
        return;
      case 220:
        Write((Protocol.S2C_GetUserItemBox)obj, writer);
        return;
      case 221:
        Write((Protocol.S2C_GetUserItemInfo)obj, writer);
        return;
      case 222:
        Write((Protocol.S2C_GetUserJobList)obj, writer);
        return;
      case 223:
        Write((Protocol.S2C_GetUserNpcData)obj, writer);
        return;
      case 224:
        Write((Protocol.S2C_GetUserPartnershipData)obj, writer);
        return;
      case 225:
        Write((Protocol.S2C_GetUserQuestList)obj, writer);
        return;
      case 226:
        Write((Protocol.S2C_GetUserRanking)obj, writer);
        return;
      case 227:
        Write((Protocol.S2C_GetUserSequenceList)obj, writer);
        return;
      case 228:
        Write((Protocol.S2C_GetUserShopItemList)obj, writer);
        return;
      case 229:
        Write((Protocol.S2C_GetUserSimpleData)obj, writer);
        return;
      case 230:
        Write((Protocol.S2C_GetUserSpellList)obj, writer);
        return;
      case 231:
        Write((Protocol.S2C_GetUserStageData)obj, writer);
        return;
      case 232:
        Write((Protocol.S2C_GetUserStageScore)obj, writer);
        return;
      case 233:
        Write((Protocol.S2C_GetUserStageStar)obj, writer);
        return;
      case 234:
        Write((Protocol.S2C_GetUserStarList)obj, writer);
        return;
      // S2C_Header at 235 has no C2S partner, so every response keyed after it sits 154 above its
      // request instead of 153.
      case 235:
        Write((Protocol.S2C_Header)obj, writer);
        return;
      // Worked pair: S2C_Login at 236 minus 154 gives C2S_Login at 82.
      case 236:
        Write((Protocol.S2C_Login)obj, writer);
        return;
      case 237:
        Write((Protocol.S2C_Logout)obj, writer);
        return;
      case 238:
        Write((Protocol.S2C_OpenUserItemBox)obj, writer);
        return;
      case 239:
        Write((Protocol.S2C_PlayAbilityGacha)obj, writer);
        return;
      // S2C_PlayJobGacha at 240 covers only the outer type. Its nested GachaData has its own key,
      // 302, and a GachaData object passed with 240 meets the cast to S2C_PlayJobGacha instead.
      case 240:
        Write((Protocol.S2C_PlayJobGacha)obj, writer);
        return;
      case 241:
        Write((Protocol.S2C_RecoverUserStamina)obj, writer);
        return;
      case 242:
        Write((Protocol.S2C_RemoveFacebookId)obj, writer);
        return;
      case 243:
        Write((Protocol.S2C_RemoveUserFriendList)obj, writer);
        return;
      case 244:
        Write((Protocol.S2C_ResetUserSequenceList)obj, writer);
        return;
      case 245:
        Write((Protocol.S2C_SaleUserItem)obj, writer);
        return;
      case 246:
        Write((Protocol.S2C_Sample)obj, writer);
        return;
      // Worked pair: S2C_SearchUserData at 247 minus 154 gives C2S_SearchUserData at 93.
      case 247:
        Write((Protocol.S2C_SearchUserData)obj, writer);
        return;
      case 248:
        Write((Protocol.S2C_SendCoffinItem)obj, writer);
        return;
      case 249:
        Write((Protocol.S2C_SendInvitationReward)obj, writer);
        return;
      case 250:
        Write((Protocol.S2C_SendUserStamina)obj, writer);
        return;
      case 251:
        Write((Protocol.S2C_SetStageResult)obj, writer);
        return;
      case 252:
        Write((Protocol.S2C_SetUserAbility)obj, writer);
        return;
      case 253:
        Write((Protocol.S2C_SetUserChapterData)obj, writer);
        return;
      case 254:
        Write((Protocol.S2C_SetUserStageData)obj, writer);
        return;
      case 255:
        Write((Protocol.S2C_StartStage)obj, writer);
        return;
      case 256:
        Write((Protocol.S2C_SynthesisUserEquip)obj, writer);
        return;
      case 257:
        Write((Protocol.S2C_SynthesisUserItem)obj, writer);
        return;
      case 258:
        Write((Protocol.S2C_UpdateUserFacebookFriend)obj, writer);
        return;
      case 259:
        Write((Protocol.S2C_UpdateUserItem)obj, writer);
        return;
      // S2C_UseUserGem at 260 ends the response block. Its request C2S_UseUserGem is at 260 − 154
      // = 106.
      case 260:
        Write((Protocol.S2C_UseUserGem)obj, writer);
        return;
      // ScoreDetail at 261 starts the last run of shared types, which continues to UserSimpleInfo
      // at 282.
      case 261:
        Write((Protocol.ScoreDetail)obj, writer);
        return;
      case 262:
        Write((Protocol.SequenceData)obj, writer);
        return;
      case 263:
        Write((Protocol.SessionInfo)obj, writer);
        return;
      case 264:
        Write((Protocol.ShopItemData)obj, writer);
        return;
      case 265:
        Write((Protocol.SpellData)obj, writer);
        return;
      case 266:
        Write((Protocol.StageData)obj, writer);
        return;
      case 267:
        Write((Protocol.StageRanking)obj, writer);
        return;
      case 268:
        Write((Protocol.StageScore)obj, writer);
        return;
      case 269:
        Write((Protocol.StarData)obj, writer);
        return;
      // StartFloorType, StartLevelType and StartOptionType hold 270, 271 and 272 in a row, each
      // with its own cast.
      case 270:
        Write((Protocol.StartFloorType)obj, writer);
        return;
      case 271:
        Write((Protocol.StartLevelType)obj, writer);
        return;
      case 272:
        Write((Protocol.StartOptionType)obj, writer);
        return;
      case 273:
        Write((Protocol.UserAbilityInfo)obj, writer);
        return;
      case 274:
        Write((Protocol.UserApplication)obj, writer);
        return;
      case 275:
        Write((Protocol.UserComment)obj, writer);
        return;
      case 276:
        Write((Protocol.UserDungeonStatus)obj, writer);
        return;
      case 277:
        Write((Protocol.UserFacilities)obj, writer);
        return;
      case 278:
        Write((Protocol.UserGameStatusType)obj, writer);
        return;
      // UserInfo at 279, LinkUserInfo at 136, UserSimpleInfo at 282 and CoopUserInfo at 285 are
      // four distinct types whose names share "UserInfo".
      case 279:
        Write((Protocol.UserInfo)obj, writer);
        return;
      case 280:
        Write((Protocol.UserReceiveStaminaStatus)obj, writer);
        return;
      case 281:
        Write((Protocol.UserSearchType)obj, writer);
        return;
      // 282 is the last key of the sorted list. C# rejects a duplicate case label, so a newly added type
      // needs a key not already taken. Any code that checks or enumerates keys by range has to
      // grow with it.
      case 282:
        Write((Protocol.UserSimpleInfo)obj, writer);
        return;
      // Keys from 283 up are the types added after the sorted list, in the order they were added.
      case 283:
        // DailyMissionInfo is the first added key. Its key cannot be worked out from where its
        // name would fall among the ordered ones and has to be read off this switch.
        Write((Protocol.DailyMissionInfo)obj, writer);
        return;
      // MissionReward at 284 is a shared type with no request or response prefix, keyed directly
      // after DailyMissionInfo.
      case 284:
        Write((Protocol.MissionReward)obj, writer);
        return;
      case 285:
        Write((Protocol.CoopUserInfo)obj, writer);
        return;
      // InterruptStageData at 286 and InterruptStageStatusType at 303 are separate types. The
      // status type was keyed later, after the request/response pairs.
      case 286:
        Write((Protocol.InterruptStageData)obj, writer);
        return;
      // DungeonDailyMissionRecord at 287 is the last single type before the added pairs begin.
      case 287:
        Write((Protocol.DungeonDailyMissionRecord)obj, writer);
        return;
      // From here the added pairs sit on adjacent keys, request on the even key and response on
      // the next odd one. C2S_ChangeJobColor at 288 goes with S2C_ChangeJobColor at 289, and this
      // pattern runs through 300 and 301.
      case 288:
        Write((Protocol.C2S_ChangeJobColor)obj, writer);
        return;
      case 289:
        Write((Protocol.S2C_ChangeJobColor)obj, writer);
        return;
      case 290:
        Write((Protocol.C2S_CheckFollower)obj, writer);
        return;
      case 291:
        Write((Protocol.S2C_CheckFollower)obj, writer);
        return;
      // C2S_ExtendWarehouse at 292 and S2C_ExtendWarehouse at 293 follow the even/odd pairing,
      // unlike the offset pairing of the ordered range.
      case 292:
        Write((Protocol.C2S_ExtendWarehouse)obj, writer);
        return;
      case 293:
        Write((Protocol.S2C_ExtendWarehouse)obj, writer);
        return;
      case 294:
        Write((Protocol.C2S_GetCoopMissionList)obj, writer);
        return;
      case 295:
        Write((Protocol.S2C_GetCoopMissionList)obj, writer);
        return;
      // C2S_GetDailyMissionList at 296 and S2C_GetDailyMissionList at 297 are keyed apart from
      // DailyMissionInfo at 283.
      case 296:
        Write((Protocol.C2S_GetDailyMissionList)obj, writer);
        return;
      case 297:
        Write((Protocol.S2C_GetDailyMissionList)obj, writer);
        return;
      // C2S_GetDestroyPotCount at 298 and S2C_GetDestroyPotCount at 299 are unrelated in key to
      // C2S_DestroyPot at 35 and S2C_DestroyPot at 188.
      case 298:
        Write((Protocol.C2S_GetDestroyPotCount)obj, writer);
        return;
      case 299:
        Write((Protocol.S2C_GetDestroyPotCount)obj, writer);
        return;
      // C2S_UseSatori at 300 and S2C_UseSatori at 301 are the last pair before two single types
      // break the even/odd run.
      case 300:
        Write((Protocol.C2S_UseSatori)obj, writer);
        return;
      case 301:
        Write((Protocol.S2C_UseSatori)obj, writer);
        return;
      // The nested GachaData type is written through its own overload under key 302. This is the
      // only case here whose bound type is named through an outer type.
      case 302:
        Write((Protocol.S2C_PlayJobGacha.GachaData)obj, writer);
        return;
      // InterruptStageStatusType at 303 is a single type, so the request-even, response-odd
      // pattern shifts by nothing: 304 is still even.
      case 303:
        Write((Protocol.InterruptStageStatusType)obj, writer);
        return;
      // C2S_DeliverItems at 304 and S2C_DeliverItems at 305 resume the even/odd pairing after the
      // two single types at 302 and 303.
      case 304:
        Write((Protocol.C2S_DeliverItems)obj, writer);
        return;
      // S2C_DeliverItems at 305 is the highest of the 306 keys, counting from 0. Its Write runs
      // only when obj casts to that type.
      case 305:
        Write((Protocol.S2C_DeliverItems)obj, writer);
        return;
    }
  }

}
