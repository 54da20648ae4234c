using System;
using ProtoBuf;

namespace Protocol
{
    /// <summary>
    /// Envelope for every client–server message. A message holds the session details, a type code
    /// in msg_id and a payload in one of the msg_NNN members. Each member's ProtoMember number is
    /// its wire tag, so the field number and the type name match (msg_107 is tag 107). Odd tags
    /// carry client-to-server (C2S_) payloads and the next even tag carries the server-to-client
    /// (S2C_) reply, e.g. 107 C2S_Login pairs with 108 S2C_Login. Nothing in this class checks that
    /// only one payload is set, or that the set payload agrees with msg_id, so senders and
    /// receivers must keep those two consistent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PrpgMessage")]
    public class PrpgMessage : IExtensible
    {
        /// <summary>
        /// The backing field names matter to [Serializable] field-based serializers such as
        /// BinaryFormatter. Renaming a field changes that format even though the protobuf wire
        /// format, which uses only tag numbers, stays the same.
        /// </summary>
        private SessionInfo _session_info;
        private PrpgMessageID _msg_id;
        private ReqSample _msg_101;
        private ResSample _msg_102;
        private C2S_Echo _msg_103;
        private S2C_Echo _msg_104;
        private C2S_CreateChara _msg_105;
        private S2C_CreateChara _msg_106;
        private C2S_Login _msg_107;
        private S2C_Login _msg_108;
        private C2S_Logout _msg_109;
        private S2C_Logout _msg_110;
        private C2S_GetUserInfo _msg_111;
        private S2C_GetUserInfo _msg_112;
        private C2S_GetUserItemInfo _msg_113;
        private S2C_GetUserItemInfo _msg_114;
        private C2S_GetUserStageScore _msg_115;
        private S2C_GetUserStageScore _msg_116;
        private C2S_GetUserRanking _msg_117;
        private S2C_GetUserRanking _msg_118;
        private C2S_StartStage _msg_119;
        private S2C_StartStage _msg_120;
        private C2S_SetStageResult _msg_121;
        private S2C_SetStageResult _msg_122;
        private C2S_GetUserCoffinData _msg_123;
        private S2C_GetUserCoffinData _msg_124;
        private C2S_GetUserFellowshipRecord _msg_125;
        private S2C_GetUserFellowshipRecord _msg_126;
        private C2S_CreateUserNpc _msg_127;
        private S2C_CreateUserNpc _msg_128;
        private C2S_GetUserNpcData _msg_129;
        private S2C_GetUserNpcData _msg_130;
        private C2S_CancelUserNpc _msg_131;
        private S2C_CancelUserNpc _msg_132;
        private C2S_GetUserPartnershipData _msg_133;
        private S2C_GetUserPartnershipData _msg_134;
        private C2S_CreateUserPartnership _msg_135;
        private S2C_CreateUserPartnership _msg_136;
        private C2S_CancelUserPartnership _msg_137;
        private S2C_CancelUserPartnership _msg_138;
        private C2S_GetUserSimpleData _msg_139;
        private S2C_GetUserSimpleData _msg_140;
        private C2S_GetUserSequenceList _msg_141;
        private S2C_GetUserSequenceList _msg_142;
        private C2S_ChangeUserSequenceStatus _msg_143;
        private S2C_ChangeUserSequenceStatus _msg_144;
        private C2S_ChangeUserItemBag _msg_145;
        private S2C_ChangeUserItemBag _msg_146;
        private C2S_ChangeUserWarehouse _msg_147;
        private S2C_ChangeUserWarehouse _msg_148;
        private C2S_GetUserItemBox _msg_149;
        private S2C_GetUserItemBox _msg_150;
        private C2S_OpenUserItemBox _msg_151;
        private S2C_OpenUserItemBox _msg_152;
        private C2S_SetUserStageData _msg_153;
        private S2C_SetUserStageData _msg_154;
        private C2S_GetUserStageData _msg_155;
        private S2C_GetUserStageData _msg_156;
        private C2S_SetUserChapterData _msg_157;
        private S2C_SetUserChapterData _msg_158;
        private C2S_GetUserChapterData _msg_159;
        private S2C_GetUserChapterData _msg_160;
        private C2S_ChangeUserEquip _msg_161;
        private S2C_ChangeUserEquip _msg_162;
        private C2S_ChangeUserFavorite _msg_163;
        private S2C_ChangeUserFavorite _msg_164;
        private C2S_UseUserGem _msg_165;
        private S2C_UseUserGem _msg_166;
        private C2S_GetUserShopItemList _msg_167;
        private S2C_GetUserShopItemList _msg_168;
        private C2S_BuyUserItem _msg_169;
        private S2C_BuyUserItem _msg_170;
        private C2S_SaleUserItem _msg_171;
        private S2C_SaleUserItem _msg_172;
        private C2S_GetOpenSequenceInfoList _msg_173;
        private S2C_GetOpenSequenceInfoList _msg_174;
        private C2S_EntryFacebookId _msg_175;
        private S2C_EntryFacebookId _msg_176;
        private C2S_UpdateUserFacebookFriend _msg_177;
        private S2C_UpdateUserFacebookFriend _msg_178;
        private C2S_GetUserFriendList _msg_179;
        private S2C_GetUserFriendList _msg_180;
        private C2S_RemoveUserFriendList _msg_181;
        private S2C_RemoveUserFriendList _msg_182;
        private C2S_ApplyFriendManual _msg_183;
        private S2C_ApplyFriendManual _msg_184;
        private C2S_GetFriendApplication _msg_185;
        private S2C_GetFriendApplication _msg_186;
        private C2S_AgreeFriendManual _msg_187;
        private S2C_AgreeFriendManual _msg_188;
        private C2S_GetInterestsStageStatus _msg_189;
        private S2C_GetInterestsStageStatus _msg_190;
        private C2S_RemoveFacebookId _msg_191;
        private S2C_RemoveFacebookId _msg_192;
        private C2S_GetPartnershipCandidateList _msg_193;
        private S2C_GetPartnershipCandidateList _msg_194;
        private C2S_SearchUserData _msg_195;
        private S2C_SearchUserData _msg_196;
        private C2S_GetUserBlockList _msg_197;
        private S2C_GetUserBlockList _msg_198;
        private C2S_CreateUserBlockList _msg_199;
        private S2C_CreateUserBlockList _msg_200;
        private C2S_CancelUserBlockList _msg_201;
        private S2C_CancelUserBlockList _msg_202;
        private C2S_CheckNewArrivals _msg_203;
        private S2C_CheckNewArrivals _msg_204;
        /// <summary>
        /// Tags 205 and 206 have no member. protobuf-net keeps unrecognised fields in
        /// extensionObject, so a payload sent under those tags is kept rather than lost. Giving one
        /// of these numbers a new type would make older data under that tag parse as the new type.
        /// </summary>
        private C2S_RecoverUserStamina _msg_207;
        private S2C_RecoverUserStamina _msg_208;
        private C2S_ExpandUserStamina _msg_209;
        private S2C_ExpandUserStamina _msg_210;
        private C2S_CheckStartStage _msg_211;
        private S2C_CheckStartStage _msg_212;
        private C2S_GetUserFriendCode _msg_213;
        private S2C_GetUserFriendCode _msg_214;
        private C2S_SynthesisUserItem _msg_215;
        private S2C_SynthesisUserItem _msg_216;
        private C2S_UpdateUserItem _msg_217;
        private S2C_UpdateUserItem _msg_218;
        private C2S_GetUserStageStar _msg_219;
        private S2C_GetUserStageStar _msg_220;
        private C2S_ChangeUserAvatar _msg_221;
        private S2C_ChangeUserAvatar _msg_222;
        private C2S_ChangeUserFacilitiesLevel _msg_223;
        private S2C_ChangeUserFacilitiesLevel _msg_224;
        private C2S_GetFickleForgingList _msg_225;
        private S2C_GetFickleForgingList _msg_226;
        private C2S_ForgeFickleItem _msg_227;
        private S2C_ForgeFickleItem _msg_228;
        private C2S_BuyUserSpell _msg_229;
        private S2C_BuyUserSpell _msg_230;
        private C2S_GetSpellShopList _msg_231;
        private S2C_GetSpellShopList _msg_232;
        private C2S_GetUserSpellList _msg_233;
        private S2C_GetUserSpellList _msg_234;
        private C2S_GetUserEndSequenceList _msg_235;
        private S2C_GetUserEndSequenceList _msg_236;
        private C2S_GetExcellentUserInfo _msg_237;
        private S2C_GetExcellentUserInfo _msg_238;
        private C2S_SendCoffinItem _msg_239;
        private S2C_SendCoffinItem _msg_240;
        private C2S_ResetUserSequenceList _msg_241;
        private S2C_ResetUserSequenceList _msg_242;
        private C2S_ChangeUserCurrentChapter _msg_243;
        private S2C_ChangeUserCurrentChapter _msg_244;
        private C2S_BuyUserGold _msg_245;
        private S2C_BuyUserGold _msg_246;
        private C2S_GetUserStarList _msg_247;
        private S2C_GetUserStarList _msg_248;
        private C2S_ContinueUserDungeon _msg_249;
        private S2C_ContinueUserDungeon _msg_250;
        private C2S_ChangeUserHelp _msg_251;
        private S2C_ChangeUserHelp _msg_252;
        private C2S_ChangeUserMessageFlg _msg_253;
        private S2C_ChangeUserMessageFlg _msg_254;
        /// <summary>
        /// Tags 255 to 258 have no member either, and the same caution applies as for 205 and 206.
        /// </summary>
        private C2S_SynthesisUserEquip _msg_259;
        private S2C_SynthesisUserEquip _msg_260;
        private C2S_GetInfomation _msg_261;
        private S2C_GetInfomation _msg_262;
        private C2S_GetAssetServerInfo _msg_263;
        private S2C_GetAssetServerInfo _msg_264;
        private C2S_ExtendItemBag _msg_265;
        private S2C_ExtendItemBag _msg_266;
        private C2S_PlayJobGacha _msg_267;
        private S2C_PlayJobGacha _msg_268;
        private C2S_ChangeJob _msg_269;
        private S2C_ChangeJob _msg_270;
        private C2S_GetUserJobList _msg_271;
        private S2C_GetUserJobList _msg_272;
        private C2S_AddFriend _msg_273;
        private S2C_AddFriend _msg_274;
        private C2S_GetUserFollowerList _msg_275;
        private S2C_GetUserFollowerList _msg_276;
        private C2S_GetUserFacebookNotFriend _msg_277;
        private S2C_GetUserFacebookNotFriend _msg_278;
        private C2S_ChangeGender _msg_279;
        private S2C_ChangeGender _msg_280;
        private C2S_SendUserStamina _msg_281;
        private S2C_SendUserStamina _msg_282;
        private C2S_EntrySerialCode _msg_283;
        private S2C_EntrySerialCode _msg_284;
        private C2S_GetEventRanking _msg_285;
        private S2C_GetEventRanking _msg_286;
        private C2S_GetEventRankingList _msg_287;
        private S2C_GetEventRankingList _msg_288;
        private C2S_GetAcquaintanceList _msg_289;
        private S2C_GetAcquaintanceList _msg_290;
        private C2S_GetUserQuestList _msg_291;
        private S2C_GetUserQuestList _msg_292;
        private C2S_ChangeUserQuestStatus _msg_293;
        private S2C_ChangeUserQuestStatus _msg_294;
        private C2S_BuyGem _msg_295;
        private S2C_BuyGem _msg_296;
        private C2S_DestroyPot _msg_297;
        private S2C_DestroyPot _msg_298;
        private C2S_GetInvitationStatus _msg_299;
        private S2C_GetInvitationStatus _msg_300;
        private C2S_SendInvitationReward _msg_301;
        private S2C_SendInvitationReward _msg_302;
        private C2S_PlayAbilityGacha _msg_303;
        private S2C_PlayAbilityGacha _msg_304;
        private C2S_GetUserAbility _msg_305;
        private S2C_GetUserAbility _msg_306;
        private C2S_SetUserAbility _msg_307;
        private S2C_SetUserAbility _msg_308;
        private C2S_GetServerData _msg_309;
        private S2C_GetServerData _msg_310;
        private C2S_ChangeUserProfile _msg_311;
        private S2C_ChangeUserProfile _msg_312;
        private C2S_ChangeUserRandomMsg _msg_313;
        private S2C_ChangeUserRandomMsg _msg_314;
        private C2S_ChangeUserOption _msg_315;
        private S2C_ChangeUserOption _msg_316;
        private C2S_CheckUserLoginReward _msg_317;
        private S2C_CheckUserLoginReward _msg_318;
        private C2S_ChangeJobColor _msg_319;
        private S2C_ChangeJobColor _msg_320;
        private C2S_CheckFollower _msg_321;
        private S2C_CheckFollower _msg_322;
        private C2S_ExtendWarehouse _msg_323;
        private S2C_ExtendWarehouse _msg_324;
        private C2S_GetCoopMissionList _msg_325;
        private S2C_GetCoopMissionList _msg_326;
        private C2S_GetDailyMissionList _msg_327;
        private S2C_GetDailyMissionList _msg_328;
        private C2S_GetDestroyPotCount _msg_329;
        private S2C_GetDestroyPotCount _msg_330;
        private C2S_UseSatori _msg_331;
        private S2C_UseSatori _msg_332;
        /// <summary>
        /// Holds fields with tags this class does not declare. protobuf-net writes them back out
        /// when the message is serialized again, so a relay built on an older copy of this class
        /// passes newer payloads through unchanged.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net needs a parameterless constructor to create the object during
        /// deserialization. Every payload starts out null, which means "not sent".
        /// </summary>
        public PrpgMessage() { }

        /// <summary>
        /// Gives protobuf-net the store for unknown fields. With createIfMissing false it may
        /// return null when no unknown field has been seen, which saves an allocation for ordinary
        /// messages.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Tag 1 is marked required, so protobuf-net always writes it, even when it would otherwise
        /// be left out as a default. The tag number must never change; changing it breaks every
        /// peer that still uses the old number.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"session_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SessionInfo session_info
        {
            get { return _session_info; }
            set { _session_info = value; }
        }

        /// <summary>
        /// TwosComplement encodes the enum as a plain varint. Small non-negative codes take one or
        /// two bytes, but a negative code takes ten. Because the field is required, it is written
        /// even when the code equals the enum's zero value.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"msg_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PrpgMessageID msg_id
        {
            get { return _msg_id; }
            set { _msg_id = value; }
        }

        /// <summary>
        /// DefaultValue(null) together with IsRequired = false means a null payload is left off the
        /// wire entirely. A message with one payload set therefore carries only tags 1, 2 and that
        /// payload's tag. The order of these two attributes on the members has no effect.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(101, IsRequired = false, Name = @"msg_101", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ReqSample msg_101
        {
            get { return _msg_101; }
            set { _msg_101 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(102, IsRequired = false, Name = @"msg_102", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ResSample msg_102
        {
            get { return _msg_102; }
            set { _msg_102 = value; }
        }

        /// <summary>
        /// Tags from 101 to 318 are above 15, so each tag takes two bytes of varint header instead
        /// of one. This cost is fixed and small, but new tags added here will cost the same.
        /// </summary>
        [ProtoMember(103, IsRequired = false, Name = @"msg_103", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_Echo msg_103
        {
            get { return _msg_103; }
            set { _msg_103 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(104, IsRequired = false, Name = @"msg_104", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_Echo msg_104
        {
            get { return _msg_104; }
            set { _msg_104 = value; }
        }

        [ProtoMember(105, IsRequired = false, Name = @"msg_105", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_CreateChara msg_105
        {
            get { return _msg_105; }
            set { _msg_105 = value; }
        }

        [ProtoMember(106, IsRequired = false, Name = @"msg_106", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_CreateChara msg_106
        {
            get { return _msg_106; }
            set { _msg_106 = value; }
        }

        /// <summary>
        /// Login pair: tag 107 is the request and tag 108 is the reply. A receiver that reads
        /// msg_id should expect the matching member and treat null as "absent", not as an empty
        /// object.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(107, IsRequired = false, Name = @"msg_107", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_Login msg_107
        {
            get { return _msg_107; }
            set { _msg_107 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(108, IsRequired = false, Name = @"msg_108", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_Login msg_108
        {
            get { return _msg_108; }
            set { _msg_108 = value; }
        }

        [ProtoMember(109, IsRequired = false, Name = @"msg_109", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_Logout msg_109
        {
            get { return _msg_109; }
            set { _msg_109 = value; }
        }

        [ProtoMember(110, IsRequired = false, Name = @"msg_110", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_Logout msg_110
        {
            get { return _msg_110; }
            set { _msg_110 = value; }
        }

        [ProtoMember(111, IsRequired = false, Name = @"msg_111", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserInfo msg_111
        {
            get { return _msg_111; }
            set { _msg_111 = value; }
        }

        [ProtoMember(112, IsRequired = false, Name = @"msg_112", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetUserInfo msg_112
        {
            get { return _msg_112; }
            set { _msg_112 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(113, IsRequired = false, Name = @"msg_113", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserItemInfo msg_113
        {
            get { return _msg_113; }
            set { _msg_113 = value; }
        }

        [ProtoMember(114, IsRequired = false, Name = @"msg_114", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetUserItemInfo msg_114
        {
            get { return _msg_114; }
            set { _msg_114 = value; }
        }

        [ProtoMember(115, IsRequired = false, Name = @"msg_115", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserStageScore msg_115
        {
            get { return _msg_115; }
            set { _msg_115 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(116, IsRequired = false, Name = @"msg_116", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserStageScore msg_116
        {
            get { return _msg_116; }
            set { _msg_116 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(117, IsRequired = false, Name = @"msg_117", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserRanking msg_117
        {
            get { return _msg_117; }
            set { _msg_117 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(118, IsRequired = false, Name = @"msg_118", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserRanking msg_118
        {
            get { return _msg_118; }
            set { _msg_118 = value; }
        }

        [ProtoMember(119, IsRequired = false, Name = @"msg_119", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_StartStage msg_119
        {
            get { return _msg_119; }
            set { _msg_119 = value; }
        }

        [ProtoMember(120, IsRequired = false, Name = @"msg_120", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_StartStage msg_120
        {
            get { return _msg_120; }
            set { _msg_120 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(121, IsRequired = false, Name = @"msg_121", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_SetStageResult msg_121
        {
            get { return _msg_121; }
            set { _msg_121 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(122, IsRequired = false, Name = @"msg_122", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_SetStageResult msg_122
        {
            get { return _msg_122; }
            set { _msg_122 = value; }
        }

        [ProtoMember(123, IsRequired = false, Name = @"msg_123", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserCoffinData msg_123
        {
            get { return _msg_123; }
            set { _msg_123 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(124, IsRequired = false, Name = @"msg_124", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserCoffinData msg_124
        {
            get { return _msg_124; }
            set { _msg_124 = value; }
        }

        [ProtoMember(125, IsRequired = false, Name = @"msg_125", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserFellowshipRecord msg_125
        {
            get { return _msg_125; }
            set { _msg_125 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(126, IsRequired = false, Name = @"msg_126", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserFellowshipRecord msg_126
        {
            get { return _msg_126; }
            set { _msg_126 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(127, IsRequired = false, Name = @"msg_127", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_CreateUserNpc msg_127
        {
            get { return _msg_127; }
            set { _msg_127 = value; }
        }

        [ProtoMember(128, IsRequired = false, Name = @"msg_128", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_CreateUserNpc msg_128
        {
            get { return _msg_128; }
            set { _msg_128 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(129, IsRequired = false, Name = @"msg_129", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserNpcData msg_129
        {
            get { return _msg_129; }
            set { _msg_129 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(130, IsRequired = false, Name = @"msg_130", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserNpcData msg_130
        {
            get { return _msg_130; }
            set { _msg_130 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(131, IsRequired = false, Name = @"msg_131", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_CancelUserNpc msg_131
        {
            get { return _msg_131; }
            set { _msg_131 = value; }
        }

        [ProtoMember(132, IsRequired = false, Name = @"msg_132", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_CancelUserNpc msg_132
        {
            get { return _msg_132; }
            set { _msg_132 = value; }
        }

        [ProtoMember(133, IsRequired = false, Name = @"msg_133", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserPartnershipData msg_133
        {
            get { return _msg_133; }
            set { _msg_133 = value; }
        }

        [ProtoMember(134, IsRequired = false, Name = @"msg_134", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetUserPartnershipData msg_134
        {
            get { return _msg_134; }
            set { _msg_134 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(135, IsRequired = false, Name = @"msg_135", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_CreateUserPartnership msg_135
        {
            get { return _msg_135; }
            set { _msg_135 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(136, IsRequired = false, Name = @"msg_136", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_CreateUserPartnership msg_136
        {
            get { return _msg_136; }
            set { _msg_136 = value; }
        }

        [ProtoMember(137, IsRequired = false, Name = @"msg_137", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_CancelUserPartnership msg_137
        {
            get { return _msg_137; }
            set { _msg_137 = value; }
        }

        [ProtoMember(138, IsRequired = false, Name = @"msg_138", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_CancelUserPartnership msg_138
        {
            get { return _msg_138; }
            set { _msg_138 = value; }
        }

        [ProtoMember(139, IsRequired = false, Name = @"msg_139", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserSimpleData msg_139
        {
            get { return _msg_139; }
            set { _msg_139 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(140, IsRequired = false, Name = @"msg_140", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserSimpleData msg_140
        {
            get { return _msg_140; }
            set { _msg_140 = value; }
        }

        [ProtoMember(141, IsRequired = false, Name = @"msg_141", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserSequenceList msg_141
        {
            get { return _msg_141; }
            set { _msg_141 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(142, IsRequired = false, Name = @"msg_142", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserSequenceList msg_142
        {
            get { return _msg_142; }
            set { _msg_142 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(143, IsRequired = false, Name = @"msg_143", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ChangeUserSequenceStatus msg_143
        {
            get { return _msg_143; }
            set { _msg_143 = value; }
        }

        [ProtoMember(144, IsRequired = false, Name = @"msg_144", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ChangeUserSequenceStatus msg_144
        {
            get { return _msg_144; }
            set { _msg_144 = value; }
        }

        [ProtoMember(145, IsRequired = false, Name = @"msg_145", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ChangeUserItemBag msg_145
        {
            get { return _msg_145; }
            set { _msg_145 = value; }
        }

        [ProtoMember(146, IsRequired = false, Name = @"msg_146", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ChangeUserItemBag msg_146
        {
            get { return _msg_146; }
            set { _msg_146 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(147, IsRequired = false, Name = @"msg_147", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ChangeUserWarehouse msg_147
        {
            get { return _msg_147; }
            set { _msg_147 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(148, IsRequired = false, Name = @"msg_148", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_ChangeUserWarehouse msg_148
        {
            get { return _msg_148; }
            set { _msg_148 = value; }
        }

        [ProtoMember(149, IsRequired = false, Name = @"msg_149", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserItemBox msg_149
        {
            get { return _msg_149; }
            set { _msg_149 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(150, IsRequired = false, Name = @"msg_150", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserItemBox msg_150
        {
            get { return _msg_150; }
            set { _msg_150 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(151, IsRequired = false, Name = @"msg_151", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_OpenUserItemBox msg_151
        {
            get { return _msg_151; }
            set { _msg_151 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(152, IsRequired = false, Name = @"msg_152", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_OpenUserItemBox msg_152
        {
            get { return _msg_152; }
            set { _msg_152 = value; }
        }

        [ProtoMember(153, IsRequired = false, Name = @"msg_153", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_SetUserStageData msg_153
        {
            get { return _msg_153; }
            set { _msg_153 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(154, IsRequired = false, Name = @"msg_154", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_SetUserStageData msg_154
        {
            get { return _msg_154; }
            set { _msg_154 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(155, IsRequired = false, Name = @"msg_155", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserStageData msg_155
        {
            get { return _msg_155; }
            set { _msg_155 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(156, IsRequired = false, Name = @"msg_156", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserStageData msg_156
        {
            get { return _msg_156; }
            set { _msg_156 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(157, IsRequired = false, Name = @"msg_157", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_SetUserChapterData msg_157
        {
            get { return _msg_157; }
            set { _msg_157 = value; }
        }

        [ProtoMember(158, IsRequired = false, Name = @"msg_158", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_SetUserChapterData msg_158
        {
            get { return _msg_158; }
            set { _msg_158 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(159, IsRequired = false, Name = @"msg_159", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserChapterData msg_159
        {
            get { return _msg_159; }
            set { _msg_159 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(160, IsRequired = false, Name = @"msg_160", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserChapterData msg_160
        {
            get { return _msg_160; }
            set { _msg_160 = value; }
        }

        [ProtoMember(161, IsRequired = false, Name = @"msg_161", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ChangeUserEquip msg_161
        {
            get { return _msg_161; }
            set { _msg_161 = value; }
        }

        [ProtoMember(162, IsRequired = false, Name = @"msg_162", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ChangeUserEquip msg_162
        {
            get { return _msg_162; }
            set { _msg_162 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(163, IsRequired = false, Name = @"msg_163", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ChangeUserFavorite msg_163
        {
            get { return _msg_163; }
            set { _msg_163 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(164, IsRequired = false, Name = @"msg_164", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_ChangeUserFavorite msg_164
        {
            get { return _msg_164; }
            set { _msg_164 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(165, IsRequired = false, Name = @"msg_165", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_UseUserGem msg_165
        {
            get { return _msg_165; }
            set { _msg_165 = value; }
        }

        [ProtoMember(166, IsRequired = false, Name = @"msg_166", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_UseUserGem msg_166
        {
            get { return _msg_166; }
            set { _msg_166 = value; }
        }

        [ProtoMember(167, IsRequired = false, Name = @"msg_167", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserShopItemList msg_167
        {
            get { return _msg_167; }
            set { _msg_167 = value; }
        }

        [ProtoMember(168, IsRequired = false, Name = @"msg_168", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetUserShopItemList msg_168
        {
            get { return _msg_168; }
            set { _msg_168 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(169, IsRequired = false, Name = @"msg_169", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_BuyUserItem msg_169
        {
            get { return _msg_169; }
            set { _msg_169 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(170, IsRequired = false, Name = @"msg_170", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_BuyUserItem msg_170
        {
            get { return _msg_170; }
            set { _msg_170 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(171, IsRequired = false, Name = @"msg_171", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_SaleUserItem msg_171
        {
            get { return _msg_171; }
            set { _msg_171 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(172, IsRequired = false, Name = @"msg_172", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_SaleUserItem msg_172
        {
            get { return _msg_172; }
            set { _msg_172 = value; }
        }

        [ProtoMember(173, IsRequired = false, Name = @"msg_173", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetOpenSequenceInfoList msg_173
        {
            get { return _msg_173; }
            set { _msg_173 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(174, IsRequired = false, Name = @"msg_174", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetOpenSequenceInfoList msg_174
        {
            get { return _msg_174; }
            set { _msg_174 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(175, IsRequired = false, Name = @"msg_175", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_EntryFacebookId msg_175
        {
            get { return _msg_175; }
            set { _msg_175 = value; }
        }

        [ProtoMember(176, IsRequired = false, Name = @"msg_176", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_EntryFacebookId msg_176
        {
            get { return _msg_176; }
            set { _msg_176 = value; }
        }

        [ProtoMember(177, IsRequired = false, Name = @"msg_177", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_UpdateUserFacebookFriend msg_177
        {
            get { return _msg_177; }
            set { _msg_177 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(178, IsRequired = false, Name = @"msg_178", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_UpdateUserFacebookFriend msg_178
        {
            get { return _msg_178; }
            set { _msg_178 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(179, IsRequired = false, Name = @"msg_179", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserFriendList msg_179
        {
            get { return _msg_179; }
            set { _msg_179 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(180, IsRequired = false, Name = @"msg_180", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserFriendList msg_180
        {
            get { return _msg_180; }
            set { _msg_180 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(181, IsRequired = false, Name = @"msg_181", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_RemoveUserFriendList msg_181
        {
            get { return _msg_181; }
            set { _msg_181 = value; }
        }

        [ProtoMember(182, IsRequired = false, Name = @"msg_182", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_RemoveUserFriendList msg_182
        {
            get { return _msg_182; }
            set { _msg_182 = value; }
        }

        [ProtoMember(183, IsRequired = false, Name = @"msg_183", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ApplyFriendManual msg_183
        {
            get { return _msg_183; }
            set { _msg_183 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(184, IsRequired = false, Name = @"msg_184", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_ApplyFriendManual msg_184
        {
            get { return _msg_184; }
            set { _msg_184 = value; }
        }

        [ProtoMember(185, IsRequired = false, Name = @"msg_185", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetFriendApplication msg_185
        {
            get { return _msg_185; }
            set { _msg_185 = value; }
        }

        [ProtoMember(186, IsRequired = false, Name = @"msg_186", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetFriendApplication msg_186
        {
            get { return _msg_186; }
            set { _msg_186 = value; }
        }

        [ProtoMember(187, IsRequired = false, Name = @"msg_187", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_AgreeFriendManual msg_187
        {
            get { return _msg_187; }
            set { _msg_187 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(188, IsRequired = false, Name = @"msg_188", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_AgreeFriendManual msg_188
        {
            get { return _msg_188; }
            set { _msg_188 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(189, IsRequired = false, Name = @"msg_189", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetInterestsStageStatus msg_189
        {
            get { return _msg_189; }
            set { _msg_189 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(190, IsRequired = false, Name = @"msg_190", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetInterestsStageStatus msg_190
        {
            get { return _msg_190; }
            set { _msg_190 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(191, IsRequired = false, Name = @"msg_191", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_RemoveFacebookId msg_191
        {
            get { return _msg_191; }
            set { _msg_191 = value; }
        }

        [ProtoMember(192, IsRequired = false, Name = @"msg_192", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_RemoveFacebookId msg_192
        {
            get { return _msg_192; }
            set { _msg_192 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(193, IsRequired = false, Name = @"msg_193", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetPartnershipCandidateList msg_193
        {
            get { return _msg_193; }
            set { _msg_193 = value; }
        }

        [ProtoMember(194, IsRequired = false, Name = @"msg_194", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetPartnershipCandidateList msg_194
        {
            get { return _msg_194; }
            set { _msg_194 = value; }
        }

        [ProtoMember(195, IsRequired = false, Name = @"msg_195", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_SearchUserData msg_195
        {
            get { return _msg_195; }
            set { _msg_195 = value; }
        }

        [ProtoMember(196, IsRequired = false, Name = @"msg_196", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_SearchUserData msg_196
        {
            get { return _msg_196; }
            set { _msg_196 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(197, IsRequired = false, Name = @"msg_197", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserBlockList msg_197
        {
            get { return _msg_197; }
            set { _msg_197 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(198, IsRequired = false, Name = @"msg_198", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserBlockList msg_198
        {
            get { return _msg_198; }
            set { _msg_198 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(199, IsRequired = false, Name = @"msg_199", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_CreateUserBlockList msg_199
        {
            get { return _msg_199; }
            set { _msg_199 = value; }
        }

        [ProtoMember(200, IsRequired = false, Name = @"msg_200", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_CreateUserBlockList msg_200
        {
            get { return _msg_200; }
            set { _msg_200 = value; }
        }

        [ProtoMember(201, IsRequired = false, Name = @"msg_201", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_CancelUserBlockList msg_201
        {
            get { return _msg_201; }
            set { _msg_201 = value; }
        }

        [ProtoMember(202, IsRequired = false, Name = @"msg_202", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_CancelUserBlockList msg_202
        {
            get { return _msg_202; }
            set { _msg_202 = value; }
        }

        [ProtoMember(203, IsRequired = false, Name = @"msg_203", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_CheckNewArrivals msg_203
        {
            get { return _msg_203; }
            set { _msg_203 = value; }
        }

        [ProtoMember(204, IsRequired = false, Name = @"msg_204", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_CheckNewArrivals msg_204
        {
            get { return _msg_204; }
            set { _msg_204 = value; }
        }

        /// <summary>
        /// Numbering resumes at 207 after the gap. The pairing rule still holds (207 request, 208
        /// reply).
        /// </summary>
        [ProtoMember(207, IsRequired = false, Name = @"msg_207", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_RecoverUserStamina msg_207
        {
            get { return _msg_207; }
            set { _msg_207 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(208, IsRequired = false, Name = @"msg_208", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_RecoverUserStamina msg_208
        {
            get { return _msg_208; }
            set { _msg_208 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(209, IsRequired = false, Name = @"msg_209", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ExpandUserStamina msg_209
        {
            get { return _msg_209; }
            set { _msg_209 = value; }
        }

        [ProtoMember(210, IsRequired = false, Name = @"msg_210", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ExpandUserStamina msg_210
        {
            get { return _msg_210; }
            set { _msg_210 = value; }
        }

        [ProtoMember(211, IsRequired = false, Name = @"msg_211", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_CheckStartStage msg_211
        {
            get { return _msg_211; }
            set { _msg_211 = value; }
        }

        [ProtoMember(212, IsRequired = false, Name = @"msg_212", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_CheckStartStage msg_212
        {
            get { return _msg_212; }
            set { _msg_212 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(213, IsRequired = false, Name = @"msg_213", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserFriendCode msg_213
        {
            get { return _msg_213; }
            set { _msg_213 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(214, IsRequired = false, Name = @"msg_214", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserFriendCode msg_214
        {
            get { return _msg_214; }
            set { _msg_214 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(215, IsRequired = false, Name = @"msg_215", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_SynthesisUserItem msg_215
        {
            get { return _msg_215; }
            set { _msg_215 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(216, IsRequired = false, Name = @"msg_216", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_SynthesisUserItem msg_216
        {
            get { return _msg_216; }
            set { _msg_216 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(217, IsRequired = false, Name = @"msg_217", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_UpdateUserItem msg_217
        {
            get { return _msg_217; }
            set { _msg_217 = value; }
        }

        [ProtoMember(218, IsRequired = false, Name = @"msg_218", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_UpdateUserItem msg_218
        {
            get { return _msg_218; }
            set { _msg_218 = value; }
        }

        [ProtoMember(219, IsRequired = false, Name = @"msg_219", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserStageStar msg_219
        {
            get { return _msg_219; }
            set { _msg_219 = value; }
        }

        [ProtoMember(220, IsRequired = false, Name = @"msg_220", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetUserStageStar msg_220
        {
            get { return _msg_220; }
            set { _msg_220 = value; }
        }

        [ProtoMember(221, IsRequired = false, Name = @"msg_221", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ChangeUserAvatar msg_221
        {
            get { return _msg_221; }
            set { _msg_221 = value; }
        }

        [ProtoMember(222, IsRequired = false, Name = @"msg_222", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ChangeUserAvatar msg_222
        {
            get { return _msg_222; }
            set { _msg_222 = value; }
        }

        [ProtoMember(223, IsRequired = false, Name = @"msg_223", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ChangeUserFacilitiesLevel msg_223
        {
            get { return _msg_223; }
            set { _msg_223 = value; }
        }

        [ProtoMember(224, IsRequired = false, Name = @"msg_224", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ChangeUserFacilitiesLevel msg_224
        {
            get { return _msg_224; }
            set { _msg_224 = value; }
        }

        [ProtoMember(225, IsRequired = false, Name = @"msg_225", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetFickleForgingList msg_225
        {
            get { return _msg_225; }
            set { _msg_225 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(226, IsRequired = false, Name = @"msg_226", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetFickleForgingList msg_226
        {
            get { return _msg_226; }
            set { _msg_226 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(227, IsRequired = false, Name = @"msg_227", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ForgeFickleItem msg_227
        {
            get { return _msg_227; }
            set { _msg_227 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(228, IsRequired = false, Name = @"msg_228", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_ForgeFickleItem msg_228
        {
            get { return _msg_228; }
            set { _msg_228 = value; }
        }

        [ProtoMember(229, IsRequired = false, Name = @"msg_229", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_BuyUserSpell msg_229
        {
            get { return _msg_229; }
            set { _msg_229 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(230, IsRequired = false, Name = @"msg_230", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_BuyUserSpell msg_230
        {
            get { return _msg_230; }
            set { _msg_230 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(231, IsRequired = false, Name = @"msg_231", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetSpellShopList msg_231
        {
            get { return _msg_231; }
            set { _msg_231 = value; }
        }

        [ProtoMember(232, IsRequired = false, Name = @"msg_232", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetSpellShopList msg_232
        {
            get { return _msg_232; }
            set { _msg_232 = value; }
        }

        [ProtoMember(233, IsRequired = false, Name = @"msg_233", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserSpellList msg_233
        {
            get { return _msg_233; }
            set { _msg_233 = value; }
        }

        [ProtoMember(234, IsRequired = false, Name = @"msg_234", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetUserSpellList msg_234
        {
            get { return _msg_234; }
            set { _msg_234 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(235, IsRequired = false, Name = @"msg_235", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserEndSequenceList msg_235
        {
            get { return _msg_235; }
            set { _msg_235 = value; }
        }

        [ProtoMember(236, IsRequired = false, Name = @"msg_236", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetUserEndSequenceList msg_236
        {
            get { return _msg_236; }
            set { _msg_236 = value; }
        }

        [ProtoMember(237, IsRequired = false, Name = @"msg_237", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetExcellentUserInfo msg_237
        {
            get { return _msg_237; }
            set { _msg_237 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(238, IsRequired = false, Name = @"msg_238", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetExcellentUserInfo msg_238
        {
            get { return _msg_238; }
            set { _msg_238 = value; }
        }

        [ProtoMember(239, IsRequired = false, Name = @"msg_239", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_SendCoffinItem msg_239
        {
            get { return _msg_239; }
            set { _msg_239 = value; }
        }

        [ProtoMember(240, IsRequired = false, Name = @"msg_240", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_SendCoffinItem msg_240
        {
            get { return _msg_240; }
            set { _msg_240 = value; }
        }

        [ProtoMember(241, IsRequired = false, Name = @"msg_241", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ResetUserSequenceList msg_241
        {
            get { return _msg_241; }
            set { _msg_241 = value; }
        }

        [ProtoMember(242, IsRequired = false, Name = @"msg_242", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ResetUserSequenceList msg_242
        {
            get { return _msg_242; }
            set { _msg_242 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(243, IsRequired = false, Name = @"msg_243", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ChangeUserCurrentChapter msg_243
        {
            get { return _msg_243; }
            set { _msg_243 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(244, IsRequired = false, Name = @"msg_244", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_ChangeUserCurrentChapter msg_244
        {
            get { return _msg_244; }
            set { _msg_244 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(245, IsRequired = false, Name = @"msg_245", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_BuyUserGold msg_245
        {
            get { return _msg_245; }
            set { _msg_245 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(246, IsRequired = false, Name = @"msg_246", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_BuyUserGold msg_246
        {
            get { return _msg_246; }
            set { _msg_246 = value; }
        }

        [ProtoMember(247, IsRequired = false, Name = @"msg_247", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserStarList msg_247
        {
            get { return _msg_247; }
            set { _msg_247 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(248, IsRequired = false, Name = @"msg_248", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserStarList msg_248
        {
            get { return _msg_248; }
            set { _msg_248 = value; }
        }

        [ProtoMember(249, IsRequired = false, Name = @"msg_249", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ContinueUserDungeon msg_249
        {
            get { return _msg_249; }
            set { _msg_249 = value; }
        }

        [ProtoMember(250, IsRequired = false, Name = @"msg_250", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ContinueUserDungeon msg_250
        {
            get { return _msg_250; }
            set { _msg_250 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(251, IsRequired = false, Name = @"msg_251", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ChangeUserHelp msg_251
        {
            get { return _msg_251; }
            set { _msg_251 = value; }
        }

        [ProtoMember(252, IsRequired = false, Name = @"msg_252", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ChangeUserHelp msg_252
        {
            get { return _msg_252; }
            set { _msg_252 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(253, IsRequired = false, Name = @"msg_253", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ChangeUserMessageFlg msg_253
        {
            get { return _msg_253; }
            set { _msg_253 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(254, IsRequired = false, Name = @"msg_254", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_ChangeUserMessageFlg msg_254
        {
            get { return _msg_254; }
            set { _msg_254 = value; }
        }

        /// <summary>
        /// Numbering resumes at 259 after the gap at 255 to 258, and the same odd/even
        /// request/reply pairing continues.
        /// </summary>
        [ProtoMember(259, IsRequired = false, Name = @"msg_259", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_SynthesisUserEquip msg_259
        {
            get { return _msg_259; }
            set { _msg_259 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(260, IsRequired = false, Name = @"msg_260", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_SynthesisUserEquip msg_260
        {
            get { return _msg_260; }
            set { _msg_260 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(261, IsRequired = false, Name = @"msg_261", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetInfomation msg_261
        {
            get { return _msg_261; }
            set { _msg_261 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(262, IsRequired = false, Name = @"msg_262", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetInfomation msg_262
        {
            get { return _msg_262; }
            set { _msg_262 = value; }
        }

        [ProtoMember(263, IsRequired = false, Name = @"msg_263", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetAssetServerInfo msg_263
        {
            get { return _msg_263; }
            set { _msg_263 = value; }
        }

        [ProtoMember(264, IsRequired = false, Name = @"msg_264", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetAssetServerInfo msg_264
        {
            get { return _msg_264; }
            set { _msg_264 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(265, IsRequired = false, Name = @"msg_265", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ExtendItemBag msg_265
        {
            get { return _msg_265; }
            set { _msg_265 = value; }
        }

        [ProtoMember(266, IsRequired = false, Name = @"msg_266", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ExtendItemBag msg_266
        {
            get { return _msg_266; }
            set { _msg_266 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(267, IsRequired = false, Name = @"msg_267", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_PlayJobGacha msg_267
        {
            get { return _msg_267; }
            set { _msg_267 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(268, IsRequired = false, Name = @"msg_268", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_PlayJobGacha msg_268
        {
            get { return _msg_268; }
            set { _msg_268 = value; }
        }

        [ProtoMember(269, IsRequired = false, Name = @"msg_269", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ChangeJob msg_269
        {
            get { return _msg_269; }
            set { _msg_269 = value; }
        }

        [ProtoMember(270, IsRequired = false, Name = @"msg_270", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ChangeJob msg_270
        {
            get { return _msg_270; }
            set { _msg_270 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(271, IsRequired = false, Name = @"msg_271", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserJobList msg_271
        {
            get { return _msg_271; }
            set { _msg_271 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(272, IsRequired = false, Name = @"msg_272", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserJobList msg_272
        {
            get { return _msg_272; }
            set { _msg_272 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(273, IsRequired = false, Name = @"msg_273", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_AddFriend msg_273
        {
            get { return _msg_273; }
            set { _msg_273 = value; }
        }

        [ProtoMember(274, IsRequired = false, Name = @"msg_274", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_AddFriend msg_274
        {
            get { return _msg_274; }
            set { _msg_274 = value; }
        }

        [ProtoMember(275, IsRequired = false, Name = @"msg_275", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserFollowerList msg_275
        {
            get { return _msg_275; }
            set { _msg_275 = value; }
        }

        [ProtoMember(276, IsRequired = false, Name = @"msg_276", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetUserFollowerList msg_276
        {
            get { return _msg_276; }
            set { _msg_276 = value; }
        }

        [ProtoMember(277, IsRequired = false, Name = @"msg_277", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserFacebookNotFriend msg_277
        {
            get { return _msg_277; }
            set { _msg_277 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(278, IsRequired = false, Name = @"msg_278", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserFacebookNotFriend msg_278
        {
            get { return _msg_278; }
            set { _msg_278 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(279, IsRequired = false, Name = @"msg_279", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ChangeGender msg_279
        {
            get { return _msg_279; }
            set { _msg_279 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(280, IsRequired = false, Name = @"msg_280", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_ChangeGender msg_280
        {
            get { return _msg_280; }
            set { _msg_280 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(281, IsRequired = false, Name = @"msg_281", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_SendUserStamina msg_281
        {
            get { return _msg_281; }
            set { _msg_281 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(282, IsRequired = false, Name = @"msg_282", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_SendUserStamina msg_282
        {
            get { return _msg_282; }
            set { _msg_282 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(283, IsRequired = false, Name = @"msg_283", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_EntrySerialCode msg_283
        {
            get { return _msg_283; }
            set { _msg_283 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(284, IsRequired = false, Name = @"msg_284", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_EntrySerialCode msg_284
        {
            get { return _msg_284; }
            set { _msg_284 = value; }
        }

        [ProtoMember(285, IsRequired = false, Name = @"msg_285", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetEventRanking msg_285
        {
            get { return _msg_285; }
            set { _msg_285 = value; }
        }

        [ProtoMember(286, IsRequired = false, Name = @"msg_286", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetEventRanking msg_286
        {
            get { return _msg_286; }
            set { _msg_286 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(287, IsRequired = false, Name = @"msg_287", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetEventRankingList msg_287
        {
            get { return _msg_287; }
            set { _msg_287 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(288, IsRequired = false, Name = @"msg_288", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetEventRankingList msg_288
        {
            get { return _msg_288; }
            set { _msg_288 = value; }
        }

        [ProtoMember(289, IsRequired = false, Name = @"msg_289", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetAcquaintanceList msg_289
        {
            get { return _msg_289; }
            set { _msg_289 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(290, IsRequired = false, Name = @"msg_290", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetAcquaintanceList msg_290
        {
            get { return _msg_290; }
            set { _msg_290 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(291, IsRequired = false, Name = @"msg_291", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_GetUserQuestList msg_291
        {
            get { return _msg_291; }
            set { _msg_291 = value; }
        }

        [ProtoMember(292, IsRequired = false, Name = @"msg_292", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetUserQuestList msg_292
        {
            get { return _msg_292; }
            set { _msg_292 = value; }
        }

        [ProtoMember(293, IsRequired = false, Name = @"msg_293", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ChangeUserQuestStatus msg_293
        {
            get { return _msg_293; }
            set { _msg_293 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(294, IsRequired = false, Name = @"msg_294", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_ChangeUserQuestStatus msg_294
        {
            get { return _msg_294; }
            set { _msg_294 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(295, IsRequired = false, Name = @"msg_295", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_BuyGem msg_295
        {
            get { return _msg_295; }
            set { _msg_295 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(296, IsRequired = false, Name = @"msg_296", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_BuyGem msg_296
        {
            get { return _msg_296; }
            set { _msg_296 = value; }
        }

        [ProtoMember(297, IsRequired = false, Name = @"msg_297", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_DestroyPot msg_297
        {
            get { return _msg_297; }
            set { _msg_297 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(298, IsRequired = false, Name = @"msg_298", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_DestroyPot msg_298
        {
            get { return _msg_298; }
            set { _msg_298 = value; }
        }

        [ProtoMember(299, IsRequired = false, Name = @"msg_299", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetInvitationStatus msg_299
        {
            get { return _msg_299; }
            set { _msg_299 = value; }
        }

        [ProtoMember(300, IsRequired = false, Name = @"msg_300", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetInvitationStatus msg_300
        {
            get { return _msg_300; }
            set { _msg_300 = value; }
        }

        [ProtoMember(301, IsRequired = false, Name = @"msg_301", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_SendInvitationReward msg_301
        {
            get { return _msg_301; }
            set { _msg_301 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(302, IsRequired = false, Name = @"msg_302", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_SendInvitationReward msg_302
        {
            get { return _msg_302; }
            set { _msg_302 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(303, IsRequired = false, Name = @"msg_303", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_PlayAbilityGacha msg_303
        {
            get { return _msg_303; }
            set { _msg_303 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(304, IsRequired = false, Name = @"msg_304", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_PlayAbilityGacha msg_304
        {
            get { return _msg_304; }
            set { _msg_304 = value; }
        }

        [ProtoMember(305, IsRequired = false, Name = @"msg_305", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetUserAbility msg_305
        {
            get { return _msg_305; }
            set { _msg_305 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(306, IsRequired = false, Name = @"msg_306", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetUserAbility msg_306
        {
            get { return _msg_306; }
            set { _msg_306 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(307, IsRequired = false, Name = @"msg_307", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_SetUserAbility msg_307
        {
            get { return _msg_307; }
            set { _msg_307 = value; }
        }

        [ProtoMember(308, IsRequired = false, Name = @"msg_308", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_SetUserAbility msg_308
        {
            get { return _msg_308; }
            set { _msg_308 = value; }
        }

        [ProtoMember(309, IsRequired = false, Name = @"msg_309", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetServerData msg_309
        {
            get { return _msg_309; }
            set { _msg_309 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(310, IsRequired = false, Name = @"msg_310", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_GetServerData msg_310
        {
            get { return _msg_310; }
            set { _msg_310 = value; }
        }

        [ProtoMember(311, IsRequired = false, Name = @"msg_311", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ChangeUserProfile msg_311
        {
            get { return _msg_311; }
            set { _msg_311 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(312, IsRequired = false, Name = @"msg_312", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_ChangeUserProfile msg_312
        {
            get { return _msg_312; }
            set { _msg_312 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(313, IsRequired = false, Name = @"msg_313", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ChangeUserRandomMsg msg_313
        {
            get { return _msg_313; }
            set { _msg_313 = value; }
        }

        [ProtoMember(314, IsRequired = false, Name = @"msg_314", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ChangeUserRandomMsg msg_314
        {
            get { return _msg_314; }
            set { _msg_314 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(315, IsRequired = false, Name = @"msg_315", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public C2S_ChangeUserOption msg_315
        {
            get { return _msg_315; }
            set { _msg_315 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(316, IsRequired = false, Name = @"msg_316", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_ChangeUserOption msg_316
        {
            get { return _msg_316; }
            set { _msg_316 = value; }
        }

        /// <summary>
        /// A new message pair takes fresh numbers above the highest assigned tag rather than an
        /// unassigned number inside the range.
        /// </summary>
        [ProtoMember(317, IsRequired = false, Name = @"msg_317", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_CheckUserLoginReward msg_317
        {
            get { return _msg_317; }
            set { _msg_317 = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(318, IsRequired = false, Name = @"msg_318", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public S2C_CheckUserLoginReward msg_318
        {
            get { return _msg_318; }
            set { _msg_318 = value; }
        }
    

        [ProtoMember(319, IsRequired = false, Name = @"msg_319", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ChangeJobColor msg_319
        {
            get { return _msg_319; }
            set { _msg_319 = value; }
        }

        [ProtoMember(320, IsRequired = false, Name = @"msg_320", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ChangeJobColor msg_320
        {
            get { return _msg_320; }
            set { _msg_320 = value; }
        }

        [ProtoMember(321, IsRequired = false, Name = @"msg_321", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_CheckFollower msg_321
        {
            get { return _msg_321; }
            set { _msg_321 = value; }
        }

        [ProtoMember(322, IsRequired = false, Name = @"msg_322", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_CheckFollower msg_322
        {
            get { return _msg_322; }
            set { _msg_322 = value; }
        }

        [ProtoMember(323, IsRequired = false, Name = @"msg_323", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_ExtendWarehouse msg_323
        {
            get { return _msg_323; }
            set { _msg_323 = value; }
        }

        [ProtoMember(324, IsRequired = false, Name = @"msg_324", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_ExtendWarehouse msg_324
        {
            get { return _msg_324; }
            set { _msg_324 = value; }
        }

        [ProtoMember(325, IsRequired = false, Name = @"msg_325", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetCoopMissionList msg_325
        {
            get { return _msg_325; }
            set { _msg_325 = value; }
        }

        [ProtoMember(326, IsRequired = false, Name = @"msg_326", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetCoopMissionList msg_326
        {
            get { return _msg_326; }
            set { _msg_326 = value; }
        }

        [ProtoMember(327, IsRequired = false, Name = @"msg_327", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetDailyMissionList msg_327
        {
            get { return _msg_327; }
            set { _msg_327 = value; }
        }

        [ProtoMember(328, IsRequired = false, Name = @"msg_328", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetDailyMissionList msg_328
        {
            get { return _msg_328; }
            set { _msg_328 = value; }
        }

        [ProtoMember(329, IsRequired = false, Name = @"msg_329", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_GetDestroyPotCount msg_329
        {
            get { return _msg_329; }
            set { _msg_329 = value; }
        }

        [ProtoMember(330, IsRequired = false, Name = @"msg_330", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_GetDestroyPotCount msg_330
        {
            get { return _msg_330; }
            set { _msg_330 = value; }
        }

        [ProtoMember(331, IsRequired = false, Name = @"msg_331", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public C2S_UseSatori msg_331
        {
            get { return _msg_331; }
            set { _msg_331 = value; }
        }

        [ProtoMember(332, IsRequired = false, Name = @"msg_332", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public S2C_UseSatori msg_332
        {
            get { return _msg_332; }
            set { _msg_332 = value; }
        }
    }
}
