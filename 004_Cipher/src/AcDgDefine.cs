using UnityEngine;

/// <summary>
/// ダンジョンの定数.
/// </summary>
public static class AcDgDefine
{
	// 盤面.
	public const float	GRID_SIZE							= 1.0f;		// グリッド 1 マスの幅 (ワールド座標).
	public const float	BLOCK_SIZE							= 1.0f;		// ブロック 1 個の幅.
	public const int	FR_START_GRID_Y						= 1;		// ヒーローが現れる行. その下の行から床を作る.
	public const int	FR_SATAN_BATTLE_START_GRID_Y		= 5;		// 魔王戦: 最下行からこの行数上にヒーローが現れる.
	public const int	FR_MID_BOSS_GRID_Y					= 4;		// 中ボスを置く行.
	public const int	SATAN_BATTLE_POPUP_HEIGHT			= 3;		// 魔王戦でポップアップに使う行数.
	public const int	MAX_COLOR							= 6;		// ブロックの色数 (色番号 1-6).

	// ブロック破壊の演出.
	public const int	MAX_BLOCK_BREAK_LEVEL				= 2;
	public const int	MAX_BLOCK_BREAK_EFFECT_LEVEL		= 2;
	public const int	BLOCK_BREAK_EFFECT_LEVEL_UP_COUNT	= 5;		// この連鎖数ごとに破壊演出が 1 段上がる.

	// 状態異常の続くターン数.
	public const int	TURN_COUNT_BUFF_DEBUFF_SLEEP		= 3;
	public const int	TURN_COUNT_BUFF_DEBUFF_POISON		= 5;
	public const int	TURN_COUNT_BUFF_DEBUFF_CRITICAL		= 3;
	public const int	TURN_COUNT_BUFF_DEBUFF_SHIELD		= 3;

	// その他.
	public const int	MAX_ACTIVE_GIMMICK_TURN				= 99;		// ギミックの待ちターンの上限.
	public const int	ABIRITY_TO_BOMB_TURN_COUNT			= 3;		// 特性で爆弾になったブロックの爆発までのターン.
	public const int	FLOOR_BONUS_COMBO_COUNT				= 10;		// 階ボーナスの条件になるコンボ数.
	public const int	MONSTER_EVOLUTION_RATIO_DENOM		= 10000;	// モンスター進化率 (UpgrageExp) の分母.
	public const int	BREAD_BOOST							= 50;		// 満腹度ブースト時に足すパン.
	public const int	COFFIN_ENABLE_PUB_LEVEL				= 2;		// 棺 (他プレイヤーの死) が出る酒場レベル.
	public const uint	FIRST_DUNGEON_ID					= 1;		// 最初のダンジョン.
	public const float	QUIQ_MODE_TIME_SCALE				= 2.0f;		// 早送りの速さ.
}
