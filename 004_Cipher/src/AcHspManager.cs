/*
 * Exposes HSP login and logout, account information, URL opening, migration-code screens and
 * account mapping as static methods backed by one scene component. Awake stores that component in
 * Instance and forwards it, along with Start, Update, pause and destroy, to the static
 * AcHspManagerImpl, which does the actual work. Many entry points first check Instance. When no
 * component has woken yet, they return an empty string or false, or report EHspMappingResult.ERROR
 * to the callback, instead of reaching the implementation. Login, logout, the status queries and
 * the URL openers forward without that check.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

/// @file AcHspHander.cs
/// <summary>
/// HSPに対する基礎処理
/// </summary>
/// <remarks>
/// HSPに対する基礎処理
/// 	HSP認証画面の表示/非表示
/// 	HSPからのアカウント情報取得
/// </remarks>
public class AcHspManager : MonoBehaviour
{
    /// <summary>
    /// Inspector switch, true by default. It is read only by IsUseHsp and DebugLogout, and setting
    /// it to false makes DebugLogout do nothing.
    /// </summary>
    [SerializeField]
    private bool m_useHsp = true;

    /// <summary>
    /// Set by Awake to the most recently woken component and null before that, which is what the
    /// guards below test. The private setter means only Awake changes it.
    /// </summary>
    public static AcHspManager Instance { get; private set; }

    /// <summary>
    /// Hspを使用するかどうか
    /// </summary>
    /// <returns></returns>
    public static bool IsUseHsp()
    {
        // Requires Awake to have run: with no component, Instance is null and this line throws
        // instead of returning false.
        return Instance.m_useHsp;
    }

    /// <summary>
    /// HSPが本番IDを参照しているかどうか
    /// </summary>
    /// <returns></returns>
    public static bool IsReleaseHsp()
    {
        // True only when the name of HSPConfiguration.LaunchingZone begins with REAL. IndexOf
        // gives 0 only for a match at the start, so a name with REAL later (index above 0) or not
        // at all (-1) yields false.
        return (HSPConfiguration.LaunchingZone.ToString().IndexOf("REAL") == 0)? true:false;
    }

    /// <summary>
    /// HspManagerのImplがインスタンス化されているかどうか
    /// </summary>
    /// <returns></returns>
    public static bool IsHspInstanced()
    {
        // Asks the implementation rather than Instance, so the answer does not depend on whether
        // this component has woken.
        return AcHspManagerImpl.IsHspInstanced();
    }

    #region インターフェイス(ゲスト,Google,サインイン完了)
    /// <summary>
    /// HSPログイン(ゲスト)...（初期化 + ログイン）
    /// </summary>
    public static void LoginGuest()
    {
        // Forwards without checking Instance; the initialization and login sequence lives entirely
        // in AcHspManagerImpl.
        AcHspManagerImpl.StartInitializeGuest();
    }

    /// <summary>
    /// HSPログイン(Google)...（初期化 + ログイン）
    /// </summary>
    public static void LoginGoogle()
    {
        AcHspManagerImpl.StartInitializeGoogle();
    }

    /// <summary>
    /// HSPログアウト
    /// </summary>
    public static void Logout()
    {
        AcHspManagerImpl.StartLogout();
    }

	/// <summary>
	/// Exits the login.
	/// </summary>
	/// <param name="result">Result.</param>
	/// <param name="isPlayable">If set to <c>true</c> is playable.</param>
    public static void ExitLogin(HSPResult result, bool isPlayable)
    {
        // Passes the SDK result and the playable flag through unchanged.
        AcHspManagerImpl.ExitLogin(result, isPlayable);
    }
    /// <summary>
    /// Exits the logout.
    /// </summary>
    public static void ExitLogout(HSPResult result)
    {
        AcHspManagerImpl.ExitLogout(result);
    }

    /// <summary>
    /// HSPのサインイン完了待ちか
    /// </summary>
    /// <returns></returns>
    public static bool IsLogined()
    {
        return AcHspManagerImpl.IsLogined();
    }

    /// <summary>
    /// HSPのサスペンド状態か
    /// </summary>
    /// <returns></returns>
    public static bool IsSuspend()
    {
        return AcHspManagerImpl.IsSuspend();
    }

    /// <summary>
    /// 年齢アラートを表示する。
    /// </summary>
    /// <param name="aCallback">コールバック</param>
    /// <returns>表示可否</returns>
    public static bool AlertViewWithAgeRequirement(Action<bool> aCallback)
    {
        LcLogger.Debug("##### AcHspManager.AlertViewWithAgeRequirement() start");
        // The call is logged before forwarding; the return value and whether aCallback runs are
        // decided by the implementation.
        return AcHspManagerImpl.AlertViewWithAgeRequirement(aCallback);
    }
    #endregion


    #region インターフェイス(会員事項表示系)

    /// <summary>
    /// HSPへの利用規約に遷移する
    /// </summary>
    public static void OpenTermsHsp()
    {      
		// Each Open...Hsp method looks up its link in master text by key and hands it to OpenUrl,
		// so changing a destination means changing the text entry, not this code.
		string url = AcMasterDataText.GetText( "TX_URL_FIRST_TERM" );
        OpenUrl( url );
    }

    /// <summary>
    /// HSPへのプライバシーに遷移する
    /// </summary>
    public static void OpenPrivacyHsp()
    {
        string url = AcMasterDataText.GetText("TX_URL_IPS");
        OpenUrl(url);
    }

    /// <summary>
    /// 外部誘導画面へ遷移する
    /// </summary>
    public static void OpenLegalHsp()
    {
        string url = AcMasterDataText.GetText("TX_URL_LEGAL");
        OpenUrl(url);
    }

    /// <summary>
    /// 外部誘導画面へ遷移する
    /// </summary>
    public static void OpenFundSettlementLawHsp()
    {
        string url = AcMasterDataText.GetText("TX_URL_FUND_SETTLEMENT_LAW");
        OpenUrl(url);
    }

    /// <summary>
    /// IFRAME「ランダムアイテムオッズの表示」を開く
    /// </summary>
    public static void OpenRandomItemOfferHsp()
    {
        string url = AcMasterDataText.GetText("TX_URL_RANDOM_ITEM_OFFER");
        OpenUrl(url);
    }

    /// <summary>
    /// LinkBannerのリンク先URLを開く
    /// </summary>
    public static void OpenUrl(string aUrl)
    {
        // Single exit for every URL opener here; aUrl is forwarded with no null or empty check.
        AcHspManagerImpl.OpenURL(aUrl);
    }

    #endregion

    #region インターフェイス(IDPアカウント情報取得系)

    /// <summary>
    /// アカウント情報取得
    /// </summary>
    /// <returns>hspId</returns>
    public static string GetMemberNo()
    {
        // Without a component, the account getters return string.Empty rather than null, so
        // callers can test them with string.IsNullOrEmpty.
        if (Instance == null)
        {
            return string.Empty;
        }
        return AcHspManagerImpl.GetMemberNo();
    }

    /// <summary>
    /// チケット取得
    /// </summary>
    /// <returns></returns>
    public static string GetTicket()
    {
        if (Instance == null)
        {
            return string.Empty;
        }
        return AcHspManagerImpl.GetTicket();
    }

    /// <summary>
    /// 国コード取得
    /// </summary>
    /// <returns></returns>
    public static string GetCountryCode()
    {
        if (Instance == null)
        {
            return string.Empty;
        }
        return AcHspManagerImpl.GetCountryCode();
    }

    /// <summary>
    /// 言語コード取得
    /// </summary>
    /// <returns></returns>
    public static string GetLanguageCode()
    {
        if (Instance == null)
        {
            return string.Empty;
        }
        return AcHspManagerImpl.GetLanguageCode();
    }

    #endregion

    #region インターフェイス(引き継ぎコード系)

    /// <summary>
    /// 引き継ぎコード発行画面を開く
    /// </summary>
    public static void OpenDisplayMovingCode()
    {
        // Does nothing when no component exists, so no migration-code screen appears.
        if (Instance == null)
        {
            return;
        }
        AcHspManagerImpl.OpenDisplayMovingCode();
    }

    /// <summary>
    /// 引き継ぎコード入力画面を開く
    /// </summary>
    public static void OpenInputMovingCode()
    {
        if (Instance == null)
        {
            return;
        }
        AcHspManagerImpl.OpenInputMovingCode();
    }

    #endregion

    #region インターフェイス(IDPへ提出完了系の取得)

    /// <summary>
    /// 利用規約関連をIDPへ提出した結果が返ってきた際に、呼ばれる
    /// </summary>
    public static void OnResultFirstTermsHsp(HSPUtil.HSPJogaResult resultStatus)
    {
        // Two overloads accept either the SDK's HSPJogaResult or a plain bool; both skip
        // forwarding when Instance is null.
        if (Instance == null)
        {
            return;
        }
		AcHspManagerImpl.OnResultFirstTermsHsp (resultStatus);
    }

    /// <summary>
    /// 利用規約関連をIDPへ提出した結果が返ってきた際に、呼ばれる
    /// </summary>
    public static void OnResultFirstTermsHsp(bool resultStatus)
    {
        if (Instance == null)
        {
            return;
        }
        AcHspManagerImpl.OnResultFirstTermsHsp(resultStatus);
    }

    #endregion

    #region インターフェイス(アカウント連携系)

    public static bool IsMappingAccountCanceled()
    {
        // Reports false, meaning not canceled, when there is no component.
        if (Instance == null)
        {
            return false;
        }
        return AcHspManagerImpl.IsMappingAccountCanceled();
    }

    public static void RequestMappingToGoogleAccount(bool isOverride, Action<EHspMappingResult> aCallback)
    {
        if (Instance == null)
        {
            // With no component, the callback still runs at once and synchronously with ERROR, so
            // a caller waiting on it gets an answer; a null callback is tolerated.
            if (aCallback != null)
            {
                aCallback(EHspMappingResult.ERROR);
            }
            return;
        }
        AcHspManagerImpl.RequestMappingToGoogleAccount(isOverride, aCallback);
    }

    public static void RequestMappingToGameCenterAccount(bool isOverride, Action<EHspMappingResult> aCallback)
    {
        if (Instance == null)
        {
            if (aCallback != null)
            {
                aCallback(EHspMappingResult.ERROR);
            }
            return;
        }
        AcHspManagerImpl.RequestMappingToGameCenterAccount(isOverride, aCallback);
    }

    /// <summary>
    /// ゲストアカウントへBind。今ログインしているゲストアカウントそのものにBind。
    /// </summary>
    /// <param name="aCallback"></param>
    public static void RequestMappingToGuestAccount(Action<EHspMappingResult> aCallback)
    {
        if (Instance == null)
        {
            if (aCallback != null)
            {
                aCallback(EHspMappingResult.ERROR);
            }
            return;
        }
        AcHspManagerImpl.RequestMappingToGuestAccount(aCallback);
    }

    public static void OnResultMappingToAccountHsp(HSPResult result, long preMemberNo, HSPCore.HSPMappingType aType, Action<EHspMappingResult> aCallback)
    {
        if (Instance == null)
        {
            if (aCallback != null)
            {
                aCallback(EHspMappingResult.ERROR);
            }
            return;
        }
        // preMemberNo and aType pass through unchanged; the implementation decides which
        // EHspMappingResult the callback receives.
        AcHspManagerImpl.OnResultMappingToAccountHsp(result, preMemberNo, aType, aCallback);
    }

    /// <summary>
    /// HSPの退会
    /// </summary>
    public static void OnResultWithdrawAccount(HSPResult result, Action<EHspMappingResult> aCallback)
    {
        // Same guard as the mapping requests: ERROR goes to the callback when there is no
        // component.
        if (Instance == null)
        {
            if (aCallback != null)
            {
                aCallback(EHspMappingResult.ERROR);
            }
            return;
        }
        AcHspManagerImpl.OnResultWithdrawAccount(result, aCallback);
    }
    #endregion

    #region デバッグ機能

    #region アカウント制御機能

    /// <summary>
    /// ログアウトする
    /// 
    /// ※ デバッグ用
    /// </summary>
    public static void DebugLogout()
    {
        if (Instance == null)
        {
            return;
        }
        if(Instance.m_useHsp == true)
        {
            // Logs out through HSPCore directly rather than through AcHspManagerImpl as Logout
            // does, passing a new AcHspLogoutCb, and only while m_useHsp is on.
            HSPCore.GetInstance().Logout(new AcHspLogoutCb());
        }
    }

    #endregion
    #endregion

    #region インターフェイス(IDPアカウント認証完了判定系)

    /// <summary>
    /// IDPへのログインがキャンセルされたかを判定する
    /// </summary>
    /// <returns>ログインキャンセル可否</returns>
    public static bool IsIdpLoginCanceled()
    {
        if (Instance == null)
        {
            // Returns false with no component, so a missing manager reads as neither canceled nor
            // logged in (see IsIdpLogined).
            return false;
        }
        return AcHspManagerImpl.IsIdpLoginCanceled();
    }

    /// <summary>
    /// IDPへのログインを判定
    /// </summary>
    /// <returns></returns>
    public static bool IsIdpLogined()
    {
        if (Instance == null)
        {
            return false;
        }
        return AcHspManagerImpl.IsIdpLogined();
    }

    public static void ClearErrorCode()
    {
        if (Instance == null)
        {
            return;
        }
        AcHspManagerImpl.ClearErrorCode();
    }

    #endregion

    //==============================================================
    //  Unity関数
    //==============================================================
    #region Unity_Functions

    /// <summary>
    /// Unity/初期化
    /// </summary>
    void Awake()
    {
        // Instance is assigned before the implementation's Awake, so a guarded static call made
        // during it already sees a component.
        Instance = this;
        AcHspManagerImpl.Awake();
    }

    /// <summary>
    /// Unityから呼び出す.
    /// </summary>
    void Start()
    {
        AcHspManagerImpl.Start();
    }

    /// <summary>
    /// Unity/破棄
    /// </summary>
    void OnDestroy()
    {
        AcHspManagerImpl.OnDestroy();
    }

    /// <summary>
    /// Unity/一時停止の時
    /// </summary>
    void OnApplicationPause(bool aIsPause)
    {
        // aIsPause is true when the app is paused and false when it resumes; both are forwarded.
        AcHspManagerImpl.OnApplicationPause(aIsPause);
    }

    /// <summary>
    /// Unity/更新
    /// </summary>
    void Update()
    {
        // Drives the implementation once per frame while this component is enabled.
        AcHspManagerImpl.Update();
    }

    #endregion
}
