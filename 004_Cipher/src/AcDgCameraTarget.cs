/*
 * Drives the point the dungeon camera follows. Each frame, Update picks one movement routine from
 * m_moveState in priority order: STOP, hero follow, direct hero follow, skill follow and move
 * down, and otherwise a one-off glide to m_targetPos while m_isMoveToTarget is set. Public calls
 * such as MoveToHero, MoveToPos, MoveToFinger or Stop only set that state and target, and the
 * private routines step the transform's local position toward it at a fixed speed per second.
 * Positions are bounded by _clampPosX and _clampPosY; the lower Y bound m_currentLimitPosY is
 * lowered by SelectHero and restored by ToDefault and Awake, which also switch AcDgCamera between
 * ACTION and NORMAL modes.
 */
using UnityEngine;

public class AcDgCameraTarget : Singleton<AcDgCameraTarget> {
	private enum EState {
		NORMAL,
		TO_NORMAL,
		TO_HERO_SELECT,
		HERO_SELECT,
		TO_ALL_VIEW,
		ALL_VIEW,
	}

	/// <summary>
	/// Movement mode read by Update. A MOVE_TO_HERO or MOVE_TO_SKILL state keeps tracking after
	/// arrival, while its EXIT_ counterpart finishes the approach and then drops to NORMAL. STOP
	/// halts every routine, pending target glides included, until another state is set.
	/// </summary>
	private enum EMoveState {
		NORMAL,
		MOVE_TO_HERO,
		EXIT_MOVE_TO_HERO,
		MOVE_TO_HERO_DIRECT,
		EXIT_MOVE_TO_HERO_DIRECT,
		MOVE_TO_SKILL,
		EXIT_MOVE_TO_SKILL,
		MOVE_DOWN,
		MOVE_TO_MID_BOSS,
		STOP,
	}

	[SerializeField]
	private float m_speedToHero = 3.0f;
	[SerializeField]
	private float m_speedToFinger = 15.0f;
	/// <summary>
	/// Distance added per axis by each MoveToFinger call, because the drag direction is first
	/// reduced to -1, 0 or 1 on each axis.
	/// </summary>
	[SerializeField]
	private float m_fingerChaseRatio = 0.65f;
	/// <summary>
	/// Block count kept in horizontal view; _clampPosX halves it and subtracts it from half the
	/// grid width to get the X travel range.
	/// </summary>
	[SerializeField]
	private int m_blockCountInScreenViewAtNearMode = 7;
	/// <summary>
	/// Default lower Y bound, copied into m_currentLimitPosY by Awake and ToDefault; SetLimitPosY
	/// changes only this default, not the bound currently in use.
	/// </summary>
	[SerializeField]
	private float m_limitPosY = 3.0f;
	/// <summary>
	/// Added to the hero's Y when following or resetting to the hero, so with the default -2 the
	/// target sits two units below the hero.
	/// </summary>
	[SerializeField]
	private float m_offsetFromHeroY = -2.0f;
	[SerializeField]
	private float m_speedMoveDown = 1.0f;
	[SerializeField]
	private float m_speedToMidBoss = 10.0f;

	private EState m_state;
	private EMoveState m_moveState;
	/// <summary>
	/// Set while m_targetPos holds a pending glide; cleared by _moveToTarget on arrival or by
	/// MoveToHero. Update services it only when no higher-priority move state is active.
	/// </summary>
	private bool m_isMoveToTarget;
	private Vector3 m_targetPos;
	/// <summary>
	/// Lower Y bound actually used by _clampPosY; it may sit below m_limitPosY after SelectHero
	/// until ToDefault restores it.
	/// </summary>
	private float m_currentLimitPosY;
	/// <summary>
	/// Target position captured at the start of SelectHero; ToDefault with ATTACK glides back to
	/// it.
	/// </summary>
	private Vector3 m_attackStartPos;


	public bool IsStateNormal() {
		return m_state == EState.NORMAL;
	}

	public void SetPosition(Vector3 aPos) {
		this.transform.localPosition = aPos;
	}

	/// <summary>
	/// Direct drag offset, clamped to the grid on both axes; it is ignored only while MOVE_TO_HERO
	/// is active.
	/// </summary>
	public void Move(float aDeltaX, float aDeltaY) {
		if (m_moveState == EMoveState.MOVE_TO_HERO) {
			return;
		}

		var pos = this.transform.localPosition;
		pos.x = this._clampPosX(aDeltaX + pos.x);
		pos.y = this._clampPosY(aDeltaY + pos.y);
		this.transform.localPosition = pos;
	}

	/// <summary>
	/// Switches to ACTION mode while keeping the hero at the same place on screen: it briefly poses
	/// the base camera as the ACTION setting would, measures how the hero's screen point shifts,
	/// moves this target by the same shift, then restores the camera. Nothing changes unless the
	/// camera is in NORMAL mode and both settings and the base camera exist.
	/// </summary>
	public void SelectHero() {
		if (Singleton<AcDgCamera>.Instance.GetMode() != EDgCameraMode.NORMAL) {
			return;
		}

		var heroCamera = Singleton<AcDgCamera>.Instance.GetCameraSetting(EDgCameraMode.ACTION);
		if (heroCamera == null) {
			return;
		}

		var normalCamera = Singleton<AcDgCamera>.Instance.GetCameraSetting(EDgCameraMode.NORMAL);
		if (normalCamera == null) {
			return;
		}

		var camera = Singleton<AcDgCamera>.Instance.GetBaseCamera();
		if (camera == null) {
			return;
		}

		this.m_attackStartPos = this.transform.localPosition;

		var heroPos = AcDgHero.FloorHero.transform.localPosition;
		var heroScPos = camera.WorldToScreenPoint(heroPos);
		var myScPos = camera.WorldToScreenPoint(this.transform.localPosition);

		// dir is a unit vector in the Y-Z plane built from RotX; the part of the setting's Offset
		// lying along it is subtracted from Distance to give the back-off distance dist.
		var dir = new Vector3(0.0f, -Mathf.Sin(heroCamera.RotX * Mathf.Deg2Rad), -Mathf.Cos(heroCamera.RotX * Mathf.Deg2Rad));

		var dist = heroCamera.Distance - Vector3.Dot(heroCamera.Offset, dir);

		// rot tilts forward by RotX about X, and the camera sits dist behind the target along it.
		// Example: RotX 30, Distance 10 and a zero Offset give dist 10 and camPos = target + (0,
		// 5, -8.66).
		var rot = Quaternion.Euler(new Vector3(heroCamera.RotX, 0.0f, 0.0f));
		var camPos = this.transform.localPosition - rot * new Vector3(0.0f, 0.0f, 1.0f) * dist;

		var id = this.transform.localPosition - camPos;
		id.Normalize();

		var oldFov = camera.fieldOfView;
		camera.fieldOfView = heroCamera.Fov;
		camera.transform.position = camPos;
		camera.transform.rotation = Quaternion.LookRotation(id);

		// Applying the hero's screen shift to this target's old screen point, then converting back
		// to world, gives where the target must go for the hero to appear where it did; the
		// shifted z serves as depth.
		var afterHeroScPos = camera.WorldToScreenPoint(heroPos);
		var scDiff = afterHeroScPos - heroScPos;
		var endMyScPos = myScPos + scDiff;

		var endOfMyWorldPos = camera.ScreenToWorldPoint(endMyScPos);

		this.transform.localPosition = endOfMyWorldPos;

		// The ACTION pose was only for measuring, so the FOV is restored and the camera returns to
		// zero local position and identity local rotation.
		camera.fieldOfView = oldFov;
		camera.transform.localPosition = Vector3.zero;
		camera.transform.localRotation = Quaternion.identity;

		// Lowers the bound when the new position lies below m_limitPosY, so later clamps do not
		// pull the target back up.
		if (endOfMyWorldPos.y < this.m_limitPosY) {
			this.m_currentLimitPosY = endOfMyWorldPos.y;
		}

		Singleton<AcDgCamera>.Instance.SetMode(EDgCameraMode.ACTION, true);
	}

	/// <summary>
	/// Restores the Y bound first, then picks the destination: HERO starts hero following, AREA
	/// glides to the same Y with X and Z zeroed, ATTACK glides back to the SelectHero start, and
	/// NONE stays put.
	/// </summary>
	public void ToDefault(EDgCameraModeResetPosition aCameraModeResetPostion) {
		this.m_currentLimitPosY = this.m_limitPosY;

		switch (aCameraModeResetPostion) {
			case EDgCameraModeResetPosition.NONE:
				break;
			case EDgCameraModeResetPosition.HERO:
				this.MoveToHero();
				break;
			case EDgCameraModeResetPosition.AREA:
				this.m_isMoveToTarget = true;
				this.m_targetPos = this.transform.localPosition;
				this.m_targetPos.x = 0;
				this.m_targetPos.z = 0;
				break;
			case EDgCameraModeResetPosition.ATTACK:
				this.m_isMoveToTarget = true;
				this.m_targetPos = this.m_attackStartPos;
				break;
		}

		Singleton<AcDgCamera>.Instance.SetMode(EDgCameraMode.NORMAL, false);
	}

	public void MoveToHero() {
		// Direct hero following takes precedence and is not replaced; otherwise any pending glide
		// is dropped so it cannot resume after hero following ends.
		if (m_moveState == EMoveState.MOVE_TO_HERO_DIRECT) {
			return;
		}
		m_isMoveToTarget = false;
		m_moveState = EMoveState.MOVE_TO_HERO;
	}

	public void ExitMoveToHero() {
		// Only a running MOVE_TO_HERO is turned into its exit phase.
		if (m_moveState != EMoveState.MOVE_TO_HERO) {
			return;
		}
		m_moveState = EMoveState.EXIT_MOVE_TO_HERO;
	}

	public void MoveToHeroDirect() {
		this.m_moveState = EMoveState.MOVE_TO_HERO_DIRECT;
	}

	public void ExitMoveToHeroDirect() {
		if (this.m_moveState != EMoveState.MOVE_TO_HERO_DIRECT) {
			return;
		}
		
		this.m_moveState = EMoveState.EXIT_MOVE_TO_HERO_DIRECT;
	}

	public void MoveToSkill() {
		this.m_moveState = EMoveState.MOVE_TO_SKILL;
	}

	/// <summary>
	/// Unconditional, so even when skill follow is not active this starts the exit phase, which
	/// moves to the skill position and then returns to NORMAL.
	/// </summary>
	public void ExitMoveToSkill() {
		this.m_moveState = EMoveState.EXIT_MOVE_TO_SKILL;
	}

	/// <summary>
	/// Example: aDir (5, -0.2, 0) becomes (1, -1, 0), so with ratio 0.65 the target is offset by
	/// (0.65, -0.65); drag size does not matter and z is kept.
	/// </summary>
	public void MoveToFinger(Vector3 aDir) {
		this.m_isMoveToTarget = true;

		if (aDir.x != 0) {
			aDir.x = aDir.x < 0 ? -1 : 1;
		}
		if (aDir.y != 0) {
			aDir.y = aDir.y < 0 ? -1 : 1;
		}

		this.m_targetPos = this.transform.localPosition + (aDir * this.m_fingerChaseRatio);
		Singleton<AcDgCamera>.Instance.SetIsKeepFinger(false);
	}

	public void AllView() {
		Singleton<AcDgCamera>.Instance.SetMode(EDgCameraMode.ALL, false);
	}

	/// <summary>
	/// Places the target at X 0 and at the hero's Y plus m_offsetFromHeroY plus 3.0; hero Y 10 with
	/// offset -2 gives 11 before clamping. Stop then freezes Update until another move is
	/// requested.
	/// </summary>
	public void SetFloorEnterPosition() {
		var floorHero = AcDgHero.FloorHero;
		if (floorHero == null) {
			return;
		}

		var pos = floorHero.transform.localPosition;
		pos.x = 0.0f;
		pos.y = this._clampPosY(pos.y + this.m_offsetFromHeroY + 3.0f);

		this.SetPosition(pos);
		this.Stop();
	}

	/// <summary>
	/// Unlike SetFloorEnterPosition, this Y is not clamped and the move state is left unchanged.
	/// </summary>
	public void ResetToHeroPositionImmediate() {
		var floorHero = AcDgHero.FloorHero;
		if (floorHero == null) {
			return;
		}

		var pos = floorHero.transform.localPosition;
		pos.x = 0.0f;
		pos.y += this.m_offsetFromHeroY;

		this.SetPosition(pos);
	}

	/// <summary>
	/// Resetting the state to NORMAL lets Update reach _moveToTarget, cancelling hero, skill,
	/// move-down or STOP modes.
	/// </summary>
	public void MoveToPos(Vector3 aTargetpos) {
		this.m_moveState = EMoveState.NORMAL;
		this.m_isMoveToTarget = true;
		this.m_targetPos = aTargetpos;
	}

	/// <summary>
	/// Mid-boss glides use m_speedToMidBoss, skip the X clamp and return the state to NORMAL on
	/// arrival.
	/// </summary>
	public void MoveToMidBoss(Vector3 aTargetpos) {
		this.m_moveState = EMoveState.MOVE_TO_MID_BOSS;
		this.m_isMoveToTarget = true;
		this.m_targetPos = aTargetpos;
	}

	public bool IsMovingToTarget() {
		return m_isMoveToTarget;
	}

	public void SetLimitPosY(float aPosY) {
		this.m_limitPosY = aPosY;
	}

	public void MoveDown() {
		this.m_moveState = EMoveState.MOVE_DOWN;
	}

	public void ExitMoveDown() {
		this.m_moveState = EMoveState.NORMAL;
	}

	public void Stop() {
		this.m_moveState = EMoveState.STOP;
	}

	protected override void Awake() {
		base.Awake();
		this.m_state = EState.NORMAL;
		this.m_moveState = EMoveState.NORMAL;

		this.m_currentLimitPosY = this.m_limitPosY;
	}

	private void Update() {
		// A pending target glide runs only when the move state is NORMAL or MOVE_TO_MID_BOSS,
		// since every other state returns earlier.
		if (this.m_moveState == EMoveState.STOP) {
			return;
		}
		if (this.m_moveState == EMoveState.MOVE_TO_HERO || this.m_moveState == EMoveState.EXIT_MOVE_TO_HERO) {
			this._moveToHero();
			return;
		}
		if (this.m_moveState == EMoveState.MOVE_TO_HERO_DIRECT || this.m_moveState == EMoveState.EXIT_MOVE_TO_HERO_DIRECT) {
			this._moveToHeroDirect();
			return;
		}
		if (this.m_moveState == EMoveState.MOVE_TO_SKILL || this.m_moveState == EMoveState.EXIT_MOVE_TO_SKILL) {
			this._moveToSkill();
			return;
		}
		if (this.m_moveState == EMoveState.MOVE_DOWN) {
			this._moveDown();
			return;
		}
		if (this.m_isMoveToTarget) {
			this._moveToTarget();
		}
	}

	/// <summary>
	/// Normalizing before scaling gives every step the length aMoveMag; callers snap instead once
	/// the remaining distance is at most one step, so nothing overshoots.
	/// </summary>
	private void _moveDelta(Vector3 aDiff, float aMoveMag) {
		aDiff.Normalize();
		aDiff *= aMoveMag;
		this.transform.localPosition = this.transform.localPosition + aDiff;
	}

	private void _moveToHero() {
		var teamHero = AcDgHero.FloorHero;
		if (teamHero == null) {
			return;
		}

		// X is held at 0 and Y follows the hero with offset and clamp.
		var heroPos = teamHero.transform.localPosition;
		heroPos.x = 0.0f;
		heroPos.y = this._clampPosY(heroPos.y + this.m_offsetFromHeroY);

		// Example: m_speedToHero 3 with a 0.02 s frame gives steps of 0.06 units.
		var moveMag = this.m_speedToHero * Time.deltaTime;
		var diff = heroPos - this.transform.localPosition;
		// Z is left out of the distance and the steps, so movement stays in the X-Y plane; the
		// snap below does take heroPos's z.
		diff.z = 0.0f;

		if (diff.magnitude <= moveMag) {
			if (this.m_moveState == EMoveState.EXIT_MOVE_TO_HERO) {
				this.m_moveState = EMoveState.NORMAL;
			}
			this.transform.localPosition = heroPos;
			return;
		}
		this._moveDelta(diff, moveMag);
	}

	private void _moveToTarget() {
		var targetPos = this.m_targetPos;

		// Mid-boss targets keep their X and may lie outside the normal horizontal range; Y is
		// always clamped.
		if (m_moveState != EMoveState.MOVE_TO_MID_BOSS) {
			targetPos.x = this._clampPosX(targetPos.x);
		}
		targetPos.y = this._clampPosY(targetPos.y);

		float moveMag = this._getMoveToDirectSpeed() * Time.deltaTime;
		var diff = targetPos - this.transform.localPosition;
		diff.z = 0.0f;

		if (diff.magnitude <= moveMag) {
			this.m_isMoveToTarget = false;
			this.transform.localPosition = targetPos;
			if (this.m_moveState == EMoveState.MOVE_TO_MID_BOSS) {
				this.m_moveState = EMoveState.NORMAL;
			}
			return;
		}
		this._moveDelta(diff, moveMag);
	}

	private float _getMoveToDirectSpeed() {
		switch (m_moveState) {
			case EMoveState.MOVE_TO_MID_BOSS:
				return this.m_speedToMidBoss;
			default:
				break;
		}
		return this.m_speedToFinger;
	}

	private float _clampPosX(float aPosX) {
		int maxGridX =  AcDgGridManager.GetGridMaxX();
		// Example: grid max X 11 and 7 blocks in view give 5.5 - 3.5 = 2, so X stays within -2 to
		// 2; a grid narrower than the view gives range 0 and pins X to 0.
		float moveRange = LcUtility.ClampValue(maxGridX / 2.0f - m_blockCountInScreenViewAtNearMode / 2.0f, 0.0f, float.MaxValue);
		return LcUtility.ClampValue(aPosX, -moveRange, moveRange);
	}

	private float _clampPosY(float aPosY) {
		int maxGridY = AcDgGridManager.GetGridMaxY();
		return LcUtility.ClampValue(aPosY, this.m_currentLimitPosY, maxGridY);
	}

	/// <summary>
	/// Heads for the hero's exact position with no offset, X reset or clamp.
	/// </summary>
	private void _moveToHeroDirect() {
		var teamHero = AcDgHero.FloorHero;
		if (teamHero == null) {
			return;
		}

		var heroPos = teamHero.transform.localPosition;

		var moveMag = this.m_speedToHero * Time.deltaTime;
		var diff = heroPos - this.transform.localPosition;
		diff.z = 0.0f;

		if (diff.magnitude <= moveMag) {
			if (this.m_moveState == EMoveState.EXIT_MOVE_TO_HERO_DIRECT) {
				this.m_moveState = EMoveState.NORMAL;
			}
			this.transform.localPosition = heroPos;
			return;
		}
		this._moveDelta(diff, moveMag);
	}

	/// <summary>
	/// Like _moveToHero, but keeps the hero's X instead of 0 and clamps only Y.
	/// </summary>
	private void _moveToSkill() {
		var teamHero = AcDgHero.FloorHero;
		if (teamHero == null) {
			return;
		}

		var heroPos = teamHero.transform.localPosition;
		heroPos.y = this._clampPosY(heroPos.y + this.m_offsetFromHeroY);

		var moveMag = this.m_speedToHero * Time.deltaTime;
		var diff = heroPos - this.transform.localPosition;
		diff.z = 0.0f;
		
		if (diff.magnitude <= moveMag) {
			if (this.m_moveState == EMoveState.EXIT_MOVE_TO_SKILL) {
				this.m_moveState = EMoveState.NORMAL;
			}
			this.transform.localPosition = heroPos;
			return;
		}
		this._moveDelta(diff, moveMag);
	}

	/// <summary>
	/// Lowers Y at m_speedMoveDown per second with no clamp until ExitMoveDown or another state is
	/// set.
	/// </summary>
	private void _moveDown() {
		float dist = m_speedMoveDown * Time.deltaTime;
		var pos = this.transform.localPosition;
		pos.y -= dist;
		this.transform.localPosition = pos;
	}
}
