using Protocol;

public class prpgConsts {
	/// <summary>
	/// These are mutable static fields, not constants, so any code can overwrite them at runtime.
	/// </summary>
	public static int RESULT_CODE_ERROR_NONE = 0;

	/// <summary>パラメータ異常</summary>
	public static int RESULT_CODE_ERROR_INVALID_PARAM = -1;
	/// <summary> ユーザー存在しない </summary>
	public static int RESULT_CODE_ERROR_NOT_EXIST_USER = -2;
	/// <summary>認証エラー</summary>
	public static int RESULT_CODE_ERROR_AUTH_TICKET = -3;
	/// <summary>認証期限切れ</summary>
	public static int RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE = -4;
	/// <summary>住人存在する。</summary>
	public static int RESULT_CODE_ERROR_EXIST_NPC = -20;
	/// <summary>住人存在しない</summary>
	public static int RESULT_CODE_ERROR_NOT_EXIST_NPC = -21;

  /// <summary>シーケンスが存在しない</summary>
  public static int RESULT_CODE_SEQUENCE_SEQUENCE_NO = -30;
  /// <summary>フェーズがクリアされていない</summary>
  public static int RESULT_CODE_SEQUENCE_PHASE_NOT_CLEAR = -31;
  /// <summary>フェーズが出現していない</summary>
  public static int RESULT_CODE_SEQUENCE_PHASE_NOT_APPEAR = -32;
  /// <summary>フェーズがクリア済み</summary>
  public static int RESULT_CODE_SEQUENCE_PHASE_ALREADY_CLEAR = -33;
  /// <summary>フェーズが出現済み</summary>
  public static int RESULT_CODE_SEQUENCE_PHASE_ALREADY_APPEAR = -34;

	/// <summary>シーケンスがクリア済み</summary>
	public static int RESULT_CODE_SEQUENCE_ALREADY_CLEARED = 35;

	/// <summary>常設処理失敗</summary>
	public static int RESULT_CODE_ERROR_UNKNOWN = 1;
	/// <summary>メンテナンス中</summary>
	public static int RESULT_CODE_ERROR_MENTENANCE = 2;
	/// <summary> ユーザー存在する </summary>
	public static int RESULT_CODE_ERROR_EXIST_USER = 11;
	/// <summary> ユーザー凍結 </summary>
	public static int RESULT_CODE_ERROR_PROHIBIT_USER = 12;
	/// <summary> 制限時間超過 </summary>
	public static int RESULT_CODE_ERROR_TIME_OVER = 13;
	/// <summary> 登録上限オーバー（フレンド申請）</summary>
	public static int RESULT_CODE_ERROR_TOO_MANY_FRIEND = 14;
	/// <summary>倉庫容量制限エラー</summary>
	public static int RESULT_CODE_ERROR_WAREHOUSE_LIMIT = 15;
	/// <summary>ベルトポーチ容量制限エラー</summary>
	public static int RESULT_CODE_ERROR_ITEMBAG_LIMIT = 16;
	/// <summary>受取箱容量制限エラー</summary>
	public static int RESULT_CODE_ERROR_ITEMBOX_LIMIT = 17;

  /// <summary>拒否リスト容量制限エラー</summary>
  public static int RESULT_CODE_ERROR_BLOCK_LIST_LIMIT = 18;
  /// <summary>協力者所持上限エラー</summary>
  public static int RESULT_CODE_ERROR_COLLABORATOR_LIMIT = 19;
  /// <summary>  依頼不可</summary>
  public static int RESULT_CODE_ERROR_PROHIBIT_APPLY = 20;
  /// <summary>  依頼済み</summary>
	public static int RESULT_CODE_ERROR_ALREADY_APPLY = 21;

  /// <summary>  ゴールド　不足</summary>
	public static int RESULT_CODE_ERROR_SHORT_OF_GOLD = 30;
  /// <summary>  gem　不足</summary>
	public static int RESULT_CODE_ERROR_SHORT_OF_GEM = 31;
  /// <summary>  レベル　不足</summary>
	public static int RESULT_CODE_ERROR_SHORT_OF_LEVEL = 32;
  /// <summary>  スタミナ　不足</summary>
	public static int RESULT_CODE_ERROR_SHORT_OF_STAMINA = 33;
  /// <summary>  アイテム　不足</summary>
	public static int RESULT_CODE_ERROR_SHORT_OF_ITEM = 34;

  /// <summary>  ゴールド　上限</summary>
	public static int RESULT_CODE_ERROR_OVER_GOLD = 41;
  /// <summary>  gem　上限</summary>
	public static int RESULT_CODE_ERROR_OVER_GEM = 42;
  /// <summary>  レベル　上限</summary>
	public static int RESULT_CODE_ERROR_OVER_LEVEL = 43;
  /// <summary>  スタミナ　上限</summary>
	public static int RESULT_CODE_ERROR_OVER_STAMINA = 44;
  /// <summary>  アイテム　上限</summary>
	public static int RESULT_CODE_ERROR_OVER_ITEM = 45;

  /// <summary>ショップ 取引時間オーバー</summary>
	public static int RESULT_CODE_SHOP_TIME_OVER = 50;
  /// <summary>ショップ 商品数不足</summary>
	public static int RESULT_CODE_SHOP_SHORT_OF_ITEM_COUNT = 51;


	/// <summary>なし</summary>
	public static int EVENT_LOG_TYPE_NONE = 0;
	/// <summary>ダンジョン開始</summary>
	public static int EVENT_LOG_TYPE_START_DUNGEON = 1;
	/// <summary>ダンジョン終了</summary>
	public static int EVENT_LOG_TYPE_END_DUNGEON = 2;
	/// <summary>ダンジョン再挑戦</summary>
	public static int EVENT_LOG_TYPE_RETRY_DUNGEON = 3;
	/// <summary>gem　ダンジョン獲得</summary>
	public static int EVENT_LOG_TYPE_GET_GEM = 4;
	/// <summary>gem　消費</summary>
	public static int EVENT_LOG_TYPE_USE_GEM = 5;
	/// <summary>ゴールド　ダンジョン獲得</summary>
	public static int EVENT_LOG_TYPE_GET_GOLD = 6;
	/// <summary>ゴールド　消費</summary>
	public static int EVENT_LOG_TYPE_USE_GOLD = 7;
	/// <summary>住人誕生</summary>
	public static int EVENT_LOG_TYPE_CREATE_NPC = 8;
	/// <summary>商品購入</summary>
	public static int EVENT_LOG_TYPE_BUY_ITEM = 9;
	/// <summary>商品売却</summary>
	public static int EVENT_LOG_TYPE_SALE_ITEM = 10;
	/// <summary>ダンジョンアイテム取得</summary>
	public static int EVENT_LOG_TYPE_DUNGEON_GET_ITEM = 11;
	/// <summary>アイテム使用</summary>
	public static int EVENT_LOG_TYPE_USE_ITEM = 12;
	/// <summary>アイテム消滅</summary>
	public static int EVENT_LOG_TYPE_TRASH_ITEM = 13;
	/// <summary>アイテム没収</summary>
	public static int EVENT_LOG_TYPE_FORFEITURE_ITEM = 14;
	/// <summary>宝箱取得</summary>
	public static int EVENT_LOG_TYPE_GET_COFFIN = 15;
	/// <summary>宝箱選択</summary>
	public static int EVENT_LOG_TYPE_SELECT_COFFIN = 16;
	/// <summary>宝箱開け</summary>
	public static int EVENT_LOG_TYPE_OPEN_SEND_BOX = 17;
	/// <summary>宝箱捨て</summary>
	public static int EVENT_LOG_TYPE_THROW_SEND_BOX = 18;
	/// <summary>アイテム箱取得</summary>
	public static int EVENT_LOG_TYPE_GET_ITEM_KEEP = 19;
	/// <summary>同じアイテム合成</summary>
	public static int EVENT_LOG_TYPE_SYNTHESIS_SAME = 20;
	/// <summary>異なる素材合成</summary>
	public static int EVENT_LOG_TYPE_USE_SYNTHESIS_MATRIAL = 21;
	/// <summary>配送</summary>
	public static int EVENT_LOG_TYPE_DELIVERY_ITEM = 22;
	/// <summary>加工</summary>
	public static int EVENT_LOG_TYPE_FORGE_ITEM = 23;
	/// <summary>魔法購入</summary>
	public static int EVENT_LOG_TYPE_BUY_SPELL = 24;
	/// <summary>魔法使用</summary>
	public static int EVENT_LOG_TYPE_USE_SPELL = 25;
	/// <summary>支援施設レベル上げ</summary>
	public static int EVENT_LOG_TYPE_BUY_SUPPORT_LEVEL = 26;
	/// <summary>支援施設</summary>
	public static int EVENT_LOG_TYPE_BUY_SUPPORT_FLOOR = 27;
	/// <summary>支援施設オプション</summary>
	public static int EVENT_LOG_TYPE_BUY_SUPPORT_OPTION = 28;
	/// <summary>ストアゴールド購入</summary>
	public static int EVENT_LOG_TYPE_BUY_GOLD = 29;
	/// <summary>ストアスタミナ購入</summary>
	public static int EVENT_LOG_TYPE_RECOVER_STAMINA = 30;
	/// <summary>ゴールド加工</summary>
	public static int EVENT_LOG_TYPE_FORGE_GOLD = 31;
	/// <summary>gem加工</summary>
	public static int EVENT_LOG_TYPE_FORGE_GEM = 32;
	/// <summary>ゴールド　アイテム buy sale</summary>
	public static int EVENT_LOG_TYPE_GET_GOLD_ITEM_SALE = 33;
	/// <summary>ゴールド　アイテム buy</summary>
	public static int EVENT_LOG_TYPE_USE_GOLD_ITEM_BUY = 34;
	/// <summary>異なる素材合成（失敗）</summary>
	public static int EVENT_LOG_TYPE_SYNTHESIS_DIFFERENT = 35;

	/// <summary>
	/// Success text paired with RESULT_CODE_ERROR_NONE.
	/// </summary>
	public static string SUCCESS_MASSAGE = "正常";

	/// <summary>キャラ　ベース　マスター</summary>
	public static int CHARA_BASE_MAX_NUM = 2;

	/// <summary>キャラ　色違い　マスター</summary>
	public static int CHARA_COLOR_MAX_NUM = 4;

	/// <summary>Item　種別 薬</summary>
	public static int Item_TYPE_MEDICINE = 1;
	/// <summary>Item　種別 食品</summary>
	public static int Item_TYPE_FOOD = 2;
	/// <summary>Item　種別 その他</summary>
	public static int Item_TYPE_OTHER = 3;
	/// <summary>Item　種別 武器</summary>
	public static int Item_TYPE_WEAPON = 6;
	/// <summary>Item　種別 盾</summary>
	public static int Item_TYPE_SHIELD = 7;
	/// <summary>Item　種別 実質なんでもない</summary>
	public static int Item_TYPE_NONE = 0;

	/// <summary>ダンジョン開始状態 初期</summary>
	public static int DUNGEON_START_STATUS_INIT = 0;
	/// <summary>ダンジョン開始状態 開始</summary>
	public static int DUNGEON_START_STATUS_START = 1;
	/// <summary>ダンジョン開始状態 終了</summary>
	public static int DUNGEON_START_STATUS_END = 2;


	/// <summary>充電時間　時</summary>
	public static int CHARGE_STAMINA_HOUR = 20;
	/// <summary>最大保有スタミナ数</summary>
	public static int STAMINA_MAX = 200;
	public static int SYNTHESIS_MATERIAL_MAX_NUM = 10;
	public static int ITEM_LEVEL_MAX = 99;
	public static int SKILL_LEVEL_MAX = 99;

	/// <summary>ユーザー　ステータス 通常</summary>
	public static int USER_STATUS_NORMAL = 0;
	/// <summary>ユーザー　ステータス　一時停止中</summary>
	public static int USER_STATUS_STOP = 1;
	/// <summary>ユーザー　ステータス　退会処理中</summary>
	public static int USER_STATUS_DELETE = 2;
	public static int PARTNER_MAX_NUM = 20;
	public static int PARTNER_HISTORY_MAX_NUM = 50;

	//遭遇マップ関係
	public static int BLOCK_LIST_MAX_NUM = 20;

	public static int FRIEND_MAX_NUM = 1000;
	public static int MAP_GROUND_TYPE_MAX_NUM = 5;
	public static int SPELL_MAX_NUM = 99;

	/// <summary>コフィン　最大所持数</summary>
	public static int USER_COFFIN_ITEM_MAX_NUM = 1;

	/// <summary>コフィン　取得期限日時</summary>
	public static int USER_COFFIN_EXPIRE_DATE = 30;

	/// <summary>フレンドステータス なし</summary>
	public static int FRIEND_STATUS_NONE = 0;

	/// <summary>フレンドステータス 発見</summary>
	public static int FRIEND_STATUS_APPEAR = 1;

	/// <summary>フレンドステータス 登録</summary>
	public static int FRIEND_STATUS_REGISTER = 2;

	/// <summary>フレンドステータス 解除</summary>
	public static int FRIEND_STATUS_END = 3;

	/// <summary>フレンドタイプ なし</summary>
	public static int FRIEND_TYPE_NONE = 0;

	/// <summary>フレンドタイプ facebook</summary>
	public static int FRIEND_TYPE_FACEBOOK = 1;

	/// <summary>フレンドタイプ マニュアル</summary>
	public static int FRIEND_TYPE_MANUAL = 2;

	/// <summary>住人候補　上限</summary>
	public static int USER_NPC_CANDIDATES_MAX_NUM = 50;
	/// <summary>住人候補　レアリティ倍数</summary>
	public static int USER_NPC_CANDIDATES_WEIGHTING = 10;
	public static int SEND_BOX_EXPIRE_DATE = 30;
	public static int SEND_BOX_PAGE_MAX = 100;
	/// <summary>施設レベル上限</summary>
	public static int FACILITIES_LEVEL_MAX = 99;

	public static int SKILL_SLOT_MAX_NUM = 3;
	/// <summary>
	/// default(MapState) is the enum's zero value, whatever member that may be.
	/// </summary>
	public static Protocol.MapState INITIAL_MAP_CHAPTER_STATE = default(Protocol.MapState);	
	/// <summary>チャプター　閲覧済みフラグ　未 ビットフラグ</summary>
	public static int INITIAL_MAP_CHAPTER_FLAG = 0;	
	
	//初期ステージ情報
	public static int INITIAL_MAP_STAGE_FLAG = 1;
	/// <summary>ステージ　初期設定</summary>
	public static Protocol.MapState INITIAL_MAP_STAGE_STATE = default(Protocol.MapState);
}
