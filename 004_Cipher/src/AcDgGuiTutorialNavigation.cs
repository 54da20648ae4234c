/*
 * Shows a single tutorial pointer that follows a chosen UI transform. Each static entry point
 * returns quietly when no instance exists; otherwise it forwards a target and a preset scale to
 * _setTargetTransform. That method remembers the target, moves and scales m_goRoot onto it, shows
 * it and replaces the spawned effect. While a target is remembered, Update copies its world
 * position every frame, so the pointer keeps up with a target that moves. Close clears the effect
 * and the target and hides the root, while DeleteEffect removes only the effect and leaves the
 * pointer showing.
 */
using UnityEngine;

public class AcDgGuiTutorialNavigation : Singleton<AcDgGuiTutorialNavigation> {
	[SerializeField]
	private GameObject		m_goRoot;
	[SerializeField]
	private TweenAlpha		m_twAlpha;
	[SerializeField]
	private UIPanel			m_pnlRoot;
	[SerializeField]
	private UISprite		m_spArrow;
	[SerializeField]
	private Transform		m_tfItemWindoOpen;
	[SerializeField]
	private Transform		m_tfSkill;
	[SerializeField]
	private GameObject		m_pfbEffect;
	[SerializeField]
	private Vector3			m_scaleItemBagButton;
	[SerializeField]
	private Vector3			m_scaleItemButton;
	[SerializeField]
	private Vector3			m_scaleSkillButton;

	/* -----------------------------------------
	 * private
	 * ---------------------------------------*/
	private Transform m_currentTransform;
	/// <summary>
	/// The one effect instance this pointer has spawned, or null; _setTargetTransform destroys the
	/// old one before creating a new one, so there is at most one at a time.
	/// </summary>
	private GameObject m_goEffect;

	/* -----------------------------------------
	 * static public
	 * ---------------------------------------*/
	public static void Close() {
		// Static callers need no instance check of their own: with no instance every public static
		// method does nothing.
		if( Singleton<AcDgGuiTutorialNavigation>.IsValid == false ) {
			return;
		}

		// エフェクト破棄
		Singleton<AcDgGuiTutorialNavigation>.Instance._deleteEffect();

		// 位置情報のクリア
		Singleton<AcDgGuiTutorialNavigation>.Instance.m_currentTransform = null;

		// 案内を出さない
		Singleton<AcDgGuiTutorialNavigation>.Instance.m_goRoot.SetActive( false );
	}

	public static void OpenItemButton() {
		if( Singleton<AcDgGuiTutorialNavigation>.IsValid == false ) {
			return;
		}

		// The item bag button takes m_scaleItemBagButton, whereas SetTargetTransform uses
		// m_scaleItemButton for any other item target it is given.
		Singleton<AcDgGuiTutorialNavigation>.Instance._setTargetTransform(
			Singleton<AcDgGuiTutorialNavigation>.Instance.m_tfItemWindoOpen,
			Singleton<AcDgGuiTutorialNavigation>.Instance.m_scaleItemBagButton );
	}

	public static void OpenSkillButton() {
		if( Singleton<AcDgGuiTutorialNavigation>.IsValid == false ) {
			return;
		}

		Singleton<AcDgGuiTutorialNavigation>.Instance._setTargetTransform(
			Singleton<AcDgGuiTutorialNavigation>.Instance.m_tfSkill,
			Singleton<AcDgGuiTutorialNavigation>.Instance.m_scaleSkillButton );
	}

	public static void SetTargetTransform( Transform aTransform ) {
		if( Singleton<AcDgGuiTutorialNavigation>.IsValid == false ) {
			return;
		}

		// A null aTransform ends up hiding the pointer in _setTargetTransform.
		Singleton<AcDgGuiTutorialNavigation>.Instance._setTargetTransform(
			aTransform,
			Singleton<AcDgGuiTutorialNavigation>.Instance.m_scaleItemButton );
	}

	public static void DeleteEffect() {
		if( Singleton<AcDgGuiTutorialNavigation>.IsValid == false ) {
			return;
		}

		Singleton<AcDgGuiTutorialNavigation>.Instance._deleteEffect();
	}

	public static void DestroyGameObject() {
		if( Singleton<AcDgGuiTutorialNavigation>.IsValid == false ) {
			return;
		}

		// The component's GameObject is destroyed without clearing the target or the effect first.
		Object.Destroy( Singleton<AcDgGuiTutorialNavigation>.Instance.gameObject );
	}

	/* -----------------------------------------
	 * MonoBehaviour method
	 * ---------------------------------------*/
	protected override void Awake() {
		base.Awake();

		// 非表示
		m_goRoot.SetActive( false );

		// ナビで使用する Transform
		m_currentTransform = null;

		// エフェクト
		m_goEffect = null;
	}

	void Update() {
		// With no target nothing is moved, so the root stays where it was last placed.
		if( m_currentTransform == null ) {
			return;
		}

		// 毎回チェック( スクロールされる事もあるかも )
		m_goRoot.transform.position = m_currentTransform.position;
	}

	/* -----------------------------------------
	 * private
	 * ---------------------------------------*/
	private void _setTargetTransform( Transform aTf, Vector3 aScale ) {
		// 対象アイテムのポジション取得
		if( aTf == null ) {
			// A null target hides the pointer and returns without changing m_currentTransform or
			// the current effect.
			m_goRoot.SetActive( false );
			return;
		}

		// 使用する Transform 覚える( Update で位置更新 )
		m_currentTransform = aTf;

		// 位置設定
		m_goRoot.transform.position = aTf.position;

		// スケール設定
		m_goRoot.transform.localScale = aScale;

		// 表示
		if( m_goRoot.activeSelf == false ) {
			// After activation the old effect is destroyed and a new one is instantiated. It is
			// placed on the target with SetTransformParent and then reparented under m_goRoot, so
			// it follows the root in Update and is hidden whenever the root is deactivated.
			m_goRoot.SetActive( true );
		}

		// エフェクトを一旦削除
		_deleteEffect();

		// エフェクトを生成設定
		m_goEffect = Instantiate( m_pfbEffect ) as GameObject;
		// 座標設定
		LcUtility.SetTransformParent( m_goEffect.transform, aTf );
		// m_goRoot の子に格納
		m_goEffect.transform.parent = m_goRoot.transform;
	}

	private void _deleteEffect() {
		// Once the effect is gone, further calls do nothing, which is why both Close and
		// _setTargetTransform can call this without checking first.
		if( m_goEffect == null ) {
			return;
		}

		Destroy( m_goEffect );
		m_goEffect = null;
	}
} // class AcDgGuiTutorialNavigation
