/*
 * Base for the character-making menu panels. Each panel wires its next and back buttons at Start
 * and fades with the one TweenAlpha required on its object: in over 0.1 s when opened, out over
 * 0.05 s before deactivating when closed. The button handlers ask the AcCharaMakeController
 * singleton which panel this is, so one body of code serves every panel.
 */
using UnityEngine;

/// <summary>
/// キャラメイクのメニューパネル基底.
/// 開始・名付け・最終の三枚が AcCharaMakeController に並び、表示はフェードで出し入れする.
/// 次へ・戻るのボタンはコントローラの並び (開始 → 名付け → 最終) に沿って隣のパネルへ移る.
/// </summary>
[RequireComponent(typeof(TweenAlpha))]
public class AcCharaMakePanelBase : MonoBehaviour
{
	// 次へ
	[SerializeField]
	protected UIButton	m_buttonNext;

	// 戻る
	[SerializeField]
	protected UIButton	m_buttonBack;

	// フェード
	private TweenAlpha	m_tweenFade;

	//=========================================================================
	protected virtual void Awake()
	{
		// Disabling the tween keeps it from playing on its own before a fade is requested.
		m_tweenFade = GetComponent<TweenAlpha>();
		m_tweenFade.enabled = false;
	}

	//-----------------------------------------------
	private void Start()
	{
		if (m_buttonNext != null) { m_buttonNext.onClick.Add(new EventDelegate(OnClickNext)); }
		if (m_buttonBack != null) { m_buttonBack.onClick.Add(new EventDelegate(OnClickBack)); }
		// Runs after the button handlers are added, so subclass setup in onStart sees them in
		// place.
		onStart();
	}

	//-----------------------------------------------
	// 派生クラスの開始処理
	protected virtual void onStart()
	{
	}

	//=========================================================================
	// メニュー開始
	public virtual void StartMenu()
	{
		// The object is activated first because a tween on an inactive object does not run;
		// FinishTween then clears the callback and stops the tween.
		SetActive(true);
		FadeIn(new EventDelegate(FinishTween), 0.1f);
	}

	//-----------------------------------------------
	// メニュー終了
	public virtual void EndMenu()
	{
		FadeOut(new EventDelegate(OnEndFadeOut), 0.05f);
	}

	//-----------------------------------------------
	// 有効無効設定
	public void SetActive(bool aActive)
	{
		gameObject.SetActive(aActive);
	}

	//=========================================================================
	// フェードイン
	protected void FadeIn(EventDelegate aOnFinished, float aDuration)
	{
		PlayFade(0.0f, 1.0f, aOnFinished, aDuration);
	}

	//-----------------------------------------------
	// フェードアウト
	protected void FadeOut(EventDelegate aOnFinished, float aDuration)
	{
		PlayFade(1.0f, 0.0f, aOnFinished, aDuration);
	}

	//-----------------------------------------------
	// フェード停止
	protected void FinishTween()
	{
		m_tweenFade.onFinished.Clear();
		m_tweenFade.enabled = false;
	}

	//-----------------------------------------------
	private void PlayFade(float aFrom, float aTo, EventDelegate aOnFinished, float aDuration)
	{
		// Clearing first drops the previous fade's callback, so an interrupted fade-out cannot
		// later deactivate a panel that is fading in.
		m_tweenFade.onFinished.Clear();
		m_tweenFade.from = aFrom;
		m_tweenFade.to = aTo;
		m_tweenFade.duration = aDuration;
		m_tweenFade.Reset(true);
		m_tweenFade.onFinished.Add(aOnFinished);
		m_tweenFade.PlayForward();
	}

	//-----------------------------------------------
	private void OnEndFadeOut()
	{
		FinishTween();
		SetActive(false);
	}

	//=========================================================================
	// 次へ
	private void OnClickNext()
	{
		AcCharaMakeController controller = Singleton<AcCharaMakeController>.Instance;
		if (controller.PanelStart == this)
		{
			AcUISoundController.PlayOK();
			controller.ChangeNameMenuFromStart();
		}
		else if (controller.PanelName == this)
		{
			// 名前が空、または禁止語を含む場合は進まない
			string name = controller.GetHeroName();
			// An empty or prohibited name keeps the panel in place and plays no OK sound.
			if (name == string.Empty || AcMasterDataProhibitWord.IsMatchWord(name))
			{
				return;
			}
			AcUISoundController.PlayOK();
			controller.ChangeEndMenuFromName();
		}
	}

	//-----------------------------------------------
	// 戻る
	private void OnClickBack()
	{
		AcCharaMakeController controller = Singleton<AcCharaMakeController>.Instance;
		// Only the name panel goes back; on other panels this button does nothing.
		if (controller.PanelName == this)
		{
			controller.ChangeStartMenuMenuFromName();
		}
	}
}
