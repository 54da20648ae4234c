/*---------------------------------------------------------------------
 * AcDgFloorHero クラス
 * 
 *
---------------------------------------------------------------------*/
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//*************************************************
//  AcDgFloorHeroクラス
//*************************************************
public class AcDgFloorHero : AcDgFloorBuffDebuff
{
	//=========================================================
	//基本プロパティ
	//=========================================================

	//ユーザデータ情報
	public AcUserData					UserDataLink { get; private set; }

	//勇者マスターデータレコードリンク
	public AcMasterDataHeroRecord		HeroRecordLink { get; private set; }
	
	//死亡フラグ
	public bool							IsDead { get; set; }

	//=========================================================
	//プロパティ_AcDgObjectオーバーロード
	//=========================================================
	//名称
	public string						MyName 		{ get { return UserDataLink == null ? string.Empty : UserDataLink.Name; } }
	/// <summary>
	/// Resolves to the user data's name, or to an empty string when no user data is linked, so
	/// ColoredName still yields a valid colour tag.
	/// </summary>
	public override string				FloorObjectName { get { return MyName; } }

	//色付き名称
	public override string				ColoredName { get { return "[00FF00]" + FloorObjectName + "[-]"; } }

	//デバフを受け付けるかどうか
	public override bool				IsEnableBuffDebuff { get { return true; } }

	//=========================================================
	//public関数
	//=========================================================

	//アバター
	public GameObject	Avatar 		{ get { return m_avatarLink; } }

	//HP
	public override int 				Life
	{
		// Reads straight from the linked user data and returns 0 while unlinked. Writes go through
		// _setLife, which clamps to LifeMax and updates the low-life attack bonus.
		get { return UserDataLink == null ? 0 : UserDataLink.Life; }
		set { _setLife( value ); }
	}
	/// <summary>
	/// The maximum is worked out on every read rather than stored, so equipping a shield or
	/// changing the HP mode takes effect on the next read.
	/// </summary>
	public override int 				LifeMax
	{
		get
		{
			// With no hero record the maximum is 0, and _setLife then clamps every assignment to
			// 0.
			if ( HeroRecordLink == null )
			{
				return 0;
			}

			// In DoubleEdge mode the limited value replaces the whole sum, so the shield's Arg1
			// and the job life bonus are ignored.
			if ( m_hpMode == EHpMode.DoubleEdge )
			{
				return m_limitedLife;
			}

			// Example: a record MaxLife of 30, a shield Arg1 of "5" and a job life bonus of 2 give
			// a maximum of 30 + 5 + 2 = 37.
			int lMaxLife = ( int )HeroRecordLink.MaxLife;
			if ( EquipShieldItemOwnLink != null &&
				 EquipShieldItemOwnLink.ItemRecordLink != null &&
				 !string.IsNullOrEmpty( EquipShieldItemOwnLink.ItemRecordLink.Arg1 ) )
			{
				// int.Parse throws on text that is not an integer, so any non-empty Arg1 on an
				// item in the shield slot must hold a whole number.
				lMaxLife += int.Parse( EquipShieldItemOwnLink.ItemRecordLink.Arg1 );
			}
			return lMaxLife + AcDgJob.GetLifeBonus();
		}
	}

	//腹ペコ値
	public int							Bread
	{
		// Like Life, this reads the user data directly and reports 0 when it is unlinked.
		get { return UserDataLink == null ? 0 :  UserDataLink.Bread; }
		// Writes pass through _setBread, which stores the value unclamped and then updates the
		// low-hunger attack bonus. Callers such as DecBread and AddBread clamp before calling it.
		set{ _setBread( value ); }
	}
	/// <summary>
	/// The job bread bonus is added even when the hero record is missing. A missing record with a
	/// bonus of 5 gives a maximum of 5, not 0.
	/// </summary>
	public int							BreadMax { get { return ( HeroRecordLink == null ? 0 :  ( int )HeroRecordLink.MaxBread ) + AcDgJob.GetBreadBonus(); } }

	//戦闘力
	public int							Attack		{ get { return HeroRecordLink == null ? 0 : ( int )HeroRecordLink.AttackPow; } }

	/// <summary>
	/// Set only by EquipWeapon and cleared by UnequipWeapon. GetBaseAttackPow, the passive-effect
	/// queries and UnequipItem all read it.
	/// </summary>
	public AcItemOwn					EquipWeaponItemOwnLink { get; private set; }
	/// <summary>
	/// Holds both category 9 and category 10 items; EquipShield picks the avatar slot from the
	/// category. Its Arg1 feeds LifeMax, and its Arg0 feeds the recorder's max agility.
	/// </summary>
	public AcItemOwn					EquipShieldItemOwnLink { get; private set; }

	//コンボ管理
	public int							ComboCount { get; private set; }

	//アビリティによる攻撃力増加
	private int							m_attackAbilityBonusLife;
	/// <summary>
	/// These are plain fields rather than auto-properties because _updateAttackAbilityBonus writes
	/// them through a ref parameter.
	/// </summary>
	private int							m_attackAbilityBonusBread;

	//アビリティによる攻撃力増加
	public int							AttackAbilityBonusLife
	{
		// Changing this setter directly bypasses the GUI attack refresh that
		// _updateAttackAbilityBonus performs.
		get { return m_attackAbilityBonusLife; }
		set { m_attackAbilityBonusLife = value; }
	}

	public int							AttackAbilityBonusBread
	{
		// The same applies here: only _onChangeBread pushes a new total to the attack GUI.
		get { return m_attackAbilityBonusBread; }
		set { m_attackAbilityBonusBread = value; }
	}

	//魔王戦による攻撃力補正
	public int							SatanBattleAttackBonus { get; set; }


	//=========================================================
	//アニメーション関連
	//=========================================================
	private EHeroAnim					m_animationNo = EHeroAnim.WAIT00;
	/// <summary>
	/// FIFO of timed animations. PushAnimation appends entries, _onUpdate works only on the head
	/// entry each frame, and SetAnimationDirect empties the queue.
	/// </summary>
	private List<AcAnimationInfo>		m_animationInfoList = new List<AcAnimationInfo>();

	//-------------------------------------------------
	//アニメーション再生_終了後登録アニメ再生
	//-------------------------------------------------
	public void PushAnimation( EHeroAnim aAnimationNo, float aTime, EHeroAnim aPlayAfter, float aEndDelay = 0.0f )
	{
		// Without the AcHeroAnim component, which SetAvatar fetches, nothing is queued or played.
		// Calls made before SetAvatar are therefore dropped.
		if ( m_heroAnim == null ) { return; }

		//アニメーション情報
		AcAnimationInfo lInfo 		= new AcAnimationInfo();
		// The entry's AnimationNo is what _onUpdate compares with m_animationNo to decide whether
		// to start the clip or count down its time.
		lInfo.AnimationNo 	= aAnimationNo;

		//負の数の場合は、
		//現在設定されているアニメーションの
		//再生終了時間を再生時間とする
		if ( aTime < 0.0f )
		{
			// A negative time means "use the clip's own length". Revival and RevivalAll pass -1
			// for this reason.
			aTime = m_heroAnim.GetAnimationLength( aAnimationNo );
		}

		// Example: a clip length of 1.2 seconds with an end delay of 0.3 seconds gives 1.5 seconds
		// before PlayAfter starts and the entry leaves the queue.
		lInfo.PlayTime 		= aTime + aEndDelay;
		// EHeroAnim.NONE here means the entry is just removed when it expires, leaving the last
		// clip playing.
		lInfo.PlayAfter 	= aPlayAfter;

		//リストに登録
		m_animationInfoList.Add( lInfo );

		//アニメを通常再生
		_playAnimation( aAnimationNo );
	}

	//-------------------------------------------------
	//再生中アニメを無視して直接アニメ変更
	//-------------------------------------------------
	public void SetAnimationDirect( EHeroAnim aAnimationNo )
	{
		// The queue is cleared after playing so that _onUpdate cannot switch back to a stale
		// queued clip or start its PlayAfter later.
		_playAnimation( aAnimationNo );
		m_animationInfoList.Clear();
	}

	//-------------------------------------------------
	//死亡アニメの開始
	//-------------------------------------------------
	public void StartDiedAnimation()
	{
		// Going through SetAnimationDirect discards any queued animations, so a pending follow-up
		// cannot override the death pose.
		SetAnimationDirect( EHeroAnim.DEAD );
	}


	//-------------------------------------------------
	//復活処理
	//-------------------------------------------------
	public void RevivalAll()
	{
		//フラグを戻す
		IsKilled 	= false;
		// Clearing the pending damage and its cause means the revived hero does not carry the
		// killing blow over into the next damage step.
		Damage 		= 0;
		DamagedBy	= EDamagedBy.None;

		//アニメーションを復活に切り替える
		PushAnimation( EHeroAnim.ALIVE,
					   -1.0f, 
					   AcDgUtility.GetWaitAnimation(), 0.0f );

		//角度を戻す
		transform.rotation = Quaternion.identity;

		//MAXの体力が減っている場合があるので
		//それも復帰させる
		RecoverMaxLifeBread();
	}
	//-------------------------------------------------
	//1ターン以内復活
	//-------------------------------------------------
	public void Revival()
	{
		//フラグを戻す
		IsKilled 	= false;
		// These are the same resets as in RevivalAll; only the life restoration at the end
		// differs.
		Damage 		= 0;
		DamagedBy	= EDamagedBy.None;

		//アニメーションを復活に切り替える
		PushAnimation( EHeroAnim.ALIVE,
					   -1.0f, 
					   AcDgUtility.GetWaitAnimation(), 0.0f );

		//角度を戻す
		transform.rotation = Quaternion.identity;

		//1ターン以内復活アイテム等、
		//最大値の回復をしない必要があるので、HPは1ある状態で復活。
		Life = 1;
	}

	//-------------------------------------------------
	//ダメージ発生
	//-------------------------------------------------
	public override void ApplyDamage()
	{
		// Base damage is applied first. The debuff recorded alongside the pending damage is then
		// added, and the field is reset so that it fires once.
		base.ApplyDamage();

		//デバフ付与
		if( m_damageBuffDebuff != EDgBuffDebuffFlag.NONE )
		{
			//付与
			m_buffDebuff.AddBuffDebuff( m_damageBuffDebuff ); 

			//付与したのをツウチで通知
			if( 0 < ( m_damageBuffDebuff & EDgBuffDebuffFlag.HERO_ATTACK_DOWN ) )
			{
				// The flags are tested independently, so a debuff holding both bits pushes both
				// messages, in this order.
				AcDgGuiWindowMessage.PushMessageConvert(
					"TX_DG_M_ATTACK03",
					false,
					true,
					new object[]{
						"hero",
						MyName
					});
			}
			// The message is given the "hero" key with this hero's name as its value, in the same
			// way as the attack-down message.
			if( 0 < ( m_damageBuffDebuff & EDgBuffDebuffFlag.HERO_MOVE_WAIT ) )
			{
				AcDgGuiWindowMessage.PushMessageConvert(
					"TX_DG_M_ATTACK04",
					false,
					true,
					new object[]{
						"hero",
						MyName
					});
			}

			//リセットしておく
			m_damageBuffDebuff = EDgBuffDebuffFlag.NONE;
		}
	}

	//-------------------------------------------------
	//アンデット及び反則キーチェック
	//-------------------------------------------------
	public void CheckUndead()
	{
		//-------------------------------------
		//無敵状態の場合ダメージ量を0にして強制的に通過させる
		//-------------------------------------
		if( m_isInvicible )
		{
			// Invincibility zeroes the damage and returns early, so the tutorial check below is
			// not needed in this case.
			Damage = 0;
			return;
		}
		//-------------------------------------
		//チュートリアルダンジョン中はHPが0になると戦闘に失敗する仕様なので、
		//チュートリアルダンジョンは死なない仕様にする
		//-------------------------------------
		//チュートリアルダンジョンフラグをチェックする
		if ( AcDgInfoManager.IsTutorialDungeon() )
		{
			//残りのHPを計算し、Damageを差しかえる
			int lRemainLife = Life - Damage;
			// Example: with Life 3, damage 5 leaves -2, so the damage becomes 0. Damage 3 leaves
			// exactly 0 and is also zeroed, while damage 2 leaves 1 and is kept.
			if( lRemainLife <= 0 )
			{
				Damage = 0;
			}
		}
	}
	//-------------------------------------------------
	//呪い処理
	//-------------------------------------------------
	public void UpdatePoison()
	{
		// No poison state means no damage at all this call.
		if ( !IsPoison() )
		{
			return ;
		}

		// Each call deals a fixed 1 point of damage with cause EnemyPoison, so a poisoned hero
		// loses 1 HP per call.
		SetDamage( 1, 0.0f, EDamagedBy.EnemyPoison, string.Empty );
	}

	//-------------------------------------------------
	//武器変更
	//-------------------------------------------------
	public void EquipWeapon( AcItemOwn aWeaponItemLink )
	{
		//無い場合は...
		if ( aWeaponItemLink == null || !aWeaponItemLink.IsWeapon() )
		{
			//武器解除
			UnequipWeapon();
			// A null item or a non-weapon item unequips the current weapon rather than being
			// rejected silently.
			return;
		}

		//装備武器リンク保持
		EquipWeaponItemOwnLink = aWeaponItemLink;
		// The item's own flag is set along with the link. UnequipWeapon and UnequipItem rely on
		// this link to find it again.
		EquipWeaponItemOwnLink.IsEquipped = true;

		//アバターの武器をつける
		AcHeroFactory.Instance.EquipWeapon( m_avatarLink, aWeaponItemLink.ItemRecordLink.AvatarFileName, null );
	}

	//-------------------------------------------------
	//武器解除
	//-------------------------------------------------
	public void UnequipWeapon()
	{
		//装備中武器が無い場合

		if ( EquipWeaponItemOwnLink == null ) { return; }

		//装備解除
		EquipWeaponItemOwnLink.IsEquipped = false;
		// The link is cleared after the flag is reset, so IsEquipWeapon and GetBaseAttackPow fall
		// back to bare-handed values at once.
		EquipWeaponItemOwnLink = null;

		//アバターの武器を外す

		AcHeroFactory.Instance.EquipWeapon( m_avatarLink, "hr_no_weapon", null );
	}

	//-------------------------------------------------
	//盾変更
	//-------------------------------------------------
	public void EquipShield( AcItemOwn aShieldItemLink )
	{
		//無い場合は...
		if ( aShieldItemLink == null || !aShieldItemLink.IsShield() )
		{
			//盾解除
			UnequipShield();
			// The same rule as for weapons applies: invalid input unequips the current shield-slot
			// item.
			return;
		}

		//装備盾リンク保持
		EquipShieldItemOwnLink = aShieldItemLink;
		// The link is stored before the avatar update and before Arg0 is parsed. If parsing
		// throws, the item still counts as equipped.
		EquipShieldItemOwnLink.IsEquipped = true;

		//アバターの盾をつける
		if( aShieldItemLink.ItemRecordLink.Category == 9u )
		{
			// Category 9 items are shown in the avatar's shield slot. An item of any category
			// other than 9 or 10 is linked but changes no avatar part.
			AcHeroFactory.Instance.EquipShield( m_avatarLink, aShieldItemLink.ItemRecordLink.AvatarFileName, null );
		}
		else if( aShieldItemLink.ItemRecordLink.Category == 10u )
		{
			// Category 10 items go to the avatar's mask slot instead. UnequipShield reverses this
			// choice using the same category test.
			AcHeroFactory.Instance.EquipMask( m_avatarLink, aShieldItemLink.ItemRecordLink.AvatarFileName, null );
		}

		//魔力上限を上げる
		AcDgRecorder.SetMaxAgility( float.Parse( aShieldItemLink.ItemRecordLink.Arg0, System.Globalization.CultureInfo.InvariantCulture ) );
	}

	//-------------------------------------------------
	//盾解除
	//-------------------------------------------------
	public void UnequipShield()
	{
		//装備中盾が無い場合

		if ( EquipShieldItemOwnLink == null ) { return; }

		// The category is captured before the link is cleared, because afterwards there would be
		// no record left to tell which avatar slot to reset.
		bool lIsShield = EquipShieldItemOwnLink.ItemRecordLink.Category == 9u;

		//装備解除
		EquipShieldItemOwnLink.IsEquipped = false;
		// Clearing this link also removes the Arg1 life bonus from LifeMax. Life itself is not
		// lowered here.
		EquipShieldItemOwnLink = null;

		//アバターの盾を外す

		if( lIsShield )
		{
			// The placeholder asset name resets the shield part of the avatar.
			AcHeroFactory.Instance.EquipShield( m_avatarLink, "hr_no_shield", null );
		}
		else
		{
			// Any non-category-9 item resets the mask slot, including categories that never set an
			// avatar part in EquipShield.
			AcHeroFactory.Instance.EquipMask( m_avatarLink, "hr_no_mask", null );
		}
	}

	//-------------------------------------------------
	//魔力上限変更
	//-------------------------------------------------
	public void UpdateMaxAgility( AcItemOwn aShieldItemLink )
	{
		//装備中の盾が指定されていない場合は何もしない
		if ( aShieldItemLink == null || !aShieldItemLink.IsShield() || !aShieldItemLink.IsEquipped )
		{
			// Only a currently equipped shield-slot item re-applies its Arg0 value. Anything else
			// leaves the recorder's max agility unchanged.
			return;
		}

		//魔力上限を上げる
		AcDgRecorder.SetMaxAgility( float.Parse( aShieldItemLink.ItemRecordLink.Arg0, System.Globalization.CultureInfo.InvariantCulture ) );
	}

	//-------------------------------------------------
	//アバター設定
	//-------------------------------------------------
	public void SetAvatar( GameObject aAvatar )
	{
		// A null avatar keeps the previous avatar link and animation component.
		if ( aAvatar == null )
		{
			return;
		}

		//リンク保持
		m_avatarLink = aAvatar;

		//アバターの親子付けと座標調整
		aAvatar.transform.parent = transform;
		// The avatar is lowered half a unit below this object's origin, the same offset the item
		// factory uses for item models.
		aAvatar.transform.localPosition = new Vector3( 0.0f, -0.5f, 0.0f );
		// The scale is reset so that the avatar does not inherit a stray scale from its prefab
		// when it is re-parented.
		aAvatar.transform.localScale = Vector3.one;

		//ヒーローアニメーションで制御するので、Getしておく
		m_heroAnim = m_avatarLink.GetComponent<AcHeroAnim>();
	}

	//-------------------------------------------------
	//プレイヤーデータ設定
	//-------------------------------------------------
	public void SetUserDataLink( AcUserData aUserDataLink )
	{
		//設定されていない場合は何もしない
		if ( aUserDataLink == null )
		{
			//勇者マスターデータレコードリンク
			HeroRecordLink = null;
			// On null only the hero record is cleared, while the earlier UserDataLink stays. Life
			// still reads old data, but LifeMax becomes 0.
			return ;
		}

		//ユーザデータ情報参照
		UserDataLink = aUserDataLink;

		//勇者マスターデータレコードリンク
		HeroRecordLink = AcMasterDataHero.GetRecord( ( uint )aUserDataLink.Level );
	}

	//-------------------------------------------------
	//レベル変更
	//-------------------------------------------------
	public void SetLevel( uint aLevel )
	{
		// This assumes SetUserDataLink has already supplied user data, and writes the level back
		// before the matching hero record is looked up.
		UserDataLink.Level = ( int )aLevel;

		//勇者マスターデータレコードリンク
		HeroRecordLink = AcMasterDataHero.GetRecord( aLevel );
	}

	//-------------------------------------------------
	//リカバリ
	//-------------------------------------------------
	public void RecoverMaxLife()
	{
		// The assignment goes through _setLife, so it is clamped to LifeMax and updates the
		// low-life ability bonus.
		Life = LifeMax;
	}
	public void RecoverMaxBread()
	{
		// Bread at or above the maximum is left alone, so any surplus above BreadMax is not
		// trimmed here.
		if ( BreadMax <= Bread )
		{
			return;
		}

		// Bread is set to the maximum through _setBread so that the hunger ability bonus is
		// re-evaluated.
		Bread = BreadMax;
	}
	public void RecoverMaxLifeBread()
	{
		// Life is restored before bread, so each restoration fires its own ability check in this
		// order.
		RecoverMaxLife();
		RecoverMaxBread();
	}

	//-------------------------------------------------
	//戦闘力取得
	//-------------------------------------------------
	public int GetNowTotalAttackPower()
	{
		// Example: base 12, life bonus 3, bread bonus 0 and Satan bonus 5 give 20.
		// _updateAttackAbilityBonus pushes this total to the GUI.
		return GetBaseAttackPow() + AttackAbilityBonusLife + AttackAbilityBonusBread + SatanBattleAttackBonus;
	}

	public int GetBaseAttackPow()
	{
		// Bare-handed attack is the record's AttackPow alone. No job or Satan weapon bonus applies
		// without a weapon.
		if ( EquipWeaponItemOwnLink == null )
		{
			return Attack;
		}

		// Example: an Attack of 10, a weapon NowAttackPow of 8, a job equip bonus of 2 and a Satan
		// bonus of 4 give 24.
		return Attack + 
			EquipWeaponItemOwnLink.NowAttackPow +
			AcDgJob.GetEquipBonus( EquipWeaponItemOwnLink.ItemRecordLink ) +
			_getEquipSatanBattleBonus( EquipWeaponItemOwnLink.ItemRecordLink );
	}

	//-------------------------------------------------
	//武器の攻撃種類取得関数
	//-------------------------------------------------
	public uint GetEquipWeaponEnhanceRaceId()
	{
		//武器装備してなかったら素手攻撃
		if ( EquipWeaponItemOwnLink == null ) { return 100; }

		//アイテムのEnhanceRaceIdを返す
		return EquipWeaponItemOwnLink.ItemRecordLink.EnhanceRaceId;
	}
	//-------------------------------------------------
	//武器のパッシブスキル参照関数
	//-------------------------------------------------
	public uint GetEquipWeaponPassiveEffect()
	{
		//武器装備してなかったら「何も起きない」を返す
		if ( EquipWeaponItemOwnLink == null ) { return 100; }

		//アイテムのパッシブスキルを返す
		return EquipWeaponItemOwnLink.ItemRecordLink.PassiveEffect;
	}
	//特定のパッシブスキル装備してるかを参照する
	public bool IsEquipWeaponPassiveEffect( uint aPassiveEffectId )
	{
		//武器装備してなかったらfalse
		if ( EquipWeaponItemOwnLink == null ) { return false; }

		//特定のパッシブスキル装備してるかを参照
		return EquipWeaponItemOwnLink.ItemRecordLink.PassiveEffect == aPassiveEffectId;
	}

	//-------------------------------------------------
	//腹ペコ値減少
	//-------------------------------------------------
	public bool DecBread( int aDecValue )
	{
		// Without a hero record nothing changes and false is returned.
		if ( HeroRecordLink == null )
		{
			return false;
		}

		//[ 超スピード ( ID 300 ) ] 装備時は腹ペコカウント数が増加しない。
		if ( IsEquipWeaponPassiveEffect( 300 ) )
		{
			return false;
		}

		//腹ペコ値がある場合は、腹ぺこ値を減少させる
		if ( 0 < UserDataLink.Bread )
		{
			// The result is clamped at 0. Example: Bread 2 with a decrease of 5 becomes 0, and the
			// next call takes the HP branch below.
			_setBread( LcUtility.ClampValue( UserDataLink.Bread - aDecValue, 0, int.MaxValue ) );
		}
		//腹ぺこ値がないので、HPを減少させる
		else
		{
			// The damage is a tenth of BreadMax rounded up, with a minimum of 1. A BreadMax of 100
			// gives 10, 5 gives 1 and 0 still gives 1.
			int lDamage = LcUtility.ClampValue( Mathf.CeilToInt( BreadMax / 10.0f ), 1, int.MaxValue );

			//チュートリアルダンジョン中はHPが0になると戦闘に失敗する仕様なので、
			//チュートリアルダンジョンは死なない仕様にする
			if( AcDgInfoManager.IsTutorialDungeon() && Life - lDamage <= 0 )
			{
				// Example: Life 4 with hunger damage 10 becomes 3, leaving 1 HP. At Life 1 the
				// damage becomes 0.
				lDamage = Life - 1;
			}

			// This is recorded as pending damage with cause Bread, which _onKilled maps to
			// DEAD_BREAD and IsKilledByDamage counts.
			SetDamage( lDamage, 0.0f, EDamagedBy.Bread, string.Empty );

			//腹減りによって何回減少するか更新する
			AcDgRecorder.IncHungryDamageCount();

			// True means HP damage was queued. Only an empty bread value reaches this point.
			return true;
		}

		// False covers a normal bread decrease, in which no HP is lost.
		return false;
	}

	//-------------------------------------------------
	//腹ペコ値増加
	//-------------------------------------------------
	public void AddBread( int aAdd )
	{
		//すでに最大の腹ぺこ値を超えている場合は、増加させない
		if ( BreadMax < UserDataLink.Bread )
		{
			// Only a value strictly above the maximum is skipped. An equal value goes on, and the
			// clamp keeps it at BreadMax.
			return ;
		}

		//最大値を超えないように加算
		_setBread( Mathf.Clamp( Bread + aAdd, 0, BreadMax ) );
	}

	//-------------------------------------------------
	//武器の有無
	//-------------------------------------------------
	public bool IsEquipWeapon()
	{
		// True exactly when a weapon link is held. This is the same test GetBaseAttackPow uses to
		// choose bare-handed attack.
		return EquipWeaponItemOwnLink != null;
	}

	//-------------------------------------------------
	//移動カーソル取得
	//-------------------------------------------------
	public Transform GetMoveCursorTransform()
	{
		// Relies on the serialized cursor being assigned in the inspector.
		return m_moveCursor.transform;
	}

	//-------------------------------------------------
	//アイテムの装備解除
	//-------------------------------------------------
	public void UnequipItem( AcItemOwn aItemOwn )
	{
		//武器の場合
		if ( EquipWeaponItemOwnLink == aItemOwn )
		{
			// Items are matched by reference against each slot, so an item in neither slot is
			// ignored.
			UnequipWeapon();
			return ;
		}

		//盾の場合
		if ( EquipShieldItemOwnLink == aItemOwn )
		{
			// The weapon slot is checked first, and the early return stops a second unequip for
			// the same item.
			UnequipShield();
			return ;
		}
	}

	//-------------------------------------------------
	//現在再生中のアニメ取得
	//-------------------------------------------------
	public EHeroAnim GetCurrentAnim()
	{
		// Returns the last clip requested through _playAnimation, whether it was queued or set
		// directly, not one that has necessarily finished blending.
		return m_animationNo;
	}

	//-------------------------------------------------
	//コンボ回数記憶
	//-------------------------------------------------
	public void SetCombo( int aComboCount )
	{
		// Only stores the count; nothing in this class reads it back except through the public
		// getter.
		ComboCount = aComboCount;
	}

	//-------------------------------------------------
	//落下Tween設定(大木用)
	//-------------------------------------------------
	public override void SetFallTween( Vector3 aToPos, float aDelay, float aTime, int aFallGridCount )
	{
		//大木ダンで何グリッド落下したか設定する
		AcDgExitSituationRecorder.SetSituationLongFall( aFallGridCount );

		//大元の処理は呼ぶ
		base.SetFallTween( aToPos, aDelay, aTime, aFallGridCount );
	}

	//-------------------------------------------------
	//xGridの方向を向かせる
	//-------------------------------------------------
	public void LookAtGridX( int aTargetGridX )
	{
		// An equal grid column leaves the facing as it is.
		if ( GridX == aTargetGridX )
		{
			return ;
		}

		if ( GridX < aTargetGridX )
		{
			// The target is in a higher column, so the hero turns right. Facing is delegated to
			// the avatar's animation component, which must already be set.
			m_heroAnim.TurnDirRight();
		}
		else
		{
			// A lower column turns the hero left.
			m_heroAnim.TurnDirLeft();
		}
	}

	//-------------------------------------------------
	//向かせるために利用するGameObject取得
	//-------------------------------------------------
	public GameObject GetLookAtGameObject()
	{
		// Look-at logic aims at the avatar child, not at this object's own transform.
		return m_avatarLink;
	}

	//-------------------------------------------------
	//ダメージ処理で死んでいるか
	//-------------------------------------------------
	public bool IsKilledByDamage()
	{
		// Lift, lift-up, push and falling-ceiling causes are left out of this list, although
		// _onKilled still records exit reasons for them.
		return IsKilledBy( new EDamagedBy[]
		{
			EDamagedBy.Bread,
			EDamagedBy.Enemy,
			EDamagedBy.EnemyCritical,
			EDamagedBy.EnemyPoison,
			EDamagedBy.GimmickFire,
			EDamagedBy.GimmickTimeBomb,
			EDamagedBy.GimmickFixDamage,
			EDamagedBy.Satan,
			EDamagedBy.HeroBomb,
		});
	}

	//-------------------------------------------------
	//HPモードをダブルエッジに変更
	public void EquipDoubleEdge( int aLimitedLife )
	{
		// The mode is switched before Life is assigned, so _setLife clamps against the limited
		// value that LifeMax now returns.
		m_hpMode = EHpMode.DoubleEdge;
		// The limited value becomes the whole maximum while DoubleEdge is active, replacing the
		// record, shield and job terms.
		m_limitedLife = aLimitedLife;
		// Example: Life 50 with a limit of 20 becomes 20, while Life 12 stays 12.
		Life = ( aLimitedLife < Life ) ? aLimitedLife : Life;
	}
	//-------------------------------------------------
	//HPモードをダブルエッジを解除
	public void UnequipDoubleEdge()
	{
		// Only the mode is reset. Life is not raised, but LifeMax returns to the normal formula at
		// once.
		m_hpMode = EHpMode.Normal;
	}

	//-------------------------------------------------
	//無敵状態のフラグをセットする
	public void SetIsInvicible( bool aIsInvicible )
	{
		// CheckUndead reads this flag and zeroes all pending damage while it is set.
		m_isInvicible = aIsInvicible;
	}

	//-------------------------------------------------
	//無敵状態かどうかを取得する
	public bool IsInvicible()
	{
		// _onAwake resets this to false, so invincibility does not carry over into a new object.
		return m_isInvicible;
	}

	//-------------------------------------------------
	//初ターン時の共通処理
	//-------------------------------------------------
	public void InitializeFirstTurnFloor()
	{
		//魔王戦闘中の場合は設定更新
		//大広間入室時に更新しているが、決定した盾の効果によってHP上限が変わる可能性があるので、ここでも再度更新する
		if ( AcDgInfoManager.IsSatanBattle() )
		{
			// This is recomputed on each first turn so that later changes to equipment affect the
			// bonus that GetNowTotalAttackPower adds.
			SatanBattleAttackBonus = AcDgJob.OnPowerUpSatanBattle();
		}
		else
		{
			// Outside a Satan battle the bonus is forced to 0, so it cannot leak into normal
			// floors.
			SatanBattleAttackBonus = 0;
		}
	}

	//=========================================================
	//protected関数
	//=========================================================
	//--------------------------------------------------
	//破棄前
	//--------------------------------------------------
	protected override void _onDestroy()
	{
		//基本情報は外す
		UserDataLink	= null;
		// Dropping both links makes Life, LifeMax, Bread and Attack report 0 afterwards.
		HeroRecordLink	= null;

		//アニメーション情報削除
		m_animationInfoList.Clear();

		//アバター解除
		m_avatarLink = null;
		// The animation component is released together with the avatar link so that no later
		// PlayAnim call targets a destroyed avatar.
		m_heroAnim = null;

		// The base teardown runs last, after this class's own links are released.
		base._onDestroy();
	}

	//--------------------------------------------------
	//初期化
	//--------------------------------------------------
	protected override void _onAwake()
	{
		// Base initialisation runs first; the hero-specific counters below are then reset.
		base._onAwake();

		//コンボ数初期化
		ComboCount = 0;

		//アビリティ関連初期気化
		AttackAbilityBonusLife = 0;
		// Both ability bonuses start at 0, so the first _updateAttackAbilityBonus call with a
		// positive value is seen as a change and announced.
		AttackAbilityBonusBread = 0;

		//魔王戦による攻撃力補正初期化
		SatanBattleAttackBonus = 0;

		//HPモード初期化
		m_hpMode = EHpMode.Normal;

		//最大HP初期化
		m_limitedLife = 0;

		//無敵状態の無効化
		m_isInvicible = false;
	}

	//-------------------------------------------------
	//開始
	//-------------------------------------------------
	protected override void _onStart()
	{
		// Only defers to the base start logic.
		base._onStart();
	}

	//-------------------------------------------------
	//更新
	//-------------------------------------------------
	protected override void _onUpdate()
	{
		// Base update runs every frame, even when no animation is queued.
		base._onUpdate();

		//アニメーション指定が無い場合は終了
		if ( m_animationInfoList.Count <= 0 )
		{
			// With an empty queue the current clip keeps playing untouched.
			return ;
		}

		// Only the head entry is handled. Later entries wait until the head's time runs out and it
		// is removed.
		AcAnimationInfo lAnimationInfo = m_animationInfoList[ 0 ];

		//現在のアニメーションと異なる場合
		if ( m_animationNo != lAnimationInfo.AnimationNo )
		{
			//ひとまず動かなかったので再生する事にしておく。
			_playAnimation( lAnimationInfo.AnimationNo );
		}
		else
		{
			//再生時間
			lAnimationInfo.PlayTime -= Time.deltaTime;

			//再生時間が0を下回ったら
			if ( lAnimationInfo.PlayTime <= 0.0f )
			{
				//連続再生時のアニメーションの指定がある場合
				if ( lAnimationInfo.PlayAfter != EHeroAnim.NONE )
				{
					//アニメーションを再生する
					_playAnimation( lAnimationInfo.PlayAfter );
				}

				//リストから削除
				m_animationInfoList.RemoveAt( 0 );
			}
		}
	}

	//--------------------------------------------------
	//死亡時
	//--------------------------------------------------
	private void OnDead()
	{
		// Switches straight to the death clip and discards any queued animations.
		StartDiedAnimation();
	}

	//-------------------------------------------------
	//死亡時
	//-------------------------------------------------
	protected override void _onKilled()
	{
		// Base kill handling runs before the exit situations and reasons are recorded.
		base._onKilled();

		//---------------------------------------------
		//大木ダンで全滅因果
		//---------------------------------------------
		AcDgExitSituationRecorder.SetSituationMultiDamage();
		// A sieged situation is recorded only when the surrounding-monster check with a threshold
		// of 3 passes at the hero's grid cell.
		if ( AcDgUtility.IsAroundMonsterOverCount( GridX, GridY, 3 ) )
		{
			AcDgExitSituationRecorder.SetSituationSieged();
		}

		//----------------------------------
		//なぜ死んだとみなされるかによって
		//因果に記録する
		//----------------------------------
		switch ( KilledBy )
		{
			// All three enemy causes share one branch that grades the exit reason by the
			// attacker's attack type.
			case EDamagedBy.Enemy:
			case EDamagedBy.EnemyPoison:
			case EDamagedBy.EnemyCritical:
				// This dereferences the attacker record without a null check, so enemy kill causes
				// need AttackerMonsterRecord to be set.
				if ( AttackerMonsterRecord.AttackType == 450u ||
					 AttackerMonsterRecord.AttackType == 400u ||
					 AttackerMonsterRecord.AttackType == 300u )
				{
					AcDgRecorder.SetExitReason(
						Protocol.ResultDungeon.DEAD_MONSTER_HIGH,
						AttackerMonsterRecord.Id,
						AttackerMonsterRecord.MonsterName );
				}
				else if ( AttackerMonsterRecord.AttackType == 600u )
				{
					AcDgRecorder.SetExitReason(
						Protocol.ResultDungeon.DEAD_BATTLE_HIGH,
						AttackerMonsterRecord.Id,
						AttackerMonsterRecord.MonsterName );
				}
				else
				{
					AcDgRecorder.SetExitReason(
						Protocol.ResultDungeon.DEAD_MONSTER_LOW,
						AttackerMonsterRecord.Id,
						AttackerMonsterRecord.MonsterName );
				}

				break;
			// Starvation needs no attacker details, so only the reason is recorded.
			case EDamagedBy.Bread:
				AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_BREAD );
				break;

			// Falls through to the next case, so time-bomb and hero-bomb deaths share one exit
			// reason.
			case EDamagedBy.GimmickTimeBomb:

			case EDamagedBy.HeroBomb:
				AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_GIMMICK_BOMB );
				break;
			// Fire gimmick deaths get their own reason.
			case EDamagedBy.GimmickFire:
				AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_GIMMICK_FIRE );
				break;

			// Lift-up, lift and push each map to a distinct reason without attacker details.
			case EDamagedBy.GimmickLiftUp:
				AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_GIMMICK_LIFT_UP );
				break;

			case EDamagedBy.GimmickLift:
				AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_GIMMICK_LIFT );
				break;

			case EDamagedBy.GimmickPush:
				AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_GIMMICK_PUSH );
				break;

			// Satan deaths record their own reason.
			case EDamagedBy.Satan:
				AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_SATAN );
				break;

			// Falling-ceiling deaths have a separate reason, even though IsKilledByDamage does not
			// count this cause.
			case EDamagedBy.GimmickFallCeiling:
				AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_FALL_CEILING );
				break;

			// The attacker object is looked up by ID. A missing object or a non-gimmick object
			// defaults to the lava reason, and a gimmick with an unlisted ID records no reason at
			// all.
			case EDamagedBy.GimmickFixDamage:
			   {
					AcDgFloorObject lFloorObject = AcDgGridManager.GetFloorObject( AttackerObjectId );
					if ( lFloorObject != null )
					{
						AcDgFloorGimmick lFloorGimmick = lFloorObject as AcDgFloorGimmick;
						if ( lFloorGimmick == null )
						{
							AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_LAVA );
						}
						else if ( lFloorGimmick.GimmickId == 800 || lFloorGimmick.GimmickId == 5800 )
						{
							//確定ダメージギミック100(溶岩)
							AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_LAVA );
						}
						else if ( lFloorGimmick.GimmickId == 801 || lFloorGimmick.GimmickId == 5801 )
						{
							//確定ダメージギミック101(猛毒)
							AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON );
						}
						else if ( lFloorGimmick.GimmickId == 802 || lFloorGimmick.GimmickId == 5802 )
						{
							//確定ダメージギミック102(滴り毒)
							AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON_DRIP );
						}
					}
					else
					{
						AcDgRecorder.SetExitReason( Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_LAVA );
					}
			    }
				break;
		}
	}

	//--------------------------------------------------
	//アニメーション再生
	//--------------------------------------------------
	private void _playAnimation( EHeroAnim aAnimationNo )
	{
		//アニメーション番号記憶
		m_animationNo = aAnimationNo;

		//アニメーション再生
		m_heroAnim.PlayAnim( aAnimationNo, 0.2f );
	}

	//-------------------------------------------------
	//Life設定処理
	//-------------------------------------------------
	private void _setLife( int aLife )
	{
		if ( UserDataLink == null )
		{
			return ;
		}

		int lBefore = UserDataLink.Life;

		// The value is clamped to the range 0 to LifeMax. Example: with a maximum of 30, 45 is
		// stored as 30 and -3 as 0.
		UserDataLink.Life = LcUtility.ClampValue( aLife, 0, LifeMax );

		// The clamped stored value is reported, not the requested one, so the bonus logic sees the
		// real change.
		_onChangeLife( lBefore, UserDataLink.Life );
	}
	private void _setBread( int aBread )
	{
		if ( UserDataLink == null )
		{
			return ;
		}

		int lBefore = UserDataLink.Bread;

		// Stored without clamping. DecBread and AddBread clamp before they call this.
		UserDataLink.Bread = aBread;

		_onChangeBread( lBefore, UserDataLink.Bread );
	}

	//-------------------------------------------------
	//体力に応じガッツの通知
	//-------------------------------------------------
	private void _onChangeLife( int aBefore, int aAfter )
	{
		// The job decides the low-life bonus from the before and after values, and the result is
		// kept in the life-bonus field.
		_updateAttackAbilityBonus( AcDgJob.OnLowLifeAttackPowerUp( aBefore, aAfter ), EAbilityType.Type_150, ref m_attackAbilityBonusLife );
	}

	//-------------------------------------------------
	//飢えに伴うフィーバーの通知
	//-------------------------------------------------
	private void _onChangeBread( int aBefore, int aAfter )
	{
		// The same pattern applies to hunger, kept in the separate bread-bonus field so that both
		// bonuses can add up.
		_updateAttackAbilityBonus( AcDgJob.OnAttackBonusByLowBread( aBefore, aAfter ), EAbilityType.Type_160, ref m_attackAbilityBonusBread );
	}

	//-------------------------------------------------
	//攻撃力に影響するアビリティ管理
	//-------------------------------------------------
	private void _updateAttackAbilityBonus( int aAbilityBonus, EAbilityType aAbilityType, ref int oAttackAbilityBonus )
	{
		// An unchanged bonus returns early, so the GUI is not refreshed and no message is repeated
		// on every HP or bread change.
		if ( aAbilityBonus == oAttackAbilityBonus )
		{
			return ;
		}

		// Writing through ref updates the field before GetNowTotalAttackPower reads it, so the GUI
		// total includes the new value.
		oAttackAbilityBonus = aAbilityBonus;

		//攻撃力再設定
		AcDgGuiAttack.SetBaseAttackPow( ( uint )GetNowTotalAttackPower() );

		//主たるアビリティが発動したら通知
		if ( 0 < aAbilityBonus )
		{
			// A message is pushed only when the bonus becomes positive. Falling back to 0 updates
			// the GUI silently.
			AcDgJob.PushAbilityEmitMessage( aAbilityType, true, string.Empty, true, true );
		}
	}

	//-------------------------------------------------
	//武器に付与された魔王戦バフ取得
	//-------------------------------------------------
	private int _getEquipSatanBattleBonus( AcMasterDataItemRecord aItemRecord )
	{
		// A missing record contributes no bonus.
		if ( aItemRecord == null )
		{
			return 0;
		}

		//魔王戦中でない場合は補正取得しない
		if ( !AcDgInfoManager.IsSatanBattle() )
		{
			// The bonus is paid only during a Satan battle, so the same weapon adds 0 elsewhere.
			return 0;
		}

		//魔王戦付与パッシブがついていない場合は補正取得しない
		if ( aItemRecord.PassiveEffect != 1300 )
		{
			// Only weapons whose passive effect is 1300 qualify.
			return 0;
		}

		// The parameter is parsed as an integer and throws if it is not a whole number.
		return int.Parse( aItemRecord.PassiveEffectParam0 );
	}

	//-------------------------------------------------
	//大木ダン落下終了処理
	//-------------------------------------------------
	public override void OnCompleteFalling()
	{
		//アニメーションを立ち止まりに変更しておく
		SetAnimationDirect( AcDgUtility.GetWaitAnimation() );

		//継承元も呼んでおく
		base.OnCompleteFalling();
	}

	//=========================================================
	//構造体クラス
	//=========================================================
	//--------------------------------------------------
	//アニメーション情報
	//--------------------------------------------------
	private class AcAnimationInfo
	{
		/// <summary>
		/// This is compared with m_animationNo in _onUpdate to decide whether to start the clip or
		/// count it down.
		/// </summary>
		public EHeroAnim		AnimationNo;		//アニメーション番号
		/// <summary>
		/// Seconds left for this entry, reduced by the frame delta once the clip is current.
		/// </summary>
		public float			PlayTime;			//再生時間
		/// <summary>
		/// NONE means nothing follows when the time runs out.
		/// </summary>
		public EHeroAnim		PlayAfter;			//アニメーション再生終了後、連続再生するアニメーション番号
	}

	//=========================================================
	//HPモード
	//=========================================================
	private enum EHpMode
	{
		/// <summary>
		/// LifeMax uses the normal formula in this mode.
		/// </summary>
		Normal,			// 通常.
		/// <summary>
		/// LifeMax returns m_limitedLife in this mode.
		/// </summary>
		DoubleEdge,		// ダブルエッジ装備中.
	}

	//=========================================================
	//管理クラス_プロパティ
	//=========================================================

	//移動カーソル
	[SerializeField]
	private GameObject	m_moveCursor;

	/// <summary>
	/// Assigned by SetAvatar and used for weapon and shield avatar parts and for look-at targeting.
	/// </summary>
	private GameObject	m_avatarLink;
	/// <summary>
	/// Fetched from the avatar in SetAvatar. PushAnimation checks it for null, but _playAnimation
	/// and LookAtGridX use it directly.
	/// </summary>
	private AcHeroAnim	m_heroAnim;

	//最大HP(ダブルエッジ用)
	private int			m_limitedLife;

	//HPモード
	private EHpMode		m_hpMode;

	//無敵状態のフラグ
	private bool		m_isInvicible;
}

/*---------------------------------------------------------------------
 * AcDgFloorItem クラス
 * 
 * ダンジョン内アイテムクラス
 * 
---------------------------------------------------------------------*/
public class AcDgFloorItem : AcDgFloorObject
{
	/// <summary>
	/// Ambient change per second. Example: rising from 1.0 to the 1.75 cap takes 0.75 / 4, about
	/// 0.19 seconds.
	/// </summary>
	private const float							SHAINING_SPEED = 4.0f;	//光の変化する速度
	/// <summary>
	/// The upper ambient bound at which the rise stops and the fall begins.
	/// </summary>
	private const float							SHAINING_MAX = 1.75f;	//光の最大量
	/// <summary>
	/// Seconds spent waiting at the default ambient before each shine.
	/// </summary>
	private const float							SHAINING_INTERVAL = 4.0f;//光の変化するインターバル

	//=========================================================
	//基本プロパティ
	//=========================================================
	public AcMasterDataItemRecord				RecordLink{ get; private set;}
	/// <summary>
	/// Assigned from outside only; nothing in this class reads it.
	/// </summary>
	public uint[]								SkillIdList{ get; set;}
	/// <summary>
	/// A non-zero value makes LoadResourceAsync load the treasure-box prefab instead of the item
	/// prefab.
	/// </summary>
	public uint									TresureKeyId{ get; private set;}
	/// <summary>
	/// Publicly settable and not used by this class's own logic.
	/// </summary>
	public int									Level { get; set; }

	//リソース情報
	private AcDgFloorObjectResourceBase			m_resource;


	//=========================================================
	//プロパティ_AcDgObjectオーバーロード
	//=========================================================

	//名称
	public override string						FloorObjectName { get { return RecordLink.ItemName; } }
	/// <summary>
	/// _onAwake resets this to 0 before any caller sets it.
	/// </summary>
	public long ServerUniqueId { get; set; }

	/// <summary>
	/// Counts the wait interval between shines; it is reset each time a shine starts.
	/// </summary>
	private LcWaitTimer m_waitTimer;
	/// <summary>
	/// The state of the three-step shine cycle that _onUpdate advances.
	/// </summary>
	private EUpdateState m_updateState;
	/// <summary>
	/// Current ambient value while rising or falling.
	/// </summary>
	private float m_shainValue;
	/// <summary>
	/// The material's starting ambient value, captured at load and used as the floor of the fall.
	/// </summary>
	private float m_ambientDefaultValue;

	//=========================================================
	//public関数
	//=========================================================

	//-------------------------------------------------
	//アイテム情報
	//-------------------------------------------------
	public void SetItemInfo( AcMasterDataItemRecord aRecordLink, uint aTresureKeyId, uint aMimiclyMonsterId, uint aMimiclyMonsterBaseAction )
	{
		// The record may be null when the item only carries mimic data. LoadResourceAsync accepts
		// that case.
		RecordLink	= aRecordLink;
		TresureKeyId = aTresureKeyId;

		//ミミクリーモンスター情報
		MimiclyMonsterId		= aMimiclyMonsterId;
		// A non-zero mimic monster ID forces the treasure-box prefab.
		MimiclyMonsterBaseAction= aMimiclyMonsterBaseAction;
	}

	//-------------------------------------------------
	//リソースを非同期ロード開始する
	//-------------------------------------------------
	public void LoadResourceAsync()
	{
		//ミミクリーかどうか
		bool lIsMimicStart = MimiclyMonsterId != 0;

		//アイテム情報もミミクリー情報も設定されていない場合は終了
		if ( !lIsMimicStart && RecordLink == null ) { return ; }

		//ミミクリーかどうかで読み込むプレハブを変更する。
		//ミミクリー開始は出現状態変化時に行うが、
		//プレハブ読込は初期化時に行う為、ここでやる必要がある。

		//宝箱
		string prefabName = "";

		//宝箱IDが設定されている、またはミミクリーの場合は宝箱のように見えるので宝箱プレハブを読み込む
		if ( TresureKeyId != 0 || lIsMimicStart )
		{
			// Treasure items and mimics both load this box prefab, whatever the record's own
			// prefab is.
			prefabName = "it_treasure_box00";
		}
		else
		{
			// Only reached when the record is non-null, because the early return above covers a
			// null record with no mimic.
			prefabName = RecordLink.PrefabName;
		}

		// Loading is asynchronous. m_resource stays null until _callbackResourceLoad runs, and
		// _onUpdate and SetRendererEnable do nothing until then.
		AcDgFloorItemFactory.LoadResourceAsync(
			prefabName,
			this,
			_callbackResourceLoad );
	}

	//-------------------------------------------------
	//レンダラー有効化設定
	//-------------------------------------------------
	public void SetRendererEnable( bool aIsEnable )
	{
		// Calls made before loading finishes are dropped; nothing is stored to apply later.
		if ( m_resource == null ) { return ; }
		if ( m_resource.ModelRenderer == null ) { return ; }

		// Only the model renderer is toggled; the object and its update loop keep running.
		m_resource.ModelRenderer.enabled = aIsEnable;
	}

	//=========================================================
	//protected関数
	//=========================================================

	//-------------------------------------------------
	//破棄前
	//-------------------------------------------------
	protected override void _onDestroy()
	{
		//リンク情報削除
		RecordLink = null;

		// The resource is cleared only if loading has already delivered one.
		if ( m_resource != null )
		{
			m_resource.Clear();
		}

		// The base teardown runs after the resource has been cleared.
		base._onDestroy();
	}

	//-------------------------------------------------
	//初期化
	//-------------------------------------------------
	protected override void _onAwake()
	{
		base._onAwake();

		//点滅管理初期化
		m_waitTimer = new LcWaitTimer( SHAINING_INTERVAL );
		// The cycle starts by waiting, so items stay at their default ambient for the first
		// interval.
		m_updateState = EUpdateState.WaitTime;

		//サーバー管理IDの初期化処理
		ServerUniqueId = 0;
	}

	//-------------------------------------------------
	//リソースを非同期ロードが終わった際のリスナ
	//-------------------------------------------------
	private void _callbackResourceLoad( AcDgFloorObjectResourceBase aResource )
	{
		//受け取ったリソースを保持
		m_resource	= aResource;

		//もしリソースが読めなかったりしたら終了
		if ( m_resource == null ) { return ; }

		//マテリアルがない場合は終了
		if ( m_resource.MaterialLink == null ) { return ; }

		//初期Ambient値を記録
		m_ambientDefaultValue = m_resource.MaterialLink.GetFloat( "_Ambient" );
	}

	/// <summary>
	/// A three-state loop: wait for the interval, raise ambient to the cap, lower it back to the
	/// captured default, then repeat.
	/// </summary>
	protected override void _onUpdate()
	{
		//もしリソースが無ければ終了
		if ( m_resource == null )
		{
			// Until the load callback delivers a resource, there is nothing to animate.
			return;
		}

		//ウェイトタイム中
		if ( m_updateState == EUpdateState.WaitTime )
		{
			//決められた時間が経ったら
			if( m_waitTimer.Update( Time.deltaTime ) )
			{
				//タイマー再セットして輝きを上げるモードに
				m_waitTimer.Reset();
				// Each shine starts from the material's current ambient rather than from the
				// stored default.
				m_updateState = EUpdateState.ShainingUp;

				//光量記憶は現在の光量を記憶
				m_shainValue = m_resource.MaterialLink.GetFloat( "_Ambient" );
			}
		}
		//輝きを上げる
		else if ( m_updateState == EUpdateState.ShainingUp )
		{
			//光量値更新
			m_shainValue += SHAINING_SPEED * Time.deltaTime;

			//上限を超えないようにする
			if ( SHAINING_MAX <= m_shainValue )
			{
				//元の状態に戻すステートに
				m_shainValue = SHAINING_MAX;
				// The value is clamped to the cap and the state flips, so the next frames lower
				// the ambient.
				m_updateState = EUpdateState.ShainingDown;
			}

			//光量値を設定
			m_resource.MaterialLink.SetFloat( "_Ambient", m_shainValue );
		}
		//キラーンって光った後に暗くする
		else if ( m_updateState == EUpdateState.ShainingDown )
		{
			//光量値更新
			m_shainValue -= SHAINING_SPEED * Time.deltaTime;

			//元の光量に戻ったら
			if( m_shainValue <= m_ambientDefaultValue)
			{
				//ウェイトタイムステートに
				m_shainValue = m_ambientDefaultValue;
				// The value snaps back to the default and the state returns to waiting. The timer
				// was reset when the shine began.
				m_updateState = EUpdateState.WaitTime;
			}

			//光量値を設定
			m_resource.MaterialLink.SetFloat( "_Ambient", m_shainValue );
		}	
	}

	//=========================================================
	//private定義
	//=========================================================

	//アイテム点滅一覧
	private enum EUpdateState
	{
		/// <summary>
		/// The explicit zero makes WaitTime the enum's default value.
		/// </summary>
		WaitTime = 0,		// 待ち時間状態
		/// <summary>
		/// Ambient is rising towards SHAINING_MAX.
		/// </summary>
		ShainingUp,			// 点滅中_明るくなっている
		/// <summary>
		/// Ambient is falling towards the captured default.
		/// </summary>
		ShainingDown,		// 点滅中暗くなっている
	}
}

/*---------------------------------------------------------------------
 * ダンジョン内アイテム素材管理オブジェクト
 * 
---------------------------------------------------------------------*/
public class AcDgFloorItemFactory : AcDgFloorObjectFactoryBase<AcDgFloorItemFactory>
{
	//-------------------------------------------------
	//スタティック関数
	//-------------------------------------------------
	public static void Clear()
	{
		// Clears the singleton's internal state through the base implementation.
		Instance._clear();
	}
	/// <summary>
	/// This is the entry point used by AcDgFloorItem. The callback later receives the resource, or
	/// null.
	/// </summary>
	public static EResultCodeGame LoadResourceAsync( string aPrefabName, AcDgFloorObject aFloorOabject, Action<AcDgFloorObjectResourceBase> aCallback )
	{
		if( string.IsNullOrEmpty( aPrefabName ) )
		{
			// An empty prefab name returns an error code without starting a load.
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_INVALID_ARGS );
		}

		// Delegates to the base loader, which drives the coroutine and _setupModel below.
		return Instance._loadResourceAsync( aPrefabName, aFloorOabject, aCallback );
	}

	#region AcDgFloorObjectFactoryBase Implements
	//-------------------------------------------------
	//リソースパス
	//-------------------------------------------------
	protected override string RESOURCE_PATH
	{
		// The base folder for item bundles, prefixed to the bundle name in _crtnLoadModel.
		get
		{
			return
				AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_ITEM );
		}
	}

	//--------------------------
	//リソースパステクスチャ(法線＆ハイトマップ)
	//--------------------------
	protected override string RESOURCE_PATH_TEXTURE
	{
		// The path used for item textures, including normal and height maps.
		get
		{
			return
				AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_ITEM_TEXTURE );
		}
	}

	//-------------------------------------------------
	//モデルBodyGameObject名
	//-------------------------------------------------
	protected override string NAME_MODEL_BODY
	{
		// _setupModel looks up a child with this name to find the renderer.
		get
		{
			return "body";
		}
	}

	//-------------------------------------------------
	//MaterialDiffusePropName
	//-------------------------------------------------
	protected override string DIFFUSE_PROP_NAME
	{
		// The material slot that receives the diffuse texture.
		get
		{
			return "_MainTex";
		}
	}

	//-------------------------------------------------
	//MaterialNormalPropName
	//-------------------------------------------------
	protected override string NORMAL_PROP_NAME
	{
		// The material slot that receives the normal texture.
		get
		{
			return "_BaseNormal";
		}
	}

	//-------------------------------------------------
	//MaterialHeightPropName
	//-------------------------------------------------
	protected override string HEIGHT_PROP_NAME
	{
		// The material slot that receives the height texture.
		get
		{
			return "_Depth_Tex";
		}
	}
	#endregion

	#region AcDgFloorObjectFactoryBase Override
	//-------------------------------------------------
	//モデル読込処理
	//-------------------------------------------------
	protected override IEnumerator _crtnLoadModel( AcDgLoadResourceRequestItem aRequest, AcDgFloorObjectResourceBase aResource )
	{
		// Yields once before doing any work, so the load starts on a later frame.
		yield return 0;

		// The cache check and insert happen under this lock.
		lock( m_lockModel )
		{
			//モデル生成済みかどうか
			if( m_dictModel.ContainsKey( aRequest.PrefabName ) )
			{
				//処理を途中中断してモデルロード完了通知を発行する
				m_resourceLoadState = _onCompleteLoadModel( aRequest, aResource );
				// A prefab name already cached skips loading and signals completion at once.
				yield break;
			}

			//--------------------------
			//ロード開始
			//--------------------------
			bool isLoading = true;
			GameObject pfbModel = null;
			// The shared "it_common" bundle is loaded here, whatever the requested prefab name.
			// The result is cached under the requested name.
			LcAssetBundleLoader.Instance.Load( RESOURCE_PATH + "it_common", ( aObj )=>
			{
				pfbModel = aObj as GameObject;
				isLoading = false;
			}, false );

			//ロード完了待ち
			while( isLoading )
			{
				// Waits frame by frame until the loader callback clears the flag.
				yield return 0;
			}
			// A failed load sets the error state and adds nothing to the cache.
			if( pfbModel == null )
			{
				m_resourceLoadState = EResourceLoadState.ErrorModel;
				yield break;
			}
			// The cached prefab is deactivated so that it stays hidden; _setupModel activates the
			// model itself.
			pfbModel.SetActive( false );

			//管理辞書追加
			m_dictModel.Add( aRequest.PrefabName, pfbModel );

			//--------------------------
			//モデルロード完了通知
			//--------------------------
			m_resourceLoadState = _onCompleteLoadModel( aRequest, aResource );
		}
	}

	//-------------------------------------------------
	//モデル情報セットアップ処理
	//-------------------------------------------------
	protected override EResultCodeGame _setupModel( AcDgFloorObject aFloorObject, AcDgFloorObjectResourceBase aResource )
	{
		// An invalid resource is rejected before any floor object is touched.
		if( !aResource.IsValid() )
		{
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_DG_FLR_ENEMY_MODEL_RESOURCE_INVALID );
		}
		if( aFloorObject == null )
		{
			// If the floor object is gone, the resource is cleared and success is returned, so
			// there is no error for a target that no longer exists.
			aResource.Clear();
			return EResultCodeGame.SUCCESS;
		}

		//親子設定＆アイテム表示位置調整
		LcUtility.SetTransformParent(
			aResource.ModelLink.transform,
			aFloorObject.transform,
			new Vector3( 0.0f, -0.5f, 0.0f ),
			Vector3.one,
			Quaternion.Euler( 0.0f, 180.0f, 0.0f ) );

		//-------------------------------------------------
		//テクスチャ設定
		//-------------------------------------------------
		aResource.MaterialLink.SetTexture( DIFFUSE_PROP_NAME, aResource.TextureInfo.Diffuse );
		// The textures are applied to the material before it is assigned to the renderer below.
		aResource.MaterialLink.SetTexture( NORMAL_PROP_NAME, aResource.TextureInfo.Normal );
		// The height texture goes to the _Depth_Tex slot.
		aResource.MaterialLink.SetTexture( HEIGHT_PROP_NAME, aResource.TextureInfo.Height );

		//Renderer取得
		Transform lTfBody = LcUtility.GetGameObjectTransform( aResource.ModelLink.transform, NAME_MODEL_BODY );
		// A model without a child named "body" fails with a specific error code.
		if( lTfBody == null )
		{
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_DG_FLR_ENEMY_MODEL_RESOURCE_INVALID_TF_BODY );
		}
		Renderer lRndr = lTfBody.GetComponent<Renderer>();
		if( lRndr == null )
		{
			// A body child without a Renderer fails with its own error code.
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_DG_FLR_ENEMY_MODEL_RESOURCE_INVALID_MR_BODY );
		}

		//テクスチャ＆マテリアル設定
		lRndr.materials	= new Material[]{
			aResource.MaterialLink
		};
		lRndr.material  = aResource.MaterialLink; //unityのバグか、↑配列でセットするだけだとpreviewでピンク表示になってしまう
		// AcDgFloorItem.SetRendererEnable relies on this stored renderer.
		aResource.ModelRenderer = lRndr;

		//モデル表示
		aResource.ModelLink.SetActive( true );

		// Success is returned only after the model is parented, textured and shown.
		return EResultCodeGame.SUCCESS;
	}
	#endregion
}
