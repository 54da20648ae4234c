using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// フレンド情報ウインドウ
/// </summary>
public class AcMapFriendInfoWindow : AcWindowBase<AcMapFriendInfoWindow>
{
	#region SerializableField
	[SerializeField]
	GameObject                      m_prefabFriendInfo;

	[SerializeField]
	Transform                       m_transFriendInfoRoot;
	#endregion


	#region private member variables
	private AcFriendInfo			m_friendInfo;
	#endregion



	#region public functions
	/// <summary>
	/// ウインドウを開く
	/// </summary>
	public void Open( long aUserId )
	{
		// Remembered so that Close for a different user does nothing.
		m_currentUserId = aUserId;
		StopCoroutine("StateWaitUserInfo");
		StartCoroutine("StateWaitUserInfo", aUserId );
	}

	private IEnumerator StateWaitUserInfo( long aUserId )
	{
		// Each user is requested once per window instance (again after a failure); later opens for
		// that user wait on the cache filled by the callback.
		if( m_requestedUserInfo.Contains( aUserId ) == false )
		{
			m_requestedUserInfo.Add( aUserId );

			// Cleared so the loop below waits for a fresh response rather than an earlier one.
			m_userSimpleDataHeader = null;
			uint request_id = AcNetworkManager.RequestNetworkGetUserSimpleData( aUserId );
			
			while( m_userSimpleDataHeader == null )
			{
				yield return null;
			}
			
			// A failure aborts only when the response belongs to this request; otherwise the wait
			// below continues.
			if( request_id == m_userSimpleDataHeader.RequestId &&
			   m_userSimpleDataHeader.Header.result_code != Protocol.ResultCode.SUCCESS )
			{
				LcLogger.Error("FriendInfoWindow : Failed to Request SimpleUserData. [ " + m_userSimpleDataHeader.Header.result_message + " ]");
				// Nothing was stored for this user, so a later open asks again.
				m_requestedUserInfo.Remove( aUserId );
				yield break;
			}
		}

		Protocol.UserSimpleInfo info = null;
		// Waits with no time limit until the callback has stored this user's info.
		while( m_dictUserSimpleInfo.TryGetValue( aUserId, out info ) == false )
		{
			yield return null;
		}
		
		Open( info );
	}

	
	/// <summary>
	/// ウインドウを閉じる
	/// </summary>
	public void Close(long aUserId)
	{
		if (m_currentUserId != aUserId)
		{
			return;
		}

		// Stopping the wait keeps a late response from reopening the window after it was closed.
		StopCoroutine("StateWaitUserInfo");

		WindowClose();
	}
	#endregion



	#region Interface
	/// <summary>
	/// ウインドウを開く
	/// </summary>
	public void Open( Protocol.UserSimpleInfo aInfo )
	{
		WindowOpen();

		// フレンド情報パーツの情報設定
		m_friendInfo.SetInfo(aInfo);
	}
	#endregion



	#region protected functions

	/// <summary>
	/// 初期化処理
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		// コールバック登録
		AcNetworkManager.RegistNetworkCallbackGetUserSimpleData(OnGetUserSimpleDataCallback);

		// 表示するパーツのインスタンス生成
		GameObject instanceFriendInfo = Instantiate(m_prefabFriendInfo) as GameObject;
		
		if (instanceFriendInfo != null)
		{
			Transform trans = instanceFriendInfo.transform;
			trans.parent        = m_transFriendInfoRoot;
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
			trans.localScale    = Vector3.one;
			
			// フレンド情報パーツ取得
			m_friendInfo = instanceFriendInfo.GetComponent<AcFriendInfo>();
			
			// The instance is kept only if it carries AcFriendInfo.
			if (m_friendInfo == null)
			{
				// 取得したゲームオブジェクトにフレンド情報パーツがなかったので破棄
				Destroy(instanceFriendInfo);
			}
		}
	}

	/// <summary>
	/// Unregisters so the network manager stops calling into a destroyed window.
	/// </summary>
	private void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackGetUserSimpleData(OnGetUserSimpleDataCallback);
	}
	#endregion



	#region private functions
	void Start()
	{
	}

	protected override void OnFinishedTween()
	{
	}
	#endregion

	Dictionary<long, Protocol.UserSimpleInfo> m_dictUserSimpleInfo = new Dictionary<long, Protocol.UserSimpleInfo>();
	HashSet<long> m_requestedUserInfo = new HashSet<long>();
	long m_currentUserId;
	AcReceiveHeader m_userSimpleDataHeader = null;

	private ENetworkReceiveCallbackResult OnGetUserSimpleDataCallback(AcReceiveHeader aHeader, Protocol.S2C_GetUserSimpleData aData)
	{
		if( aHeader.Header.result_code == Protocol.ResultCode.SUCCESS )
		{
			//	ここでさらにフィルタリングを挟む

			string replaceName = string.Empty;
			// Names are replaced only for successful responses.
			if( AcGameUtility.ReplaceProhibitName( aData.user_simple_info.name, out replaceName ) )
			{
				aData.user_simple_info.name = replaceName;
			}

			// Stored only for a success (a failure's answer may carry no user info). Add throws if
			// the same user id arrives twice.
			m_dictUserSimpleInfo.Add( aData.user_simple_info.user_id, aData.user_simple_info );
		}

		// Set last, so a waiting coroutine sees the header only once the info is in the
		// dictionary.
		m_userSimpleDataHeader = aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
}
