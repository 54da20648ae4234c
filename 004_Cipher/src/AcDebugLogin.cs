/*
 * Declares the data for a debug login flow on a Unity component: a state field starting at INIT,
 * login, logout and user-info responses each paired with its receive header, and an Inspector-set
 * default account id and auto-login flag.
 */
using UnityEngine;
using System;
using Protocol;

public class AcDebugLogin : MonoBehaviour
{
	// メンバ変数
	
	#region declaration

	STATE m_state = STATE.INIT;
	Protocol.S2C_Login           m_loginResponse;
	AcReceiveHeader              m_loginResHeader;
	Protocol.S2C_Logout          m_logoutResponse;
	AcReceiveHeader              m_logoutResHeader;
	Protocol.S2C_GetUserInfo     m_getuserinfoResponse;
	AcReceiveHeader              m_getuserinfoResHeader;

	#region to do Inspector
	
#pragma warning disable 0414
	public string m_AccId  = String.Empty; //プレイヤーのデフォルトのアカウント
#pragma warning restore 0414

#pragma warning disable 0414
	public bool m_isAutoLogin = true;
#pragma warning restore 0414

	/// <summary>
	/// Each request state, ASSETBUNDLE included, is followed by its _WAIT state, while OFFLINE,
	/// LOGIN_FAILED and ONLINE name outcomes.
	/// </summary>
	enum STATE
	{
		INIT = 0,
		ASSETBUNDLE,			// アセットバンドルの取得
		ASSETBUNDLE_WAIT,		// アセットバンドルの取得待ち
		LOGOUT,					// ログアウト要求
		LOGOUT_WAIT,				// ログアウト要求完了待ち
		OFFLINE,				// オフライン（ログアウト後の状態）
		LOGIN,					// ログイン要求
		LOGIN_WAIT,				// ログイン要求の完了待ち
		LOGIN_FAILED,			// ログイン失敗
		ONLINE,					// オンライン
		USERDATA_GET,			// ユーザ情報取得
		USERDATA_WAIT,			// ユーザ情報取得完了待ち
	}

	#endregion

	#endregion
}
