/*
 * Breakable pot on the map with a result label in the UI layer. Start waits for the linked model,
 * moves the UI root under the hero name container and primes the animation for one frame. Only
 * then does it clear m_isStartBreak, which starts true so taps are ignored until setup ends. A
 * completed tap in stage select mode sends a destroy-pot request and plays the break effects. It
 * then waits for the matching reply, shows and applies the reward, waits for animation, particles
 * and tweens, and destroys the pot; OnDestroy drops the network callback and the reparented UI
 * root.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;

public class AcMapVase : MonoBehaviour {

	//--------------------------------------------------
	// セットアップ.
	[SerializeField]
	private Transform m_transUIRoot = null;

	[SerializeField]
	private UILabel m_labelResult = null;

	[SerializeField]
	private Vector3 m_offsetUI = Vector3.zero;

	[SerializeField]
	private UIPanel m_dummyPanel = null;

	//--------------------------------------------------
	// 定数＆構造体＆列挙型.
	
	//--------------------------------------------------
	// クラス＆デリゲート.
	
	//--------------------------------------------------
	// メンバ変数.

	private Transform m_Trans = null;
	private Animation m_Anim = null;
	private ParticleSystem m_Particle = null;
	private UITweener[] m_tweenerList = null;
	/// <summary>
	/// Filled by OnDestroyPotCallback; the break coroutine polls until it is non-null.
	/// </summary>
	private AcReceiveHeader m_destroyPotHeader = null;
	private S2C_DestroyPot m_destroyPotData = null;
	/// <summary>
	/// Id of the request this pot sent; replies with another id belong to other pots.
	/// </summary>
	private uint m_requestId = 0;
	
	private bool m_isTouchDown = false;
	private bool m_isStartBreak = true;
	
	//--------------------------------------------------
	// publicメソッド.

	public void StartBreak() {
		if (m_isStartBreak)
			return;
		// Set before the coroutine starts so a second tap can't start another request.
		m_isStartBreak = true;
		StartCoroutine(StateStartBreak());
	}
	
	/// <summary>
	/// StateStartBreak.
	/// </summary>
	private IEnumerator StateStartBreak() {
		// Clearing the header makes the wait below block until this request's reply arrives.
		m_destroyPotHeader = null;

		{
			m_requestId = AcNetworkManager.RequestNetworkDestroyPot(null);
			
			m_Anim.Play();
			m_Particle.Play();
			
			while( m_destroyPotHeader == null ) {
				yield return null;
			}

			if( m_destroyPotHeader.Header.result_code == ResultCode.SUCCESS ) {
				// Only one reward is shown, checked in the order gem, gold, stamina; a reply with
				// none of them clears the label.
				if( m_destroyPotData.get_gem > 0 ) {
					m_labelResult.text = string.Format("丏x{0}", m_destroyPotData.get_gem);
					
					Singleton<AcMapController>.Instance.Sound.PlaySEGetStaminaFromPot();
				} else if( m_destroyPotData.get_gold > 0 ) {
					m_labelResult.text = string.Format("丒x{0}", m_destroyPotData.get_gold);
					
					Singleton<AcMapController>.Instance.Sound.PlaySEGetGoldFromPot();
				} else if( m_destroyPotData.get_stamina > 0 ) {
					m_labelResult.text = string.Format("乀x{0}", m_destroyPotData.get_stamina);

					Singleton<AcMapController>.Instance.Sound.PlaySEGetStaminaFromPot();
				} else {
					m_labelResult.text = string.Empty;
				}

				AcMapDataProxy.ApplyVaseReward(m_destroyPotData);

				if (m_destroyPotData.update_daily_mission != null)
				{
					Singleton<AcMapController>.Instance.RequestDailyResult(m_destroyPotData.update_daily_mission);
				}
			} else {
				m_labelResult.text = string.Empty;
			}

			foreach (UITweener tween in m_tweenerList)
			{
				tween.enabled = true;
				tween.PlayForward();
			}

			while( m_Anim.isPlaying ) {
				yield return null;
			} 
			while( m_Particle.isPlaying ) {
				yield return null;
			}
			// Waits on each tween in turn until it is almost fully played.
			foreach (UITweener tween in m_tweenerList)
			{
				while( tween.tweenFactor < 0.99f ) {
					yield return null;
				}
			}
		}

		GameObject.Destroy(gameObject);
	}
	
	//--------------------------------------------------
	// privateメソッド.

	private void Awake() {
		AcNetworkManager.RegistNetworkCallbackDestroyPot(OnDestroyPotCallback);

	}

	private void OnDestroy() {
		AcNetworkManager.UnregistNetworkCallbackDestroyPot(OnDestroyPotCallback);

		if( m_transUIRoot != null ) {
			// The UI root was reparented away from the pot in Start, so it is not destroyed along
			// with the pot otherwise.
			Destroy(m_transUIRoot.gameObject);
		}
	}

	private IEnumerator Start () {

		m_Trans = transform;

		// モデルの初期化待ち.
		LcLinkModel model = GetComponent<LcLinkModel>();
		// The animation and particle lookups below need the instanced model.
		while( model.InstancedGameObject == null ) {
			yield return null;
		}

		m_tweenerList = GetComponentsInChildren<UITweener>();

		m_transUIRoot.parent = Singleton<AcMapController>.Instance.HeroNameContainer.transform;
		m_transUIRoot.localPosition = Vector3.zero;
		m_transUIRoot.localRotation = Quaternion.identity;
		m_transUIRoot.localScale = Vector3.one;
		m_labelResult.ParentHasChanged();
		
		Destroy(m_dummyPanel);
		m_dummyPanel = null;

		// アニメーション＆パーティクル設定.
		m_Anim = model.InstancedGameObject.GetComponentInChildren<Animation>();
		m_Particle = model.InstancedGameObject.GetComponentInChildren<ParticleSystem>();

		m_Anim.Rewind();
		m_Anim.Play();
		// 次の更新まで再生する.
		yield return null;
		// Stopping both keeps the pot idle until StateStartBreak plays them again.
		m_Anim.Stop();
		m_Particle.Stop();

		m_isStartBreak = false;
	}

	private void LateUpdate() {
		// カメラと向き合うように処理.
		if( m_Trans != null ) {
			m_Trans.localRotation = Singleton<AcMapController>.Instance.BillboardRot;
		}

		if( m_transUIRoot != null ) {
			Camera mainCam = Singleton<AcMapController>.Instance.Camera.camera;
			Camera uiCam = Singleton<AcMapController>.Instance.UICamera;
			Vector3 uiPos = LcUtility.ConvertOtherCameraPosition(transform.position + m_offsetUI, mainCam, uiCam);
			uiPos.z = 0.0f;
			m_transUIRoot.position = uiPos;
		}
	}

	private ENetworkReceiveCallbackResult OnDestroyPotCallback(AcReceiveHeader aHeader, S2C_DestroyPot aData) {
		
		// Replies for other requests are left untouched; before any request m_requestId is 0.
		if( aHeader.RequestId != m_requestId ) {
			return ENetworkReceiveCallbackResult.SUCCESS;
		}

		m_destroyPotHeader = aHeader;
		m_destroyPotData = aData;

		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	
	private void OnMouseDown() {
		m_isTouchDown = true;
	}

	private void OnMouseExit() {
		m_isTouchDown = false;
	}

	private void OnMouseUp() {
		// A break needs the press to start on the pot and the pointer not to leave it before
		// release.
		if( !m_isStartBreak && Singleton<AcMapController>.Instance.IsStageSelectMode() && m_isTouchDown ) {
			StartBreak();
		}
		m_isTouchDown = false;
	}
}
