/*
 * Represents a monster on a dungeon floor: it holds the master-data record that supplies its name,
 * life, sounds and animation names, and it keeps NGUI life and damage labels bound to a shared UI
 * panel. SetData must run before the other members, because most of them read RecordLink.
 * LoadResourceAsync asks AcDgFloorEnemyFactory for the model, and _callbackResourceLoad stores the
 * result and starts the idle or sleep state. Damage, buff/debuff changes and death each update the
 * labels and animation. ReplaceMonster and RevertMonster swap the record and reload the model,
 * keeping the first record so it can be restored.
 */
using UnityEngine;
using System.Collections;

public class AcDgFloorEnemy : AcDgFloorBuffDebuff {

	//POP用
	[SerializeField] private UILabel m_lbLife;
	/// <summary>
	/// Pop-up label showing the last damage taken; it is hidden again by _invisibleDamage.
	/// </summary>
	[SerializeField] private UILabel m_lbDamage;
	/// <summary>
	/// Moves the damage label; its from position is where the label returns each time it is hidden.
	/// </summary>
	[SerializeField] private TweenPosition m_twPosDamage;
	[SerializeField] public float FleeTime = 0.5f;
	[SerializeField] public float LifeOffset = -0.2f;
	[SerializeField] public float LifeSize = 0.2f;
	/// <summary>
	/// Record in use before the first ReplaceMonster call; it stays null while no replacement is
	/// active.
	/// </summary>
	private AcMasterDataMonsterRecord m_backupMonsterRecord;
	/// <summary>
	/// Loaded model data; it stays null until the factory callback runs, so the animation and
	/// renderer methods check it first.
	/// </summary>
	private AcDgFloorObjectResourceBase m_resource;
	private float m_elapsedTime;
	
	/// <summary>
	/// Panel that the life and damage labels are drawn on; it is kept so labels can be re-bound
	/// after they are reactivated.
	/// </summary>
	private UIPanel m_panelRootLink;

	//-------------------------------------------
	// public child memvers.


	public AcMasterDataMonsterRecord RecordLink {
		get; private set;
	}

	public AcMasterDataDungeonMidBossRecord MidBossRecordLink {
		get; private set;
	}

	public int ActionCount {
		get; set;
	}

	public override string FloorObjectName {
		get { return RecordLink.MonsterName; }
	}
	public override string ColoredName {
		// Wraps the name in an NGUI color tag, which [-] closes.
		get { return "[FFFF00]" + FloorObjectName + "[-]"; }
	}
	public override int Life {
		get { return m_life; }
		// Every assignment rewrites the label text, so writing Life to itself refreshes the shown
		// number.
		set {
			m_life = value;
			if (m_lbLife != null) {
				m_lbLife.text = m_life.ToString();
			}
		}
	}
	
	public bool IsFled {
		get; set;
	}
	
	public override bool IsEnableBuffDebuff {
		get { return true; }
	}
	
	public AcItemOwn StealItem {
		get; set;
	}
	
	public override bool IsSelected {
		get { return base.IsSelected; }
		// Deselecting an enemy that has no pending damage hides the damage label and resets its
		// position.
		set {
			base.IsSelected = value;
			if (value == false && this.Damage == 0) {
				this._invisibleDamage();
			}
		}
	}

	public bool IsFloorMasked {
		get; set;
	}
	
	public bool IsExposeMimicry {
		get; set;
	}

	public bool IsDuplicated {
		get; set;
	}
	
	/// <summary>
	/// Returns false and changes nothing on a null record; otherwise life is reset to the record's
	/// full Hp.
	/// </summary>
	public bool SetData(AcMasterDataMonsterRecord aRecord) {
		if (aRecord == null) {
			return false;
		}

		this.RecordLink = aRecord;
		this.Life = (int)this.RecordLink.Hp;

		// Weak-point records never show a life label.
		if ( aRecord.IsSatanWeakPoint() ) {
			m_lbLife.gameObject.SetActive (false);
		} else {
			// 一度落ちている場合.
			if ( !m_lbLife.gameObject.activeSelf ) {
				m_lbLife.gameObject.SetActive (true);
				// ロードし直し後、差し替えがはいいているのでこちらでこちらで再設定.
				SetUiPanelRoot(m_panelRootLink);
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Needs RecordLink from SetData first. The cast truncates, for example Hp 100 with LifeRatio
	/// 0.33 gives 33.
	/// </summary>
	public bool SetMidBossData(AcMasterDataDungeonMidBossRecord aMidBossRecord) {
		if (aMidBossRecord == null) {
			return false;
		}

		this.MidBossRecordLink = aMidBossRecord;
		this.Life = (int)((float)this.RecordLink.Hp * aMidBossRecord.LifeRatio);
		return true;
	}
	
	public void PlaySe(EDgMonsterSeId aSeId) {
		if (this.RecordLink == null) {
			return;
		}
		
		switch (aSeId) {
		case EDgMonsterSeId.DEATH:
			// No death sound is played when the enemy was killed by its own action.
			if (this.AttackerObjectId == this.ObjectId) {
				return;
			}
			AcDgSoundManager.PlaySe(AcMasterDataFileId.GetFileName(this.RecordLink.SeDeath));
			break;
			
		case EDgMonsterSeId.ATTACK:
			AcDgSoundManager.PlaySe(AcMasterDataFileId.GetFileName(this.RecordLink.SeAttack));
			break;
			
		case EDgMonsterSeId.MOVE:
			AcDgSoundManager.PlaySe(AcMasterDataFileId.GetFileName(this.RecordLink.SeMove));
			break;
		}
	}
	
	/// <summary>
	/// With no time and no delay the clip plays at once. Otherwise a coroutine waits aDelay, plays
	/// it, and, if aIsToWait, returns to the idle or dying clip after aTime. A missing record,
	/// model, Animation or clip name does nothing.
	/// </summary>
	public void PlayAnimation(EDgMonsterAnimationId aAnimationId, float aTime = 0, float aDelay = 0, bool aIsToWait = true) {
		if (this.RecordLink == null) {
			return;
		}
		
		if (m_resource == null) {
			return;
		}
		
		if (m_resource.AnimationLink == null) {
			return;
		}
		
		string animName = this._getAnimationName(aAnimationId);
		if (string.IsNullOrEmpty(animName)) {
			return;
		}
		
		if (aTime == 0 && aDelay == 0) {
			m_resource.AnimationLink.Play(animName);
		} else {
			this.StartCoroutine(this._coroutinePlayAnimation(animName, aTime, aDelay, aIsToWait));
		}
	}
	
	public void PlayAnimationWait() {
		// Picks the dying clip when AcDgUtility.IsDying judges the current life low enough against
		// LifeMax.
		if (AcDgUtility.IsDying(this.Life, this.LifeMax)) {
			this.PlayAnimation(EDgMonsterAnimationId.DYING_00);
		} else {
			this.PlayAnimation(EDgMonsterAnimationId.WAIT_00);
		}
	}
	
	public void SetDeadAnimation(float aDelay = 0) {
		// Passes false so the death clip is not followed by a return to the idle clip.
		this.PlayAnimation(EDgMonsterAnimationId.DEATH_00, 0, aDelay, false);
	}

	public override void ApplyDamage() {
		// For a record with base action 900, the damage is also forwarded to AcDgSatanManagerNew
		// before the normal handling.
		if (RecordLink.BaseActionId == 900) {
			AcDgSatanManagerNew.ApplyDamage( Damage );
		}

		base.ApplyDamage ();
		// m_damageBuffDebuff is a bit mask, so one hit can both add sleep and poison and push a
		// message for each. It is reset to NONE so the same effects are not added again on the
		// next hit.
		if ((int)m_damageBuffDebuff != 0) {
			m_buffDebuff.AddBuffDebuff(m_damageBuffDebuff);
			if (((int)m_damageBuffDebuff & (int)EDgBuffDebuffFlag.SLEEP) > 0) {
				AcDgGuiWindowMessage.PushMessageConvert("TX_DG_GIMIC_SLEEP", false, true, new object[]{"monster", this.RecordLink.MonsterName});
			}
			if (((int)m_damageBuffDebuff & (int)EDgBuffDebuffFlag.POISON) > 0) {
				AcDgGuiWindowMessage.PushMessageConvert("TX_DG_GIMIC_POISON", false, true, new object[]{"monster", this.RecordLink.MonsterName});
			}
			m_damageBuffDebuff = EDgBuffDebuffFlag.NONE;
		}

		// A sleeping enemy keeps its stopped pose; otherwise the idle or dying clip is chosen for
		// the new life.
		if (!this.IsSleep()) {
			this.PlayAnimationWait();
		}

		AcGameUtility.PlayTweenBeginning(m_twPosDamage, true );
	}
	
	public void OnTweenEndDamage() {
		this._invisibleDamage();
	}

	public void StopAnimation() {
		if (m_resource == null) {
			return;
		}
		
		if (m_resource.AnimationLink == null) {
			return;
		}

		m_resource.AnimationLink.Stop();
	}

	/// <summary>
	/// Only the first replacement saves the current record, so RevertMonster returns to the record
	/// from before any replacement. A later call with the record already in use returns early. The
	/// model is cleared and loaded again for the new record.
	/// </summary>
	public void ReplaceMonster(AcMasterDataMonsterRecord aRecordLink) {
		if (m_backupMonsterRecord == null) {
			m_backupMonsterRecord = RecordLink;
		} else if (this.RecordLink.Id == aRecordLink.Id) {
			return;
		}

		this.SetData(aRecordLink);
		m_resource.Clear();
		this.LoadResourceAsync();
	}

	/// <summary>
	/// Does nothing unless a replacement is active; after it runs, the next ReplaceMonster saves a
	/// backup again.
	/// </summary>
	public void RevertMonster() {
		if (m_backupMonsterRecord == null) {
			return;
		}
		
		this.SetData(m_backupMonsterRecord);
		m_backupMonsterRecord = null;
		m_resource.Clear();
		this.LoadResourceAsync();
	}
	
	public void SetLifeVisible(bool aIsVisible) {
		this._setLifeVisible(aIsVisible);
	}

	public void SetRendererEnable(bool aIsEnable) {
		if (m_resource == null) {
			return;
		}
		if (m_resource.ModelRenderer == null) {
			return;
		}
		
		m_resource.ModelRenderer.enabled = aIsEnable;
	}

	public void ExposeMimicry() {
		// A revealed mimic becomes an ordinary enemy and shows its life. Base action 210 picks a
		// different message key.
		this.FloorObjectType = EFloorObjectType.ENEMY;
		this._setLifeVisible(true);
		if (this.RecordLink.BaseActionId == 210) {
			AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ACTION02", false, true, new object[]{"monster", this.ColoredName});
		} else {
			AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ACTION01", false, true, new object[]{"monster", this.ColoredName});
		}
	}

	/// <summary>
	/// Makes a copy of the scene object, places it on this enemy's grid cell, registers it with the
	/// grid manager and gives it the same current life. Assigning this.Life to itself rewrites this
	/// enemy's life label.
	/// </summary>
	public AcDgFloorEnemy Clone() {
		GameObject wkObject = (Instantiate(this.gameObject) as GameObject);
		AcDgFloorEnemy wkFloorEnemy = wkObject.GetComponent<AcDgFloorEnemy>();
		wkFloorEnemy.SetData(this.RecordLink);
		AcDgGridManager.SetGridCoord(wkFloorEnemy, this.GridX, this.GridY);
		AcDgGridManager.AddManagedFloorObject(wkFloorEnemy);

		wkFloorEnemy.Life = this.Life;
		this.Life = this.Life;
		return wkFloorEnemy;
	}
	
	/// <summary>
	/// The factory calls _callbackResourceLoad when the model is ready; nothing is requested
	/// without a record.
	/// </summary>
	public void LoadResourceAsync() {
		if (this.RecordLink == null) {
			return;
		}
		AcDgFloorEnemyFactory.LoadResourceAsync(this.RecordLink.PrefabName, this, this._callbackResourceLoad);
	}

	public GameObject GetModelRoot() {
		return this.m_resource.ModelLink;
	}

	/// <summary>
	/// POP用
	/// </summary>
	/// <param name="aDamage"></param>

	public void SetDamageView(int aDamage) {
		// The tween is stopped so the label stays still until ApplyDamage restarts it. A value of
		// 0 or less hides the label; 25 shows as "-25".
		m_twPosDamage.enabled = false;
		if (aDamage <= 0) {
			m_lbDamage.gameObject.SetActive (false);
		} else {
			m_lbDamage.gameObject.SetActive (true);
			m_lbDamage.text = "-" + aDamage;
			m_lbDamage.panel = m_panelRootLink;
		}
	}

	public bool IsMidBoss() {
		return (this.MidBossRecordLink == null) ? false : true;
	}
	
	/// <summary>
	/// Binds both labels to the panel and keeps it for later re-binding in SetData, SetDamageView
	/// and _setLifeVisible.
	/// </summary>
	public void SetUiPanelRoot( UIPanel aPanel ) {
		m_panelRootLink = aPanel;

		if (m_lbLife != null) {
			m_lbLife.panel = aPanel;
		}
		if (m_lbDamage != null) {
			m_lbDamage.panel = aPanel;
		}
	}
	
	public override void AddBuffDebuff(EDgBuffDebuffFlag aBuffDebuff) {
		base.AddBuffDebuff(aBuffDebuff);
		// If the added flag leaves the enemy asleep, its animation is stopped.
		this._setSleepAnimation();
	}
	
	//--------------------------------------------------------------------------
	// functions.


	protected override void _onDestroy() {
		// The record is cleared before the base teardown, so later calls that check RecordLink
		// return early.
		this.RecordLink = null;
		if (m_resource != null) {
			m_resource.Clear();
		}
		base._onDestroy();
	}
	
	protected override void _onAwake() {
		base._onAwake();
		IsFloorMasked = false;
		if (m_twPosDamage != null) {
			this.m_twPosDamage.enabled = false;
		}
		this.IsExposeMimicry = false;
		this.IsDuplicated = false;
	}
	
	/// <summary>
	/// A hidden mimic starts with its life label off; the damage label always starts hidden.
	/// </summary>
	protected override void _onStart() {
		base._onStart ();
		
		if (this.FloorObjectType == EFloorObjectType.ENEMY_MIMICRY) {
			this._setLifeVisible(false);
		}
		
		if (m_lbDamage != null) {
			m_lbDamage.gameObject.SetActive (false);
		}
	}
	
	protected override void _onKilled() {
		// A stolen item is dropped on the enemy's cell with its skills and level, then cleared so
		// it is dropped only once.
		if (this.StealItem != null) {
			AcDgDungeonGenerator.CreateFieldItem(StealItem.ItemId, this.GridX, this.GridY, StealItem.SkillIdList.ToArray(), StealItem.Level);
			this.StealItem = null;
		}
		this._setLifeVisible(false);
		this.PlaySe(EDgMonsterSeId.DEATH);
	}

	/// <summary>
	/// Only the local x is replaced; y and z keep their values.
	/// </summary>
	private void SetOffsetX( GameObject aGo, float aOffsetX ) {
		Vector3 wkPos = aGo.transform.localPosition;
		wkPos.x = aOffsetX;
		aGo.transform.localPosition = wkPos;
	}
	private void _updateLifeSprite (AcAtlasSprite aAtlasSprite, int aNum) {
		aAtlasSprite.SetSpriteName (aNum.ToString ());
	}
	
	private IEnumerator _coroutinePlayAnimation(string aAnimName, float aTime, float aDelay, bool aIsToWait) {
		yield return new WaitForSeconds(aDelay);
		m_resource.AnimationLink.Play(aAnimName);
		if (aIsToWait) {
			yield return new WaitForSeconds(aTime);
			this.PlayAnimationWait();
		}
	}
	
	private void _setLifeVisible(bool aIsVisible) {
		// Weak-point records keep their label hidden whatever is asked.
		if ( RecordLink.IsSatanWeakPoint() ) {
			return;
		}

		if (m_lbLife != null) {
			m_lbLife.gameObject.SetActive(aIsVisible);
		}
		// Showing the label also rewrites its text and re-binds it to the stored panel.
		if (aIsVisible) {
			this.Life = this.Life;
			if (m_lbLife != null) {
				m_lbLife.panel = m_panelRootLink;
			}
		}
	}

	/// <summary>
	/// Maps each animation id to the clip name stored in the record; ids without a case and a
	/// missing record give an empty string, which PlayAnimation treats as nothing to play.
	/// </summary>
	private string _getAnimationName(EDgMonsterAnimationId aAnimationId) {
		if (this.RecordLink == null) {
			return string.Empty;
		}

		switch(aAnimationId) {
		case EDgMonsterAnimationId.WAIT_00:	return AcMasterDataFileId.GetFileName(this.RecordLink.AnimIdWait);
		case EDgMonsterAnimationId.DYING_00:	return AcMasterDataFileId.GetFileName(this.RecordLink.AnimIdDying);
		case EDgMonsterAnimationId.DEATH_00:	return AcMasterDataFileId.GetFileName(this.RecordLink.AnimIdDead);
		case EDgMonsterAnimationId.ATTACK_00:	return AcMasterDataFileId.GetFileName(this.RecordLink.AnimIdAttack);
		case EDgMonsterAnimationId.MOVE_00:	return AcMasterDataFileId.GetFileName(this.RecordLink.AnimIdMove);
		case EDgMonsterAnimationId.SLEEP_00:	return AcMasterDataFileId.GetFileName(this.RecordLink.AnimIdSleep);
		default: break;
		}
		return string.Empty;
	}
	
	private void _invisibleDamage() {
		m_lbDamage.gameObject.SetActive(false);
		// The label is moved back to the tween start so the next pop begins from there.
		m_lbDamage.transform.localPosition = this.m_twPosDamage.from;
	}
	
	/// <summary>
	/// Returns true when the enemy is asleep and its animation was stopped, so callers can skip
	/// starting another clip.
	/// </summary>
	private bool _setSleepAnimation() {
		if (!this.IsSleep()) {
			return false;
		}
		this.StopAnimation();
		return true;
	}

	//--------------------------------------------------------------------------
	// callback functions.

	private void _callbackResourceLoad(AcDgFloorObjectResourceBase aResource) {
		m_resource = aResource;
		// フロアObjectの折り畳みで、walkingのアニメーション上書きされることがあるので、ここで処理.
		if (this._setSleepAnimation()) {
			return;
		}
		this.PlayAnimationWait();
	}
}
