/*
 * Gives a list of Protocol types fixed slot numbers from 0 to 305, and provides object-typed
 * wrappers that each read one of those types through a typed Read overload. The static constructor
 * fills knownTypes once, before any static member of PrpgSerializer is used, so later lookups see
 * the whole table. Each _N wrapper is named after the knownTypes slot of the type it handles. It
 * takes the current value as object, casts it back to that type or uses the type's default when it
 * is null, and passes it with the same ProtoReader to Read. Because every wrapper shares the same
 * (object, ProtoReader) to object signature, callers can treat them alike without knowing the
 * concrete type.
 */
using System;
using Protocol;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using System.Collections.Generic;
public sealed partial class PrpgSerializer : TypeModel
{
	/// <summary>
	/// Maps each protocol type to its slot number. The capacity of 306 equals the number of entries
	/// added below (slots 0 through 305), so filling the table never forces a resize. Adding more
	/// types still works, but the dictionary regrows once it passes this capacity.
	/// </summary>
	private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes = new global::System.Collections.Generic.Dictionary<global::System.Type, int>(306);
	/// <summary>
	/// Runs once, before the first use of any static member of PrpgSerializer or its first
	/// instance, so the table is complete before anything reads it. Dictionary.Add throws on a key
	/// already present. An exception thrown here surfaces as a TypeInitializationException that
	/// leaves the whole class unusable, so each type may be listed only once. Slot numbers are not
	/// checked for repeats: two types given the same number would both be accepted without error.
	/// </summary>
	static PrpgSerializer()
	{
		// Slots run from 0 to 305 with no gaps or repeats. A lookup returns the number given here,
		// not the line's position, so reordering lines changes nothing as long as each type keeps
		// its number.
		knownTypes.Add(typeof(Protocol.BuySpellType), 0);
		// Slots 1 through 106 hold the C2S_ request types, and their S2C_ counterparts fill 154
		// through 260 in the same name order. For example, C2S_AddFriend is 1 and S2C_AddFriend is
		// 154, an offset of 153.
		knownTypes.Add(typeof(Protocol.C2S_AddFriend), 1);
		knownTypes.Add(typeof(Protocol.C2S_AgreeFriendManual), 2);
		knownTypes.Add(typeof(Protocol.C2S_ApplyFriendManual), 3);
		knownTypes.Add(typeof(Protocol.C2S_BuyGem), 4);
		knownTypes.Add(typeof(Protocol.C2S_BuyUserGold), 5);
		knownTypes.Add(typeof(Protocol.C2S_BuyUserItem), 6);
		knownTypes.Add(typeof(Protocol.C2S_BuyUserSpell), 7);
		knownTypes.Add(typeof(Protocol.C2S_CancelUserBlockList), 8);
		knownTypes.Add(typeof(Protocol.C2S_CancelUserNpc), 9);
		knownTypes.Add(typeof(Protocol.C2S_CancelUserPartnership), 10);
		knownTypes.Add(typeof(Protocol.C2S_ChangeGender), 11);
		knownTypes.Add(typeof(Protocol.C2S_ChangeJob), 12);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserAvatar), 13);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserCurrentChapter), 14);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserEquip), 15);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserFacilitiesLevel), 16);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserFavorite), 17);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserHelp), 18);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserItemBag), 19);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserMessageFlg), 20);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserOption), 21);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserProfile), 22);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserQuestStatus), 23);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserRandomMsg), 24);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserSequenceStatus), 25);
		knownTypes.Add(typeof(Protocol.C2S_ChangeUserWarehouse), 26);
		knownTypes.Add(typeof(Protocol.C2S_CheckNewArrivals), 27);
		knownTypes.Add(typeof(Protocol.C2S_CheckStartStage), 28);
		knownTypes.Add(typeof(Protocol.C2S_CheckUserLoginReward), 29);
		knownTypes.Add(typeof(Protocol.C2S_ContinueUserDungeon), 30);
		knownTypes.Add(typeof(Protocol.C2S_CreateChara), 31);
		knownTypes.Add(typeof(Protocol.C2S_CreateUserBlockList), 32);
		knownTypes.Add(typeof(Protocol.C2S_CreateUserNpc), 33);
		knownTypes.Add(typeof(Protocol.C2S_CreateUserPartnership), 34);
		knownTypes.Add(typeof(Protocol.C2S_DestroyPot), 35);
		knownTypes.Add(typeof(Protocol.C2S_Echo), 36);
		knownTypes.Add(typeof(Protocol.C2S_EntryFacebookId), 37);
		knownTypes.Add(typeof(Protocol.C2S_EntrySerialCode), 38);
		knownTypes.Add(typeof(Protocol.C2S_ExpandUserStamina), 39);
		knownTypes.Add(typeof(Protocol.C2S_ExtendItemBag), 40);
		knownTypes.Add(typeof(Protocol.C2S_ForgeFickleItem), 41);
		knownTypes.Add(typeof(Protocol.C2S_GetAcquaintanceList), 42);
		knownTypes.Add(typeof(Protocol.C2S_GetAssetServerInfo), 43);
		knownTypes.Add(typeof(Protocol.C2S_GetEventRanking), 44);
		knownTypes.Add(typeof(Protocol.C2S_GetEventRankingList), 45);
		knownTypes.Add(typeof(Protocol.C2S_GetExcellentUserInfo), 46);
		knownTypes.Add(typeof(Protocol.C2S_GetFickleForgingList), 47);
		knownTypes.Add(typeof(Protocol.C2S_GetFriendApplication), 48);
		knownTypes.Add(typeof(Protocol.C2S_GetInfomation), 49);
		knownTypes.Add(typeof(Protocol.C2S_GetInterestsStageStatus), 50);
		knownTypes.Add(typeof(Protocol.C2S_GetInvitationStatus), 51);
		knownTypes.Add(typeof(Protocol.C2S_GetOpenSequenceInfoList), 52);
		knownTypes.Add(typeof(Protocol.C2S_GetPartnershipCandidateList), 53);
		knownTypes.Add(typeof(Protocol.C2S_GetServerData), 54);
		knownTypes.Add(typeof(Protocol.C2S_GetSpellShopList), 55);
		knownTypes.Add(typeof(Protocol.C2S_GetUserAbility), 56);
		knownTypes.Add(typeof(Protocol.C2S_GetUserBlockList), 57);
		knownTypes.Add(typeof(Protocol.C2S_GetUserChapterData), 58);
		knownTypes.Add(typeof(Protocol.C2S_GetUserCoffinData), 59);
		knownTypes.Add(typeof(Protocol.C2S_GetUserEndSequenceList), 60);
		knownTypes.Add(typeof(Protocol.C2S_GetUserFacebookNotFriend), 61);
		knownTypes.Add(typeof(Protocol.C2S_GetUserFellowshipRecord), 62);
		knownTypes.Add(typeof(Protocol.C2S_GetUserFollowerList), 63);
		knownTypes.Add(typeof(Protocol.C2S_GetUserFriendCode), 64);
		knownTypes.Add(typeof(Protocol.C2S_GetUserFriendList), 65);
		knownTypes.Add(typeof(Protocol.C2S_GetUserInfo), 66);
		knownTypes.Add(typeof(Protocol.C2S_GetUserItemBox), 67);
		knownTypes.Add(typeof(Protocol.C2S_GetUserItemInfo), 68);
		knownTypes.Add(typeof(Protocol.C2S_GetUserJobList), 69);
		knownTypes.Add(typeof(Protocol.C2S_GetUserNpcData), 70);
		knownTypes.Add(typeof(Protocol.C2S_GetUserPartnershipData), 71);
		knownTypes.Add(typeof(Protocol.C2S_GetUserQuestList), 72);
		knownTypes.Add(typeof(Protocol.C2S_GetUserRanking), 73);
		knownTypes.Add(typeof(Protocol.C2S_GetUserSequenceList), 74);
		knownTypes.Add(typeof(Protocol.C2S_GetUserShopItemList), 75);
		knownTypes.Add(typeof(Protocol.C2S_GetUserSimpleData), 76);
		knownTypes.Add(typeof(Protocol.C2S_GetUserSpellList), 77);
		knownTypes.Add(typeof(Protocol.C2S_GetUserStageData), 78);
		knownTypes.Add(typeof(Protocol.C2S_GetUserStageScore), 79);
		knownTypes.Add(typeof(Protocol.C2S_GetUserStageStar), 80);
		knownTypes.Add(typeof(Protocol.C2S_GetUserStarList), 81);
		knownTypes.Add(typeof(Protocol.C2S_Login), 82);
		knownTypes.Add(typeof(Protocol.C2S_Logout), 83);
		knownTypes.Add(typeof(Protocol.C2S_OpenUserItemBox), 84);
		knownTypes.Add(typeof(Protocol.C2S_PlayAbilityGacha), 85);
		knownTypes.Add(typeof(Protocol.C2S_PlayJobGacha), 86);
		knownTypes.Add(typeof(Protocol.C2S_RecoverUserStamina), 87);
		knownTypes.Add(typeof(Protocol.C2S_RemoveFacebookId), 88);
		knownTypes.Add(typeof(Protocol.C2S_RemoveUserFriendList), 89);
		knownTypes.Add(typeof(Protocol.C2S_ResetUserSequenceList), 90);
		knownTypes.Add(typeof(Protocol.C2S_SaleUserItem), 91);
		knownTypes.Add(typeof(Protocol.C2S_Sample), 92);
		knownTypes.Add(typeof(Protocol.C2S_SearchUserData), 93);
		knownTypes.Add(typeof(Protocol.C2S_SendCoffinItem), 94);
		knownTypes.Add(typeof(Protocol.C2S_SendInvitationReward), 95);
		knownTypes.Add(typeof(Protocol.C2S_SendUserStamina), 96);
		knownTypes.Add(typeof(Protocol.C2S_SetStageResult), 97);
		knownTypes.Add(typeof(Protocol.C2S_SetUserAbility), 98);
		knownTypes.Add(typeof(Protocol.C2S_SetUserChapterData), 99);
		knownTypes.Add(typeof(Protocol.C2S_SetUserStageData), 100);
		knownTypes.Add(typeof(Protocol.C2S_StartStage), 101);
		knownTypes.Add(typeof(Protocol.C2S_SynthesisUserEquip), 102);
		knownTypes.Add(typeof(Protocol.C2S_SynthesisUserItem), 103);
		knownTypes.Add(typeof(Protocol.C2S_UpdateUserFacebookFriend), 104);
		knownTypes.Add(typeof(Protocol.C2S_UpdateUserItem), 105);
		knownTypes.Add(typeof(Protocol.C2S_UseUserGem), 106);
		// Slots 107 to 153 hold types shared across messages. Some of them get a reader wrapper
		// below, such as CriticalCode at 113, and others do not, such as ChapterData at 108.
		knownTypes.Add(typeof(Protocol.ChangeItemReason), 107);
		knownTypes.Add(typeof(Protocol.ChapterData), 108);
		knownTypes.Add(typeof(Protocol.CoffinData), 109);
		knownTypes.Add(typeof(Protocol.CoffinGetData), 110);
		knownTypes.Add(typeof(Protocol.CoffinMailData), 111);
		knownTypes.Add(typeof(Protocol.Consts), 112);
		// CriticalCode sits at 113, which is why its reader below is named _113; looking up
		// typeof(Protocol.CriticalCode) in knownTypes returns 113.
		knownTypes.Add(typeof(Protocol.CriticalCode), 113);
		knownTypes.Add(typeof(Protocol.DungeonBuyType), 114);
		knownTypes.Add(typeof(Protocol.FacilitiesType), 115);
		knownTypes.Add(typeof(Protocol.Failed_reason), 116);
		knownTypes.Add(typeof(Protocol.FailedData), 117);
		knownTypes.Add(typeof(Protocol.ForgeItemInfo), 118);
		knownTypes.Add(typeof(Protocol.ForgingType), 119);
		knownTypes.Add(typeof(Protocol.FriendType), 120);
		knownTypes.Add(typeof(Protocol.GameProgressStatusType), 121);
		knownTypes.Add(typeof(Protocol.GenderType), 122);
		knownTypes.Add(typeof(Protocol.HandlingLog), 123);
		knownTypes.Add(typeof(Protocol.HspItemInfo), 124);
		knownTypes.Add(typeof(Protocol.InfomationData), 125);
		knownTypes.Add(typeof(Protocol.InfomationType), 126);
		knownTypes.Add(typeof(Protocol.InventoryType), 127);
		knownTypes.Add(typeof(Protocol.InvitationStatusType), 128);
		knownTypes.Add(typeof(Protocol.ItemBoxInfo), 129);
		knownTypes.Add(typeof(Protocol.ItemBoxType), 130);
		knownTypes.Add(typeof(Protocol.ItemCategory), 131);
		knownTypes.Add(typeof(Protocol.ItemInfo), 132);
		knownTypes.Add(typeof(Protocol.ItemType), 133);
		knownTypes.Add(typeof(Protocol.JobInfo), 134);
		knownTypes.Add(typeof(Protocol.LanguageType), 135);
		knownTypes.Add(typeof(Protocol.LinkUserInfo), 136);
		knownTypes.Add(typeof(Protocol.MapFlag), 137);
		knownTypes.Add(typeof(Protocol.MapState), 138);
		knownTypes.Add(typeof(Protocol.MonsterAttackData), 139);
		knownTypes.Add(typeof(Protocol.PartnerSelectType), 140);
		knownTypes.Add(typeof(Protocol.PayType), 141);
		knownTypes.Add(typeof(Protocol.PlatformType), 142);
		knownTypes.Add(typeof(Protocol.PlayLog), 143);
		knownTypes.Add(typeof(Protocol.PrpgMessage), 144);
		// PrpgMessage and PrpgMessageID are separate keys in adjacent slots, 144 and 145; only
		// slot 145 has a wrapper below (_145).
		knownTypes.Add(typeof(Protocol.PrpgMessageID), 145);
		knownTypes.Add(typeof(Protocol.QuestData), 146);
		knownTypes.Add(typeof(Protocol.QuestStatusType), 147);
		knownTypes.Add(typeof(Protocol.RankingInfo), 148);
		knownTypes.Add(typeof(Protocol.ReqSample), 149);
		knownTypes.Add(typeof(Protocol.ResSample), 150);
		knownTypes.Add(typeof(Protocol.ResultCode), 151);
		knownTypes.Add(typeof(Protocol.ResultDungeon), 152);
		knownTypes.Add(typeof(Protocol.ResultDungeonSituation), 153);
		knownTypes.Add(typeof(Protocol.S2C_AddFriend), 154);
		knownTypes.Add(typeof(Protocol.S2C_AgreeFriendManual), 155);
		knownTypes.Add(typeof(Protocol.S2C_ApplyFriendManual), 156);
		knownTypes.Add(typeof(Protocol.S2C_BuyGem), 157);
		knownTypes.Add(typeof(Protocol.S2C_BuyUserGold), 158);
		knownTypes.Add(typeof(Protocol.S2C_BuyUserItem), 159);
		knownTypes.Add(typeof(Protocol.S2C_BuyUserSpell), 160);
		knownTypes.Add(typeof(Protocol.S2C_CancelUserBlockList), 161);
		knownTypes.Add(typeof(Protocol.S2C_CancelUserNpc), 162);
		knownTypes.Add(typeof(Protocol.S2C_CancelUserPartnership), 163);
		knownTypes.Add(typeof(Protocol.S2C_ChangeGender), 164);
		knownTypes.Add(typeof(Protocol.S2C_ChangeJob), 165);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserAvatar), 166);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserCurrentChapter), 167);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserEquip), 168);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserFacilitiesLevel), 169);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserFavorite), 170);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserHelp), 171);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserItemBag), 172);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserMessageFlg), 173);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserOption), 174);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserProfile), 175);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserQuestStatus), 176);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserRandomMsg), 177);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserSequenceStatus), 178);
		knownTypes.Add(typeof(Protocol.S2C_ChangeUserWarehouse), 179);
		knownTypes.Add(typeof(Protocol.S2C_CheckNewArrivals), 180);
		knownTypes.Add(typeof(Protocol.S2C_CheckStartStage), 181);
		knownTypes.Add(typeof(Protocol.S2C_CheckUserLoginReward), 182);
		knownTypes.Add(typeof(Protocol.S2C_ContinueUserDungeon), 183);
		knownTypes.Add(typeof(Protocol.S2C_CreateChara), 184);
		knownTypes.Add(typeof(Protocol.S2C_CreateUserBlockList), 185);
		knownTypes.Add(typeof(Protocol.S2C_CreateUserNpc), 186);
		knownTypes.Add(typeof(Protocol.S2C_CreateUserPartnership), 187);
		knownTypes.Add(typeof(Protocol.S2C_DestroyPot), 188);
		knownTypes.Add(typeof(Protocol.S2C_Echo), 189);
		knownTypes.Add(typeof(Protocol.S2C_EntryFacebookId), 190);
		knownTypes.Add(typeof(Protocol.S2C_EntrySerialCode), 191);
		knownTypes.Add(typeof(Protocol.S2C_ExpandUserStamina), 192);
		knownTypes.Add(typeof(Protocol.S2C_ExtendItemBag), 193);
		knownTypes.Add(typeof(Protocol.S2C_ForgeFickleItem), 194);
		knownTypes.Add(typeof(Protocol.S2C_GetAcquaintanceList), 195);
		knownTypes.Add(typeof(Protocol.S2C_GetAssetServerInfo), 196);
		knownTypes.Add(typeof(Protocol.S2C_GetEventRanking), 197);
		knownTypes.Add(typeof(Protocol.S2C_GetEventRankingList), 198);
		knownTypes.Add(typeof(Protocol.S2C_GetExcellentUserInfo), 199);
		knownTypes.Add(typeof(Protocol.S2C_GetFickleForgingList), 200);
		knownTypes.Add(typeof(Protocol.S2C_GetFriendApplication), 201);
		knownTypes.Add(typeof(Protocol.S2C_GetInfomation), 202);
		knownTypes.Add(typeof(Protocol.S2C_GetInterestsStageStatus), 203);
		knownTypes.Add(typeof(Protocol.S2C_GetInvitationStatus), 204);
		knownTypes.Add(typeof(Protocol.S2C_GetOpenSequenceInfoList), 205);
		knownTypes.Add(typeof(Protocol.S2C_GetPartnershipCandidateList), 206);
		knownTypes.Add(typeof(Protocol.S2C_GetServerData), 207);
		knownTypes.Add(typeof(Protocol.S2C_GetSpellShopList), 208);
		knownTypes.Add(typeof(Protocol.S2C_GetUserAbility), 209);
		knownTypes.Add(typeof(Protocol.S2C_GetUserBlockList), 210);
		knownTypes.Add(typeof(Protocol.S2C_GetUserChapterData), 211);
		knownTypes.Add(typeof(Protocol.S2C_GetUserCoffinData), 212);
		knownTypes.Add(typeof(Protocol.S2C_GetUserEndSequenceList), 213);
		knownTypes.Add(typeof(Protocol.S2C_GetUserFacebookNotFriend), 214);
		knownTypes.Add(typeof(Protocol.S2C_GetUserFellowshipRecord), 215);
		knownTypes.Add(typeof(Protocol.S2C_GetUserFollowerList), 216);
		knownTypes.Add(typeof(Protocol.S2C_GetUserFriendCode), 217);
		knownTypes.Add(typeof(Protocol.S2C_GetUserFriendList), 218);
		knownTypes.Add(typeof(Protocol.S2C_GetUserInfo), 219);
		knownTypes.Add(typeof(Protocol.S2C_GetUserItemBox), 220);
		knownTypes.Add(typeof(Protocol.S2C_GetUserItemInfo), 221);
		knownTypes.Add(typeof(Protocol.S2C_GetUserJobList), 222);
		knownTypes.Add(typeof(Protocol.S2C_GetUserNpcData), 223);
		knownTypes.Add(typeof(Protocol.S2C_GetUserPartnershipData), 224);
		knownTypes.Add(typeof(Protocol.S2C_GetUserQuestList), 225);
		knownTypes.Add(typeof(Protocol.S2C_GetUserRanking), 226);
		knownTypes.Add(typeof(Protocol.S2C_GetUserSequenceList), 227);
		knownTypes.Add(typeof(Protocol.S2C_GetUserShopItemList), 228);
		knownTypes.Add(typeof(Protocol.S2C_GetUserSimpleData), 229);
		knownTypes.Add(typeof(Protocol.S2C_GetUserSpellList), 230);
		knownTypes.Add(typeof(Protocol.S2C_GetUserStageData), 231);
		knownTypes.Add(typeof(Protocol.S2C_GetUserStageScore), 232);
		knownTypes.Add(typeof(Protocol.S2C_GetUserStageStar), 233);
		knownTypes.Add(typeof(Protocol.S2C_GetUserStarList), 234);
		// S2C_Header at 235 has no C2S_ partner, so every later S2C_ slot is one further from its
		// request. C2S_Login is 82, but S2C_Login is 236 rather than 235, an offset of 154 instead
		// of 153.
		knownTypes.Add(typeof(Protocol.S2C_Header), 235);
		knownTypes.Add(typeof(Protocol.S2C_Login), 236);
		knownTypes.Add(typeof(Protocol.S2C_Logout), 237);
		knownTypes.Add(typeof(Protocol.S2C_OpenUserItemBox), 238);
		knownTypes.Add(typeof(Protocol.S2C_PlayAbilityGacha), 239);
		knownTypes.Add(typeof(Protocol.S2C_PlayJobGacha), 240);
		knownTypes.Add(typeof(Protocol.S2C_RecoverUserStamina), 241);
		knownTypes.Add(typeof(Protocol.S2C_RemoveFacebookId), 242);
		knownTypes.Add(typeof(Protocol.S2C_RemoveUserFriendList), 243);
		knownTypes.Add(typeof(Protocol.S2C_ResetUserSequenceList), 244);
		knownTypes.Add(typeof(Protocol.S2C_SaleUserItem), 245);
		knownTypes.Add(typeof(Protocol.S2C_Sample), 246);
		knownTypes.Add(typeof(Protocol.S2C_SearchUserData), 247);
		knownTypes.Add(typeof(Protocol.S2C_SendCoffinItem), 248);
		knownTypes.Add(typeof(Protocol.S2C_SendInvitationReward), 249);
		knownTypes.Add(typeof(Protocol.S2C_SendUserStamina), 250);
		knownTypes.Add(typeof(Protocol.S2C_SetStageResult), 251);
		knownTypes.Add(typeof(Protocol.S2C_SetUserAbility), 252);
		knownTypes.Add(typeof(Protocol.S2C_SetUserChapterData), 253);
		knownTypes.Add(typeof(Protocol.S2C_SetUserStageData), 254);
		knownTypes.Add(typeof(Protocol.S2C_StartStage), 255);
		knownTypes.Add(typeof(Protocol.S2C_SynthesisUserEquip), 256);
		knownTypes.Add(typeof(Protocol.S2C_SynthesisUserItem), 257);
		knownTypes.Add(typeof(Protocol.S2C_UpdateUserFacebookFriend), 258);
		knownTypes.Add(typeof(Protocol.S2C_UpdateUserItem), 259);
		knownTypes.Add(typeof(Protocol.S2C_UseUserGem), 260);
		// Slots 261 through 282 hold more shared types. StartFloorType, StartLevelType,
		// StartOptionType, UserGameStatusType and UserSearchType among them have readers below.
		knownTypes.Add(typeof(Protocol.ScoreDetail), 261);
		knownTypes.Add(typeof(Protocol.SequenceData), 262);
		knownTypes.Add(typeof(Protocol.SessionInfo), 263);
		knownTypes.Add(typeof(Protocol.ShopItemData), 264);
		knownTypes.Add(typeof(Protocol.SpellData), 265);
		knownTypes.Add(typeof(Protocol.StageData), 266);
		knownTypes.Add(typeof(Protocol.StageRanking), 267);
		knownTypes.Add(typeof(Protocol.StageScore), 268);
		knownTypes.Add(typeof(Protocol.StarData), 269);
		knownTypes.Add(typeof(Protocol.StartFloorType), 270);
		knownTypes.Add(typeof(Protocol.StartLevelType), 271);
		knownTypes.Add(typeof(Protocol.StartOptionType), 272);
		knownTypes.Add(typeof(Protocol.UserAbilityInfo), 273);
		knownTypes.Add(typeof(Protocol.UserApplication), 274);
		knownTypes.Add(typeof(Protocol.UserComment), 275);
		knownTypes.Add(typeof(Protocol.UserDungeonStatus), 276);
		knownTypes.Add(typeof(Protocol.UserFacilities), 277);
		knownTypes.Add(typeof(Protocol.UserGameStatusType), 278);
		knownTypes.Add(typeof(Protocol.UserInfo), 279);
		knownTypes.Add(typeof(Protocol.UserReceiveStaminaStatus), 280);
		knownTypes.Add(typeof(Protocol.UserSearchType), 281);
		knownTypes.Add(typeof(Protocol.UserSimpleInfo), 282);
		// From 283 on, entries no longer follow name order. A new type must take the next unused
		// number, which is 306 after this list, so that numbers stay unique.
		knownTypes.Add(typeof(Protocol.DailyMissionInfo), 283);
		knownTypes.Add(typeof(Protocol.MissionReward), 284);
		knownTypes.Add(typeof(Protocol.CoopUserInfo), 285);
		knownTypes.Add(typeof(Protocol.InterruptStageData), 286);
		knownTypes.Add(typeof(Protocol.DungeonDailyMissionRecord), 287);
		// From 288 to 301, request and response types come in adjacent pairs, with C2S_ at the
		// even slot and S2C_ at the odd slot that follows it.
		knownTypes.Add(typeof(Protocol.C2S_ChangeJobColor), 288);
		knownTypes.Add(typeof(Protocol.S2C_ChangeJobColor), 289);
		knownTypes.Add(typeof(Protocol.C2S_CheckFollower), 290);
		knownTypes.Add(typeof(Protocol.S2C_CheckFollower), 291);
		knownTypes.Add(typeof(Protocol.C2S_ExtendWarehouse), 292);
		knownTypes.Add(typeof(Protocol.S2C_ExtendWarehouse), 293);
		knownTypes.Add(typeof(Protocol.C2S_GetCoopMissionList), 294);
		knownTypes.Add(typeof(Protocol.S2C_GetCoopMissionList), 295);
		knownTypes.Add(typeof(Protocol.C2S_GetDailyMissionList), 296);
		knownTypes.Add(typeof(Protocol.S2C_GetDailyMissionList), 297);
		knownTypes.Add(typeof(Protocol.C2S_GetDestroyPotCount), 298);
		knownTypes.Add(typeof(Protocol.S2C_GetDestroyPotCount), 299);
		knownTypes.Add(typeof(Protocol.C2S_UseSatori), 300);
		knownTypes.Add(typeof(Protocol.S2C_UseSatori), 301);
		// A nested type is registered under its own Type object, so S2C_PlayJobGacha.GachaData at
		// 302 is a separate key from S2C_PlayJobGacha at 240.
		knownTypes.Add(typeof(Protocol.S2C_PlayJobGacha.GachaData), 302);
		// InterruptStageStatusType at 303 is the only entry from 283 onward that has a reader
		// wrapper below, named _303.
		knownTypes.Add(typeof(Protocol.InterruptStageStatusType), 303);
		knownTypes.Add(typeof(Protocol.C2S_DeliverItems), 304);
		// 305 is the highest slot, so the table holds 306 entries once the constructor finishes.
		knownTypes.Add(typeof(Protocol.S2C_DeliverItems), 305);
	}
	/// <summary>
	/// Adapts an untyped value to the typed Read overload for CriticalCode, slot 113. The reader is
	/// passed through unchanged, so the wrapper does no reading of its own, and its result is
	/// whatever Read returns, typed as object.
	/// </summary>
	internal static object _113(object value, ProtoBuf.ProtoReader reader)
	{
		// The null test keeps the cast from ever being applied to a null reference.
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.CriticalCode)(value), reader);
		}
		// When there is no current value, default(CriticalCode) is passed, so Read receives the
		// type's default value rather than one supplied by the caller.
		return PrpgSerializer.Read(default(Protocol.CriticalCode), reader);
	}
	/// <summary>
	/// Same pattern for DungeonBuyType, slot 114: a non-null value is cast back to DungeonBuyType,
	/// and null becomes default(DungeonBuyType).
	/// </summary>
	internal static object _114(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.DungeonBuyType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.DungeonBuyType), reader);
	}
	/// <summary>
	/// Wrapper for FacilitiesType at slot 115. The number in the name equals the type's value in
	/// knownTypes.
	/// </summary>
	internal static object _115(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.FacilitiesType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.FacilitiesType), reader);
	}
	/// <summary>
	/// Wrapper for Failed_reason, slot 116. The type name is used exactly as declared, underscore
	/// included.
	/// </summary>
	internal static object _116(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.Failed_reason)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.Failed_reason), reader);
	}
	/// <summary>
	/// Wrapper for ForgingType, slot 119. Slots 117 and 118 are skipped because FailedData and
	/// ForgeItemInfo get no wrapper of this form.
	/// </summary>
	internal static object _119(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.ForgingType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.ForgingType), reader);
	}
	/// <summary>
	/// Wrapper for FriendType, slot 120; a null input reads against default(FriendType).
	/// </summary>
	internal static object _120(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.FriendType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.FriendType), reader);
	}
	/// <summary>
	/// Wrapper for GameProgressStatusType, slot 121. Both branches call the same Read overload and
	/// differ only in the value they pass.
	/// </summary>
	internal static object _121(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.GameProgressStatusType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.GameProgressStatusType), reader);
	}
	/// <summary>
	/// Wrapper for GenderType, slot 122.
	/// </summary>
	internal static object _122(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.GenderType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.GenderType), reader);
	}
	/// <summary>
	/// Wrapper for InfomationType, slot 126, with the type name spelled as declared. InfomationData
	/// at 125 has no wrapper.
	/// </summary>
	internal static object _126(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.InfomationType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.InfomationType), reader);
	}
	/// <summary>
	/// Wrapper for InventoryType, slot 127.
	/// </summary>
	internal static object _127(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.InventoryType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.InventoryType), reader);
	}
	/// <summary>
	/// Wrapper for InvitationStatusType, slot 128.
	/// </summary>
	internal static object _128(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.InvitationStatusType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.InvitationStatusType), reader);
	}
	/// <summary>
	/// Wrapper for ItemBoxType, slot 130. ItemBoxInfo at 129 has no wrapper.
	/// </summary>
	internal static object _130(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.ItemBoxType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.ItemBoxType), reader);
	}
	/// <summary>
	/// Wrapper for ItemCategory, slot 131.
	/// </summary>
	internal static object _131(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.ItemCategory)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.ItemCategory), reader);
	}
	/// <summary>
	/// Wrapper for ItemType, slot 133. ItemInfo at 132 sits between ItemCategory and ItemType and
	/// has no wrapper.
	/// </summary>
	internal static object _133(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.ItemType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.ItemType), reader);
	}
	/// <summary>
	/// Wrapper for LanguageType, slot 135.
	/// </summary>
	internal static object _135(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.LanguageType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.LanguageType), reader);
	}
	/// <summary>
	/// Wrapper for MapFlag, slot 137.
	/// </summary>
	internal static object _137(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.MapFlag)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.MapFlag), reader);
	}
	/// <summary>
	/// Wrapper for MapState, slot 138, which is adjacent to MapFlag in knownTypes.
	/// </summary>
	internal static object _138(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.MapState)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.MapState), reader);
	}
	/// <summary>
	/// Wrapper for PartnerSelectType, slot 140.
	/// </summary>
	internal static object _140(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.PartnerSelectType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.PartnerSelectType), reader);
	}
	/// <summary>
	/// Wrapper for PayType, slot 141.
	/// </summary>
	internal static object _141(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.PayType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.PayType), reader);
	}
	/// <summary>
	/// Wrapper for PlatformType, slot 142.
	/// </summary>
	internal static object _142(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.PlatformType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.PlatformType), reader);
	}
	/// <summary>
	/// Wrapper for PrpgMessageID, slot 145. PrpgMessage at 144 is not read through a wrapper of
	/// this form.
	/// </summary>
	internal static object _145(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.PrpgMessageID)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.PrpgMessageID), reader);
	}
	/// <summary>
	/// Wrapper for QuestStatusType, slot 147.
	/// </summary>
	internal static object _147(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.QuestStatusType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.QuestStatusType), reader);
	}
	/// <summary>
	/// Wrapper for ResultCode, slot 151. Null input passes default(ResultCode) to Read.
	/// </summary>
	internal static object _151(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.ResultCode)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.ResultCode), reader);
	}
	/// <summary>
	/// Wrapper for ResultDungeon, slot 152.
	/// </summary>
	internal static object _152(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.ResultDungeon)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.ResultDungeon), reader);
	}
	/// <summary>
	/// Wrapper for ResultDungeonSituation, slot 153, which is the last shared-type slot before the
	/// S2C_ block begins at 154.
	/// </summary>
	internal static object _153(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.ResultDungeonSituation)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.ResultDungeonSituation), reader);
	}
	/// <summary>
	/// Wrapper for StartFloorType, slot 270. The numbering jumps here because none of the S2C_
	/// types in 154 to 260 get a wrapper of this form.
	/// </summary>
	internal static object _270(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.StartFloorType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.StartFloorType), reader);
	}
	/// <summary>
	/// Wrapper for StartLevelType, slot 271.
	/// </summary>
	internal static object _271(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.StartLevelType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.StartLevelType), reader);
	}
	/// <summary>
	/// Wrapper for StartOptionType, slot 272.
	/// </summary>
	internal static object _272(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.StartOptionType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.StartOptionType), reader);
	}
	/// <summary>
	/// Wrapper for UserGameStatusType, slot 278.
	/// </summary>
	internal static object _278(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.UserGameStatusType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.UserGameStatusType), reader);
	}
	/// <summary>
	/// Wrapper for UserSearchType, slot 281.
	/// </summary>
	internal static object _281(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.UserSearchType)(value), reader);
		}
		return PrpgSerializer.Read(default(Protocol.UserSearchType), reader);
	}
	/// <summary>
	/// Wrapper for InterruptStageStatusType, slot 303. If a type is added to knownTypes and needs a
	/// reader like this one, its wrapper's name must use the slot number assigned to it in the
	/// constructor.
	/// </summary>
	internal static object _303(object value, ProtoBuf.ProtoReader reader)
	{
		if (value != null)
		{
			return PrpgSerializer.Read((Protocol.InterruptStageStatusType)(value), reader);
		}
		// As in every wrapper here, a null value is replaced by default(InterruptStageStatusType)
		// before Read is called.
		return PrpgSerializer.Read(default(Protocol.InterruptStageStatusType), reader);
	}
}
