/*
 * Loads effect prefabs by name through LcAssetBundleLoader, creates them under given transforms
 * and drives some of them with iTween or tween components. Static entry points reach the one
 * instance through Singleton<AcDgEffect>.Instance. They build a path from a lazily cached resource
 * directory plus a cached file name, then call InvokeEffect, which runs _loadAndPlayEffect as a
 * coroutine on that instance. The two fire methods also walk grid cells in a straight line,
 * schedule delayed damage on each cell and return the projectile's travel time. The combo bonus
 * effect persists across calls, and a loading flag makes each call wait for the previous load.
 * Awake must have run before any static call, because it creates the name caches.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// D[Wエフェクト
/// </summary>
public class AcDgEffect : Singleton<AcDgEffect> {
	#region public protected private インスペクタ上から設定したフィールド
	/// <summary>
	/// 最大コンボエフェクトのスケール値
	/// </summary>
	[SerializeField]
	private float m_comboEffectScaleMax = 4f;
	
	/// <summary>
	/// 最小コンボエフェクトのスケール値
	/// </summary>
	[SerializeField]
	private float m_comboEffectScaleMin = 1f;
	
	/// <summary>
	/// コンボエフェクトのスケール値増加分
	/// </summary>
	[SerializeField]
	private float m_comboEffectScaleUpStep = 0.2f;
	
	/// <summary>
	/// コンボエフェクトのレベル変化を起こすカウント値
	/// </summary>
	[SerializeField]
	private int m_comboEffectLevelUpCount = 8;
	#endregion
	
	#region public protected private フィールド
	/// <summary>
	/// Default parent for effects placed in grid or field coordinates: block breaks, fireballs, the
	/// fire return effect and the navigation curve.
	/// </summary>
	[SerializeField]
	private Transform m_fieldObjectContainer;
	
	/// <summary>
	/// Parent passed to AcDgGui3dObjectChaser.Setup for the effects that follow a target.
	/// </summary>
	[SerializeField]
	private Transform m_tf2dEffectParent;
	
	/// <summary>
	/// The combo bonus effect currently shown. It is replaced when the combo level changes and
	/// cleared by DestroyHasComboBonus.
	/// </summary>
	private GameObject m_goHasComboBonus;
	private int m_comboLevel;		// 何レベルのエフェクトを生成しているか
	private int m_combCount;		// 最後に受けたコンボ数
	private bool m_isLoadingComboEffect;	// ロード中
	/// <summary>
	/// Name caches keyed by master file id, effect enum, packed block key (color*100 + level) and
	/// monster attack effect key. Each is filled on first lookup and never cleared.
	/// </summary>
	private System.Collections.Generic.Dictionary<uint,string> m_skillEffectFileNameList;
	private System.Collections.Generic.Dictionary<EDgEffectId, string> m_directEffectFileNameList;
	private System.Collections.Generic.Dictionary<int, string> m_blockBreakEffectFileNameList;
	private System.Collections.Generic.Dictionary<uint, string> m_fireEffectFileNameList;

	/// <summary>
	/// Directory prefixes for the three effect groups. They start empty and each is filled on first
	/// use by its matching _getEffectResourcePath* getter.
	/// </summary>
	private string m_effectResourcePath;
	private string m_effectResourcePathString;
	private string m_effectResourcePathSkill;
	#endregion

	#region public protected private メソッド, using使用不可のためフルパス
	/// <summary>
	/// base.Awake runs first so the singleton registration happens before the caches exist. Every
	/// static accessor depends on these dictionaries being non-null.
	/// </summary>
	protected override void Awake() {
		base.Awake();
		
		// The caches are created here rather than at declaration, so each Awake starts with empty
		// caches.
		m_skillEffectFileNameList = new System.Collections.Generic.Dictionary<uint, string>();
		m_directEffectFileNameList = new System.Collections.Generic.Dictionary<EDgEffectId, string>();
		m_blockBreakEffectFileNameList = new System.Collections.Generic.Dictionary<int, string>();
		m_fireEffectFileNameList = new System.Collections.Generic.Dictionary<uint, string>();

		m_isLoadingComboEffect = false;
		m_combCount = 0;
		m_comboLevel = 0;

		m_effectResourcePath = string.Empty;
		m_effectResourcePathString = string.Empty;
		m_effectResourcePathSkill = string.Empty;
	}
	
	/// <summary>
	/// Resolves a master data file id to a file name and caches it. The result has no directory
	/// prefix, so callers prepend one.
	/// </summary>
	private string _getSkillEffectFileName(uint aFileId) {
		if (m_skillEffectFileNameList.ContainsKey(aFileId)) {
			return m_skillEffectFileNameList[aFileId];
		}
		string fileName = AcMasterDataFileId.GetFileName(aFileId);
		// An empty lookup result is returned without being cached, so a later call with the same
		// id queries the master data again.
		if (string.IsNullOrEmpty(fileName)) {
			return string.Empty;
		}
		m_skillEffectFileNameList.Add(aFileId, fileName);
		return fileName;
	}
	
	/// <summary>
	/// Uses the enum member's own name as the file name. For example,
	/// EDgEffectId.Effect_Enemy_Cannon gives "Effect_Enemy_Cannon", and callers add the directory
	/// prefix.
	/// </summary>
	private string _getDirectEffectFileName(EDgEffectId aId) {
		if (m_directEffectFileNameList.ContainsKey(aId)) {
			return m_directEffectFileNameList[aId];
		}
		string fileName = aId.ToString();
		m_directEffectFileNameList.Add(aId, fileName);
		return fileName;
	}

	/// <summary>
	/// ブロック破壊エフェクトのファイル名を取得
	/// </summary>
	/// <param name="aColorType">Block color type.(1-6)</param>
	/// <param name="aLevel">Block break level.</param>
	private string _getBlockBreakEffectFileName(int aColorType, int aLevel) {
		// colorType 1-6を受け取り、対応した0-5で正規化
		aColorType = (aColorType <= 0) ? 1 : aColorType;

		// An out-of-range level returns empty after a warning. InvokeBreakParticle then returns
		// early and does not invoke its callback.
		if (aLevel < 0 || AcDgDefine.MAX_BLOCK_BREAK_LEVEL < aLevel) {
			AcResultCodeGame.ReturnWarn(EResultCodeGame.ERR_INVALID_ARGS);
			return string.Empty;
		}

		// キーを0-5で持つ（ファイル名の番号と使用するため）
		int colKey = aColorType - 1;

		// キーを色を100の位、レベルを1の位として持つ
		int key = aColorType*100 + aLevel;
		// Example: color 3 at level 2 gives key 302 and file "Effect_Block_break_col2_lv2" under
		// the effect directory. A color of 0 or below was already forced to 1, so it maps to col0.
		if (m_blockBreakEffectFileNameList.ContainsKey(key)) {
			return m_blockBreakEffectFileNameList[key];
		}
		// This cache stores the full path with the directory prefix, unlike the other name caches.
		string fileName = _getEffectResourcePath() + string.Format("Effect_Block_break_col{0}_lv{1}", 
			colKey, 
			aLevel);
		m_blockBreakEffectFileNameList.Add(key, fileName);
		return fileName;
	}

	/// <summary>
	/// Works the same way as _getSkillEffectFileName but uses its own cache, keyed by a monster's
	/// attack effect key.
	/// </summary>
	private string _getFireEffectFileName(uint aFileId) {
		if (m_fireEffectFileNameList.ContainsKey(aFileId)) {
			return m_fireEffectFileNameList[aFileId];
		}
		string fileName = AcMasterDataFileId.GetFileName(aFileId);
		if (string.IsNullOrEmpty(fileName)) {
			return string.Empty;
		}
		m_fireEffectFileNameList.Add(aFileId, fileName);
		return fileName;
	}
	
	/// <summary>
	/// Creates an effect from a caller-supplied prefab array instead of the asset bundle. It
	/// matches by GameObject name and silently does nothing when the name is empty or has no match.
	/// </summary>
	private void _invokeEffectFromList(string aName, Transform aTfParent, Vector3 aLocalPosition, float aDelay, GameObject[] aPrefabList) {
		if (string.IsNullOrEmpty(aName)) {
			return;
		}
		GameObject goPrefab = _getPrefabByName(aName, aPrefabList);
		if (goPrefab == null) {
			return;
		}
		_emitEffect(goPrefab, aTfParent, aLocalPosition, aDelay);
	}
	
	/// <summary>
	/// Returns the first prefab whose name equals aName exactly. It returns null for an empty name
	/// or for a null or empty array.
	/// </summary>
	private GameObject _getPrefabByName(string aName, GameObject[] aPrefabList) {
		if (string.IsNullOrEmpty(aName)) {
			return null;
		}
		if (LcUtility.IsNullOrEmptyArray(aPrefabList)) {
			return null;
		}
		// If two prefabs share a name, the first one in array order wins.
		return aPrefabList.FirstOrDefault(elm => elm.name == aName);
	}

	/// <summary>
	/// Reuses an LcTimerCallback already on the object, or adds one, so repeated calls do not stack
	/// components. When the timer fires, the object is deactivated, not destroyed.
	/// </summary>
	private static void _setDisableTimer(GameObject aGoTarget, float aDisableTime) {
		LcTimerCallback lctc = aGoTarget.GetComponent<LcTimerCallback>();
		if (lctc == null) {
			lctc = aGoTarget.AddComponent<LcTimerCallback>();
		}

		// The lambda acts on the object the timer hands back, not on aGoTarget directly.
		lctc.SetTimer(aDisableTime, go => {
			go.SetActive(false);
		});
	}

	/// <summary>
	/// Keeps one combo bonus effect whose size grows with the combo count. Each level, computed
	/// from the count, maps to its own prefab.
	/// </summary>
	private IEnumerator _crtnInvokeHasComboBonus(Transform aTfParent, int aComboCount) {
		// A call made while a previous level's prefab is still loading waits frame by frame. This
		// keeps two calls from spawning competing effects.
		while (m_isLoadingComboEffect) {
			yield return 0;
		}
		
		// A smaller count than last time means the combo restarted. Level and object are cleared
		// so the code below creates a fresh effect.
		if (aComboCount < m_combCount) {
			m_comboLevel = 0;
			LcUtility.DestroyGameObject(m_goHasComboBonus);
		}
		
		m_combCount = aComboCount;
		// Example with the defaults (step 0.2, min 1, max 4, level-up count 8). For a count of 10,
		// addScale is 2.0, so the scale is 3.0, and 10/8+1 gives level 2. For a count of 20, the
		// level is 3 and 1+4.0=5.0 clamps to 4. The division is integer division.
		float addScale = aComboCount * m_comboEffectScaleUpStep;
		// プリセットデータの1-3からエフェクトの大小を選択
		int level = LcUtility.ClampValue(aComboCount / m_comboEffectLevelUpCount + 1, 1, 3);
		// At the same level only the scale changes and the position resets to the parent's origin.
		// No prefab is reloaded.
		if (m_comboLevel == level) {
			// 同レベルのエフェクトはスケールのみ拡大縮小
			float rescale = LcUtility.ClampValue(m_comboEffectScaleMin + addScale, m_comboEffectScaleMin, m_comboEffectScaleMax);
			m_goHasComboBonus.transform.localPosition = Vector3.zero;
			m_goHasComboBonus.transform.localScale = new Vector3(rescale, rescale, rescale);
			yield break;
		}
		// The level is recorded before the load starts, so a waiting call that computes the same
		// level takes the rescale path.
		m_comboLevel = level;
		
		// レベルが上がったら新しいエフェクトを生成
		LcUtility.DestroyGameObject(m_goHasComboBonus);
		
		EDgEffectId effectId = EDgEffectId.Effect_Player_ComboBonus_lv1;
		switch (level) {
			case 2:
				effectId = EDgEffectId.Effect_Player_ComboBonus_lv2;
				break;
			case 3:
				effectId = EDgEffectId.Effect_Player_ComboBonus_lv3;
				break;
			default:
				break;
		}
		
		// The flag is set before the load and cleared only in the start callback, once
		// m_goHasComboBonus holds the new object.
		m_isLoadingComboEffect = true;
		// The scale uses the same clamped formula as the same-level path, so a new effect starts
		// at the size its count implies.
		InvokeEffectByEffectId(effectId, aTfParent, Vector3.zero, true, Quaternion.identity, 0f, aGo => {
			m_goHasComboBonus = aGo;
			float rescale = LcUtility.ClampValue(m_comboEffectScaleMin + addScale, m_comboEffectScaleMin, m_comboEffectScaleMax);
			m_goHasComboBonus.transform.localScale = new Vector3(rescale, rescale, rescale);
			m_isLoadingComboEffect = false;
		}, 0f, null);
		// LevelUpエフェクトは生成のみ
		InvokeEffectByEffectId(EDgEffectId.Effect_Player_ComboBonus_lvUp, aTfParent, Vector3.zero, true, Quaternion.identity, 0f, null, 0f, null);
	}
	#endregion
	
	#region static アクセサ
	/// <summary>
	/// ブロック破壊エフェクトを指定の設定で生成
	/// </summary>
	/// <param name="aLocalPosition">生成位置（薬とCellRoot内でのローカル座標）</param>
	/// <param name="aColorType">ブロックカラーID</param>
	/// <param name="aBlockBreakLevel">ブロック破壊レベル</param>
	/// <param name="aCallback">破壊アニメーション終了時に呼びたいコールバック</param>
	public static void InvokeBreakParticle(Vector3 aLocalPosition, int aColorType, int aBlockBreakLevel, System.Action aCallback) {
		// The file name carries its directory prefix already, so it goes to InvokeEffect
		// unchanged. It is placed in m_fieldObjectContainer's local space.
		string fileName = Singleton<AcDgEffect>.Instance._getBlockBreakEffectFileName(aColorType, aBlockBreakLevel);
		if (string.IsNullOrEmpty(fileName)) {
			return;
		}
		AcDgEffect.InvokeEffect(fileName, Singleton<AcDgEffect>.Instance.m_fieldObjectContainer, aLocalPosition, true, Quaternion.identity, 0f, null, 0f, aCallback);
	}
	
	/// <summary>
	/// 炎移動エフェクトを生成し移動させる
	/// </summary>
	/// <returns>炎が移動完了するまでの時間</returns>
	public static float InvokeFire(AcDgFloorObject aFloorObject,
	                               int aDamage,
	                               EDamagedBy aDamageBy,
	                               string aAttackerName,
	                               EDgDir aDir,
	                               float aFirePosOffsetY,
	                               AcMasterDataMonsterRecord aAttackerMonsterRecord,
	                               int aAttackerObjectId,
	                               bool aIsHeroBatEnable = true,
	                               bool aIsFixBlockStop = true) {
		// Fires a horizontal projectile from the object's neighbouring cell. It schedules delayed
		// damage on every damageable object it passes and returns the seconds the projectile needs
		// to reach its last cell.
		Point tagVec = new Point(0, 0);
		Quaternion quat = Quaternion.identity;

		string fileName = EDgEffectId.Effect_Enemy_FireBall.ToString();
		Vector3 scale = Vector3.one;

		// Only Left and Right are handled. A leftward shot flips the sprite by negating scale.x.
		switch (aDir) {
		case EDgDir.Left:
			tagVec = new Point(-1, 0);
			scale.x = -1f;
			break;
		case EDgDir.Right:
			tagVec = new Point(1, 0);
			break;

		// Any other direction creates no effect, applies no damage and returns 0.
		default:
			return 0f;
		}

		// The walk starts one cell beyond the shooter, so the shooter's own cell is never damaged.
		int fromX = aFloorObject.GridX + tagVec.x;
		int fromY = aFloorObject.GridY + tagVec.y;
		
		int idx = 1;
		float fireTime = 0f;
		// This is the end point if no cell is valid, so the tween then has no distance to cover
		// and fireTime stays 0.
		Vector3 lastPosition = aFloorObject.gameObject.transform.position;
		lastPosition.y += aFirePosOffsetY;			// FirePosOffsetY(敵の位置によるブレ)
		int batDamage = 0;
		
		float fireSpeed = AcDgTimeDefine.FireSpeed;
		// Each step covers one cell and adds fireSpeed to fireTime. Example: three valid cells
		// give 3*fireSpeed, and the third cell's objects take damage after 3*fireSpeed - 0.3
		// seconds.
		while (true == AcDgGridManager.IsValidGrid(fromX, fromY)) {
			AcDgGrid targetGrid = AcDgGridManager.GetGrid(fromX, fromY);
			if (targetGrid == null) {
				continue;
			}

			// After a reflect, the hero's cell was still processed in full on the previous step.
			// The walk stops on the cell that follows it.
			if (0 < batDamage) {
				break;
			}
			
			// 火球に主人公がチェックインしている場合
			if (true == aIsHeroBatEnable && targetGrid.HasType(EFloorObjectType.HERO)) {
				// With reflect active, the hero's cell still takes damage and is still checked for
				// a stop. Only the walk after it ends, through batDamage.
				if (AcDgJob.OnReflecThrow()) {
					AcDgDamage.SetIsEmitReflectionThrow(true);
					batDamage = aDamage;
				} else {
					// With the weapon passive, the walk stops before the hero's cell is damaged.
					// The return effect spawns at the hero's position, delayed until the
					// projectile would arrive.
					AcDgFloorHero hero = AcDgHero.FloorHero;
					if (hero != null && hero.IsEquipWeaponPassiveEffect(900u)) {
						AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK10", false, true, new object[] { "hero", hero.ColoredName });
						// The return effect reuses the fireball prefab path.
						AcDgEffect.InvokeFireReturnBat(AcDgGridManager.GridToCoord(hero.GridX, hero.GridY), fireTime, Singleton<AcDgEffect>.Instance._getEffectResourcePath() + fileName);
						break;
					}
				}
			}
			
			// 停止レイがある
			if (aIsFixBlockStop && targetGrid.HasStopThrow()) {
				// A stop on this cell ends the walk before its objects are damaged or the end
				// point moves onto it.
				break;
			}

			// Every damageable object in the cell gets the same damage. The delay and idx grow
			// with distance, so farther objects are hit later.
			foreach (AcDgFloorObject trapObject in targetGrid.ObjectList) {
				if (false == trapObject.IsDamageable()) {
					continue;
				}
				trapObject.SetDamage(aDamage,
				                     fireSpeed*idx - 0.3f,			// ふっ飛び演出中に削除させないため、少し余裕を持たせる
				                     aDamageBy,
				                     aAttackerName,
				                     aAttackerMonsterRecord,
				                     aAttackerObjectId,
				                     idx);
			}

			// The end point tracks the last cell processed, with the same vertical offset as the
			// start.
			lastPosition = (AcDgGridManager.GridToCoord(fromX, fromY));
			lastPosition.y += aFirePosOffsetY;			// FirePosOffsetY(敵の位置によるブレ)
			++idx;
			fromX += tagVec.x;
			fromY += tagVec.y;
			
			// fireTime counts cells traveled, so the tween's duration matches the damage timing
			// above.
			fireTime += fireSpeed;
		}
		
		// 確定ダメをくらった場合は移動時間を一つピッタシ減らして見た目を正確（コマが横に滑る部分で移動終了させる）
		if (0 < batDamage) {
			// On a reflect, one step is removed so the projectile stops one cell short. Example:
			// reaching the hero on the third cell gives 3*fireSpeed, which becomes 2*fireSpeed.
			fireTime -= fireSpeed;
		}
		
		// The start is in container-local space, with z forced to -1.
		Vector3 pos = aFloorObject.transform.localPosition;
		pos.y += aFirePosOffsetY;			// FirePosOffsetY(敵の位置によるブレ)
		pos.z = -1;

		// The tween runs in local space toward lastPosition at constant speed. Its duration equals
		// the returned value, so callers can wait for arrival.
		AcDgEffect.InvokeEffect(Singleton<AcDgEffect>.Instance._getEffectResourcePath() + fileName, Singleton<AcDgEffect>.Instance.m_fieldObjectContainer, pos, true, quat, 0, (aGo) => {
			aGo.transform.localScale = scale;
			iTween.MoveTo(aGo, iTween.Hash(
				"x", lastPosition.x,
				"y", lastPosition.y,
				"islocal", true,
				"time", fireTime,
				"easetype", iTween.EaseType.linear
			));

			// With hero reflect enabled, the object is destroyed on arrival. Otherwise it lingers
			// for FireEffectDestroyDelay more.
			if (aIsHeroBatEnable) {
				Object.Destroy(aGo, fireTime);
			} else {
				// バット喰らったのではない場合は、ほんの少しディレイ
				Object.Destroy(aGo, fireTime + AcDgTimeDefine.FireEffectDestroyDelay);
			}

		}, 0, null);
		return fireTime;
	}

	public static float InvokeFireMonster(AcDgFloorObject aFloorObject,
	                                      int aDamage,
	                                      EDamagedBy aDamageBy,
	                                      string aAttackerName,
	                                      EDgDir aDir,
	                                      float aFirePosOffsetY,
	                                      AcMasterDataMonsterRecord aAttackerMonsterRecord,
	                                      int aAttackerObjectId,
	                                      bool aIsHeroBatEnable = true,
	                                      bool aIsFixBlockStop = true) {
		// Unlike InvokeFire, this returns 0 when no singleton instance exists, and it supports
		// eight directions.
		if (false == Singleton<AcDgEffect>.IsValid) {
			return 0f;
		}
		
		Point tagVec = new Point(0, 0);
		Quaternion quat = Quaternion.identity;

		Vector3 scale = Vector3.one;
		float rotate = 0f;
		
		string fileName = EDgEffectId.Effect_Enemy_FireBall.ToString();
		// A monster record replaces the default fireball with that monster's attack effect, looked
		// up through the fire name cache.
		if (aAttackerMonsterRecord != null) {
			fileName = Singleton<AcDgEffect>.Instance._getFireEffectFileName(aAttackerMonsterRecord.AttackEffectKey);
		}
		
		// Each direction sets a grid step and a particle rotation in radians: ±π/2 for sideways, π
		// for up, 0 for down and ±π/4 or ±3π/4 for diagonals. Only the rotation, not the scale,
		// reflects the direction here.
		switch (aDir) {
		case EDgDir.Left:
			tagVec = new Point(-1, 0);
			rotate = 1.5707964f;
			break;
		case EDgDir.Right:
			tagVec = new Point(1, 0);
			rotate = -1.5707964f; 
			break;
		case EDgDir.Top:
			tagVec = new Point(0, -1);
			rotate = 3.1415927f; 
			break;
		case EDgDir.Bottom:
			tagVec = new Point(0, 1);
			rotate = 0f; 
			break;
		case EDgDir.BottomLeft:
			tagVec = new Point(-1, 1);
			rotate = 0.7853982f; 
			break;
		case EDgDir.BottomRight:
			tagVec = new Point(1, 1);
			rotate = -0.7853982f; 
			break;
		case EDgDir.TopLeft:
			tagVec = new Point(-1, -1);
			rotate = 2.3561945f; 
			break;
		case EDgDir.TopRight:
			tagVec = new Point(1, -1);
			rotate = -2.3561945f; 
			break;
		}

		int fromX = aFloorObject.GridX + tagVec.x;
		int fromY = aFloorObject.GridY + tagVec.y;
		
		int idx = 1;
		float fireTime = 0f;
		Vector3 lastPosition = aFloorObject.gameObject.transform.position;
		lastPosition.y += aFirePosOffsetY;			// FirePosOffsetY(敵の位置によるブレ)
		int batDamage = 0;
		
		float fireSpeed = AcDgTimeDefine.FireSpeed;
		while (true == AcDgGridManager.IsValidGrid(fromX, fromY)) {
			AcDgGrid targetGrid = AcDgGridManager.GetGrid(fromX, fromY);
			if (targetGrid == null) {
				continue;
			}
			
			if (0 < batDamage) {
				break;
			}
			
			// 火球に主人公がチェックインしている場合
			if (true == aIsHeroBatEnable && targetGrid.HasType(EFloorObjectType.HERO)) {
				// This walk, damage and reflect logic matches InvokeFire, apart from the passive's
				// return effect delay.
				if (AcDgJob.OnReflecThrow()) {
					AcDgDamage.SetIsEmitReflectionThrow(true);
					batDamage = aDamage;
				} else {
					AcDgFloorHero hero = AcDgHero.FloorHero;
					if (hero != null && hero.IsEquipWeaponPassiveEffect(900u)) {
						// 炎反射パッシブスキル
						AcDgGuiWindowMessage.PushMessageConvert("TX_DG_M_ATTACK10", false, true, new object[] { "hero", hero.ColoredName });
						// The return effect's delay here is one step shorter than in InvokeFire:
						// fireTime - fireSpeed.
						AcDgEffect.InvokeFireReturnBat(AcDgGridManager.GridToCoord(hero.GridX, hero.GridY), fireTime - fireSpeed, Singleton<AcDgEffect>.Instance._getEffectResourcePath() + fileName);
						break;
					}
				}
			}
			
			// 停止レイがある
			if (aIsFixBlockStop && targetGrid.HasStopThrow()) {
				break;
			}
			
			foreach (AcDgFloorObject trapObject in targetGrid.ObjectList) {
				if (false == trapObject.IsDamageable()) {
					continue;
				}
				trapObject.SetDamage(aDamage,
				                     fireSpeed*idx - 0.3f,			// ふっとび演出中に削除させないため、少し余裕を持たせる
				                     aDamageBy,
				                     aAttackerName,
				                     aAttackerMonsterRecord,
				                     aAttackerObjectId,
				                     idx);
			}
			
			lastPosition = (AcDgGridManager.GridToCoord(fromX, fromY));
			lastPosition.y += aFirePosOffsetY;		// FirePosOffsetY(敵の位置によるブレ)
			++idx;
			fromX += tagVec.x;
			fromY += tagVec.y;
			
			fireTime += fireSpeed;
		}
		
		// 確定ダメをくらった場合は移動時間を一つピッタシ減らして見た目を正確（コマが横に滑る部分で移動終了させる）
		if (0 < batDamage) {
			fireTime -= fireSpeed;
		}
		
		Vector3 pos = aFloorObject.transform.localPosition;
		pos.y += aFirePosOffsetY;		// FirePosOffsetY(敵の位置によるブレ)
		pos.z = -1;
		
		// The rotation goes to the particle system rather than the transform. The transform scale
		// stays at one.
		AcDgEffect.InvokeEffect(Singleton<AcDgEffect>.Instance._getEffectResourcePath() + fileName, Singleton<AcDgEffect>.Instance.m_fieldObjectContainer, pos, true, quat, 0, (aGo) => {
			aGo.transform.localScale = scale;
			
			// The rotation is applied only to the child named "Particle Core". A prefab without
			// that child leaves its particles unrotated only if the lookup yields a transform.
			Transform tfParticleCore = LcUtility.GetGameObjectTransform(aGo.transform, "Particle Core");
			ParticleSystem t_ps = tfParticleCore.gameObject.GetComponent<ParticleSystem>();

			// Emission is switched off around the startRotation change and then back on.
			if (t_ps != null) {
				t_ps.enableEmission = false;
				t_ps.startRotation = rotate;
				t_ps.enableEmission = true;
			}
			
			iTween.MoveTo(aGo, iTween.Hash(
				"x", lastPosition.x,
				"y", lastPosition.y,
				"islocal", true,
				"time", fireTime,
				"easetype", iTween.EaseType.linear));
			
			if (aIsHeroBatEnable) {
				Object.Destroy(aGo, fireTime);
			} else {
				// バット喰らったのではない場合は、ほんの少しディレイ
				Object.Destroy(aGo, fireTime + AcDgTimeDefine.FireEffectDestroyDelay);
			}
			
		}, 0, null);
		return fireTime;
	}
	
	/// <summary>
	/// 炎で跳ね返った時に出すエフェクトを生成
	/// </summary>
	/// <param name="aEmitPos">Emit position.</param>
	/// <param name="aDelay">Delay.</param>
	public static void InvokeFireReturnBat(Vector3 aEmitPos, float aDelay, string aEffectName) {
		// z is forced to -1 to match the other field effects.
		Vector3 emitPos = aEmitPos;
		emitPos.z = -1;
		
		AcDgEffect.InvokeEffect(aEffectName, Singleton<AcDgEffect>.Instance.m_fieldObjectContainer, emitPos, true, Quaternion.identity, aDelay, (aGo) => {
			// insideUnitCircle is normalized, so the effect moves exactly 8 units in a random
			// direction. Its lifetime equals the move time.
			Vector2 rndVector = UnityEngine.Random.insideUnitCircle;
			rndVector.Normalize();
			iTween.MoveAdd(aGo, iTween.Hash(
				"x", rndVector.x * 8.0f,
				"y", rndVector.y * 8.0f,
				"time", AcDgTimeDefine.FireEffectDestroyDelay,
				"easetype", iTween.EaseType.linear));
			Object.Destroy(aGo, AcDgTimeDefine.FireEffectDestroyDelay);
		}, 0, null);
	}
	
	public static void InvokeCannon(Transform aTfParent, Vector3 aLocalPosition, bool aIsDirRight) {
		// A left-facing cannon is turned 180 degrees around Y instead of negating scale.
		AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Enemy_Cannon, aTfParent, aLocalPosition, true, aIsDirRight ? Quaternion.identity : Quaternion.Euler(new Vector3(0f, 180f, 0f)), 0f, null, 0f, null);
	}
	
	/// <summary>
	/// スター獲得時のエフェクトを生成
	/// 純粋にスター獲得演出だけしてくれる
	/// </summary>
	/// <param name="aTfParent">エフェクトの親Transform</param>
	/// <param name="aLocalPosition">親Transformのローカル座標</param>
	/// <param name="aDelay">生成まで何秒待つか</param>
	/// <param name="aDuration">エフェクト生成からいくつ防止まで待つか. if <= 0(no duration)</param>
	public static void InvokeStarGet(Transform aTfParent, Vector3 aLocalPosition, float aDelay, float aDuration = 0) {
		const EDgEffectId effectId = EDgEffectId.Effect_Player_StarGet_Clear;
		// aDuration becomes the wait time, and there is no finish callback. The duration only
		// keeps the coroutine running longer and does not remove the effect.
		AcDgEffect.InvokeEffectByEffectId(effectId, aTfParent, aLocalPosition, true, Quaternion.identity, aDelay, null, aDuration, null);
	}
	
	/// <summary>
	/// 獲得経験値が1より上の時に獲得できる、モンスター撃破時の経験値ポップ
	/// </summary>
	/// <param name="aTfParent">Tf.</param>
	/// <param name="aLocalPosition">V.</param>
	/// <param name="aLevel">Level.</param>
	public static void InvokeEnemyDefeatEffectExp(Transform aTfParent, Vector3 aLocalPosition, int aLevel) {
		// "Effect_Monster_KillExp00"
		EDgEffectId effectId = EDgEffectId.Effect_Monster_KillExp00;
		// Levels 1 and 2 pick their own prefab. Any other value, including 0 or 3, uses the 00
		// prefab.
		switch (aLevel) {
		case 1:
			effectId = EDgEffectId.Effect_Monster_KillExp01;
			break;
		case 2:
			effectId = EDgEffectId.Effect_Monster_KillExp02;
			break;
		}
		
		AcDgEffect.InvokeEffectByEffectId(effectId, aTfParent, aLocalPosition, true, Quaternion.identity, 0f, null, 0f, null);
	}
	
	/// <summary>
	/// "Effect_Monster_KillGold00","Effect_Monster_KillGold01","Effect_Monster_KillGold02",
	/// 獲得Gが1より大きい場合に出る、撃破時のゴールドエフェクト
	/// </summary>
	/// <param name="aTfParent">Tf.</param>
	/// <param name="aLocalPosition">V.</param>
	/// <param name="aLevel">Level.</param>
	public static void InvokeEnemyDefeatEffectGold(Transform aTfParent, Vector3 aLocalPosition, int aLevel) {
		// Selects the prefab the same way as the experience effect: 1 and 2 map to 01 and 02, and
		// everything else maps to 00.
		EDgEffectId effectId = EDgEffectId.Effect_Monster_KillGold00;
		switch (aLevel) {
		case 1:
			effectId = EDgEffectId.Effect_Monster_KillGold01;
			break;
		case 2:
			effectId = EDgEffectId.Effect_Monster_KillGold02;
			break;
		}
		
		AcDgEffect.InvokeEffectByEffectId(effectId, aTfParent, aLocalPosition, true, Quaternion.identity, 0f, null, 0f, null);
	}
	/// <summary>
	/// モンスター逃走時のポップ、しわ塗れの顔をした白い煙を出す
	/// </summary>
	/// <param name="aTfParent">Tf.</param>
	/// <param name="aLocalPos">V.</param>
	public static void InvokeEnemyEscape(Transform aTfParent, Vector3 aLocalPos) {
		AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Monster_Escape, aTfParent, aLocalPos, true, Quaternion.identity, 0f, null, 0f, null);
	}
	
	public static void InvokeSkillEmit(Transform aTfParent) {
		AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Player_Skill_Emit, aTfParent, Vector3.zero, true, Quaternion.identity, 0f, null, 0f, null);
	}
	
	/// <summary>
	/// コンボボーナスがある場合に、出現させる継続型のエフェクト
	/// </summary>
	/// <param name="aTfParent">生成場所の親Transform</param>
	/// <param name="aComboCount">コンボ数</param>
	public static void InvokeHasComboBonus(Transform aTfParent, int aComboCount) {
		// Runs on the singleton, so the combo coroutine survives independently of the caller's
		// object.
		Singleton<AcDgEffect>.Instance.StartCoroutine(Singleton<AcDgEffect>.Instance._crtnInvokeHasComboBonus(aTfParent, aComboCount));
	}

	/// <summary>
	/// InvokeHasComboBonusで生成したコンボエフェクトを削除
	/// </summary>
	public static void DestroyHasComboBonus() {
		// This does nothing when no effect object is held, for example while a level's prefab is
		// still loading. Otherwise count and level reset, so the next call creates a level effect
		// from scratch.
		if (Singleton<AcDgEffect>.Instance.m_goHasComboBonus != null) {
			Singleton<AcDgEffect>.Instance.m_combCount = 0;
			Singleton<AcDgEffect>.Instance.m_comboLevel = 0;
			UnityEngine.Object.Destroy(Singleton<AcDgEffect>.Instance.m_goHasComboBonus);
			Singleton<AcDgEffect>.Instance.m_goHasComboBonus = null;
		}
	}
	
	/// <summary>
	/// 渡した対象にエフェクトを付与する
	/// </summary>
	/// <param name="aTfTarget">ターゲットのTransform</param>
	public static void InvokeEffectCritical(Transform aTfTarget) {
		if (false == Singleton<AcDgEffect>.IsValid) {
			return;
		}
		// Uses the separate "string" effect directory. The enum name is still the file name.
		AcDgEffect.InvokeStringEffect(aTfTarget, Singleton<AcDgEffect>.Instance._getEffectResourcePathString() + Singleton<AcDgEffect>.Instance._getDirectEffectFileName(EDgEffectId.EffectCritical), Vector3.zero, 0f);
	}
	
	/// <summary>
	/// 渡した対象に弱種族エフェクトを付与する
	/// Damage計算部で弱点属性ダメージを受けた場合
	/// </summary>
	/// <param name="aTfTarget">ターゲットのTransform</param>
	public static void InvokeEffectRaceWeak(Transform aTfTarget, Vector3 aOffset = default(Vector3), float aDelay = 0f) {
		if (false == Singleton<AcDgEffect>.IsValid) {
			return;
		}
		AcDgEffect.InvokeStringEffect(aTfTarget, Singleton<AcDgEffect>.Instance._getEffectResourcePathString() + Singleton<AcDgEffect>.Instance._getDirectEffectFileName(EDgEffectId.EffectRaceWeak), aOffset, aDelay);
	}
	
	private static void InvokeStringEffect(Transform aTfTarget, string aPath, Vector3 aOffset, float aDelay) {
		if (aTfTarget == null) {
			return;
		}
		if (string.IsNullOrEmpty(aPath)) {
			return;
		}
		// Goes straight to _loadAndPlayEffect and skips InvokeEffect's rotation handling. aOffset
		// is used both as the local position and as the chaser offset.
		Singleton<AcDgEffect>.Instance.StartCoroutine(Singleton<AcDgEffect>.Instance._loadAndPlayEffect(aPath, aTfTarget, aOffset, true, Quaternion.identity, aDelay, aGo => {
			AcDgGui3dObjectChaser guiChaser = aGo.GetComponent<AcDgGui3dObjectChaser>();
			// The prefab must carry AcDgGui3dObjectChaser. The chaser ties the effect to aTfTarget
			// under the 2D effect parent, and the object is removed after 0.3 seconds.
			guiChaser.Setup(Singleton<AcDgEffect>.Instance.m_tf2dEffectParent, aTfTarget, aOffset);
			Object.Destroy(aGo, 0.3f);
		}, 0, null));
	}
	
	public static void InvokePushBlockDeath(Transform aTfParent, Vector3 aLocalPosition) {
		AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_Player_Dead_PushBlock, aTfParent, aLocalPosition, true, Quaternion.identity, 0f, null, 0f, null);

	}

	public static void InvokeLevelupRegenateAll(Transform aTfParent, Vector3 aLocalPosition) {
		if (false == Singleton<AcDgEffect>.IsValid) {
			return;
		}
		// Uses the skill directory plus a name resolved from a fixed master data file id.
		AcDgEffect.InvokeEffect(Singleton<AcDgEffect>.Instance._getEffectResourcePathSkill() + Singleton<AcDgEffect>.Instance._getSkillEffectFileName(90700u), aTfParent, aLocalPosition, true, Quaternion.identity, 0f, null, 0f, null);
	}
	
	public static void InvokeEffectBlockToSatanWeakPointNavigation(float aStartX,
	                                                               float aStartY,
	                                                               float aEndX,
	                                                               float aEndY,
	                                                               float aTime,
	                                                               System.Action<object> aCallback,
	                                                               object aArg) {
		// The object is created in the field container and then parented there again before the
		// tween starts.
		AcDgEffect.InvokeEffectByEffectId(EDgEffectId.Effect_SatanWeakChangeNavigation, Singleton<AcDgEffect>.Instance.m_fieldObjectContainer, Vector3.zero, true, Quaternion.identity, 0f, aGo => {
			LcUtility.SetTransformParent(aGo.transform, Singleton<AcDgEffect>.Instance.m_fieldObjectContainer);
			LcThreePointCurveTween tween = aGo.GetComponent<LcThreePointCurveTween>();
			// The curve passes through a middle point whose x is random between the start and end
			// x, and whose y is the average of their y values. Example: start (0,0) and end (4,2)
			// give a middle of (random 0..4, 1), all at z -1.
			tween.SetPoint(
				new Vector3(aStartX, aStartY, -1),
				new Vector3(Random.Range(aStartX, aEndX), (aStartY + aEndY) / 2f, -1),
				new Vector3(aEndX, aEndY, -1)
			);
			// aCallback and aArg go to the tween's Play, so the caller is notified through it
			// rather than through this method.
			tween.Play(aTime, true, aCallback, aArg);
		}, 0f, null);
	}
	
	/// <summary>
	/// 渡したPrefabを直接生成して終了
	/// </summary>
	/// <param name="aPrefab">エフェクトのprefab</param>
	/// <param name="aParent">親Transform</param>
	/// <param name="aDelay">生成までに何秒待つか</param>
	public static void InvokePrefab(GameObject aPrefab, Transform aParent, float aDelay) {
		// Skips the asset bundle and instantiates the supplied prefab after aDelay, with no
		// callbacks and no position or rotation settings.
		Singleton<AcDgEffect>.Instance.StartCoroutine(Singleton<AcDgEffect>.Instance._invokePrefab(aPrefab, aParent, aDelay));
	}
	
	/// <summary>
	/// 特定のファイル名を持ったエフェクトを生成させます
	/// </summary>
	/// <param name="aPrefabName">ファイル名</param>
	/// <param name="aParent">生成場所の親Transform</param>
	/// <param name="aPosition">生成位置</param>
	/// <param name="aIsLocal">生成位置はlocalPositionか</param>
	/// <param name="aLocalRotation">生成角度</param>
	/// <param name="aDelayTime">生成までに何秒待つか</param>
	/// <param name="aCallbackStart">生成時になにか行動するかのコールバック</param>
	/// <param name="waitTime">生成から何秒後に消滅するか </param>
	/// <param name="aCallbackFinish">消滅まで待機後、なにか行動させたいコールバック</param>
	public static void InvokeEffect(string aPrefabName,
	                                Transform aParent, Vector3 aPosition = default(Vector3), bool aIsLocal = true,
	                                Quaternion aLocalRotation = default(Quaternion),
	                                float aDelayTime = 0f,
	                                System.Action<GameObject> aCallbackStart = null,
	                                float waitTime = 0f,
	                                System.Action aCallbackFinish = null) {
		// An empty name still runs both callbacks, immediately and synchronously: the start
		// callback with null, then the finish callback. Start callbacks must handle a null object.
		if (string.IsNullOrEmpty(aPrefabName)) {
			if (aCallbackStart != null) {
				aCallbackStart.Invoke(null);
			}
			if (aCallbackFinish != null) {
				aCallbackFinish.Invoke();
			}
			return;
		}
		// An omitted rotation (all zero) stands for no rotation.
		if (aLocalRotation.Equals(default(Quaternion))) {
			aLocalRotation = Quaternion.identity;
		}
		// All loading and creation happens in a coroutine on the singleton instance, so this
		// method returns before the effect exists.
		Singleton<AcDgEffect>.Instance.StartCoroutine(Singleton<AcDgEffect>.Instance._loadAndPlayEffect(aPrefabName, aParent, aPosition, aIsLocal, aLocalRotation, aDelayTime, aCallbackStart, waitTime, aCallbackFinish));
	}
	
	/// <summary>
	/// 指定IDのエフェクト生成
	/// 使用条件を満たせば使用可能
	/// </summary>
	/// <param name="aEffectId">使用したいエフェクト</param>
	/// <param name="aParent">エフェクトの生成場所</param>
	/// <param name="aPosition">生成場所</param>
	/// <param name="aIsLocal">aPositionが親Transform内での座標か</param>
	/// <param name="aLocalRotation">aPosition指定で生成される場所のlocal角度</param>
	/// <param name="aDelayTime">何秒後に生成するか</param>
	/// <param name="aCallbackStart">生成時になにか行動させたいコールバック</param>
	/// <param name="aWaitTime">生成から何秒後に消滅するか</param>
	/// <param name="aCallbackFinish">消滅まで消滅後に、何かなにか行動させたいコールバック</param>
	public static void InvokeEffectByEffectId(EDgEffectId aEffectId,
	                                          Transform aParent, Vector3 aPosition, bool aIsLocal = true,
	                                          Quaternion aLocalRotation = default(Quaternion),
	                                          float aDelayTime = 0f,
	                                          System.Action<GameObject> aCallbackStart = null,
	                                          float aWaitTime = 0f,
	                                          System.Action aCallbackFinish = null) {
		// Returns quietly when no singleton instance exists, so none of the callbacks run.
		if (false == Singleton<AcDgEffect>.IsValid) {
			return;
		}
		// The path is the base effect directory plus the enum's name.
		AcDgEffect.InvokeEffect(Singleton<AcDgEffect>.Instance._getEffectResourcePath() + Singleton<AcDgEffect>.Instance._getDirectEffectFileName(aEffectId), aParent, aPosition, aIsLocal, aLocalRotation, aDelayTime, aCallbackStart, aWaitTime, aCallbackFinish);
	}
	#endregion

	#region Optimizing Utility methods
	/// <summary>
	/// These overloads wrap _crtnEmitEffect, with defaults of zero position, unit scale and
	/// identity rotation.
	/// </summary>
	private void _emitEffect(GameObject aPrefab, Transform aTfParent, float aDelay = 0f, System.Action<GameObject> aCallback = null) {
		StartCoroutine(_crtnEmitEffect(aPrefab, aTfParent, Vector3.zero, Vector3.one, Quaternion.identity, aDelay, aCallback));
	}

	private void _emitEffect(GameObject aPrefab, Transform aTfParent, Vector3 aLocalPosition, float aDelay = 0f, System.Action<GameObject> aCallback = null) {
		StartCoroutine(_crtnEmitEffect(aPrefab, aTfParent, aLocalPosition, Vector3.one, Quaternion.identity, aDelay, aCallback));
	}

	private void _emitEffect(GameObject aPrefab, Transform aTfParent, Vector3 aLocalPosition, Quaternion aLocalRotation, float aDelay = 0f, System.Action<GameObject> aCallback = null) {
		StartCoroutine(_crtnEmitEffect(aPrefab, aTfParent, aLocalPosition, Vector3.one, aLocalRotation, aDelay, aCallback));
	}

	/// <summary>
	/// Creates an already-loaded prefab after an optional delay, then sets parent, position, scale
	/// and rotation in one call before the callback sees it.
	/// </summary>
	private IEnumerator _crtnEmitEffect(GameObject aPrefab, Transform aTfParent, Vector3 aLocalPosition, Vector3 aLocaScale, Quaternion aLocalRotation, float aDelay, System.Action<GameObject> aCallback) {
		if (aPrefab == null) {
			yield break;
		}
		
		// A zero or negative delay creates the object in the same frame the coroutine starts.
		if (0 < aDelay) {
			yield return new WaitForSeconds(aDelay);
		}
		
		// Unlike _loadAndPlayEffect, this does not check for a null parent. Parent handling is
		// left to SetTransformParent.
		GameObject go = Instantiate(aPrefab) as GameObject;
		LcUtility.SetTransformParent(go.transform, aTfParent, aLocalPosition, aLocaScale, aLocalRotation);
		if (aCallback != null) {
			aCallback(go);
		}
	}
	
	/// <summary>
	/// WaitForSeconds is used even when aDelay is zero. Parent is the only setting applied.
	/// </summary>
	private IEnumerator _invokePrefab(GameObject aPrefab, Transform aParent, float aDelay) {
		yield return new WaitForSeconds(aDelay);
		GameObject go = Instantiate(aPrefab) as GameObject;
		LcUtility.SetTransformParent(go.transform, aParent);
	}
	
	private IEnumerator _loadAndPlayEffect(string aPrefabName,
	                                       Transform aParent,
	                                       Vector3 aPosition,
	                                       bool aIsLocal,
	                                       Quaternion aLocalRotation,
	                                       float aDelayTime,
	                                       System.Action<GameObject> aCallbackStart,
	                                       float aWaitTime,
	                                       System.Action aCallbackFinish) {
		if (string.IsNullOrEmpty(aPrefabName)) {
			yield break;
		}
		// pfb and isLoading are captured by the loader callback, which is how the load result
		// reaches this coroutine.
		GameObject pfb = null;
		bool isLoading = true;

		// The third argument to Load is false.
		LcAssetBundleLoader.Instance.Load(aPrefabName, aObj => {
			pfb = aObj as GameObject;
			isLoading = false;
		}, false);

		// Polls once per frame until the loader callback runs. If it never runs, this coroutine
		// waits forever.
		while (isLoading) {
			yield return 0;
		}
		
		// A failed load, or an asset that is not a GameObject, ends here. Neither callback runs,
		// unlike the empty-name path in InvokeEffect.
		if (pfb == null) {
			yield break;
		}
		
		// The delay counts from the end of loading, not from the call.
		yield return new WaitForSeconds(aDelayTime);
		
		GameObject go = Instantiate(pfb) as GameObject;
		
		// Without a parent, the object stays at the scene root and aPosition then acts as world or
		// local per aIsLocal.
		if (aParent != null) {
			LcUtility.SetTransformParent(go.transform, aParent);
		}
		
		// Rotation and position are set after parenting, so they are relative to the new parent.
		go.transform.localRotation = aLocalRotation;
		if (aIsLocal) {
			go.transform.localPosition = aPosition;
		} else {
			go.transform.position = aPosition;
		}
		
		if (aCallbackStart != null) {
			aCallbackStart.Invoke(go);
		}
		
		// The finish callback follows the wait but does not destroy the object. Removal is up to
		// the prefab or the start callback.
		if (0f < aWaitTime) {
			yield return new WaitForSeconds(aWaitTime);
		}
		
		// With no wait time, the finish callback runs in the same frame as the start callback.
		if (aCallbackFinish != null) {
			aCallbackFinish.Invoke();
		}
	}
	
	/// <summary>
	/// These three getters cache their directory on first use. An empty result is not cached, so
	/// the lookup repeats until it returns a value.
	/// </summary>
	private string _getEffectResourcePath() {
		if (string.IsNullOrEmpty(m_effectResourcePath)) {
			m_effectResourcePath = AcResourcePathList.GetReourcePath(EResourcePathKey.PATH_D_DG_EFFECT);
		}
		return m_effectResourcePath;
	}
	
	private string _getEffectResourcePathString() {
		if (string.IsNullOrEmpty(m_effectResourcePathString)) {
			m_effectResourcePathString = AcResourcePathList.GetReourcePath(EResourcePathKey.PATH_D_DG_EFFECT_STRING);
		}
		return m_effectResourcePathString;
	}
	
	private string _getEffectResourcePathSkill() {
		if (string.IsNullOrEmpty(m_effectResourcePathSkill)) {
			m_effectResourcePathSkill = AcResourcePathList.GetReourcePath(EResourcePathKey.PATH_D_DG_EFFECT_SKILL);
		}
		return m_effectResourcePathSkill;
	}
	#endregion
}
