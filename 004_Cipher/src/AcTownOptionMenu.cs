using UnityEngine;
using System.Collections;
using Pathfinding.Serialization.JsonFx;
using System.Collections.Generic;
using Pathfinding.Ionic.Zip;
using DataStatus;

/// <summary>
/// オプションメニュー用コンポーネント
/// </summary>
public class AcTownOptionMenu : AcWindowBase< AcTownOptionMenu >
{
	#region MemberVariable

	/// <summary>
	/// スクロールビュー
	/// </summary>
	[SerializeField]
	private UIPanel			m_panelScroll		= null;

	/// <summary>
	/// クイックモードトグル
	/// </summary>
	[SerializeField]
	private UIToggle		m_toggleQuickMode	= null;

	/// <summary>
	/// Shows the localized on or off text for the quick mode toggle; it is refreshed on open and on
	/// each change.
	/// </summary>
	[SerializeField]
	private UILabel			m_labelQuickMode	= null;

	/// <summary>
	/// 色補正モードトグル
	/// </summary>
	[SerializeField]
	private UIToggle		m_toggleColorCorrect = null;

	[SerializeField]
	private UILabel			m_labelColorCorrect = null;

	/// <summary>
	/// BGM音量バー
	/// </summary>
	[SerializeField]
	private UISlider		m_sliderBGMVolume	= null;

	/// <summary>
	/// Shows the BGM volume as a truncated integer percent: slider value 0.75 shows 75, and 0.999
	/// shows 99.
	/// </summary>
	[SerializeField]
	private UILabel			m_labelBGMVolume	= null;

	/// <summary>
	/// SE音量バー
	/// </summary>
	[SerializeField]
	private UISlider		m_sliderSEVolume	= null;

	[SerializeField]
	private UILabel			m_labelSEVolume		= null;

	/// <summary>
	/// 省電力トグル
	/// </summary>
	[SerializeField]
	private UIToggle		m_togglePowerSave	= null;

	[SerializeField]
	private UILabel			m_labelPowerSave	= null;

	/// <summary>
	/// 言語表記用ラベル
	/// </summary>
	[SerializeField]
	private UILabel			m_labelLanguage		= null;

	[SerializeField]
	private UIButton		m_buttonChangeLanguage	= null;

	[SerializeField]
	private UIButton		m_buttonMappingToAccount	= null;
	/// <summary>
	/// Set to the Google icon sprite when the mapping button is offered.
	/// </summary>
	[SerializeField]
	private UISprite		m_spriteGoogleIcon			= null;
	[SerializeField]
	private UILabel			m_labelMaapingToAccount		= null;	
	
	/// <summary>
	/// Shown in place of the mapping button when the login is not guest and achievements are
	/// authenticated, or after mapping succeeds.
	/// </summary>
	[SerializeField]
	private GameObject		m_goGoogleMappingRoot		= null;
	/// <summary>
	/// Hidden in both branches of WindowOpen.
	/// </summary>
	[SerializeField]
	private GameObject		m_goGameCenterMappingRoot	= null;
	[SerializeField]
	private UIButton		m_buttonFacebook			= null;
	/// <summary>
	/// Switches between connect and disconnect text, depending on whether the Facebook manager
	/// reports being online.
	/// </summary>
	[SerializeField]
	private UILabel			m_labelFacebook				= null;

	/// <summary>
	/// お問い合わせボタン
	/// </summary>
	[SerializeField]
	private UIButton		m_buttonInquiry		= null;

	/// <summary>
	/// 利用規約表示ボタン
	/// </summary>
	[SerializeField]
	private UIButton		m_buttonTermsOfService	= null;

	/// <summary>
	/// 特定商取引法に基づく表記ボタン
	/// </summary>
	[SerializeField]
	private UIButton		m_buttonBillingData	= null;

	/// <summary>
	/// 著作権メニュー表示ボタン
	/// </summary>
	[SerializeField]
	private UIButton		m_buttonCopyright	= null;
	
	/// <summary>
	/// Like the legal, fund settlement and random item offer buttons, this is shown only when the
	/// country code is JP.
	/// </summary>
	[SerializeField]
	private UIButton		m_buttonPrivacy		= null;

	[SerializeField]
	private UIButton		m_buttonLegal				= null;
	[SerializeField]
	private UIButton		m_buttonFundSettlementLaw	= null;
	[SerializeField]
	private UIButton		m_buttonRandomItemOffer		= null;

	/// <summary>
	/// A copy is made as a child of this window each time the billing data menu opens, and
	/// destroyed when it closes.
	/// </summary>
	[SerializeField]
	private GameObject		m_prefabBillingDataMenu	= null;

	[SerializeField]
	private GameObject		m_prefabCopyrightMenu	= null;

	[SerializeField]
	private GameObject		m_prefabLanguageMenu	= null;
	

	/// <summary>
	/// 変更されたかどうかのフラグ
	/// </summary>
	private bool			m_isChange			= false;
	/// <summary>
	/// Blocks OnChangeValue while WindowOpen writes saved values into the controls, so loading does
	/// not mark the options as changed or apply them again.
	/// </summary>
	private bool			m_isSetting				= false;

	/// <summary>
	/// True while the account mapping coroutine runs, which makes IsOpenOtherMenu report busy.
	/// </summary>
	private bool			m_isMappingToAccountRunning = false;


	/// <summary>
	/// 特定商取引法に基づく表記メニュー
	/// </summary>
	private AcTownBillingDataMenu	m_BillingDataMenu	= null;

	/// <summary>
	/// 著作権表示メニュー
	/// </summary>
	private AcTownCopyrightMenu		m_CopyrightMenu		= null;

	/// <summary>
	/// 言語表示メニュー
	/// </summary>
	private AcTownLanguageMenu		m_LanguageMenu		= null;

	/// <summary>
	/// True from the start of the Facebook login or logout until its request finishes.
	/// </summary>
	private bool m_isFacebookRunning = false;

	/// <summary>
	/// Localized on and off strings loaded in WindowOpen and reused by OnChangeValue for the toggle
	/// labels.
	/// </summary>
	private string		m_strOn		= string.Empty;
	private string		m_strOff	= string.Empty;

	#endregion

	#region StandardMethod



	/// <summary>
	/// ウィンドウを開く
	/// </summary>
	public override void WindowOpen()
	{
		// 表示項目の更新
		AcOptionData data = SingletonDontDestroyGameObject< DataHolderNew >.Instance.OptionData;
		// Set before the controls are assigned, because assigning a value may fire their onChange
		// callbacks into OnChangeValue.
		m_isSetting = true;
		m_toggleQuickMode.value = data.isQuickMode;
		m_toggleColorCorrect.value = data.isColorCorrect;
		m_sliderBGMVolume.value = data.BGMVolume;
		m_sliderSEVolume.value = data.SEVolume;
		m_togglePowerSave.value = data.isPowerSave;

		m_strOn		= AcGameUtility.ConvertText( "TX_UI_ON" );
		m_strOff	= AcGameUtility.ConvertText( "TX_UI_OFF" );

		m_labelQuickMode.text	= (m_toggleQuickMode.value	? m_strOn : m_strOff);
		m_labelColorCorrect.text= (m_toggleColorCorrect.value	? m_strOn : m_strOff);
		// Slider values are scaled to percent for display, so 0.5 shows as 50.
		m_labelBGMVolume.text	= ((int)(data.BGMVolume * 100)).ToString();
		m_labelSEVolume.text	= ((int)(data.SEVolume * 100)).ToString();
		m_labelPowerSave.text	= (m_togglePowerSave.value	? m_strOn : m_strOff);

		// Offers the Google mapping button when the player is a guest or achievements are not
		// authenticated; otherwise shows the already-mapped root instead.
		if( AcTownDataProxy.GetLoginType() == ELOGIN_TYPE.GUEST ||	AcAchievementManager.IsAuthenticated == false )
		{
			m_spriteGoogleIcon.spriteName = "ui_googleplus00";
			m_buttonMappingToAccount.gameObject.SetActive( true );
			m_labelMaapingToAccount.text = AcGameUtility.ConvertText( "TX_MP_MN_680900" );	//Googleアカウントに紐づける
			m_goGoogleMappingRoot.SetActive( false );
			m_goGameCenterMappingRoot.SetActive( false );
		}
		else
		{
			m_buttonMappingToAccount.gameObject.SetActive( false );
			m_goGoogleMappingRoot.SetActive( true );
			m_goGameCenterMappingRoot.SetActive( false );
		}
		if( SingletonDontDestroyGameObject< AcFacebookManager >.Instance.IsOnline() )
		{
			m_labelFacebook.text = AcGameUtility.ConvertText( "TX_MP_MN_682000" );	//Facebookから切断
		}
		else
		{
			m_labelFacebook.text = AcGameUtility.ConvertText( "TX_MP_MN_681900" );	//Facebookに接続
		}


		// Cleared after loading, so only edits made while the window is open cause a save on
		// close.
		m_isChange = false;
		m_isSetting = false;

		base.WindowOpen();
	}

	/// <summary>
	/// ウィンドウを閉じる
	/// </summary>
	public override void WindowClose()
	{
		// 変更があった場合は設定の保存を行う
		if( m_isChange )
		{
			// 変更を保存
			AcOptionData data = SingletonDontDestroyGameObject< DataHolderNew >.Instance.OptionData;
			// Saved only here, so values changed while the window is open are applied at once but
			// persisted only on close.
			data.Save();
			m_isChange = false;
		}

		base.WindowClose();
	}

	/// <summary>
	/// 開いているかどうかを返す
	/// </summary>
	/// <returns></returns>
	public override bool IsOpen()
	{
		// サブメニューを開いていたらtrueを返す
		if( IsOpenOtherMenu() )
		{
			// Reports open while a sub-menu, mapping or Facebook flow is active, even though this
			// window itself is closed while a sub-menu shows.
			return true;
		}

		return base.IsOpen();
	}
	#endregion

	#region PublicMethod

	/// <summary>
	/// メニューの描画深度を設定する
	/// </summary>
	/// <param name="aDepth">描画深度</param>
	public void SetPanelDepth( int aDepth )
	{
		// The scroll panel sits one above the window panel, and sub-menus go one above the scroll
		// panel: depth 10 gives window 10, scroll 11 and sub-menu 12.
		m_windowTweener.Panel.depth = aDepth;
		m_panelScroll.depth = aDepth + 1;
	}

	/// <summary>
	/// 戻るボタンを押した時の挙動
	/// </summary>
	public void OnClickBackButton()
	{
		// サブメニューを開いていたら閉じる
		if( m_BillingDataMenu != null )
		{
			m_BillingDataMenu.WindowClose();
			return;
		}
		
		if( m_CopyrightMenu != null )
		{
			m_CopyrightMenu.WindowClose();
			return;
		}

		if( m_LanguageMenu != null )
		{
			m_LanguageMenu.WindowClose();
			return;
		}

		// メニューを閉じる
		WindowClose();
	}

	/// <summary>
	/// サブメニューを開いているかどうかを返す
	/// </summary>
	/// <returns></returns>
	public bool IsOpenOtherMenu()
	{
		// Any open sub-menu or running mapping or Facebook flow counts as busy, and each Open and
		// Start method returns early on it.
		if( m_BillingDataMenu != null ||
			m_CopyrightMenu != null ||
			m_LanguageMenu != null ||
			m_isMappingToAccountRunning == true||
			m_isFacebookRunning )
		{
			return true;
		}

		return false;
	}

	#endregion

	#region PrivateMethod 

	/// <summary>
	/// 値が変更された時の挙動
	/// </summary>
	private void OnChangeValue()
	{
		// Ignores the callbacks fired while WindowOpen fills the controls.
		if( m_isSetting )
		{
			return;
		}

		AcOptionData data = SingletonDontDestroyGameObject< DataHolderNew >.Instance.OptionData;

		data.isQuickMode = m_toggleQuickMode.value;
		data.isColorCorrect = m_toggleColorCorrect.value;
		data.BGMVolume = m_sliderBGMVolume.value;
		data.SEVolume = m_sliderSEVolume.value;
		data.isPowerSave = m_togglePowerSave.value;
		// Power saving and sound volume take effect at once, before any save.
		data.ApplyPowerSave();

		m_labelQuickMode.text	= (m_toggleQuickMode.value	? m_strOn : m_strOff);
		m_labelColorCorrect.text= (m_toggleColorCorrect.value	? m_strOn : m_strOff);
		m_labelBGMVolume.text	= ((int)(data.BGMVolume * 100)).ToString();
		m_labelSEVolume.text	= ((int)(data.SEVolume * 100)).ToString();
		m_labelPowerSave.text	= (m_togglePowerSave.value	? m_strOn : m_strOff);

		// サウンドに設定値を適用する
		data.ApplySoundVolume();

		// Marks the options for saving in WindowClose.
		m_isChange = true;
	}

	/// <summary>
	/// 言語表示メニューを開くボタンを押した時の挙動
	/// </summary>
	private void OnClickChangeLanguage()
	{
		OpenLanguageMenu();
	}

	private void OnClickMappingToAccount()
	{
		OpenMappingToAccountMenu();
	}
	
	/// <summary>
	/// お問い合わせ画面を開くボタンを押した時の挙動
	/// </summary>
	private void OnClickInquiry()
	{
		OpenInquiry();
	}

	/// <summary>
	/// プライバシーポリシー画面を開く時の挙動
	/// </summary>
	private void OnClickPrivacy()
	{
		AcHspManager.OpenPrivacyHsp();
	}

	private void OnClickLegal()
	{
		AcHspManager.OpenLegalHsp();
	}

	private void OnClickFundSettlementLaw()
	{
		AcHspManager.OpenFundSettlementLawHsp();
	}

	private void OnClickRandomItemOffer()
	{
		AcHspManager.OpenRandomItemOfferHsp();
	}
	private void OnClickTermsOfService()
	{
		AcHspManager.OpenTermsHsp();
	}

	/// <summary>
	/// 特定商取引法に基づく表記ボタンを押した時の挙動
	/// </summary>
	private void OnClickBillingData()
	{
		OpenBillingDataMenu();
	}

	/// <summary>
	/// 著作権表示ボタンを押した時の挙動
	/// </summary>
	private void OnClickCopyright()
	{
		OpenCopyrightMenu();
	}

	private void OnClickFacebook()
	{
		StartFacebookConnect();
	}


	/// <summary>
	/// アカウントに紐づけ画面を開く
	/// </summary>
	protected void OpenMappingToAccountMenu()
	{
		if( IsOpenOtherMenu() )
		{
			return;
		}

		// The mapping flow asks for confirmation, maps to a Google account if not yet logged in,
		// authenticates achievements, then shows the result.
		StartCoroutine( StateOpenMappingToAccountMenu() );
	}
	

	private IEnumerator StateOpenMappingToAccountMenu()
	{
		m_isMappingToAccountRunning = true;

		bool							result = false;
		bool							isEnd = false;
		string							title = AcGameUtility.ConvertText( "TX_HSP_MAPPING_NOTICE_TITLE" );
		string							text = AcGameUtility.ConvertText( "TX_HSP_MAPPING_NOTICE_TEXT" );
		System.Action< bool >			call = ( aResult ) => { result = aResult; isEnd = true; };
		// The callback stores the answer and sets isEnd, and the loop below checks it once per
		// frame.
		Singleton< AcYesNoWindow >.Instance.OpenYesNo( title , text , call );
		while( isEnd == false )
		{
			yield return null;
		}

		if( result == false )
		{
			// Declining clears the busy flag and ends without any mapping request.
			m_isMappingToAccountRunning = false;
			yield break;
		}

		// Starts as SUCCESS so that, when already logged in, the mapping request is skipped and
		// authentication runs directly.
		EHspMappingResult mapping_result = EHspMappingResult.SUCCESS;
		if( AcHspManager.IsIdpLogined() == false)
		{
			isEnd = false;
			System.Action< EHspMappingResult >			call1 = ( aResult ) => { mapping_result = aResult; isEnd = true; };
			AcHspManager.RequestMappingToGoogleAccount( true , call1 );

			while( isEnd == false )
			{
				yield return null;
			}
		}

		if( mapping_result == EHspMappingResult.SUCCESS )
		{
			isEnd = false;
			bool ret = false;
			System.Action< bool >	    call2 = ( r ) => { ret = r; isEnd = true; };
			AcAchievementManager.Authenticate(call2);	
			while( isEnd == false )
			{
				yield return null;
			}
			// A failed authentication is turned into CANCELED, which shows no dialog.
			if( ret == false )
			{
				mapping_result = EHspMappingResult.CANCELED;
			}
		}

		if( mapping_result == EHspMappingResult.SUCCESS )
		{
			// On success the mapping button is replaced by the mapped root, and the login type is
			// set to GOOGLE before the notice is shown.
			m_buttonMappingToAccount.gameObject.SetActive( false );
			AcTownDataProxy.SetLoginType( ELOGIN_TYPE.GOOGLE );
			m_goGoogleMappingRoot.SetActive( true );

			string		title1 = AcGameUtility.ConvertText( "TX_HSP_MAPPING_SUCCESS_TITLE" );
			string		text1 = AcGameUtility.ConvertText( "TX_HSP_MAPPING_SUCCESS_TEXT" );
			isEnd = false;
			System.Action< bool >			call2 = ( aResult ) => { isEnd = true; };
			Singleton< AcYesNoWindow >.Instance.OpenYesOnly( title1 , text1 , call2 );
			while( isEnd == false )
			{
				yield return null;
			}

			AcAdEffectMeasure.SetResultsPointMappingToAccount();
		}
		else	if( mapping_result == EHspMappingResult.ERROR )
		{
			// Only ERROR shows a dialog; CANCELED goes straight to clearing the flag.
			string	title1 = AcGameUtility.ConvertText( "TX_HSP_MAPPING_ERROR_TITLE" );
			string	text1 = AcGameUtility.ConvertText( "TX_HSP_MAPPING_ERROR_TEXT" );
			isEnd = false;
			System.Action< bool >			call2 = ( aResult ) => { isEnd = true; };
			Singleton< AcYesNoWindow >.Instance.OpenYesOnly( title1 , text1 , call2 );

			while( isEnd == false )
			{
				yield return null;
			}
		}

		// Cleared last, so the window stays busy until every dialog has closed.
		m_isMappingToAccountRunning = false;
	}


	/// <summary>
	/// 特定商取引法に基づく表記メニューを開く
	/// </summary>
	protected void OpenBillingDataMenu()
	{
		if( IsOpenOtherMenu() )
		{
			return;
		}

		StartCoroutine( StateOpenBillingDataMenu() );
	}

	/// <summary>
	/// 特定商取引法に基づく表記メニューを開く
	/// </summary>
	/// <returns></returns>
	private IEnumerator StateOpenBillingDataMenu()
	{
		// Runs only when no billing data menu exists.
		if( m_BillingDataMenu != null )
		{
			yield break;
		}

		// The field is set before closing, so IsOpenOtherMenu reports busy during the whole
		// transition.
		m_BillingDataMenu = CreateBillingDataMenu();
		// Closing here also saves any pending option changes.
		WindowClose();

		// Uses base.IsOpen because the overridden IsOpen returns true while m_BillingDataMenu is
		// set, so this loop would never end.
		while( base.IsOpen() )
		{
			yield return null;
		}
		m_BillingDataMenu.WindowOpen();

		while( m_BillingDataMenu.IsOpen() )
		{
			yield return null;
		}

		// The field is cleared so that IsOpenOtherMenu stops reporting busy before this window
		// reopens.
		Destroy( m_BillingDataMenu.gameObject );
		m_BillingDataMenu = null;

		// base.WindowOpen reopens the window without the control refresh done by this class's
		// WindowOpen.
		base.WindowOpen();
	}

	/// <summary>
	/// 特定商取引法に基づく表記メニューを作成する
	/// </summary>
	/// <returns>特定商取引法に基づく表記メニュー</returns>
	private AcTownBillingDataMenu CreateBillingDataMenu()
	{
		// Returns null if the copy cannot be made; callers use the result without a check.
		GameObject		obj = Instantiate( m_prefabBillingDataMenu ) as GameObject;
		if( obj == null )
		{
			return null;
		}

		Transform		t = obj.transform;
		// Parents the menu to this window and resets its transform so it sits at this window's
		// origin with unit scale.
		t.parent = transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;

		AcTownBillingDataMenu	menu = obj.GetComponent< AcTownBillingDataMenu >();
		// A prefab without the menu component is destroyed and yields null.
		if( menu == null )
		{
			Destroy( obj );
			return null;
		}

		// Draws the sub-menu above the scroll panel.
		if( m_panelScroll != null )
		{
			menu.SetPanelDepth( m_panelScroll.depth + 1 );
		}

		return menu;
	}

	/// <summary>
	/// 著作権表示メニューを開く
	/// </summary>
	protected void OpenCopyrightMenu()
	{
		if( IsOpenOtherMenu() )
		{
			return;
		}

		StartCoroutine( StateOpenCopyrightMenu() );
	}
	
	/// <summary>
	/// 著作権表示メニューを開く
	/// </summary>
	/// <returns></returns>
	private IEnumerator StateOpenCopyrightMenu()
	{
		if( m_CopyrightMenu != null )
		{
			yield break;
		}

		m_CopyrightMenu = CreateCopyrightMenu();
		WindowClose();

		while( base.IsOpen() )
		{
			yield return null;
		}
		m_CopyrightMenu.WindowOpen();

		while( m_CopyrightMenu.IsOpen() )
		{
			yield return null;
		}

		Destroy( m_CopyrightMenu.gameObject );
		m_CopyrightMenu = null;

		base.WindowOpen();
	}
	
	/// <summary>
	/// 著作権表示メニューを作成する
	/// </summary>
	/// <returns>著作権表示メニュー</returns>
	private AcTownCopyrightMenu CreateCopyrightMenu()
	{
		GameObject		obj = Instantiate( m_prefabCopyrightMenu ) as GameObject;
		if( obj == null )
		{
			return null;
		}

		Transform		t = obj.transform;
		t.parent = transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;

		AcTownCopyrightMenu	menu = obj.GetComponent< AcTownCopyrightMenu >();
		if( menu == null )
		{
			Destroy( obj );
			return null;
		}

		if( m_panelScroll != null )
		{
			menu.SetPanelDepth( m_panelScroll.depth + 1 );
		}

		return menu;
	}

	/// <summary>
	/// 言語表示メニューを開く
	/// </summary>
	protected void OpenLanguageMenu()
	{
		if( IsOpenOtherMenu() )
		{
			return;
		}

		StartCoroutine( StateOpenLanguageMenu() );
	}
	
	/// <summary>
	/// 言語表示メニューを開く
	/// </summary>
	/// <returns></returns>
	private IEnumerator StateOpenLanguageMenu()
	{
		// Same sequence as StateOpenBillingDataMenu, using the language menu.
		if( m_LanguageMenu != null )
		{
			yield break;
		}

		m_LanguageMenu = CreateLanguageMenu();
		WindowClose();

		while( base.IsOpen() )
		{
			yield return null;
		}
		m_LanguageMenu.WindowOpen();

		while( m_LanguageMenu.IsOpen() )
		{
			yield return null;
		}

		Destroy( m_LanguageMenu.gameObject );
		m_LanguageMenu = null;

		base.WindowOpen();
	}

	/// <summary>
	/// 言語表示メニューを作成する
	/// </summary>
	/// <returns>言語表示メニュー</returns>
	private AcTownLanguageMenu CreateLanguageMenu()
	{
		// Same construction as CreateBillingDataMenu, from the language prefab.
		GameObject		obj = Instantiate( m_prefabLanguageMenu ) as GameObject;
		if( obj == null )
		{
			return null;
		}

		Transform		t = obj.transform;
		t.parent = transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;

		AcTownLanguageMenu	menu = obj.GetComponent< AcTownLanguageMenu >();
		if( menu == null )
		{
			Destroy( obj );
			return null;
		}

		if( m_panelScroll != null )
		{
			menu.SetPanelDepth( m_panelScroll.depth + 1 );
		}

		return menu;
	}

	/// <summary>
	/// お問い合わせ画面を開く
	/// </summary>
	protected void OpenInquiry()
	{
		if( IsOpenOtherMenu() )
		{
			return;
		}

		// Opens the inquiry mail with the user's help id.
		AcGameUtility.OpenInquiryMail( SingletonDontDestroyGameObject< DataHolderNew >.Instance.UserData.HelpId );
	}

	protected void StartFacebookConnect()
	{
		if( IsOpenOtherMenu() )
		{
			return;
		}

		// Starts only when the Facebook manager has no request in progress.
		if( SingletonDontDestroyGameObject< AcFacebookManager >.Instance.IsRequestFinished() )
		{
			StartCoroutine( StateFacebookConnect() );
		}
	}
	
	private IEnumerator StateFacebookConnect()
	{
		m_isFacebookRunning = true;
		// The activity indicator stays up until the request finishes and is ended before the flag
		// is cleared.
		AcIndicatorBase< AcActivityIndicator >.Begin();
		// Logs out when online and logs in otherwise, so the same button toggles the connection.
		if( SingletonDontDestroyGameObject< AcFacebookManager >.Instance.IsOnline() )
		{
			SingletonDontDestroyGameObject< AcFacebookManager >.Instance.Logout();
		}
		else
		{
			SingletonDontDestroyGameObject< AcFacebookManager >.Instance.Login();
		}
		// Checks once per frame until the login or logout request finishes.
		while( SingletonDontDestroyGameObject< AcFacebookManager >.Instance.IsRequestFinished() == false )
		{
			yield return null;
		}
		// Sets the label from the state after the request, not from the action taken, so a failed
		// login still shows connect.
		if( SingletonDontDestroyGameObject< AcFacebookManager >.Instance.IsOnline() )
		{
			m_labelFacebook.text = AcGameUtility.ConvertText( "TX_MP_MN_682000" );	//Facebookから切断
		}
		else
		{
			m_labelFacebook.text = AcGameUtility.ConvertText( "TX_MP_MN_681900" );	//Facebookに接続
		}
		AcIndicatorBase< AcActivityIndicator >.End();
		m_isFacebookRunning = false;
	}

	#endregion

	#region UnityMethod

	protected override void Awake()
	{
		// Callbacks are registered once here, and each control change routes to OnChangeValue.
		base.Awake();

		// コールバック設定
		m_toggleQuickMode.onChange.Add( new EventDelegate( OnChangeValue ) );
		m_toggleColorCorrect.onChange.Add( new EventDelegate( OnChangeValue ) );
		m_sliderBGMVolume.onChange.Add( new EventDelegate( OnChangeValue ) );
		m_sliderSEVolume.onChange.Add( new EventDelegate( OnChangeValue ) );
		m_togglePowerSave.onChange.Add( new EventDelegate( OnChangeValue ) );
		m_buttonChangeLanguage.onClick.Add(new EventDelegate( OnClickChangeLanguage ) );
		m_buttonMappingToAccount.onClick.Add( new EventDelegate( OnClickMappingToAccount ) );
		m_buttonInquiry.onClick.Add( new EventDelegate( OnClickInquiry ) );
		m_buttonPrivacy.onClick.Add( new EventDelegate( OnClickPrivacy ) );
		m_buttonLegal.onClick.Add(new EventDelegate( OnClickLegal ) );
		m_buttonFundSettlementLaw.onClick.Add( new EventDelegate( OnClickFundSettlementLaw ) );
		m_buttonRandomItemOffer.onClick.Add( new EventDelegate( OnClickRandomItemOffer ) );
		m_buttonTermsOfService.onClick.Add( new EventDelegate( OnClickTermsOfService ) );
		m_buttonBillingData.onClick.Add( new EventDelegate( OnClickBillingData ) );
		m_buttonCopyright.onClick.Add( new EventDelegate( OnClickCopyright ) );
		m_buttonFacebook.onClick.Add( new EventDelegate( OnClickFacebook ) );

		// Only the JP country code shows these four buttons; any other code hides them.
		if( AcHspManager.GetCountryCode() == "JP" )
		{
			m_buttonPrivacy.gameObject.SetActive( true );
			m_buttonLegal.gameObject.SetActive( true );
			m_buttonFundSettlementLaw.gameObject.SetActive( true );
			m_buttonRandomItemOffer.gameObject.SetActive( true );
		}
		else
		{
			m_buttonPrivacy.gameObject.SetActive( false );
			m_buttonLegal.gameObject.SetActive( false );
			m_buttonFundSettlementLaw.gameObject.SetActive( false );
			m_buttonRandomItemOffer.gameObject.SetActive( false );
		}

	}

	/// <summary>
	/// 透過の設定
	/// </summary>
	private void Update()
	{
		// Copies the window panel's alpha to the scroll panel each frame, so the scroll content
		// fades in step with the window.
		m_panelScroll.alpha = m_windowTweener.Panel.alpha;
	}

	#endregion
}
