using ProtoBuf;
namespace Protocol {
    /// <summary>
    /// The Name here is the enum's name in the protobuf schema, not the C# type name. Renaming the
    /// C# type leaves the wire and schema unchanged, but changing this Name changes any .proto
    /// schema generated from it. Every value must fit in the int the enum is declared with. On the
    /// wire protobuf sends only the numeric Value as a varint, never the name. So client and server
    /// agree on a message only when they map the same number to the same member.
    /// </summary>
    [ProtoContract( Name = "PrpgMessageID" )]
    public enum PrpgMessageID : int {
        /// <summary>
        /// Zero is the default for an enum field, so a message whose identifier field was never set
        /// or was left out reads as UNKNOWN_MESSAGE_ID. Keep zero reserved for that and give no
        /// real message the value 0. Otherwise an unset identifier would be dispatched as that
        /// message.
        /// </summary>
        [ProtoEnum( Name = "UNKNOWN_MESSAGE_ID", Value = 0 )]
        UNKNOWN_MESSAGE_ID = 0,
        /// <summary>
        /// Identifiers come in pairs. The odd value is the request and the next even value is its
        /// response, so here 101 is answered by 102. A handler that finds the reply by adding one
        /// to the request value depends on this. Any new pair must start on an odd number and take
        /// the even number right after it.
        /// </summary>
        [ProtoEnum( Name = "REQ_SAMPLE", Value = 101 )]
        REQ_SAMPLE = 101,
        /// <summary>
        /// The response half of the pair opened by 101 (101 + 1 = 102). The Value in ProtoEnum and
        /// the C# constant must stay equal. If the two numbers differ, protobuf-net's name/value
        /// mapping and the code that casts to int give different identifiers for the same member.
        /// </summary>
        [ProtoEnum( Name = "RES_SAMPLE", Value = 102 )]
        RES_SAMPLE = 102,

        /// <summary>
        /// From here the prefix C2S marks a message sent from client to server, and S2C the
        /// matching one sent from server to client. The odd/even pairing still holds: 103 goes out
        /// from the client and 104 comes back.
        /// </summary>
        [ProtoEnum( Name = "C2S_ECHO", Value = 103 )]
        C2S_ECHO = 103,

        /// <summary>
        /// The reply to C2S_ECHO, one above it (103 + 1 = 104). The values run on without a gap
        /// into the character and login pairs at 105 onward. Inserting a member here with an
        /// existing number would make two names share one wire value. Append new pairs at the end
        /// instead of shifting existing numbers.
        /// </summary>
        [ProtoEnum( Name = "S2C_ECHO", Value = 104 )]
        S2C_ECHO = 104,

        // <!--ユーザー作成(webSocket)-->
        [ProtoEnum( Name = "C2S_CREATE_CHARA", Value = 105 )]
        C2S_CREATE_CHARA = 105,

        // <!--ユーザー作成(webSocket)-->
        [ProtoEnum( Name = "S2C_CREATE_CHARA", Value = 106 )]
        S2C_CREATE_CHARA = 106,

        // <!--ログイン(webSocket)-->
        [ProtoEnum( Name = "C2S_LOGIN", Value = 107 )]
        C2S_LOGIN = 107,

        // <!--ログイン(webSocket)-->
        [ProtoEnum( Name = "S2C_LOGIN", Value = 108 )]
        S2C_LOGIN = 108,

        // <!--ログアウト(webSocket)-->
        [ProtoEnum( Name = "C2S_LOGOUT", Value = 109 )]
        C2S_LOGOUT = 109,

        // <!--ログアウト(webSocket)-->
        [ProtoEnum( Name = "S2C_LOGOUT", Value = 110 )]
        S2C_LOGOUT = 110,

        // <!-- ユーザプロフィールデータ(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_INFO", Value = 111 )]
        C2S_GET_USER_INFO = 111,

        // <!-- ユーザプロフィールデータ(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_INFO", Value = 112 )]
        S2C_GET_USER_INFO = 112,

        // <!-- ユーザアイテム情報取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_ITEM_INFO", Value = 113 )]
        C2S_GET_USER_ITEM_INFO = 113,

        // <!-- ユーザアイテム情報取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_ITEM_INFO", Value = 114 )]
        S2C_GET_USER_ITEM_INFO = 114,

        // <!-- ユーザーステージスコア取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_STAGE_SCORE", Value = 115 )]
        C2S_GET_USER_STAGE_SCORE = 115,

        // <!-- ユーザーステージスコア取得リスポンスー(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_STAGE_SCORE", Value = 116 )]
        S2C_GET_USER_STAGE_SCORE = 116,

        // <!-- ユーザーランキング取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_RANKING", Value = 117 )]
        C2S_GET_USER_RANKING = 117,

        // <!-- ユーザーランキング取得リスポンスー(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_RANKING", Value = 118 )]
        S2C_GET_USER_RANKING = 118,

        // <!-- ステージ開始リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_START_STAGE", Value = 119 )]
        C2S_START_STAGE = 119,

        // <!-- ステージ開始リスポンスー(webSocket) -->
        [ProtoEnum( Name = "S2C_START_STAGE", Value = 120 )]
        S2C_START_STAGE = 120,

        // <!-- ステージ結果登録リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SET_STAGE_RESULT", Value = 121 )]
        C2S_SET_STAGE_RESULT = 121,

        // <!-- ステージ結果登録リスポンスー(webSocket) -->
        [ProtoEnum( Name = "S2C_SET_STAGE_RESULT", Value = 122 )]
        S2C_SET_STAGE_RESULT = 122,

        // <!-- 棺桶データ取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_COFFIN_DATA", Value = 123 )]
        C2S_GET_USER_COFFIN_DATA = 123,

        // <!-- 棺桶データ取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_COFFIN_DATA", Value = 124 )]
        S2C_GET_USER_COFFIN_DATA = 124,

        // <!-- 交友記録取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_FELLOWSHIP_RECORD", Value = 125 )]
        C2S_GET_USER_FELLOWSHIP_RECORD = 125,

        // <!-- 交友記録取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_FELLOWSHIP_RECORD", Value = 126 )]
        S2C_GET_USER_FELLOWSHIP_RECORD = 126,

        // <!-- ユーザ用NPC作成リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CREATE_USER_NPC", Value = 127 )]
        C2S_CREATE_USER_NPC = 127,

        // <!-- ユーザ用NPC作成リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CREATE_USER_NPC", Value = 128 )]
        S2C_CREATE_USER_NPC = 128,

        // <!-- ユーザ用NPCデータ取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_NPC_DATA", Value = 129 )]
        C2S_GET_USER_NPC_DATA = 129,

        // <!-- ユーザ用NPCデータ取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_NPC_DATA", Value = 130 )]
        S2C_GET_USER_NPC_DATA = 130,

        // <!-- ユーザ用NPCキャンセルリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CANCEL_USER_NPC", Value = 131 )]
        C2S_CANCEL_USER_NPC = 131,

        // <!-- ユーザ用NPCキャンセルリスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CANCEL_USER_NPC", Value = 132 )]
        S2C_CANCEL_USER_NPC = 132,

        // <!-- 相棒編成取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_PARTNERSHIP_DATA", Value = 133 )]
        C2S_GET_USER_PARTNERSHIP_DATA = 133,

        // <!-- 相棒編成取得レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_PARTNERSHIP_DATA", Value = 134 )]
        S2C_GET_USER_PARTNERSHIP_DATA = 134,

        // <!-- 相棒編成登録リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CREATE_USER_PARTNERSHIP", Value = 135 )]
        C2S_CREATE_USER_PARTNERSHIP = 135,

        // <!-- 相棒編成登録レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CREATE_USER_PARTNERSHIP", Value = 136 )]
        S2C_CREATE_USER_PARTNERSHIP = 136,

        // <!-- 相棒編成キャンセルリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CANCEL_USER_PARTNERSHIP", Value = 137 )]
        C2S_CANCEL_USER_PARTNERSHIP = 137,

        // <!-- 相棒編成キャンセルレスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CANCEL_USER_PARTNERSHIP", Value = 138 )]
        S2C_CANCEL_USER_PARTNERSHIP = 138,

        // <!-- ユーザプロフィールデータ取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_SIMPLE_DATA", Value = 139 )]
        C2S_GET_USER_SIMPLE_DATA = 139,

        // <!-- ユーザプロフィールデータ取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_SIMPLE_DATA", Value = 140 )]
        S2C_GET_USER_SIMPLE_DATA = 140,

        // <!-- ユーザー陰陽思考一覧取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_SEQUENCE_LIST", Value = 141 )]
        C2S_GET_USER_SEQUENCE_LIST = 141,

        // <!-- ユーザー陰陽思考一覧取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_SEQUENCE_LIST", Value = 142 )]
        S2C_GET_USER_SEQUENCE_LIST = 142,

        // <!-- 【旧】陰陽思考ステータス更新リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_SEQUENCE_STATUS", Value = 143 )]
        C2S_CHANGE_USER_SEQUENCE_STATUS = 143,

        // <!-- 【旧】陰陽思考ステータス更新レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_SEQUENCE_STATUS", Value = 144 )]
        S2C_CHANGE_USER_SEQUENCE_STATUS = 144,

        // <!-- アイテムバック変更リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_ITEM_BAG", Value = 145 )]
        C2S_CHANGE_USER_ITEM_BAG = 145,

        // <!-- アイテムバック変更レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_ITEM_BAG", Value = 146 )]
        S2C_CHANGE_USER_ITEM_BAG = 146,

        // <!-- 倉庫変更リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_WAREHOUSE", Value = 147 )]
        C2S_CHANGE_USER_WAREHOUSE = 147,

        // <!-- 倉庫変更レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_WAREHOUSE", Value = 148 )]
        S2C_CHANGE_USER_WAREHOUSE = 148,

        // <!-- ユーザーアイテムBOX取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_ITEM_BOX", Value = 149 )]
        C2S_GET_USER_ITEM_BOX = 149,

        // <!-- ユーザーアイテムBOX取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_ITEM_BOX", Value = 150 )]
        S2C_GET_USER_ITEM_BOX = 150,

        // <!-- ユーザーアイテムBOX開封リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_OPEN_USER_ITEM_BOX", Value = 151 )]
        C2S_OPEN_USER_ITEM_BOX = 151,

        // <!-- ユーザーアイテムBOX開封リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_OPEN_USER_ITEM_BOX", Value = 152 )]
        S2C_OPEN_USER_ITEM_BOX = 152,

        // <!-- ユーザーステージ情報登録リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SET_USER_STAGE_DATA", Value = 153 )]
        C2S_SET_USER_STAGE_DATA = 153,

        // <!-- ユーザーステージ情報登録レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_SET_USER_STAGE_DATA", Value = 154 )]
        S2C_SET_USER_STAGE_DATA = 154,

        // <!-- ユーザーステージ情報一覧取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_STAGE_DATA", Value = 155 )]
        C2S_GET_USER_STAGE_DATA = 155,

        // <!-- ユーザーステージ情報一覧取得レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_STAGE_DATA", Value = 156 )]
        S2C_GET_USER_STAGE_DATA = 156,

        // <!-- ユーザーチャプター情報登録リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SET_USER_CHAPTER_DATA", Value = 157 )]
        C2S_SET_USER_CHAPTER_DATA = 157,

        // <!-- ユーザーチャプター情報登録レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_SET_USER_CHAPTER_DATA", Value = 158 )]
        S2C_SET_USER_CHAPTER_DATA = 158,

        // <!-- ユーザーチャプター情報一覧取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_CHAPTER_DATA", Value = 159 )]
        C2S_GET_USER_CHAPTER_DATA = 159,

        // <!-- ユーザーチャプター情報一覧取得レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_CHAPTER_DATA", Value = 160 )]
        S2C_GET_USER_CHAPTER_DATA = 160,

        // <!-- 装備変更リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_EQUIP", Value = 161 )]
        C2S_CHANGE_USER_EQUIP = 161,

        // <!-- 装備変更レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_EQUIP", Value = 162 )]
        S2C_CHANGE_USER_EQUIP = 162,

        // <!-- お気に入りアイテム変更リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_FAVORITE", Value = 163 )]
        C2S_CHANGE_USER_FAVORITE = 163,

        // <!-- お気に入りアイテム変更レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_FAVORITE", Value = 164 )]
        S2C_CHANGE_USER_FAVORITE = 164,

        // <!-- ジェム利用リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_USE_USER_GEM", Value = 165 )]
        C2S_USE_USER_GEM = 165,

        // <!-- ジェム利用リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_USE_USER_GEM", Value = 166 )]
        S2C_USE_USER_GEM = 166,

        // <!-- ショップアイテム一覧取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_SHOP_ITEM_LIST", Value = 167 )]
        C2S_GET_USER_SHOP_ITEM_LIST = 167,

        // <!-- ショップアイテム一覧取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_SHOP_ITEM_LIST", Value = 168 )]
        S2C_GET_USER_SHOP_ITEM_LIST = 168,

        // <!-- アイテム購入リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_BUY_USER_ITEM", Value = 169 )]
        C2S_BUY_USER_ITEM = 169,

        // <!-- アイテム購入リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_BUY_USER_ITEM", Value = 170 )]
        S2C_BUY_USER_ITEM = 170,

        // <!-- アイテム売却リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SALE_USER_ITEM", Value = 171 )]
        C2S_SALE_USER_ITEM = 171,

        // <!-- アイテム売却リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_SALE_USER_ITEM", Value = 172 )]
        S2C_SALE_USER_ITEM = 172,

        // <!-- 陰陽思考開放情報取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_OPEN_SEQUENCE_INFO_LIST", Value = 173 )]
        C2S_GET_OPEN_SEQUENCE_INFO_LIST = 173,

        // <!-- 陰陽思考開放情報取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_OPEN_SEQUENCE_INFO_LIST", Value = 174 )]
        S2C_GET_OPEN_SEQUENCE_INFO_LIST = 174,

        // <!-- Facebook IDエントリーリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_ENTRY_FACEBOOK_ID", Value = 175 )]
        C2S_ENTRY_FACEBOOK_ID = 175,

        // <!-- Facebook IDエントリーリスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_ENTRY_FACEBOOK_ID", Value = 176 )]
        S2C_ENTRY_FACEBOOK_ID = 176,

        // <!-- ユーザーFacebookフレンド更新リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_UPDATE_USER_FACEBOOK_FRIEND", Value = 177 )]
        C2S_UPDATE_USER_FACEBOOK_FRIEND = 177,

        // <!-- ユーザーFacebookフレンド更新レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_UPDATE_USER_FACEBOOK_FRIEND", Value = 178 )]
        S2C_UPDATE_USER_FACEBOOK_FRIEND = 178,

        // <!-- フレンド一覧情報取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_FRIEND_LIST", Value = 179 )]
        C2S_GET_USER_FRIEND_LIST = 179,

        // <!-- フレンド一覧情報取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_FRIEND_LIST", Value = 180 )]
        S2C_GET_USER_FRIEND_LIST = 180,

        // <!-- フレンド削除リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_REMOVE_USER_FRIEND_LIST", Value = 181 )]
        C2S_REMOVE_USER_FRIEND_LIST = 181,

        // <!-- フレンド削除リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_REMOVE_USER_FRIEND_LIST", Value = 182 )]
        S2C_REMOVE_USER_FRIEND_LIST = 182,

        // <!-- フレンド申請リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_APPLY_FRIEND_MANUAL", Value = 183 )]
        C2S_APPLY_FRIEND_MANUAL = 183,

        // <!-- フレンド申請リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_APPLY_FRIEND_MANUAL", Value = 184 )]
        S2C_APPLY_FRIEND_MANUAL = 184,

        // <!-- フレンド申請一覧取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_FRIEND_APPLICATION", Value = 185 )]
        C2S_GET_FRIEND_APPLICATION = 185,

        // <!-- フレンド申請一覧取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_FRIEND_APPLICATION", Value = 186 )]
        S2C_GET_FRIEND_APPLICATION = 186,

        // <!-- フレンド申請承認リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_AGREE_FRIEND_MANUAL", Value = 187 )]
        C2S_AGREE_FRIEND_MANUAL = 187,

        // <!-- フレンド申請承認リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_AGREE_FRIEND_MANUAL", Value = 188 )]
        S2C_AGREE_FRIEND_MANUAL = 188,

        // <!-- 気になるステージデータ取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_INTERESTS_STAGE_STATUS", Value = 189 )]
        C2S_GET_INTERESTS_STAGE_STATUS = 189,

        // <!-- 気になるステージデータ取得レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_INTERESTS_STAGE_STATUS", Value = 190 )]
        S2C_GET_INTERESTS_STAGE_STATUS = 190,

        // <!-- ユーザーのFacebookIDを削除リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_REMOVE_FACEBOOK_ID", Value = 191 )]
        C2S_REMOVE_FACEBOOK_ID = 191,

        // <!-- ユーザーのFacebookIDを削除リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_REMOVE_FACEBOOK_ID", Value = 192 )]
        S2C_REMOVE_FACEBOOK_ID = 192,

        // <!-- ユーザー相棒候補リスト取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_PARTNERSHIP_CANDIDATE_LIST", Value = 193 )]
        C2S_GET_PARTNERSHIP_CANDIDATE_LIST = 193,

        // <!-- ユーザー相棒候補リスト取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_PARTNERSHIP_CANDIDATE_LIST", Value = 194 )]
        S2C_GET_PARTNERSHIP_CANDIDATE_LIST = 194,

        // <!-- ユーザーを検索するリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SEARCH_USER_DATA", Value = 195 )]
        C2S_SEARCH_USER_DATA = 195,

        // <!-- ユーザーを検索するレスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_SEARCH_USER_DATA", Value = 196 )]
        S2C_SEARCH_USER_DATA = 196,

        // <!-- ブロックリスト取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_BLOCK_LIST", Value = 197 )]
        C2S_GET_USER_BLOCK_LIST = 197,

        // <!-- ブロックリスト取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_BLOCK_LIST", Value = 198 )]
        S2C_GET_USER_BLOCK_LIST = 198,

        // <!-- ブロックユーザー登録リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CREATE_USER_BLOCK_LIST", Value = 199 )]
        C2S_CREATE_USER_BLOCK_LIST = 199,

        // <!-- ブロックユーザー登録レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CREATE_USER_BLOCK_LIST", Value = 200 )]
        S2C_CREATE_USER_BLOCK_LIST = 200,

        // <!-- ブロックユーザー解除リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CANCEL_USER_BLOCK_LIST", Value = 201 )]
        C2S_CANCEL_USER_BLOCK_LIST = 201,

        // <!-- ブロックユーザー解除レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CANCEL_USER_BLOCK_LIST", Value = 202 )]
        S2C_CANCEL_USER_BLOCK_LIST = 202,

        // <!-- 新着情報取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHECK_NEW_ARRIVALS", Value = 203 )]
        C2S_CHECK_NEW_ARRIVALS = 203,

        // <!-- 新着情報取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHECK_NEW_ARRIVALS", Value = 204 )]
        S2C_CHECK_NEW_ARRIVALS = 204,

        // <!-- スタミナ回復アイテム利用リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_RECOVER_USER_STAMINA", Value = 207 )]
        C2S_RECOVER_USER_STAMINA = 207,

        // <!-- スタミナ回復アイテム利用リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_RECOVER_USER_STAMINA", Value = 208 )]
        S2C_RECOVER_USER_STAMINA = 208,

        // <!-- スタミナ上限拡張リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_EXPAND_USER_STAMINA", Value = 209 )]
        C2S_EXPAND_USER_STAMINA = 209,

        // <!-- スタミナ上限拡張リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_EXPAND_USER_STAMINA", Value = 210 )]
        S2C_EXPAND_USER_STAMINA = 210,

        /// <summary>
        /// The values 205 and 206 are not assigned anywhere in this enum, so numbering jumps from
        /// 204 to 207 before this block. Giving those two numbers to new messages is only safe if
        /// no peer still sends them with another meaning. A number already on the wire must keep
        /// its meaning for as long as an old client or server can send it. This pair follows the
        /// odd-request, even-response rule: 211 is sent and 212 is the reply.
        /// </summary>
        [ProtoEnum( Name = "C2S_CHECK_START_STAGE", Value = 211 )]
        C2S_CHECK_START_STAGE = 211,

        /// <summary>
        /// Response to C2S_CHECK_START_STAGE, at 211 + 1. Receivers map the incoming number to a
        /// member through this enum. A number with no member here does not map to any named
        /// identifier, so both sides need the same set of members before they exchange a new pair.
        /// </summary>
        [ProtoEnum( Name = "S2C_CHECK_START_STAGE", Value = 212 )]
        S2C_CHECK_START_STAGE = 212,

        // <!-- フレンドコード取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_FRIEND_CODE", Value = 213 )]
        C2S_GET_USER_FRIEND_CODE = 213,

        // <!-- フレンドコード取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_FRIEND_CODE", Value = 214 )]
        S2C_GET_USER_FRIEND_CODE = 214,

        // <!-- アイテム合成リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SYNTHESIS_USER_ITEM", Value = 215 )]
        C2S_SYNTHESIS_USER_ITEM = 215,

        // <!-- アイテム合成レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_SYNTHESIS_USER_ITEM", Value = 216 )]
        S2C_SYNTHESIS_USER_ITEM = 216,

        // <!-- ユーザアイテムのアイテムデータ反映リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_UPDATE_USER_ITEM", Value = 217 )]
        C2S_UPDATE_USER_ITEM = 217,

        // <!-- ユーザアイテムのアイテムデータ反映レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_UPDATE_USER_ITEM", Value = 218 )]
        S2C_UPDATE_USER_ITEM = 218,

        // <!-- ユーザーステージ情報リストリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_STAGE_STAR", Value = 219 )]
        C2S_GET_USER_STAGE_STAR = 219,

        // <!-- ユーザーステージ情報リストリスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_STAGE_STAR", Value = 220 )]
        S2C_GET_USER_STAGE_STAR = 220,

        // <!-- アバター情報更新リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_AVATAR", Value = 221 )]
        C2S_CHANGE_USER_AVATAR = 221,

        // <!-- アバター情報更新リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_AVATAR", Value = 222 )]
        S2C_CHANGE_USER_AVATAR = 222,

        // <!-- 施設変更リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_FACILITIES_LEVEL", Value = 223 )]
        C2S_CHANGE_USER_FACILITIES_LEVEL = 223,

        // <!-- 施設変更リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_FACILITIES_LEVEL", Value = 224 )]
        S2C_CHANGE_USER_FACILITIES_LEVEL = 224,

        // <!-- 気まぐれ鍛冶屋の在庫取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_FICKLE_FORGING_LIST", Value = 225 )]
        C2S_GET_FICKLE_FORGING_LIST = 225,

        // <!-- 気まぐれ鍛冶屋の在庫取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_FICKLE_FORGING_LIST", Value = 226 )]
        S2C_GET_FICKLE_FORGING_LIST = 226,

        // <!-- 気まぐれ鍛冶屋での購入リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_FORGE_FICKLE_ITEM", Value = 227 )]
        C2S_FORGE_FICKLE_ITEM = 227,

        // <!-- 気まぐれ鍛冶屋での購入リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_FORGE_FICKLE_ITEM", Value = 228 )]
        S2C_FORGE_FICKLE_ITEM = 228,

        // <!-- 寺子屋での購入リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_BUY_USER_SPELL", Value = 229 )]
        C2S_BUY_USER_SPELL = 229,

        // <!-- 寺子屋での購入リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_BUY_USER_SPELL", Value = 230 )]
        S2C_BUY_USER_SPELL = 230,

        // <!-- 寺子屋の在庫取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_SPELL_SHOP_LIST", Value = 231 )]
        C2S_GET_SPELL_SHOP_LIST = 231,

        // <!-- 寺子屋の在庫取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_SPELL_SHOP_LIST", Value = 232 )]
        S2C_GET_SPELL_SHOP_LIST = 232,

        // <!-- ユーザー用スペールリストリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_SPELL_LIST", Value = 233 )]
        C2S_GET_USER_SPELL_LIST = 233,

        // <!-- ユーザー用スペールリストリスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_SPELL_LIST", Value = 234 )]
        S2C_GET_USER_SPELL_LIST = 234,

        // <!-- クリア済み陰陽思考リストリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_END_SEQUENCE_LIST", Value = 235 )]
        C2S_GET_USER_END_SEQUENCE_LIST = 235,

        // <!-- クリア済み陰陽思考リストリスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_END_SEQUENCE_LIST", Value = 236 )]
        S2C_GET_USER_END_SEQUENCE_LIST = 236,

        // <!-- 功労者の情報取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_EXCELLENT_USER_INFO", Value = 237 )]
        C2S_GET_EXCELLENT_USER_INFO = 237,

        // <!-- 功労者の情報取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_EXCELLENT_USER_INFO", Value = 238 )]
        S2C_GET_EXCELLENT_USER_INFO = 238,

        // <!-- 棺桶プレゼントリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SEND_COFFIN_ITEM", Value = 239 )]
        C2S_SEND_COFFIN_ITEM = 239,

        // <!-- 棺桶プレゼントリスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_SEND_COFFIN_ITEM", Value = 240 )]
        S2C_SEND_COFFIN_ITEM = 240,

        // <!-- ユーザー陰陽思考一括リセットリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_RESET_USER_SEQUENCE_LIST", Value = 241 )]
        C2S_RESET_USER_SEQUENCE_LIST = 241,

        // <!-- ユーザー陰陽思考一括リセットレスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_RESET_USER_SEQUENCE_LIST", Value = 242 )]
        S2C_RESET_USER_SEQUENCE_LIST = 242,

        // <!-- ユーザーチャプター変更リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_CURRENT_CHAPTER", Value = 243 )]
        C2S_CHANGE_USER_CURRENT_CHAPTER = 243,

        // <!-- ユーザーチャプター変更レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_CURRENT_CHAPTER", Value = 244 )]
        S2C_CHANGE_USER_CURRENT_CHAPTER = 244,

        // <!-- ジェムでゴールド購入リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_BUY_USER_GOLD", Value = 245 )]
        C2S_BUY_USER_GOLD = 245,

        // <!-- ジェムでゴールド購入リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_BUY_USER_GOLD", Value = 246 )]
        S2C_BUY_USER_GOLD = 246,

        // 星情報リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_STAR_LIST", Value = 247 )]
        C2S_GET_USER_STAR_LIST = 247,
        // 星情報リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_STAR_LIST", Value = 248 )]
        S2C_GET_USER_STAR_LIST = 248,

        // <!-- ゲーム続き開始リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CONTINUE_USER_DUNGEON", Value = 249 )]
        C2S_CONTINUE_USER_DUNGEON = 249,

        // <!-- ゲーム続き開始リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CONTINUE_USER_DUNGEON", Value = 250 )]
        S2C_CONTINUE_USER_DUNGEON = 250,

        // <!--マニュアルヘルプフラグ更新リクエスト(webSocket)-->
        [ProtoEnum( Name = "C2S_CHANGE_USER_HELP", Value = 251 )]
        C2S_CHANGE_USER_HELP = 251,

        // <!--マニュアルヘルプフラグ更新リスポンス(webSocket)-->
        [ProtoEnum( Name = "S2C_CHANGE_USER_HELP", Value = 252 )]
        S2C_CHANGE_USER_HELP = 252,

        // <!--メッセージフラグ更新リクエスト(webSocket)-->
        [ProtoEnum( Name = "C2S_CHANGE_USER_MESSAGE_FLG", Value = 253 )]
        C2S_CHANGE_USER_MESSAGE_FLG = 253,

        // <!--メッセージフラグ更新リスポンス(webSocket)-->
        [ProtoEnum( Name = "S2C_CHANGE_USER_MESSAGE_FLG", Value = 254 )]
        S2C_CHANGE_USER_MESSAGE_FLG = 254,

        // <!-- 護符合成リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SYNTHESIS_USER_EQUIP", Value = 259 )]
        C2S_SYNTHESIS_USER_EQUIP = 259,

        // <!-- 護符合成レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_SYNTHESIS_USER_EQUIP", Value = 260 )]
        S2C_SYNTHESIS_USER_EQUIP = 260,


        // <!-- info表示用 -->
        [ProtoEnum( Name = "C2S_GET_INFOMATION", Value = 261 )]
        C2S_GET_INFOMATION = 261,

        // <!-- info表示用 -->
        [ProtoEnum( Name = "S2C_GET_INFOMATION", Value = 262 )]
        S2C_GET_INFOMATION = 262,

        // <!-- アセットサーバ情報取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_ASSET_SERVER_INFO", Value = 263 )]
        C2S_GET_ASSET_SERVER_INFO = 263,

        // <!-- アセットサーバ情報取得レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_ASSET_SERVER_INFO", Value = 264 )]
        S2C_GET_ASSET_SERVER_INFO = 264,

        // <!-- アイテムバック拡張リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_EXTEND_ITEM_BAG", Value = 265 )]
        C2S_EXTEND_ITEM_BAG = 265,

        // <!-- アイテムバック拡張レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_EXTEND_ITEM_BAG", Value = 266 )]
        S2C_EXTEND_ITEM_BAG = 266,

        // <!-- 職業ガチャ実行リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_PLAY_JOB_GACHA", Value = 267 )]
        C2S_PLAY_JOB_GACHA = 267,

        // <!-- 職業ガチャ実行レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_PLAY_JOB_GACHA", Value = 268 )]
        S2C_PLAY_JOB_GACHA = 268,

        // <!-- 転職リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_JOB", Value = 269 )]
        C2S_CHANGE_JOB = 269,

        // <!-- 転職レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_JOB", Value = 270 )]
        S2C_CHANGE_JOB = 270,

        // <!-- ユーザー職業一覧取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_JOB_LIST", Value = 271 )]
        C2S_GET_USER_JOB_LIST = 271,

        // <!-- ユーザー職業一覧取得レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_JOB_LIST", Value = 272 )]
        S2C_GET_USER_JOB_LIST = 272,

        // <!-- フレンド追加リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_ADD_FRIEND", Value = 273 )]
        C2S_ADD_FRIEND = 273,

        // <!-- フレンド追加レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_ADD_FRIEND", Value = 274 )]
        S2C_ADD_FRIEND = 274,

        // <!-- フォロワー一覧情報取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_FOLLOWER_LIST", Value = 275 )]
        C2S_GET_USER_FOLLOWER_LIST = 275,

        // <!-- フォロワー一覧情報取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_FOLLOWER_LIST", Value = 276 )]
        S2C_GET_USER_FOLLOWER_LIST = 276,

        // <!-- Facebookフレンド未使用者一覧取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_FACEBOOK_NOT_FRIEND", Value = 277 )]
        C2S_GET_USER_FACEBOOK_NOT_FRIEND = 277,

        // <!-- Facebookフレンド未使用者一覧取得レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_FACEBOOK_NOT_FRIEND", Value = 278 )]
        S2C_GET_USER_FACEBOOK_NOT_FRIEND = 278,

        // <!-- 性別変更リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_GENDER", Value = 279 )]
        C2S_CHANGE_GENDER = 279,

        // <!-- 性別変更レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_GENDER", Value = 280 )]
        S2C_CHANGE_GENDER = 280,

        // <!-- スタミナ贈りリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SEND_USER_STAMINA", Value = 281 )]
        C2S_SEND_USER_STAMINA = 281,

        // <!-- スタミナ贈りレスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_SEND_USER_STAMINA", Value = 282 )]
        S2C_SEND_USER_STAMINA = 282,

        // <!-- シリアルコードのエントリーリクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_ENTRY_SERIAL_CODE", Value = 283 )]
        C2S_ENTRY_SERIAL_CODE = 283,

        // <!-- シリアルコードのエントリーレスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_ENTRY_SERIAL_CODE", Value = 284 )]
        S2C_ENTRY_SERIAL_CODE = 284,

        // <!-- イベントランキング用 -->
        [ProtoEnum( Name = "C2S_GET_EVENT_RANKING", Value = 285 )]
        C2S_GET_EVENT_RANKING = 285,

        // <!-- イベントランキング用 -->
        [ProtoEnum( Name = "S2C_GET_EVENT_RANKING", Value = 286 )]
        S2C_GET_EVENT_RANKING = 286,

        // <!-- イベントランキング一覧用 -->
        [ProtoEnum( Name = "C2S_GET_EVENT_RANKING_LIST", Value = 287 )]
        C2S_GET_EVENT_RANKING_LIST = 287,

        // <!-- イベントランキング一覧用 -->
        [ProtoEnum( Name = "S2C_GET_EVENT_RANKING_LIST", Value = 288 )]
        S2C_GET_EVENT_RANKING_LIST = 288,

        /// <summary>
        /// This pair sits between the event ranking list pair (287/288) and the quest list pair
        /// (291/292) and keeps the run from 285 to 294 unbroken. It follows the same rule: 289 is
        /// the client's request and 290 the server's reply. Later in the enum, 255 to 258 are also
        /// unassigned between 254 and 259. The same caution applies there before reusing those
        /// numbers.
        /// </summary>
        [ProtoEnum( Name = "C2S_GET_ACQUAINTANCE_LIST", Value = 289 )]
        C2S_GET_ACQUAINTANCE_LIST = 289,

        /// <summary>
        /// The server's reply to C2S_GET_ACQUAINTANCE_LIST, at 289 + 1. Both the Name string and
        /// the Value must match what the other side was built with. Changing either one only on
        /// this side breaks lookups for this message by name or by number.
        /// </summary>
        [ProtoEnum( Name = "S2C_GET_ACQUAINTANCE_LIST", Value = 290 )]
        S2C_GET_ACQUAINTANCE_LIST = 290,

        // <!-- ユーザークエスト一覧取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_QUEST_LIST", Value = 291 )]
        C2S_GET_USER_QUEST_LIST = 291,

        // <!-- ユーザークエスト一覧取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_QUEST_LIST", Value = 292 )]
        S2C_GET_USER_QUEST_LIST = 292,

        // <!-- ユーザークエストステータス更新リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_QUEST_STATUS", Value = 293 )]
        C2S_CHANGE_USER_QUEST_STATUS = 293,

        // <!-- ユーザークエストステータス更新レスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_QUEST_STATUS", Value = 294 )]
        S2C_CHANGE_USER_QUEST_STATUS = 294,


        // <!-- ジェム購入(webSocket) -->
        [ProtoEnum( Name = "C2S_BUY_GEM", Value = 295 )]
        C2S_BUY_GEM = 295,

        // <!-- ジェム購入(webSocket) -->
        [ProtoEnum( Name = "S2C_BUY_GEM", Value = 296 )]
        S2C_BUY_GEM = 296,

        // <!-- ポット消去リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_DESTROY_POT", Value = 297 )]
        C2S_DESTROY_POT = 297,

        // <!-- ポット消去リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_DESTROY_POT", Value = 298 )]
        S2C_DESTROY_POT = 298,

        // <!-- 招待状況取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_INVITATION_STATUS", Value = 299 )]
        C2S_GET_INVITATION_STATUS = 299,

        // <!-- 招待状況取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_INVITATION_STATUS", Value = 300 )]
        S2C_GET_INVITATION_STATUS = 300,

        // <!-- 招待報酬付与リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SEND_INVITATION_REWARD", Value = 301 )]
        C2S_SEND_INVITATION_REWARD = 301,

        // <!--  招待報酬付与リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_SEND_INVITATION_REWARD", Value = 302 )]
        S2C_SEND_INVITATION_REWARD = 302,

        // <!-- 能力ガチャ実行リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_PLAY_ABILITY_GACHA", Value = 303 )]
        C2S_PLAY_ABILITY_GACHA = 303,

        // <!--  能力ガチャ実行リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_PLAY_ABILITY_GACHA", Value = 304 )]
        S2C_PLAY_ABILITY_GACHA = 304,

        // <!-- ユーザー所有能力一覧取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_USER_ABILITY", Value = 305 )]
        C2S_GET_USER_ABILITY = 305,

        // <!--  ユーザー所有能力一覧取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_USER_ABILITY", Value = 306 )]
        S2C_GET_USER_ABILITY = 306,

        // <!-- ユーザー所有能力変更リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_SET_USER_ABILITY", Value = 307 )]
        C2S_SET_USER_ABILITY = 307,

        // <!--  ユーザー所有能力変更リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_SET_USER_ABILITY", Value = 308 )]
        S2C_SET_USER_ABILITY = 308,

        // <!-- ユーザーサーバーデータ取得リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_GET_SERVER_DATA", Value = 309 )]
        C2S_GET_SERVER_DATA = 309,

        // <!--  ユーザーサーバーデータ取得リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_GET_SERVER_DATA", Value = 310 )]
        S2C_GET_SERVER_DATA = 310,

        // <!-- プロフィール文章編集リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_PROFILE", Value = 311 )]
        C2S_CHANGE_USER_PROFILE = 311,

        // <!--  プロフィール文章編集リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_PROFILE", Value = 312 )]
        S2C_CHANGE_USER_PROFILE = 312,

        // <!-- ここに書いて文章編集リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_RANDOM_MSG", Value = 313 )]
        C2S_CHANGE_USER_RANDOM_MSG = 313,

        // <!--  ここに書いて文章編集リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_RANDOM_MSG", Value = 314 )]
        S2C_CHANGE_USER_RANDOM_MSG = 314,

        // <!-- オプション情報変更リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHANGE_USER_OPTION", Value = 315 )]
        C2S_CHANGE_USER_OPTION = 315,

        // <!--  オプション情報変更リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHANGE_USER_OPTION", Value = 316 )]
        S2C_CHANGE_USER_OPTION = 316,

        // <!--  起動時のログインボーナス有無確認リクエスト(webSocket) -->
        [ProtoEnum( Name = "C2S_CHECK_USER_LOGIN_REWARD", Value = 317 )]
        C2S_CHECK_USER_LOGIN_REWARD = 317,

        // <!--  起動時のログインボーナス有無確認リスポンス(webSocket) -->
        [ProtoEnum( Name = "S2C_CHECK_USER_LOGIN_REWARD", Value = 318 )]
        S2C_CHECK_USER_LOGIN_REWARD = 318,
    

        [ProtoEnum( Name = "C2S_CHANGE_JOB_COLOR", Value = 319 )]
        C2S_CHANGE_JOB_COLOR = 319,

        [ProtoEnum( Name = "S2C_CHANGE_JOB_COLOR", Value = 320 )]
        S2C_CHANGE_JOB_COLOR = 320,

        [ProtoEnum( Name = "C2S_CHECK_FOLLOWER", Value = 321 )]
        C2S_CHECK_FOLLOWER = 321,

        [ProtoEnum( Name = "S2C_CHECK_FOLLOWER", Value = 322 )]
        S2C_CHECK_FOLLOWER = 322,

        [ProtoEnum( Name = "C2S_EXTEND_WAREHOUSE", Value = 323 )]
        C2S_EXTEND_WAREHOUSE = 323,

        [ProtoEnum( Name = "S2C_EXTEND_WAREHOUSE", Value = 324 )]
        S2C_EXTEND_WAREHOUSE = 324,

        [ProtoEnum( Name = "C2S_GET_COOP_MISSION_LIST", Value = 325 )]
        C2S_GET_COOP_MISSION_LIST = 325,

        [ProtoEnum( Name = "S2C_GET_COOP_MISSION_LIST", Value = 326 )]
        S2C_GET_COOP_MISSION_LIST = 326,

        [ProtoEnum( Name = "C2S_GET_DAILY_MISSION_LIST", Value = 327 )]
        C2S_GET_DAILY_MISSION_LIST = 327,

        [ProtoEnum( Name = "S2C_GET_DAILY_MISSION_LIST", Value = 328 )]
        S2C_GET_DAILY_MISSION_LIST = 328,

        [ProtoEnum( Name = "C2S_GET_DESTROY_POT_COUNT", Value = 329 )]
        C2S_GET_DESTROY_POT_COUNT = 329,

        [ProtoEnum( Name = "S2C_GET_DESTROY_POT_COUNT", Value = 330 )]
        S2C_GET_DESTROY_POT_COUNT = 330,

        [ProtoEnum( Name = "C2S_USE_SATORI", Value = 331 )]
        C2S_USE_SATORI = 331,

        [ProtoEnum( Name = "S2C_USE_SATORI", Value = 332 )]
        S2C_USE_SATORI = 332,
    }
}
