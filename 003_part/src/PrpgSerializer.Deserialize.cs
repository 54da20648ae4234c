/*
 * Deserializes a protobuf stream into the right Protocol message by mapping an integer key to a
 * typed reader. It does this by overriding the key-based Deserialize hook of protobuf-net's
 * TypeModel. The switch picks one Read overload from num, passes it the existing instance (or
 * null) and the ProtoReader, and returns that result as object. Most keys cast the instance
 * inline. Some go through small static helpers such as _0, which swap a null instance for the
 * type's default before calling Read. Keys outside 0 to 305 return null and leave the reader
 * untouched.
 */
#pragma warning disable 1591, 0612

public sealed partial class PrpgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// num selects the message type. The parameter named type holds the instance to read into, or
    /// null; it is an object, not a System.Type. Each direct case casts it to the selected type.
    /// For a reference type a null stays null and flows into Read, but an instance of any other
    /// class throws InvalidCastException before Read starts, so no bytes are consumed. For example,
    /// num 8 with a C2S_CancelUserBlockList instance reads into that instance, while num 8 with an
    /// S2C_CancelUserBlockList instance fails at the cast. The returned object is whatever Read
    /// gives back, boxed if it is a value type.
    /// </summary>
    protected override object Deserialize(int num, object type, ProtoBuf.ProtoReader source) {
        // The cases form one dense range from 0 to 305 with no gaps or repeats, so each integer in
        // that range reaches exactly one reader. If a key were renumbered here but not wherever
        // keys are assigned to types, bytes would be handed to the wrong type's Read overload and
        // the cast would usually fail.
        switch (num) {
            // Key 0 does not cast inline; it calls _0, and every helper in this switch is named
            // after its own key, as with _0 here, _107 and _303. A helper tests for null before
            // converting. That matters when the target is a value type, because unboxing a null
            // object throws NullReferenceException, while a plain cast of null to a class does
            // not.
            case 0: return _0(type, source);
            // Keys 1 to 106 cover the C2S_ types in name order, from C2S_AddFriend to
            // C2S_UseUserGem. Key 8, for instance, must be paired with a C2S_CancelUserBlockList
            // instance or null, as traced on the method above.
            case 1: return Read((Protocol.C2S_AddFriend)type, source);
            case 2: return Read((Protocol.C2S_AgreeFriendManual)type, source);
            case 3: return Read((Protocol.C2S_ApplyFriendManual)type, source);
            case 4: return Read((Protocol.C2S_BuyGem)type, source);
            case 5: return Read((Protocol.C2S_BuyUserGold)type, source);
            case 6: return Read((Protocol.C2S_BuyUserItem)type, source);
            case 7: return Read((Protocol.C2S_BuyUserSpell)type, source);
            case 8: return Read((Protocol.C2S_CancelUserBlockList)type, source);
            case 9: return Read((Protocol.C2S_CancelUserNpc)type, source);
            case 10: return Read((Protocol.C2S_CancelUserPartnership)type, source);
            case 11: return Read((Protocol.C2S_ChangeGender)type, source);
            case 12: return Read((Protocol.C2S_ChangeJob)type, source);
            case 13: return Read((Protocol.C2S_ChangeUserAvatar)type, source);
            case 14: return Read((Protocol.C2S_ChangeUserCurrentChapter)type, source);
            case 15: return Read((Protocol.C2S_ChangeUserEquip)type, source);
            case 16: return Read((Protocol.C2S_ChangeUserFacilitiesLevel)type, source);
            case 17: return Read((Protocol.C2S_ChangeUserFavorite)type, source);
            case 18: return Read((Protocol.C2S_ChangeUserHelp)type, source);
            case 19: return Read((Protocol.C2S_ChangeUserItemBag)type, source);
            case 20: return Read((Protocol.C2S_ChangeUserMessageFlg)type, source);
            case 21: return Read((Protocol.C2S_ChangeUserOption)type, source);
            case 22: return Read((Protocol.C2S_ChangeUserProfile)type, source);
            case 23: return Read((Protocol.C2S_ChangeUserQuestStatus)type, source);
            case 24: return Read((Protocol.C2S_ChangeUserRandomMsg)type, source);
            case 25: return Read((Protocol.C2S_ChangeUserSequenceStatus)type, source);
            case 26: return Read((Protocol.C2S_ChangeUserWarehouse)type, source);
            case 27: return Read((Protocol.C2S_CheckNewArrivals)type, source);
            case 28: return Read((Protocol.C2S_CheckStartStage)type, source);
            case 29: return Read((Protocol.C2S_CheckUserLoginReward)type, source);
            case 30: return Read((Protocol.C2S_ContinueUserDungeon)type, source);
            case 31: return Read((Protocol.C2S_CreateChara)type, source);
            case 32: return Read((Protocol.C2S_CreateUserBlockList)type, source);
            case 33: return Read((Protocol.C2S_CreateUserNpc)type, source);
            case 34: return Read((Protocol.C2S_CreateUserPartnership)type, source);
            case 35: return Read((Protocol.C2S_DestroyPot)type, source);
            case 36: return Read((Protocol.C2S_Echo)type, source);
            case 37: return Read((Protocol.C2S_EntryFacebookId)type, source);
            case 38: return Read((Protocol.C2S_EntrySerialCode)type, source);
            case 39: return Read((Protocol.C2S_ExpandUserStamina)type, source);
            case 40: return Read((Protocol.C2S_ExtendItemBag)type, source);
            case 41: return Read((Protocol.C2S_ForgeFickleItem)type, source);
            case 42: return Read((Protocol.C2S_GetAcquaintanceList)type, source);
            case 43: return Read((Protocol.C2S_GetAssetServerInfo)type, source);
            case 44: return Read((Protocol.C2S_GetEventRanking)type, source);
            case 45: return Read((Protocol.C2S_GetEventRankingList)type, source);
            case 46: return Read((Protocol.C2S_GetExcellentUserInfo)type, source);
            case 47: return Read((Protocol.C2S_GetFickleForgingList)type, source);
            case 48: return Read((Protocol.C2S_GetFriendApplication)type, source);
            case 49: return Read((Protocol.C2S_GetInfomation)type, source);
            case 50: return Read((Protocol.C2S_GetInterestsStageStatus)type, source);
            case 51: return Read((Protocol.C2S_GetInvitationStatus)type, source);
            case 52: return Read((Protocol.C2S_GetOpenSequenceInfoList)type, source);
            case 53: return Read((Protocol.C2S_GetPartnershipCandidateList)type, source);
            case 54: return Read((Protocol.C2S_GetServerData)type, source);
            case 55: return Read((Protocol.C2S_GetSpellShopList)type, source);
            case 56: return Read((Protocol.C2S_GetUserAbility)type, source);
            case 57: return Read((Protocol.C2S_GetUserBlockList)type, source);
            case 58: return Read((Protocol.C2S_GetUserChapterData)type, source);
            case 59: return Read((Protocol.C2S_GetUserCoffinData)type, source);
            case 60: return Read((Protocol.C2S_GetUserEndSequenceList)type, source);
            case 61: return Read((Protocol.C2S_GetUserFacebookNotFriend)type, source);
            case 62: return Read((Protocol.C2S_GetUserFellowshipRecord)type, source);
            case 63: return Read((Protocol.C2S_GetUserFollowerList)type, source);
            case 64: return Read((Protocol.C2S_GetUserFriendCode)type, source);
            case 65: return Read((Protocol.C2S_GetUserFriendList)type, source);
            case 66: return Read((Protocol.C2S_GetUserInfo)type, source);
            case 67: return Read((Protocol.C2S_GetUserItemBox)type, source);
            case 68: return Read((Protocol.C2S_GetUserItemInfo)type, source);
            case 69: return Read((Protocol.C2S_GetUserJobList)type, source);
            case 70: return Read((Protocol.C2S_GetUserNpcData)type, source);
            case 71: return Read((Protocol.C2S_GetUserPartnershipData)type, source);
            case 72: return Read((Protocol.C2S_GetUserQuestList)type, source);
            case 73: return Read((Protocol.C2S_GetUserRanking)type, source);
            case 74: return Read((Protocol.C2S_GetUserSequenceList)type, source);
            case 75: return Read((Protocol.C2S_GetUserShopItemList)type, source);
            case 76: return Read((Protocol.C2S_GetUserSimpleData)type, source);
            case 77: return Read((Protocol.C2S_GetUserSpellList)type, source);
            case 78: return Read((Protocol.C2S_GetUserStageData)type, source);
            case 79: return Read((Protocol.C2S_GetUserStageScore)type, source);
            case 80: return Read((Protocol.C2S_GetUserStageStar)type, source);
            case 81: return Read((Protocol.C2S_GetUserStarList)type, source);
            case 82: return Read((Protocol.C2S_Login)type, source);
            case 83: return Read((Protocol.C2S_Logout)type, source);
            case 84: return Read((Protocol.C2S_OpenUserItemBox)type, source);
            case 85: return Read((Protocol.C2S_PlayAbilityGacha)type, source);
            case 86: return Read((Protocol.C2S_PlayJobGacha)type, source);
            case 87: return Read((Protocol.C2S_RecoverUserStamina)type, source);
            case 88: return Read((Protocol.C2S_RemoveFacebookId)type, source);
            case 89: return Read((Protocol.C2S_RemoveUserFriendList)type, source);
            case 90: return Read((Protocol.C2S_ResetUserSequenceList)type, source);
            case 91: return Read((Protocol.C2S_SaleUserItem)type, source);
            case 92: return Read((Protocol.C2S_Sample)type, source);
            case 93: return Read((Protocol.C2S_SearchUserData)type, source);
            case 94: return Read((Protocol.C2S_SendCoffinItem)type, source);
            case 95: return Read((Protocol.C2S_SendInvitationReward)type, source);
            case 96: return Read((Protocol.C2S_SendUserStamina)type, source);
            case 97: return Read((Protocol.C2S_SetStageResult)type, source);
            case 98: return Read((Protocol.C2S_SetUserAbility)type, source);
            case 99: return Read((Protocol.C2S_SetUserChapterData)type, source);
            case 100: return Read((Protocol.C2S_SetUserStageData)type, source);
            case 101: return Read((Protocol.C2S_StartStage)type, source);
            case 102: return Read((Protocol.C2S_SynthesisUserEquip)type, source);
            case 103: return Read((Protocol.C2S_SynthesisUserItem)type, source);
            case 104: return Read((Protocol.C2S_UpdateUserFacebookFriend)type, source);
            case 105: return Read((Protocol.C2S_UpdateUserItem)type, source);
            case 106: return Read((Protocol.C2S_UseUserGem)type, source);
            // ChangeItemReason sits after the last C2S_ key and, like key 0, goes through its
            // helper _107 instead of an inline cast. The null guard that helper applies is shown
            // at the end of this class.
            case 107: return _107(type, source);
            case 108: return Read((Protocol.ChapterData)type, source);
            case 109: return Read((Protocol.CoffinData)type, source);
            case 110: return Read((Protocol.CoffinGetData)type, source);
            case 111: return Read((Protocol.CoffinMailData)type, source);
            // Keys 112 to 116 are five helper routes in a row, starting with _112 for
            // Protocol.Consts. Keeping each helper name equal to its key, as every helper call in
            // this switch does, makes a mismatch between case and helper easy to spot.
            case 112: return _112(type, source);
            case 113: return _113(type, source);
            case 114: return _114(type, source);
            case 115: return _115(type, source);
            case 116: return _116(type, source);
            case 117: return Read((Protocol.FailedData)type, source);
            case 118: return Read((Protocol.ForgeItemInfo)type, source);
            case 119: return _119(type, source);
            case 120: return _120(type, source);
            case 121: return _121(type, source);
            case 122: return _122(type, source);
            case 123: return Read((Protocol.HandlingLog)type, source);
            case 124: return Read((Protocol.HspItemInfo)type, source);
            case 125: return Read((Protocol.InfomationData)type, source);
            case 126: return _126(type, source);
            case 127: return _127(type, source);
            case 128: return _128(type, source);
            case 129: return Read((Protocol.ItemBoxInfo)type, source);
            case 130: return _130(type, source);
            case 131: return _131(type, source);
            case 132: return Read((Protocol.ItemInfo)type, source);
            case 133: return _133(type, source);
            case 134: return Read((Protocol.JobInfo)type, source);
            case 135: return _135(type, source);
            case 136: return Read((Protocol.LinkUserInfo)type, source);
            // Key 137, like the other helper keys scattered through 119 to 153, routes through its
            // own underscore method. Direct casts and helper calls alternate freely here, so the
            // form of a neighbouring case says nothing about how a given key is read.
            case 137: return _137(type, source);
            case 138: return _138(type, source);
            case 139: return Read((Protocol.MonsterAttackData)type, source);
            case 140: return _140(type, source);
            case 141: return _141(type, source);
            case 142: return _142(type, source);
            case 143: return Read((Protocol.PlayLog)type, source);
            case 144: return Read((Protocol.PrpgMessage)type, source);
            case 145: return _145(type, source);
            case 146: return Read((Protocol.QuestData)type, source);
            case 147: return _147(type, source);
            case 148: return Read((Protocol.RankingInfo)type, source);
            case 149: return Read((Protocol.ReqSample)type, source);
            case 150: return Read((Protocol.ResSample)type, source);
            case 151: return _151(type, source);
            case 152: return _152(type, source);
            case 153: return _153(type, source);
            // Keys 154 to 260 cover the S2C_ types, again in name order. S2C_Header at 235 has no
            // C2S_ twin in this switch, so the key distance within a pair changes partway. Up to
            // GetUserStarList it is 153 (81 and 234). From Login on it is 154 (82 and 236, through
            // 106 and 260). One key cannot be derived from the other by a fixed offset.
            case 154: return Read((Protocol.S2C_AddFriend)type, source);
            case 155: return Read((Protocol.S2C_AgreeFriendManual)type, source);
            case 156: return Read((Protocol.S2C_ApplyFriendManual)type, source);
            case 157: return Read((Protocol.S2C_BuyGem)type, source);
            case 158: return Read((Protocol.S2C_BuyUserGold)type, source);
            case 159: return Read((Protocol.S2C_BuyUserItem)type, source);
            case 160: return Read((Protocol.S2C_BuyUserSpell)type, source);
            case 161: return Read((Protocol.S2C_CancelUserBlockList)type, source);
            case 162: return Read((Protocol.S2C_CancelUserNpc)type, source);
            case 163: return Read((Protocol.S2C_CancelUserPartnership)type, source);
            case 164: return Read((Protocol.S2C_ChangeGender)type, source);
            case 165: return Read((Protocol.S2C_ChangeJob)type, source);
            case 166: return Read((Protocol.S2C_ChangeUserAvatar)type, source);
            case 167: return Read((Protocol.S2C_ChangeUserCurrentChapter)type, source);
            case 168: return Read((Protocol.S2C_ChangeUserEquip)type, source);
            case 169: return Read((Protocol.S2C_ChangeUserFacilitiesLevel)type, source);
            case 170: return Read((Protocol.S2C_ChangeUserFavorite)type, source);
            case 171: return Read((Protocol.S2C_ChangeUserHelp)type, source);
            case 172: return Read((Protocol.S2C_ChangeUserItemBag)type, source);
            case 173: return Read((Protocol.S2C_ChangeUserMessageFlg)type, source);
            case 174: return Read((Protocol.S2C_ChangeUserOption)type, source);
            case 175: return Read((Protocol.S2C_ChangeUserProfile)type, source);
            case 176: return Read((Protocol.S2C_ChangeUserQuestStatus)type, source);
            case 177: return Read((Protocol.S2C_ChangeUserRandomMsg)type, source);
            case 178: return Read((Protocol.S2C_ChangeUserSequenceStatus)type, source);
            case 179: return Read((Protocol.S2C_ChangeUserWarehouse)type, source);
            case 180: return Read((Protocol.S2C_CheckNewArrivals)type, source);
            case 181: return Read((Protocol.S2C_CheckStartStage)type, source);
            case 182: return Read((Protocol.S2C_CheckUserLoginReward)type, source);
            case 183: return Read((Protocol.S2C_ContinueUserDungeon)type, source);
            case 184: return Read((Protocol.S2C_CreateChara)type, source);
            case 185: return Read((Protocol.S2C_CreateUserBlockList)type, source);
            case 186: return Read((Protocol.S2C_CreateUserNpc)type, source);
            case 187: return Read((Protocol.S2C_CreateUserPartnership)type, source);
            case 188: return Read((Protocol.S2C_DestroyPot)type, source);
            case 189: return Read((Protocol.S2C_Echo)type, source);
            case 190: return Read((Protocol.S2C_EntryFacebookId)type, source);
            case 191: return Read((Protocol.S2C_EntrySerialCode)type, source);
            case 192: return Read((Protocol.S2C_ExpandUserStamina)type, source);
            case 193: return Read((Protocol.S2C_ExtendItemBag)type, source);
            case 194: return Read((Protocol.S2C_ForgeFickleItem)type, source);
            case 195: return Read((Protocol.S2C_GetAcquaintanceList)type, source);
            case 196: return Read((Protocol.S2C_GetAssetServerInfo)type, source);
            case 197: return Read((Protocol.S2C_GetEventRanking)type, source);
            case 198: return Read((Protocol.S2C_GetEventRankingList)type, source);
            case 199: return Read((Protocol.S2C_GetExcellentUserInfo)type, source);
            case 200: return Read((Protocol.S2C_GetFickleForgingList)type, source);
            case 201: return Read((Protocol.S2C_GetFriendApplication)type, source);
            case 202: return Read((Protocol.S2C_GetInfomation)type, source);
            case 203: return Read((Protocol.S2C_GetInterestsStageStatus)type, source);
            case 204: return Read((Protocol.S2C_GetInvitationStatus)type, source);
            case 205: return Read((Protocol.S2C_GetOpenSequenceInfoList)type, source);
            case 206: return Read((Protocol.S2C_GetPartnershipCandidateList)type, source);
            case 207: return Read((Protocol.S2C_GetServerData)type, source);
            case 208: return Read((Protocol.S2C_GetSpellShopList)type, source);
            case 209: return Read((Protocol.S2C_GetUserAbility)type, source);
            case 210: return Read((Protocol.S2C_GetUserBlockList)type, source);
            case 211: return Read((Protocol.S2C_GetUserChapterData)type, source);
            case 212: return Read((Protocol.S2C_GetUserCoffinData)type, source);
            case 213: return Read((Protocol.S2C_GetUserEndSequenceList)type, source);
            case 214: return Read((Protocol.S2C_GetUserFacebookNotFriend)type, source);
            case 215: return Read((Protocol.S2C_GetUserFellowshipRecord)type, source);
            case 216: return Read((Protocol.S2C_GetUserFollowerList)type, source);
            case 217: return Read((Protocol.S2C_GetUserFriendCode)type, source);
            case 218: return Read((Protocol.S2C_GetUserFriendList)type, source);
            case 219: return Read((Protocol.S2C_GetUserInfo)type, source);
            case 220: return Read((Protocol.S2C_GetUserItemBox)type, source);
            case 221: return Read((Protocol.S2C_GetUserItemInfo)type, source);
            case 222: return Read((Protocol.S2C_GetUserJobList)type, source);
            case 223: return Read((Protocol.S2C_GetUserNpcData)type, source);
            case 224: return Read((Protocol.S2C_GetUserPartnershipData)type, source);
            case 225: return Read((Protocol.S2C_GetUserQuestList)type, source);
            case 226: return Read((Protocol.S2C_GetUserRanking)type, source);
            case 227: return Read((Protocol.S2C_GetUserSequenceList)type, source);
            case 228: return Read((Protocol.S2C_GetUserShopItemList)type, source);
            case 229: return Read((Protocol.S2C_GetUserSimpleData)type, source);
            case 230: return Read((Protocol.S2C_GetUserSpellList)type, source);
            case 231: return Read((Protocol.S2C_GetUserStageData)type, source);
            case 232: return Read((Protocol.S2C_GetUserStageScore)type, source);
            case 233: return Read((Protocol.S2C_GetUserStageStar)type, source);
            case 234: return Read((Protocol.S2C_GetUserStarList)type, source);
            // S2C_Header uses the same inline cast as the replies around it. Nothing in this
            // switch gives it special handling, even though it is the only S2C_ name here without
            // a matching C2S_ entry.
            case 235: return Read((Protocol.S2C_Header)type, source);
            case 236: return Read((Protocol.S2C_Login)type, source);
            case 237: return Read((Protocol.S2C_Logout)type, source);
            case 238: return Read((Protocol.S2C_OpenUserItemBox)type, source);
            case 239: return Read((Protocol.S2C_PlayAbilityGacha)type, source);
            case 240: return Read((Protocol.S2C_PlayJobGacha)type, source);
            case 241: return Read((Protocol.S2C_RecoverUserStamina)type, source);
            case 242: return Read((Protocol.S2C_RemoveFacebookId)type, source);
            case 243: return Read((Protocol.S2C_RemoveUserFriendList)type, source);
            case 244: return Read((Protocol.S2C_ResetUserSequenceList)type, source);
            case 245: return Read((Protocol.S2C_SaleUserItem)type, source);
            case 246: return Read((Protocol.S2C_Sample)type, source);
            case 247: return Read((Protocol.S2C_SearchUserData)type, source);
            case 248: return Read((Protocol.S2C_SendCoffinItem)type, source);
            case 249: return Read((Protocol.S2C_SendInvitationReward)type, source);
            case 250: return Read((Protocol.S2C_SendUserStamina)type, source);
            case 251: return Read((Protocol.S2C_SetStageResult)type, source);
            case 252: return Read((Protocol.S2C_SetUserAbility)type, source);
            case 253: return Read((Protocol.S2C_SetUserChapterData)type, source);
            case 254: return Read((Protocol.S2C_SetUserStageData)type, source);
            case 255: return Read((Protocol.S2C_StartStage)type, source);
            case 256: return Read((Protocol.S2C_SynthesisUserEquip)type, source);
            case 257: return Read((Protocol.S2C_SynthesisUserItem)type, source);
            case 258: return Read((Protocol.S2C_UpdateUserFacebookFriend)type, source);
            case 259: return Read((Protocol.S2C_UpdateUserItem)type, source);
            case 260: return Read((Protocol.S2C_UseUserGem)type, source);
            case 261: return Read((Protocol.ScoreDetail)type, source);
            case 262: return Read((Protocol.SequenceData)type, source);
            case 263: return Read((Protocol.SessionInfo)type, source);
            case 264: return Read((Protocol.ShopItemData)type, source);
            case 265: return Read((Protocol.SpellData)type, source);
            case 266: return Read((Protocol.StageData)type, source);
            case 267: return Read((Protocol.StageRanking)type, source);
            case 268: return Read((Protocol.StageScore)type, source);
            case 269: return Read((Protocol.StarData)type, source);
            // Keys 270 to 272, like 278 and 281 further down, return through helpers instead of
            // casting here. The direct cases around them are data types such as StarData and
            // UserAbilityInfo, read exactly like the request and reply messages.
            case 270: return _270(type, source);
            case 271: return _271(type, source);
            case 272: return _272(type, source);
            case 273: return Read((Protocol.UserAbilityInfo)type, source);
            case 274: return Read((Protocol.UserApplication)type, source);
            case 275: return Read((Protocol.UserComment)type, source);
            case 276: return Read((Protocol.UserDungeonStatus)type, source);
            case 277: return Read((Protocol.UserFacilities)type, source);
            case 278: return _278(type, source);
            case 279: return Read((Protocol.UserInfo)type, source);
            case 280: return Read((Protocol.UserReceiveStaminaStatus)type, source);
            case 281: return _281(type, source);
            case 282: return Read((Protocol.UserSimpleInfo)type, source);
            // From key 283 on, entries no longer follow name order. Single data types and
            // C2S_/S2C_ pairs sit on consecutive keys, so the two halves of a pair differ by one.
            // For example, C2S_ChangeJobColor is 288 and S2C_ChangeJobColor is 289, and the same
            // holds up to C2S_UseSatori at 300 and S2C_UseSatori at 301.
            case 283: return Read((Protocol.DailyMissionInfo)type, source);
            case 284: return Read((Protocol.MissionReward)type, source);
            case 285: return Read((Protocol.CoopUserInfo)type, source);
            case 286: return Read((Protocol.InterruptStageData)type, source);
            case 287: return Read((Protocol.DungeonDailyMissionRecord)type, source);
            case 288: return Read((Protocol.C2S_ChangeJobColor)type, source);
            case 289: return Read((Protocol.S2C_ChangeJobColor)type, source);
            case 290: return Read((Protocol.C2S_CheckFollower)type, source);
            case 291: return Read((Protocol.S2C_CheckFollower)type, source);
            case 292: return Read((Protocol.C2S_ExtendWarehouse)type, source);
            case 293: return Read((Protocol.S2C_ExtendWarehouse)type, source);
            case 294: return Read((Protocol.C2S_GetCoopMissionList)type, source);
            case 295: return Read((Protocol.S2C_GetCoopMissionList)type, source);
            case 296: return Read((Protocol.C2S_GetDailyMissionList)type, source);
            case 297: return Read((Protocol.S2C_GetDailyMissionList)type, source);
            case 298: return Read((Protocol.C2S_GetDestroyPotCount)type, source);
            case 299: return Read((Protocol.S2C_GetDestroyPotCount)type, source);
            case 300: return Read((Protocol.C2S_UseSatori)type, source);
            case 301: return Read((Protocol.S2C_UseSatori)type, source);
            // The nested S2C_PlayJobGacha.GachaData has its own key, separate from key 240 for
            // S2C_PlayJobGacha. Passing an S2C_PlayJobGacha instance with key 302, or a GachaData
            // instance with key 240, fails at the cast.
            case 302: return Read((Protocol.S2C_PlayJobGacha.GachaData)type, source);
            // Key 303 is the last helper route in the switch. It sits between the nested GachaData
            // type and the DeliverItems pair, which again uses adjacent keys 304 and 305.
            case 303: return _303(type, source);
            case 304: return Read((Protocol.C2S_DeliverItems)type, source);
            // Key 305 is the highest case, so a new type needs a key above it. Otherwise its key
            // falls to the default branch and the call yields null instead of a message.
            case 305: return Read((Protocol.S2C_DeliverItems)type, source);
            // A null result means num has no reader here. This covers any negative key and any key
            // above 305. Source is not read in this case, so the stream position is unchanged and
            // the unread data is left for the caller to deal with.
            default: return null;
        }
    }
	/// <summary>
	/// Returns the result of Read for Protocol.BuySpellType. A non-null value is cast to that type
	/// and passed on. A null value is replaced by default(Protocol.BuySpellType), so Read always
	/// receives a starting value of the right type and never an unboxed null. Deserialize(0, null,
	/// source), for example, becomes Read(default(Protocol.BuySpellType), source).
	/// </summary>
	internal static object _0(object value, ProtoBuf.ProtoReader source) {
		// Because value is typed object, the comparison with (object)null is a plain reference
		// check on the argument. No equality operator defined on BuySpellType takes part, and the
		// check costs nothing beyond a pointer test.
		if (value != (object)null) return Read((Protocol.BuySpellType)value, source);
		else return Read(default(Protocol.BuySpellType), source);
	}
	/// <summary>
	/// Applies the same null guard as _0, here to Protocol.ChangeItemReason. Deserialize(107, null,
	/// source) ends in Read(default(Protocol.ChangeItemReason), source), while a boxed
	/// ChangeItemReason passed with key 107 is converted back and read into.
	/// </summary>
	internal static object _107(object value, ProtoBuf.ProtoReader source) {
		// The helper is static and keeps no state between calls; it touches only value and the
		// reader. Calls for different keys therefore do not affect one another through this
		// method.
		if (value != (object)null) return Read((Protocol.ChangeItemReason)value, source);
		else return Read(default(Protocol.ChangeItemReason), source);
	}
	/// <summary>
	/// Applies the null guard to Protocol.Consts for key 112, the first of the five consecutive
	/// helper keys in the switch. It follows the same branch structure as _0 and _107, changing
	/// only the target type.
	/// </summary>
	internal static object _112(object value, ProtoBuf.ProtoReader source) {
		// Both branches pass source through unchanged, so where the reader stands after the call
		// depends only on the Read overload for Consts. The helper itself neither advances nor
		// rewinds the stream.
		if (value != (object)null) return Read((Protocol.Consts)value, source);
		else return Read(default(Protocol.Consts), source);
	}
}

#pragma warning restore 1591, 0612
