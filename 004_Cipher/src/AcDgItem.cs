/*
 * Manages the hero's owned items on a dungeon floor: using or equipping them, discarding them onto
 * the floor, picking up floor items, swapping a held item for a floor item, and opening treasure
 * chests with keys. Start subscribes to the item window's use, discard and show events.
 * UseOrEquipOwnItem dispatches on the item type to a private handler and then saves the inventory.
 * The recovery handlers and UseRebirthItem each log the use, remove the item, and finish with
 * _obtainCurrentGridFloorItem. That method picks up items on the hero's cell, or opens a key
 * dialog whose yes-callback reads the two treasure fields and re-enters UseOrEquipOwnItem with the
 * key.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Scene singleton whose members are mostly static; the instance is reached only through Instance,
/// for _obtainCurrentGridFloorItem and its dialog callback, which share the treasure fields below.
/// </summary>
public class AcDgItem : SingletonSceneRequire<AcDgItem>
{
	#region members

	/// <summary>
	/// Chest item remembered between opening the key dialog and its yes-callback; each new dialog
	/// overwrites it, and nothing here clears it.
	/// </summary>
	private AcDgFloorItem m_tresureTargetItem;
	/// <summary>
	/// Grid of that chest; in the callback it is only checked for null.
	/// </summary>
	private AcDgGrid m_tresureTargetGrid;

	#endregion

	#region static methods

	/// <summary>
	/// Handles the item window's use/equip event. It returns silently with no hero, an unknown id,
	/// or an item that CheckUseItem refuses; a killed hero gets only a message and nothing is
	/// saved.
	/// </summary>
	public static void UseOrEquipOwnItem(int aUniqueId)
	{
		AcDgFloorHero flrHero = AcDgHero.FloorHero;
		if (flrHero == null) {
			return;
		}

		if (flrHero.IsKilled) {
			AcDgGuiWindowMessage.PushMsgText("仮)もう体が動かない・・・", false, true);
			return;
		}

		AcItemOwn itemOwn = DataHolderNew.Instance.ItemInventory.FindItemOwn((uint)aUniqueId);
		if (itemOwn == null) {
			return;
		}

		if (!AcDgDefinedDungeonOperation.CheckUseItem(itemOwn.ItemRecordLink.Id)) {
			return;
		}

		// Types with no case fall through with no effect, but the inventory is still saved below.
		switch (itemOwn.ItemRecordLink.Type) {
			case (uint)EItemType.WEAPON:
				_equipWeapon(itemOwn, flrHero);
				break;
			case (uint)EItemType.SHIELD:
				_equipShield(itemOwn, flrHero);
				break;
			case (uint)EItemType.RECOVERY_HP:
				_useRecoverHp(itemOwn, flrHero);
				break;
			case (uint)EItemType.RECOVERY_BREAD:
				_useRecoverBread(itemOwn, flrHero);
				break;
			case (uint)EItemType.RECOVERY_BREAD_SKILLMAX:
				_useRecoverBreadSkillMax(itemOwn, flrHero);
				break;
			case (uint)EItemType.RECOVERY_BREAD_LEVELUP:
				_useRecoverBreadLevelUp(itemOwn, flrHero);
				break;
			case (uint)EItemType.KEY:
				_useKey(itemOwn, flrHero);
				break;
			case (uint)EItemType.REBIRTH:
				_useRebirth(itemOwn, flrHero);
				break;
			case (uint)EItemType.BOOK:
				_useBook(itemOwn, flrHero);
				break;
		}

		// Saves once after the handler, so equip toggles and consumed items are stored together.
		DataHolderNew.Instance.ItemInventory.SaveItemOwnList();
	}

	/// <summary>
	/// Drops an owned item: unequips it if equipped, places a copy on the hero's cell when the cell
	/// accepts items, logs it as trashed, and removes it from the inventory. If the cell refuses,
	/// the item is still removed from the inventory.
	/// </summary>
	public static void DiscardOwnItem(int aUniqueId)
	{
		AcItemOwn itemOwn = DataHolderNew.Instance.ItemInventory.FindItemOwn((uint)aUniqueId);
		if (itemOwn == null) {
			return;
		}

		AcDgFloorHero flrHero = AcDgHero.FloorHero;
		if (flrHero == null) {
			return;
		}

		if (itemOwn.IsEquipped) {
			if (itemOwn.IsWeapon()) {
				 // Called with no new item, so a double-edge effect from the current weapon is
				 // removed before the weapon itself is unequipped.
				 _checkDoubleEdge(flrHero, null, false, flrHero.EquipWeaponItemOwnLink);
				flrHero.UnequipWeapon();
				AcDgUtility.UpdateAttackPowInfo();
				AcDgSkillManager.SetSkillInfoByEquipItem(ESkillOwner.WEAPON, null);
				AcDgGuiSkill.SetupSkill();
			}
			else if (itemOwn.IsShield()) {
				flrHero.UnequipShield();
				AcDgSkillManager.SetSkillInfoByEquipItem(ESkillOwner.SHIELD, null);
				AcDgGuiSkill.SetupSkill();
			}
		}

		AcDgGrid grid = AcDgGridManager.GetGrid(flrHero.GridX, flrHero.GridY);
		if (grid != null && grid.IsPlayerCanPutItem()) {
			// The floor copy keeps the item id, skills, level and server id, so picking it up
			// again restores the same item.
			AcDgFloorItem floorItem = AcDgDungeonGenerator.CreateFieldItem(itemOwn.ItemId, grid.GridX, grid.GridY, itemOwn.SkillIdList.ToArray(), itemOwn.Level);
			if (floorItem != null) {
				floorItem.ServerUniqueId = itemOwn.ServerUniqueItemId;
			}
		}

		AcDgRecorder.RegistTrashItem(itemOwn.ServerUniqueItemId, itemOwn.UniqueId, itemOwn.ItemRecordLink, itemOwn.Level);
		DataHolderNew.Instance.ItemInventory.SubItemOwn((uint)aUniqueId);
	}

	/// <summary>
	/// Adds one owned item with no over-limit message. It returns null for an unknown item id, a
	/// full inventory or a failed add, and on success shows a message, logs the pickup and plays
	/// the window's get effect.
	/// </summary>
	public static AcItemOwn ObtainItem(uint aItemId, int aCount, uint[] aSkillIdList, int aLevel, long aServerUniqueId)
	{
		AcMasterDataItemRecord record = AcMasterDataItem.GetRecord(aItemId);
		if (record == null) {
			return null;
		}

		int ownCount = DataHolderNew.Instance.ItemInventory.GetItemOwnCount();
		// Rejects when the held count already equals or exceeds the limit; for example, a limit of
		// 20 with 20 held.
		if (AcDgUtility.GetMaxOwnItemCount() <= ownCount) {
			return null;
		}

		AcItemOwn itemOwn = DataHolderNew.Instance.ItemInventory.AddItemOwn(record.Id, aSkillIdList);
		if (itemOwn == null) {
			return null;
		}

		// Level and server id are set after the add because AddItemOwn receives only the item id
		// and skills.
		itemOwn.Level = aLevel;
		itemOwn.ServerUniqueItemId = aServerUniqueId;

		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_GET_ITEM01", false, true, "item", itemOwn.ItemName);
		AcDgRecorder.RegistGetItem( itemOwn.UniqueId, record, itemOwn.Level, aServerUniqueId );
		AcDgGuiItemWindowButton.PlayItemGet();

		return itemOwn;
	}

	/// <summary>
	/// Picks up a floor object as one item; anything that is not a floor item with a master record
	/// yields null.
	/// </summary>
	public static AcItemOwn ObtainFieldItem(AcDgFloorObject aFieldObj)
	{
		AcDgFloorItem floorFieldItem = aFieldObj as AcDgFloorItem;
		if (floorFieldItem == null || floorFieldItem.RecordLink == null) {
			return null;
		}

		return ObtainItemWithLimitCheck(floorFieldItem.RecordLink.Id, 1, floorFieldItem.SkillIdList, floorFieldItem.Level, floorFieldItem.ServerUniqueId);
	}

	/// <summary>
	/// Shows the over-limit message naming the item and returns null, or defers to ObtainItem.
	/// Callers treat null as meaning the item was not taken.
	/// </summary>
	public static AcItemOwn ObtainItemWithLimitCheck(uint aItemId, int aCount, uint[] aSkillIdList, int aLevel, long aServerUniqueId)
	{
		if (AcDgUtility.IsItemCountOver(aCount)) {
			AcMasterDataItemRecord record = AcMasterDataItem.GetRecord(aItemId);
			if (record != null) {
				AcDgGuiWindowMessage.PushMessageConvert("TX_DG_GET_ITEM02", false, true, "item", record.ItemName);
			}
	
			return null;
		}

		return ObtainItem(aItemId, aCount, aSkillIdList, aLevel, aServerUniqueId);
	}

	/// <summary>
	/// Removes and destroys the floor item, after aDelay, only when the pickup succeeded, so a
	/// failed pickup leaves the item on its grid.
	/// </summary>
	public static AcItemOwn ObtainFieldGridItem(AcDgFloorItem aFloorItem, AcDgGrid aTargetGrid, float aDelay)
	{
		if (aFloorItem == null) {
			return null;
		}

		if (aTargetGrid == null) {
			return null;
		}

		AcItemOwn itemOwn = AcDgItem.ObtainFieldItem(aFloorItem);
		if (itemOwn == null) {
			return null;
		}

		AcDgUtility.RemoveGridAndDestroyGameObject(aTargetGrid, aFloorItem, aDelay);

		AcDgSoundManager.PlayJingle(EJingle.jingle_hero_itemget00);

		return itemOwn;
	}

	/// <summary>
	/// Swaps an owned item for a floor item. A zero id, a null item or a null grid returns null
	/// before anything changes.
	/// </summary>
	public static AcItemOwn ExchangeFieldOwnItem(int aUniqueId, AcDgFloorItem aFloorItem, AcDgGrid aTargetGrid)
	{
		if (aUniqueId == 0) {
			return null;
		}

		if (aFloorItem == null) {
			return null;
		}

		if (aTargetGrid == null) {
			return null;
		}

		// The floor item leaves the grid before the discard, so the discard's drop check sees the
		// cell without it. The discard also frees an inventory slot for the pickup's limit check.
		aTargetGrid.RemoveObject(aFloorItem.ObjectId, false);
		AcDgItem.DiscardOwnItem(aUniqueId);

		AcItemOwn tempOwn = AcDgItem.ObtainFieldItem(aFloorItem);
		if (tempOwn == null) {
			return null;
		}

		GameObject.Destroy(aFloorItem.gameObject);

		AcDgSoundManager.PlayJingle(EJingle.jingle_hero_itemget00);

		return tempOwn;
	}

	/// <summary>
	/// Spends the first owned REBIRTH-type item to revive everyone, then picks up items on the
	/// hero's cell. It returns false if no such item is held. The REBIRTH case in UseOrEquipOwnItem
	/// shows only a message.
	/// </summary>
	public static bool UseRebirthItem()
	{
		AcItemOwn itemOwn = DataHolderNew.Instance.ItemInventory.GetItemByType((uint)EItemType.REBIRTH);
		if (itemOwn == null) {
			return false;
		}

		AcDgRecorder.RegistUseItem( itemOwn.ServerUniqueItemId, itemOwn.UniqueId, itemOwn.ItemRecordLink, itemOwn.Level );
		DataHolderNew.Instance.ItemInventory.SubItemOwn(itemOwn.UniqueId);

		AcDgGuiWindowMessage.PushMessageConvert("TX_DG_REBIRTH00", false, true);
		AcDgHero.RevivalAll();
		AcDgExitSituationRecorder.SetSituationUseItem(itemOwn.ItemId);

		Instance._obtainCurrentGridFloorItem(AcDgHero.FloorHero);

		return true;
	}

	/// <summary>
	/// Public entry to the double-edge decision in _checkDoubleEdge.
	/// </summary>
	public static void CheckDoubleEdge(AcDgFloorHero aFlrHero, AcItemOwn aItemOwn, bool aIsWantEquip, AcItemOwn aCurrentEquipWeapon)
	{
		_checkDoubleEdge(aFlrHero, aItemOwn, aIsWantEquip, aCurrentEquipWeapon);
	}

	#endregion

	#region private methods

	// ■■■■■■■■■■
	// ■ システム ■
	// ■■■■■■■■■■

	private void Start()
	{
		// The item window's events drive use, discard and show handling from here.
		Singleton<AcDgGuiWindowItemNew>.Instance.OnUseOrEquipItem += UseOrEquipOwnItem;
		Singleton<AcDgGuiWindowItemNew>.Instance.OnDiscardItem += DiscardOwnItem;
		Singleton<AcDgGuiWindowItemNew>.Instance.OnShow += _onShowItemWindow;
	}

	// ■■■■■■■■■■■■
	// ■ アイテム装備 ■
	// ■■■■■■■■■■■■

	private static void _equip(AcItemOwn aItemOwn, uint aItemType)
	{
		// Toggle: the new state is read before UnequipItemAll clears every item of this type, then
		// applied. Using the equipped item unequips it; using another one moves the equipped flag
		// to it.
		bool isQuipped = !aItemOwn.IsEquipped;
		DataHolderNew.Instance.ItemInventory.UnequipItemAll(aItemType);
		aItemOwn.IsEquipped = isQuipped;
	}

	private static void _equipWeapon(AcItemOwn aItemOwn, AcDgFloorHero aFlrHero)
	{
		// Double-edge is resolved against the current weapon before any flag changes, while
		// EquipWeaponItemOwnLink still points to the old weapon.
		_checkDoubleEdge(aFlrHero, aItemOwn, !aItemOwn.IsEquipped, aFlrHero.EquipWeaponItemOwnLink);
		_equip(aItemOwn, (uint)EItemType.WEAPON);

		if (aItemOwn.IsEquipped) {
			aFlrHero.EquipWeapon(aItemOwn);
			AcDgGuiWindowMessage.PushMessageConvert(aItemOwn.ItemRecordLink.UseKey, false, true, "hero", aFlrHero.ColoredName);
			aFlrHero.PushAnimation(EHeroAnim.ITEM, -1f, AcDgUtility.GetWaitAnimation(), 0.5f);
		}
		else {
			aFlrHero.UnequipWeapon();
		}

		AcDgUtility.UpdateAttackPowInfo();
		// Skill info and the skill UI follow the final state: the item when equipped, null when
		// unequipped.
		AcDgSkillManager.SetSkillInfoByEquipItem(ESkillOwner.WEAPON, aItemOwn.IsEquipped ? aItemOwn : null);
		AcDgGuiSkill.SetupSkill();

		if (aItemOwn.IsEquipped) {
			AcDgSoundManager.PlaySe(ESe.se_hero_equip_weapon00, 0.4f, 0.0f);
		}
	}


	private static void _equipShield(AcItemOwn aItemOwn, AcDgFloorHero aFlrHero)
	{
		// Here the current shield is passed as the comparison item, so the double-edge check runs
		// between shields.
		_checkDoubleEdge(aFlrHero, aItemOwn, !aItemOwn.IsEquipped, aFlrHero.EquipShieldItemOwnLink);
		_equip(aItemOwn, (uint)EItemType.SHIELD);

		if (aItemOwn.IsEquipped) {
			aFlrHero.EquipShield(aItemOwn);
			AcDgGuiWindowMessage.PushMessageConvert(aItemOwn.ItemRecordLink.UseKey, false, true, "hero", aFlrHero.ColoredName);
			aFlrHero.PushAnimation(EHeroAnim.ITEM, -1f, AcDgUtility.GetWaitAnimation(), 0.5f);
		}
		else {
			aFlrHero.UnequipShield();
		}

		// If LifeMax is now below Life, Life is cut down to it; for example, Life 45 with LifeMax
		// 40 becomes 40.
		if (aFlrHero.LifeMax < aFlrHero.Life) {
			aFlrHero.Life = aFlrHero.LifeMax;
		}

		AcDgSkillManager.SetSkillInfoByEquipItem(ESkillOwner.SHIELD, aItemOwn.IsEquipped ? aItemOwn : null);
		AcDgGuiSkill.SetupSkill();

		if (aItemOwn.IsEquipped) {
			AcDgSoundManager.PlaySe(ESe.se_hero_equip_shield00, 0.4f, 0.0f);
		}
	}

	/// <summary>
	/// Decides whether the hero gains or loses the double-edge effect. With no new item, it drops
	/// the effect only if the current item has it. With a new item and no current item, it adds the
	/// effect if the new item has it. When equipping over a current item: if both have it, nothing
	/// changes; if only the current one has it, the effect is dropped; if only the new one has it,
	/// the effect is added. When unequipping, it drops the effect if the current item has it.
	/// </summary>
	private static void _checkDoubleEdge(AcDgFloorHero aFlrHero, AcItemOwn aItemOwn, bool aIsWantEquip, AcItemOwn aCurrentEquipWeapon)
	{
		if (aItemOwn == null) {
			if (aCurrentEquipWeapon == null) {
				return ;
			}

			bool isCurrentDoubleEdge = aCurrentEquipWeapon.ItemRecordLink.PassiveEffect == (uint)EItemPassiveEffect.DOUBLE_EDGE;
			if (!isCurrentDoubleEdge) {
				return ;
			}

			aFlrHero.UnequipDoubleEdge();

			return ;
		}

		if (aFlrHero == null) {
			return ;
		}

		bool isNextDoubleEdge = aItemOwn.ItemRecordLink.PassiveEffect == (uint)EItemPassiveEffect.DOUBLE_EDGE;

		if (aCurrentEquipWeapon == null) {
			if (!isNextDoubleEdge) {
				return ;
			}

			// PassiveEffectParam0 goes through int.Parse, which throws on a non-numeric string.
			aFlrHero.EquipDoubleEdge( int.Parse(aItemOwn.ItemRecordLink.PassiveEffectParam0) );

			return ;
		}

		bool isCurrentDoubleEdge2 = aCurrentEquipWeapon.ItemRecordLink.PassiveEffect == (uint)EItemPassiveEffect.DOUBLE_EDGE;

		if (aIsWantEquip) {
			if (isNextDoubleEdge && isCurrentDoubleEdge2) {
				return ;
			}

			if (isCurrentDoubleEdge2 && !isNextDoubleEdge) {
				aFlrHero.UnequipDoubleEdge();

				return ;
			}

			if (!isNextDoubleEdge) {
				return ;
			}

			aFlrHero.EquipDoubleEdge( int.Parse(aItemOwn.ItemRecordLink.PassiveEffectParam0) );

			return ;
		}

		if (isCurrentDoubleEdge2) {
			aFlrHero.UnequipDoubleEdge();

			return ;
		}
	}

	private static void _onShowItemWindow(bool aIsShow)
	{}

	// ■■■■■■■■
	// ■ アイテム使用 ■
	// ■■■■■■■■

	private static void _useRecoverHp(AcItemOwn aItemOwn, AcDgFloorHero aFlrHero)
	{
		// The message shows Arg0 as its raw string, while the heal below uses its parsed value.
		AcDgGuiWindowMessage.PushMessageConvert(aItemOwn.ItemRecordLink.UseKey, false, true, "hero", aFlrHero.ColoredName, "value", aItemOwn.ItemRecordLink.Arg0);
		AcDgRecorder.RegistUseItem( aItemOwn.ServerUniqueItemId, aItemOwn.UniqueId, aItemOwn.ItemRecordLink, aItemOwn.Level );

		// Clamped to 0..LifeMax; for example, Life 30 plus Arg0 50 with LifeMax 60 gives 60.
		aFlrHero.Life = Mathf.Clamp( aFlrHero.Life + int.Parse(aItemOwn.ItemRecordLink.Arg0), 0, aFlrHero.LifeMax );

		DataHolderNew.Instance.ItemInventory.SubItemOwn(aItemOwn.UniqueId);
		AcDgSoundManager.PlaySe(ESe.se_hero_heal00, 0.0f, 0.0f);
		AcDgRecorder.IncItemUseCountRecover();

		AcDgEffect.InvokeEffectByEffectId(
			EDgEffectId.Effect_Item_LifeHeal
			, aFlrHero.transform
			, Vector3.zero
			, true
			, Quaternion.identity
			, 0f
			, null
			, 0f
			, null
		);

		AcDgGuiHeroPopupMessage.TweetLifeRecover();

		AcDgExitSituationRecorder.SetSituationUseItem(aItemOwn.ItemId);

		Instance._obtainCurrentGridFloorItem(aFlrHero);
	}

	private static void _useRecoverBread(AcItemOwn aItemOwn, AcDgFloorHero aFlrHero)
	{
		AcDgGuiWindowMessage.PushMessageConvert(aItemOwn.ItemRecordLink.UseKey, false, true, "hero", aFlrHero.ColoredName, "value", aItemOwn.ItemRecordLink.Arg0);
		AcDgRecorder.RegistUseItem( aItemOwn.ServerUniqueItemId, aItemOwn.UniqueId, aItemOwn.ItemRecordLink, aItemOwn.Level );

		// At full bread the item is still logged and consumed; only the gain is skipped, and
		// _isEnableRecoverBread shows its message.
		if (_isEnableRecoverBread(aFlrHero)) {
			aFlrHero.AddBread(int.Parse(aItemOwn.ItemRecordLink.Arg0));
		}

		DataHolderNew.Instance.ItemInventory.SubItemOwn(aItemOwn.UniqueId);
		AcDgSoundManager.PlaySe(ESe.se_hero_heal00, 0.0f, 0.0f);
		AcDgRecorder.IncItemUseCountBread();

		AcDgEffect.InvokeEffectByEffectId(
			EDgEffectId.Effect_Item_HungerHeal
			, aFlrHero.transform
			, Vector3.zero
			, true
			, Quaternion.identity
			, 0f
			, null
			, 0f
			, null
		);

		AcDgGuiHeroPopupMessage.TweetBreadRecover();

		AcDgExitSituationRecorder.SetSituationUseItem(aItemOwn.ItemId);

		Instance._obtainCurrentGridFloorItem(aFlrHero);
	}

	private static void _useRecoverBreadSkillMax(AcItemOwn aItemOwn, AcDgFloorHero aFlrHero)
	{
		AcDgGuiWindowMessage.PushMessageConvert(aItemOwn.ItemRecordLink.UseKey, false, true, "hero", aFlrHero.ColoredName);
		AcDgRecorder.RegistUseItem( aItemOwn.ServerUniqueItemId, aItemOwn.UniqueId, aItemOwn.ItemRecordLink, aItemOwn.Level );

		if (_isEnableRecoverBread(aFlrHero)) {
			aFlrHero.AddBread(int.Parse(aItemOwn.ItemRecordLink.Arg0));
		}

		DataHolderNew.Instance.ItemInventory.SubItemOwn(aItemOwn.UniqueId);
		AcDgSoundManager.PlaySe(ESe.se_hero_heal00, 0.0f, 0.0f);
		// Besides the bread gain, this adds int.MaxValue to the block-break count.
		AcDgSkillManager.AddBlockBreakCount(int.MaxValue, 0);
		AcDgRecorder.IncItemUseCountBread();

		AcDgEffect.InvokeEffectByEffectId(
			EDgEffectId.Effect_Item_HungerHeal
			, aFlrHero.transform
			, Vector3.zero
			, true
			, Quaternion.identity
			, 0f
			, null
			, 0f
			, null
		);

		AcDgExitSituationRecorder.SetSituationUseItem(aItemOwn.ItemId);

		Instance._obtainCurrentGridFloorItem(aFlrHero);
	}

	private static void _useRecoverBreadLevelUp(AcItemOwn aItemOwn, AcDgFloorHero aFlrHero)
	{
		AcDgRecorder.RegistUseItem( aItemOwn.ServerUniqueItemId, aItemOwn.UniqueId, aItemOwn.ItemRecordLink, aItemOwn.Level );
		AcDgSoundManager.PlaySe(ESe.se_hero_heal00, 0.0f, 0.0f);
		// At or above the job's max level, the item is still consumed, with only a no-effect
		// message.
		if (DataHolderNew.Instance.UserData.Level >= AcDgJob.GetMaxLevel()) {
			AcDgGuiWindowMessage.PushMessageConvert("TX_IT_USE_NOEFFECT00", false, true);
		}
		else {
			AcDgGuiWindowMessage.PushMessageConvert(aItemOwn.ItemRecordLink.UseKey, false, true, "hero", aFlrHero.ColoredName);
			AcUserData userData = aFlrHero.UserDataLink;

			int lvUpCount = int.Parse(aItemOwn.ItemRecordLink.Arg0);
			AcMasterDataHeroRecord record = null;

			// Keeps the hero record of the last level reached, stopping at the first missing one.
			// For example, level 5 with Arg0 3 reads levels 5, 6 and 7 and keeps level 7's record.
			for ( int i = 0; i < lvUpCount; ++ i ) {
                AcMasterDataHeroRecord tmpRecord = AcMasterDataHero.GetRecord( (uint)(userData.Level + i) );
                if ( tmpRecord == null ){
                    break;
                }
                record = tmpRecord;
			}

            // Adds exactly the experience needed to go from the current Exp to that record's
            // LevelUpExp.
            AcDgDamage.AddExp((int)record.LevelUpExp - userData.Exp);

			AcDgEffect.InvokeEffectByEffectId(
				EDgEffectId.Effect_Item_HungerHeal
				, aFlrHero.transform
				, Vector3.zero
				, true
				, Quaternion.identity
				, 0f
				, null
				, 0f
				, null
			);
		}

		DataHolderNew.Instance.ItemInventory.SubItemOwn(aItemOwn.UniqueId);
		AcDgExitSituationRecorder.SetSituationUseItem(aItemOwn.ItemId);

		Instance._obtainCurrentGridFloorItem(aFlrHero);
	}

	// ■■■■■■■■■■
	// ■ 宝箱を開ける ■
	// ■■■■■■■■■■

	private static void _useKey(AcItemOwn aItemOwn, AcDgFloorHero aFlrHero)
	{
		// Opens the chest on the hero's current cell when its TresureKeyId matches this key's item
		// id; otherwise it shows a message and the key is kept.
		AcItemOwn itemOwnKey = aItemOwn;
		if (itemOwnKey == null) {
			AcDgGuiWindowMessage.PushMessageConvert("TX_IT_USE_KEY00", false, true);
			return ;
		}

		AcDgGrid grid = AcDgHero.GetCurrentGrid();
		if (grid == null || !grid.HasTresure()) {
			AcDgGuiWindowMessage.PushMessageConvert("TX_IT_USE_KEY00", false, true);
			return ;
		}

		AcDgFloorItem floorItem = grid.GetFloorObjectByType(EFloorObjectType.ITEM) as AcDgFloorItem;
		if (floorItem == null || floorItem.TresureKeyId != itemOwnKey.ItemRecordLink.Id) {
			AcDgGuiWindowMessage.PushMessageConvert("TX_GD_KEY_DISABLE00", false, true);
			return ;
		}

		AcDgRecorder.RegistUseItem( aItemOwn.ServerUniqueItemId, aItemOwn.UniqueId, aItemOwn.ItemRecordLink, aItemOwn.Level );
		// The key is removed before the chest's item is picked up, so its slot counts toward the
		// pickup's limit check.
		DataHolderNew.Instance.ItemInventory.SubItemOwn(aItemOwn.UniqueId);

		AcDgItem.ObtainFieldItem(floorItem);

		AcDgGuiHeroPopupMessage.TweetOpenTresureBox();

		AcDgUtility.RemoveGridAndDestroyGameObject(grid, floorItem, 0f);
	}

	// ■■■■■■■■■■■■
	// ■ 復活する ■
	// ■■■■■■■■■■■■

	private static void _useRebirth(AcItemOwn aItemOwn, AcDgFloorHero aFlrHero)
	{
		// Only a message; reviving is done by UseRebirthItem.
		AcDgGuiWindowMessage.PushMessageConvert("TX_IT_USE_DONUT70", false, true);
	}

	// ■■■■■■■
	// ■ 本の使用 ■
	// ■■■■■■■

	private static void _useBook(AcItemOwn aItemOwn, AcDgFloorHero aFlrHero)
	{
		// Books only push their record's use message; nothing is consumed or logged.
		if (aItemOwn == null) {
			return ;
		}

		if (aItemOwn.ItemRecordLink == null) {
			return ;
		}

		AcDgGuiWindowMessage.PushMessageConvert(aItemOwn.ItemRecordLink.UseKey, false, true);
	}

	// ■■■■■■■■■■■■■■■■■
	// ■ 使用チェック（パン系統） ■
	// ■■■■■■■■■■■■■■■■■

	private static bool _isEnableRecoverBread(AcDgFloorHero aFlrHero)
	{
		// Bread at or above BreadMax counts as full, and the message is shown here for every
		// caller.
		if (aFlrHero.BreadMax <= aFlrHero.Bread) {
			AcDgGuiWindowMessage.PushMessageConvert("TX_DG_USE_FOOD99", false, true);
			return false;
		}

		return true;
	}

	/// <summary>
	/// Picks up the floor items on the hero's cell in list order. The first chest, one with a
	/// nonzero TresureKeyId, ends the loop. Without its key, a message is shown. With the key, hero
	/// turns pause and a yes/no dialog opens, with the chest and grid stored for the callback.
	/// Items before the chest are picked up; items after it stay.
	/// </summary>
	private void _obtainCurrentGridFloorItem(AcDgFloorHero aFlrHero)
	{
		AcDgGrid grid = AcDgGridManager.GetGrid(aFlrHero.GridX, aFlrHero.GridY);
		if (grid == null) {
			return ;
		}

		AcDgFloorObject[] objList = grid.GetFloorObjectListByType(EFloorObjectType.ITEM);

		// OfType skips floor objects that are not AcDgFloorItem.
		foreach (AcDgFloorItem floorItem in objList.OfType<AcDgFloorItem>()) {
			if (floorItem.TresureKeyId != 0) {
				if (!DataHolderNew.Instance.ItemInventory.HasItem(floorItem.TresureKeyId)) {
					AcDgGuiWindowMessage.PushMessageConvert("TX_DG_IT_BOX10", true, true);
				}
				else {
					this.m_tresureTargetGrid = grid;
					this.m_tresureTargetItem = floorItem;

					// Hero turns pause here, and both dialog answers resume them.
					AcDgTurnHero.PauseProcess();
					AcDgGuiWindowMessage.OpenDialogConvert(
						_callbackKeyUserYes
						, () => {
							AcDgTurnHero.ResumeProcess();
						}
						, null
						, null
						, "TX_DG_IT_BOX00"
						, "item"
						, AcMasterDataItem.GetRecord(floorItem.TresureKeyId).ItemName
					);
				}

				break;
			}

			// Each pickup goes through the limit check, so with a full inventory the items stay on
			// the cell.
			AcDgItem.ObtainFieldGridItem( floorItem, grid, 0.0f );
		}
	}

	/// <summary>
	/// Resumes turns first, then finds the key again by item id and sends it through
	/// UseOrEquipOwnItem. That path reaches _useKey, which checks the chest on the hero's current
	/// cell, not the stored grid.
	/// </summary>
	private void _callbackKeyUserYes()
	{
		AcDgTurnHero.ResumeProcess();

		if (this.m_tresureTargetGrid == null) {
			return ;
		}

		if (this.m_tresureTargetItem == null) {
			return ;
		}

		AcItemOwn keyOwn = DataHolderNew.Instance.ItemInventory.GetItemOwnByItemId(this.m_tresureTargetItem.TresureKeyId);
		if (keyOwn == null) {
			AcDgGuiWindowMessage.PushMessageConvert("TX_DG_IT_BOX10", true, true);
			return ;
		}

		AcDgItem.UseOrEquipOwnItem((int)keyOwn.UniqueId);
	}

	#endregion
}
