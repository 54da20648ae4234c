/*
 * Game options window for quick mode, colour correction, power save and the BGM and SE volumes. On
 * open, each value stored in DataHolderNew.OptionData is passed through its _set method. That
 * method writes the toggle or slider, stores the value back into OptionData, updates the ON/OFF or
 * 0–100 label, and applies the setting to the game or the sound. The UI callbacks send the
 * widget's new value through the same setters, so data, widget and game stay in step. Closing, by
 * button or by Escape/Menu, saves OptionData before closing, and WindowClose gives camera control
 * back.
 */
using UnityEngine;

public class AcDgGuiWindowGameConfig : AcWindowBase<AcDgGuiWindowGameConfig> {

	[SerializeField]
	private TweenAlpha	m_twAlphaBg;
	[SerializeField]
	private UIToggle	m_tglQuiqMode;
	[SerializeField]
	private UIToggle	m_tglColorCorrection;
	[SerializeField]
	private UISlider	m_sliderBgmVolume;
	[SerializeField]
	private UISlider	m_sliderSeVolume;
	[SerializeField]
	private UIToggle	m_tglPowerSave;
	[SerializeField]
	private UILabel		m_lbQuiqMode;
	[SerializeField]
	private UILabel		m_lbColorCorrection;
	[SerializeField]
	private UILabel		m_lbPowerSave;
	[SerializeField]
	private UILabel		m_lbVolumeBgm;
	[SerializeField]
	private UILabel		m_lbVolumeSe;

	/* -----------------------------------------
	 * AcWindowBase methods
	 * ---------------------------------------*/
	public override void WindowOpen() {
		// BG 再生
		AcGameUtility.PlayTweenBeginning( m_twAlphaBg, true );

		// トグルと内部設定
		_setQuiqMode( SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.isQuickMode );
		_setColorCorrection( SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.isColorCorrect );
		_setPowerSave( SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.isPowerSave );

		// サウンド
		_setVolumeBgm( SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.BGMVolume );
		_setVolumeSe( SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.SEVolume );

		// The base open runs only after every widget has been loaded from the stored options.
		base.WindowOpen();
	}

	public override void WindowClose() {
		Singleton<AcDgCamera>.Instance.SetIsGuiMode( false );	// カメラ操作を許可
		AcGameUtility.PlayTweenBeginning( m_twAlphaBg, false );
		base.WindowClose();
	}

	/* -----------------------------------------
	 * MonoBehaviour methods
	 * ---------------------------------------*/
	protected override void Awake() {
		base.Awake();
		// The background tween is disabled so it does not run before WindowOpen starts it.
		m_twAlphaBg.enabled = false;
	}

	void Update() {
		// GetKeyUp reports only the frame the key is released; on Android the back button arrives
		// as Escape.
		bool isPushEsc = Input.GetKeyUp( KeyCode.Escape );
		bool isPushMenu =  Input.GetKeyUp( KeyCode.Menu );
		if( true == isPushEsc || true == isPushMenu ) {
			// OnButtonClose ignores the press unless the window is in Show or Open, so pressing
			// the key again while closing does not save twice.
			OnButtonClose();
		}
	}

	/* -----------------------------------------
	 * private
	 * ---------------------------------------*/
	private string _getOnOffText( bool aIsOn ) {
		return ( aIsOn ) ? "ON" : "OFF";
	}

	private void _setQuiqMode( bool aIsEnable ) {
		// トグル切替、回転速度 データ、テキスト操作
		m_tglQuiqMode.value = aIsEnable;
		// The flag is stored in OptionData before the label and the game controller are updated.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.isQuickMode = aIsEnable;
		m_lbQuiqMode.text = _getOnOffText( aIsEnable );

		// ゲームに反映
		Singleton<AcDgGameController>.Instance.SetIsQuiqMode( aIsEnable );
	}

	private void _setColorCorrection( bool aIsEnable ) {
		// トグル切替、データ、テキスト操作
		m_tglColorCorrection.value = aIsEnable;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.isColorCorrect = aIsEnable;
		// AdaptBlockColor and the skill colour refresh both run after OptionData holds the new
		// flag.
		Singleton<AcDgBlockColorDefine>.Instance.AdaptBlockColor();

		// スキルのブロックの色を変える
		AcDgGuiSkill.RefreshSkillTargetBlockColor();


		m_lbColorCorrection.text = _getOnOffText( aIsEnable );
	}

	private void _setPowerSave( bool aIsEnable ) {
		// トグル切替
		m_tglPowerSave.value = aIsEnable;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.isPowerSave = aIsEnable;
		// ApplyPowerSave runs after the new flag is stored.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.ApplyPowerSave();

		m_lbPowerSave.text = _getOnOffText( aIsEnable );
	}

	private void _setVolumeBgm( float aVolume ) {
		// 値を確定
		m_sliderBgmVolume.value = aVolume;
		// The label shows the volume as a truncated percentage: 0.456 gives "45" and 1.0 gives
		// "100".
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.BGMVolume = aVolume;

		// サウンド
		m_lbVolumeBgm.text = ((int)(aVolume * 100.0f)).ToString();
		Singleton<SoundManager>.Instance.ChangeBgmVolume( aVolume );
	}

	private void _setVolumeSe( float aVolume ) {
		// 値を確定
		m_sliderSeVolume.value = aVolume;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.OptionData.SEVolume = aVolume;

		// サウンド
		m_lbVolumeSe.text = ((int)(aVolume * 100.0f)).ToString();
		Singleton<SoundManager>.Instance.ChangeSeVolume( aVolume );
		// The SE volume also drives the jingle volume; there is no separate jingle setting.
		Singleton<SoundManager>.Instance.ChangeJingleVolume( aVolume );
	}

	/* -----------------------------------------
	 * public
	 * ---------------------------------------*/
	public void OnButtonClose() {
		// Presses outside Show or Open are dropped, which also stops a second save during the
		// close sequence.
		if( m_sequence != ESequence.Show &&
			m_sequence != ESequence.Open ) {
			return;
		}

		// Options are saved before the window starts to close.
		AcSaveData.SaveOption( DataHolderNew.Instance.OptionData );
		WindowClose();
	}

	public void OnToggleQuiqMode() {
		// Each callback reads the widget's current value and sends it through the same setter used
		// when the window opens.
		_setQuiqMode( m_tglQuiqMode.value );
	}

	public void OnToggleColorCorrection() {
		_setColorCorrection( m_tglColorCorrection.value );
	}

	public void OnTogglePowerSave() {
		_setPowerSave( m_tglPowerSave.value );
	}

	public void OnSliderVolumeBgm() {
		_setVolumeBgm( m_sliderBgmVolume.value );
	}

	public void OnSliderVolumeSe() {
		_setVolumeSe( m_sliderSeVolume.value );
	}
} // class AcDgGuiWindowGameConfig
