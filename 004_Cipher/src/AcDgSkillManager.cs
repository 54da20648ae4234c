/*
 * Keeps at most one AcDgSkillInfo per owner (weapon, shield, friend) in a dictionary. Every
 * equipment change goes through _setSkillInfo, which builds a new gauge only when the skill id
 * changes. Block breaks feed all three owners through AddBlockBreakCount, and each fill is counted
 * once in AcDgRecorder.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 武器, 盾, 助っ人のスキル. 階の途中で装備が変わるとスキルが入れ替わり, 同じスキルのままならゲージは引き継ぐ.
/// ゲージの最大はスキルを持つ装備のレア度ごとの値 (All: SKILL_PRICE_RANK1..5).
/// </summary>
public class AcDgSkillManager : LcSingleton<AcDgSkillManager>
{
	private const int RANK_MAX = 5;

	private Dictionary<ESkillOwner, AcDgSkillInfo>	m_skillInfoDict	= new Dictionary<ESkillOwner, AcDgSkillInfo>();

	/// <summary>
	/// 階の始めに装備と助っ人からスキルを組み直す. ゲージは全部 0 から.
	/// </summary>
	public static void SetupSkillAllFloorInitialize( DataHolderNew aDataHolder )
	{
		// Clearing first means _setSkillInfo finds no current entry, so every skill gets a fresh
		// empty gauge even if it is unchanged.
		Instance.m_skillInfoDict.Clear();
		AcItemOwn weapon = null;
		AcItemOwn shield = null;
		foreach( AcItemOwn itemOwn in aDataHolder.ItemInventory.ItemOwnList ) {
			// If several equipped items are weapons (or shields), the last one in the list wins.
			if( !itemOwn.IsEquipped ) {
				continue;
			}
			if( itemOwn.IsWeapon() ) {
				weapon = itemOwn;
			}
			else if( itemOwn.IsShield() ) {
				shield = itemOwn;
			}
		}
		SetSkillInfoByEquipItem( ESkillOwner.WEAPON, weapon );
		SetSkillInfoByEquipItem( ESkillOwner.SHIELD, shield );

		uint friendItemId = 0;
		// A missing helper or helper weapon leaves the id at 0, which removes the friend skill.
		if( aDataHolder.DungeonOption.Helpmate != null && aDataHolder.DungeonOption.Helpmate.weapon_info != null ) {
			friendItemId = (uint)aDataHolder.DungeonOption.Helpmate.weapon_info.item_id;
		}
		Instance._setSkillInfo( ESkillOwner.FRIEND, friendItemId != 0 ? AcMasterDataItem.GetRecord( friendItemId ) : null );
	}

	/// <summary>
	/// 装備した (null なら外した) アイテムのスキルにする.
	/// </summary>
	public static void SetSkillInfoByEquipItem( ESkillOwner aOwner, AcItemOwn aItemOwn )
	{
		Instance._setSkillInfo( aOwner, aItemOwn != null ? aItemOwn.ItemRecordLink : null );
	}

	public static AcDgSkillInfo GetSkillInfo( ESkillOwner aOwner )
	{
		AcDgSkillInfo info = null;
		// Returns null for an owner that has no skill.
		Instance.m_skillInfoDict.TryGetValue( aOwner, out info );
		return info;
	}

	public static float GetCurrentSkillGaugeValue( ESkillOwner aOwner )
	{
		AcDgSkillInfo info = GetSkillInfo( aOwner );
		return info != null ? info.GaugeValueCurrent : 0.0f;
	}

	public static void SetCurrentSkillGaugeValue( ESkillOwner aOwner, float aValue )
	{
		AcDgSkillInfo info = GetSkillInfo( aOwner );
		if( info != null ) {
			info.SetGauge( aValue );
		}
	}

	/// <summary>
	/// 壊したブロックの数だけ全スキルのゲージを溜める. aColorType が 0 でなければ,
	/// その色を狙うスキルだけに, 職業の色ボーナス倍率をかけて溜める.
	/// </summary>
	public static void AddBlockBreakCount( int aCount, int aColorType = 0 )
	{
		foreach( ESkillOwner owner in new ESkillOwner[] { ESkillOwner.WEAPON, ESkillOwner.SHIELD, ESkillOwner.FRIEND } ) {
			AddBlockBreakCountByOwner( aCount, aColorType, owner );
		}
	}

	public static void AddBlockBreakCountByOwner( int aCount, int aColorType, ESkillOwner aOwner )
	{
		AcDgSkillInfo info = GetSkillInfo( aOwner );
		if( info == null || info.SkillRecordLink == null ) {
			return;
		}
		float value = aCount;
		// Colour 0 adds the plain count to every skill. Otherwise only a skill whose TargetColorNo
		// matches gains, scaled by the job bonus: 4 blocks with a bonus of 1.5 add 6.
		if( aColorType != 0 ) {
			if( info.SkillRecordLink.TargetColorNo != (uint)aColorType ) {
				return;
			}
			value *= AcDgJob.OnSkillGaugeBonusByBlockColor( aColorType, false );
		}
		if( info.AddGauge( value ) ) {
			AcDgRecorder.IncSkillGaugeMaxCount();
		}
	}

	private void _setSkillInfo( ESkillOwner aOwner, AcMasterDataItemRecord aItemRecord )
	{
		// No item, a skill id of 0 or no skill record removes the owner's entry, and its gauge is
		// lost with it.
		AcMasterDataSkillRecord skillRecord = ( aItemRecord != null && aItemRecord.SkillId != 0 ) ? AcMasterDataSkill.GetRecord( aItemRecord.SkillId ) : null;
		if( skillRecord == null ) {
			m_skillInfoDict.Remove( aOwner );
			return;
		}
		AcDgSkillInfo current = null;
		// If the skill id is the same as before, the existing info is kept so its gauge carries
		// over.
		if( m_skillInfoDict.TryGetValue( aOwner, out current ) && current.SkillRecordLink.Id == skillRecord.Id ) {
			return;
		}
		// Rarity is clamped to 1..5, so rarity 0 reads SKILL_PRICE_RANK1 and rarity 7 reads
		// SKILL_PRICE_RANK5.
		int rank = Mathf.Clamp( (int)aItemRecord.Rarity, 1, RANK_MAX );
		int gaugeMax = Singleton<AcMasterDataAll>.Instance.GetValue( "SKILL_PRICE_RANK" + rank );
		m_skillInfoDict[aOwner] = new AcDgSkillInfo( aOwner, skillRecord, gaugeMax );
	}
}
