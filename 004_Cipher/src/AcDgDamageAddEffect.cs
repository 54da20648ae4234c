/*
 * Applies monster attack side effects to the hero. AdaptAddEffect may queue an attack-down or
 * move-wait status that lands together with the damage. AdaptAddEffectSteal moves one random
 * unequipped item from the inventory to the attacking enemy.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// 敵の攻撃に付く追加効果のうち, 状態異常の印 (AcDgBuffDebuff) では表せないもの.
/// 攻撃追加の種類 400: 攻撃力低下, 500: 速さ低下 (AttackAddRatio の確率), 泥棒 (基本行動 300): 持ち物を盗む.
/// </summary>
public static class AcDgDamageAddEffect
{
	private const uint ATTACK_ADD_ATTACK_DOWN	= 400;
	private const uint ATTACK_ADD_SPEED_DOWN	= 500;

	/// <summary>
	/// ダメージを受ける前に, 攻撃してきた敵の追加効果をヒーローに付ける (ダメージと一緒に効く).
	/// </summary>
	public static void AdaptAddEffect( AcDgFloorHero aFlrHero )
	{
		AcMasterDataMonsterRecord record = aFlrHero.AttackerMonsterRecord;
		// The chance equals AttackAddRatio: 0.3 triggers on about 30% of rolls, 0 never triggers,
		// and 1 or more always does. Other AttackAddType values do nothing.
		if( record == null || record.AttackAddRatio <= Random.Range( 0.0f, 1.0f ) ) {
			return;
		}
		switch( record.AttackAddType ) {
		case ATTACK_ADD_ATTACK_DOWN:	aFlrHero.AddDamageBuffDebuff( EDgBuffDebuffFlag.HERO_ATTACK_DOWN );	break;
		case ATTACK_ADD_SPEED_DOWN:		aFlrHero.AddDamageBuffDebuff( EDgBuffDebuffFlag.HERO_MOVE_WAIT );	break;
		}
	}

	/// <summary>
	/// 泥棒: 装備していない持ち物を 1 つ盗む. 盗んだ敵を倒すとその場に落とす.
	/// </summary>
	public static void AdaptAddEffectSteal( AcDgFloorHero aFlrHero )
	{
		AcDgFloorEnemy thief = AcDgGridManager.GetFloorObject( aFlrHero.AttackerObjectId ) as AcDgFloorEnemy;
		// An attacker that is not an enemy, or an enemy already carrying a stolen item, steals
		// nothing.
		if( thief == null || thief.StealItem != null ) {
			return;
		}
		AcItemOwn[] candidates = DataHolderNew.Instance.ItemInventory.ItemOwnList.Where( elm => !elm.IsEquipped ).ToArray();
		if( candidates.Length == 0 ) {
			return;
		}
		AcItemOwn stolen = candidates[Random.Range( 0, candidates.Length )];
		thief.StealItem = stolen;
		DataHolderNew.Instance.ItemInventory.SubItemOwn( stolen.UniqueId, false );
	}
}
