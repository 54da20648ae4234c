/*
 * Keeps the Facebook session in step with the game account through one state field that coroutines
 * poll each frame and SDK or server callbacks move on. Initialize starts the SDK; Start then
 * either restores the saved link, links a new Facebook id on the server, retries a pending server
 * removal, or goes offline. Login runs the SDK login and chooses between logging out, linking the
 * new id or going online. Friend lists and invites each set a busy state and issue one Graph call,
 * then return to ONLINE or OFFLINE, and callers poll IsRequestFinished and GetError. Face pictures
 * are queued and fetched one at a time by a long-running coroutine.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using Protocol;
using System.Collections.Generic;

public class AcFacebookManager : SingletonDontDestroyGameObject<AcFacebookManager>
{
	/// <summary>
	/// 0 means no Facebook id is linked; -1 is saved when the server removal failed, so Start calls
	/// Logout again to retry it.
	/// </summary>
	private const long INVALID_FACEBOOK_ID = 0;
	public const long NEED_REMOVE_FACEBOOK_ID = -1;

	private const string PERMISSION = "user_friends";
	private const string API_PICTURE = "/{0}/picture";
	private const string API_NAME = "/{0}?fields=name";
	private const string API_FRIENDLIST = "/me/friends";
	private const string API_IVAITE_FRIENDLIST = "/v2.3/me/taggable_friends";
	private const string API_PERMISSION = "/me/permissions";
	private const string API_INVITE = "/me/solderia:invite";

	public delegate void DgOnRecvFacePicture( long aUserId, Texture2D aTexture );

	private enum REQUEST_STATE
	{
		WAIT = 0,
		EXEC = 1,
		FINISHED = 2,
		CANCEL = 3,
	}

	/// <summary>
	/// The SUCCESS and FAILED values only end their coroutine's wait loop, which then moves to
	/// ONLINE or OFFLINE from FB.IsLoggedIn, so the outcome is kept in m_errorCode.
	/// </summary>
	private enum STATE
	{
		INIT = 0,
		INIT_RUN = 1,
		INIT_END = 2,
		LOGIN = 3,
		LOGIN_END = 4,
		LINK = 5,
		ONLINE = 6,
		UPDATE_FRIEND = 7,
		UPDATE_FRIEND_SUCCESS = 8,
		UPDATE_FRIEND_FAILED = 9,
		UPDATE_INVITE_FRIEND = 10,
		UPDATE_INVITE_FRIEND_SUCCESS = 11,
		UPDATE_INVITE_FRIEND_FAILED = 12,
		SEND_INVITE = 13,
		SEND_INVITE_SUCCESS = 14,
		SEND_INVITE_FAILED = 15,
		LOGOUT = 16,
		OFFLINE = 17,
	}

	/// <summary>
	/// Shared by every coroutine and callback: callbacks advance it and coroutines spin on it, so a
	/// state set outside these paths can end a wait early or keep it waiting.
	/// </summary>
	private STATE m_state = STATE.INIT;
	/// <summary>
	/// Linked Facebook id, loaded from and saved to save data; IsLinked and the login branches
	/// compare against it.
	/// </summary>
	private long m_userId = 0;
	private Queue<RequestFace> m_requestFaceQue
		= new Queue<RequestFace>();

	private RequestFace m_curFaceRequest;
	private AcReceiveHeader m_entryFacebookHeader;
	private List<long> m_friendIdList;
	private AcReceiveHeader m_removeFacebookIdHeader;
	private List<InviteFriendInfo> m_inviteFriendList;
	private EResultCodeGame m_errorCode = EResultCodeGame.SUCCESS;

	/// <summary>
	/// Runs only once from INIT; OnInitComplete moves INIT_RUN to INIT_END, which Start waits for.
	/// </summary>
	public void Initialize()
	{
		if( m_state != STATE.INIT ) {
			return;
		}
		
		m_state = STATE.INIT_RUN;

		m_userId = AcSaveData.LoadUserFacebookId();

		FB.Init( OnInitComplete, OnHideUnity, null );
	}

	private void OnInitComplete()
	{
		LcLogger.Debug( "FB.Init completed: Is user logged in? " + FB.IsLoggedIn );
		// Only moves the state on if nothing else has changed it since Initialize.
		if( m_state == STATE.INIT_RUN ) {
			m_state = STATE.INIT_END;
		}
	}

	private void OnHideUnity(bool isGameShown)
	{
		LcLogger.Debug( "Is game showing? " + isGameShown );
	}

	public void Login()
	{
		// Accepted only before or during init, or when OFFLINE; ONLINE and every busy state ignore
		// the call.
		if( m_state == STATE.INIT || m_state == STATE.INIT_RUN ){
		}else if( m_state != STATE.OFFLINE) {
			return;
		}

		StartCoroutine( StateLogin() );
	}

	IEnumerator StateLogin()
	{
		if( m_state == STATE.INIT || m_state == STATE.INIT_RUN ){
			if( m_state == STATE.INIT ) {
				Initialize();
			}
			// Waits for Start to settle: reaching ONLINE means the session was restored and no
			// login is needed, and only OFFLINE goes on to log in.
			while( m_state != STATE.OFFLINE ) {

				if( m_state == STATE.ONLINE ) {
					yield break;
				}
				yield return null;
			}
		}
		m_state = STATE.LOGIN;
		m_errorCode = EResultCodeGame.SUCCESS;
		
		// OnLoginCallback sets LOGIN_END or OFFLINE, which ends the loop below.
		FB.Login( PERMISSION, OnLoginCallback );
		
		while( m_state == STATE.LOGIN ) {
			yield return null;
		}
		
		// Stays 0 when the login ended OFFLINE or the id does not parse, which sends the branch
		// below to Logout.
		long user_id = 0;
		
		if( m_state != STATE.OFFLINE ) {
			if( !long.TryParse( FB.UserId, out user_id ) ) {
				LcLogger.Warning( "Facebook : Failed to get user id." );
				user_id = INVALID_FACEBOOK_ID;
			}
		}
		
		// For example, saved id 0 and SDK id 12345 differ, so the account is linked on the server;
		// an equal id goes straight to ONLINE.
		if( user_id == 0 ) {
			m_state = STATE.LOGOUT;
			Logout();
		}else if( m_userId != user_id ) {
			
			m_state = STATE.LINK;
			
			StartCoroutine( StateLinkAccount( user_id ) );
		}else {
			
			m_errorCode = EResultCodeGame.SUCCESS;
			m_state = STATE.ONLINE;
			
			UpdateFriendList();
		}
	}

	private void OnLoginCallback( FBResult result )
	{
		if( result.Error != null && result.Error != string.Empty ) {
			LcLogger.Warning( "Facebook : Error[ " + result.Error + " ]" );
			m_errorCode = EResultCodeGame.ERR_FACEBOOK_SDK;
			m_state = STATE.OFFLINE;
		}else if( !FB.IsLoggedIn ) {
			m_errorCode = EResultCodeGame.ERR_FACEBOOK_USERCANCEL;
			m_state = STATE.OFFLINE;
		}else {
			m_state = STATE.LOGIN_END;
		}
	}

	/// <summary>
	/// Needs the game login first because the server request carries the game user id;
	/// OnCallbackEntryFacebookId stores the reply header, which the loop polls for.
	/// </summary>
	private IEnumerator StateLinkAccount( long aFacebookId )
	{
		m_state = STATE.LINK;

		FB.ActivateApp();

		while( !AcFacebookDataProxy.IsGameLogin ) {
			yield return null;
		}

		// Cleared before the request so the wait below cannot see an earlier reply.
		m_entryFacebookHeader = null;

		AcNetworkManager.RegistNetworkCallbackEntryFacebookId( OnCallbackEntryFacebookId );
		
		long user_id = AcFacebookDataProxy.UserId;
		long facebook_id = aFacebookId;
		
		AcNetworkManager.RequestNetworkEntryFacebookId( user_id, facebook_id, OnCallbackRequestError );
		
		LcLogger.Debug( "Wait Facebook Entry" );

		while( m_entryFacebookHeader == null ) {
			yield return null;
		}

		if( m_entryFacebookHeader.Header.result_code != ResultCode.SUCCESS ) {
			// RESULT_CODE_ERROR_FACEBOOK_CONNECTED is only left unlogged; it still counts as a
			// link failure.
			if( m_entryFacebookHeader.Header.result_code != ResultCode.RESULT_CODE_ERROR_FACEBOOK_CONNECTED ) {
				LcLogger.Warning( "Facebook : Failed to Link Account[ " + m_entryFacebookHeader.Header.result_code + " ] " + m_entryFacebookHeader.Header.result_message );
			}
			m_entryFacebookHeader = null;
			m_errorCode = EResultCodeGame.ERR_FACEBOOK_LINKFAILED;
			// m_userId still holds the previously saved id here, so Logout asks the server to
			// remove it only if one was linked before.
			Logout();
			yield break;
		}

		m_state = STATE.ONLINE;
		m_userId = facebook_id;
		AcSaveData.SaveUserFacebookId( m_userId );
		m_entryFacebookHeader = null;
		m_errorCode = EResultCodeGame.SUCCESS;

		UpdateFriendList();
		yield break;
	}
	
	private ENetworkReceiveCallbackResult OnCallbackEntryFacebookId( AcReceiveHeader aHeader, S2C_EntryFacebookId aData )
	{
		m_entryFacebookHeader = aHeader;
		
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private void PublishComplete(FBResult result)
	{
		Debug.Log("publish response: " + result.Text);
	}

	/// <summary>
	/// Ends the SDK session, then, if an id is saved, waits for the server to remove it before
	/// going OFFLINE; with no saved id it goes OFFLINE at once.
	/// </summary>
	public void Logout()
	{
		if( FB.IsLoggedIn ) {
			FB.Logout();			
		}
		if( m_userId != INVALID_FACEBOOK_ID ) {
			m_state = STATE.LOGOUT;
			StartCoroutine( StateLogout() );
		}else {
			m_state = STATE.OFFLINE;
		}
	}
	
	private IEnumerator StateLogout()
	{
		// Cleared before registering so the loop below waits for this reply and not an old one.
		m_removeFacebookIdHeader = null;
		
		AcNetworkManager.RegistNetworkCallbackRemoveFacebookId( OnRemoveFacebookIdCallback );
		
		while( !AcFacebookDataProxy.IsGameLogin ) {
			yield return null;
		}
		
		long user_id = AcFacebookDataProxy.UserId;
				
		AcNetworkManager.RequestNetworkRemoveFacebookId( user_id, OnCallbackRequestError );

		while( m_removeFacebookIdHeader == null ) {
			yield return null;
		}
		
		// A failed removal saves -1 so the next Start retries it.
		if( m_removeFacebookIdHeader.Header.result_code == ResultCode.SUCCESS ) {
			m_userId = INVALID_FACEBOOK_ID;
		}else {
			m_userId = NEED_REMOVE_FACEBOOK_ID;
		}
		AcSaveData.SaveUserFacebookId( m_userId );
		m_state = STATE.OFFLINE;
		
		yield break;
	}
	
	private ENetworkReceiveCallbackResult OnRemoveFacebookIdCallback( AcReceiveHeader aHeader, S2C_RemoveFacebookId aData )
	{
		m_removeFacebookIdHeader = aHeader;
		
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	/// <summary>
	/// Runs only from ONLINE; a second call while a refresh is running is ignored.
	/// </summary>
	public void UpdateFriendList()
	{
		if( m_state == STATE.UPDATE_FRIEND ) {
			return;
		}else if( m_state != STATE.ONLINE ) {
			LcLogger.Warning( "Facebook : UpdateFriendList cant exec. please login." );
			return;
		}
		
		m_state = STATE.UPDATE_FRIEND;

		StartCoroutine( StateUpdateFriendList() );
	}

	IEnumerator StateUpdateFriendList()
	{
		// A new list each refresh, so a list returned earlier by GetFriendIdList keeps its old
		// contents.
		m_friendIdList = new List<long>();

		string api_str = API_FRIENDLIST;

		FB.API( api_str, Facebook.HttpMethod.GET, OnFriendListCallback );

		while( m_state == STATE.UPDATE_FRIEND ) {
			yield return null;
		}

		// Reached after both success and failure; the resting state follows the SDK login status.
		if( FB.IsLoggedIn ) {
			m_state = STATE.ONLINE;
		}else {
			m_state = STATE.OFFLINE;
		}
	}
	
	/// <summary>
	/// Expects a JSON object whose "data" array holds objects with a string "id"; ids that do not
	/// parse as long are skipped, as is the player's own id.
	/// </summary>
	private void OnFriendListCallback( FBResult result )
	{
		if( !Util.IsNullOrWhiteSpace( result.Error ) ) {
			LcLogger.Warning( "Facebook : Update FriendList is failed." + result.Error );
			m_errorCode = EResultCodeGame.ERR_FACEBOOK_PERMISSION;
			m_state = STATE.UPDATE_FRIEND_FAILED;
			return;
		}
		
		var response = Facebook.MiniJSON.Json.Deserialize( result.Text ) as Dictionary<string, object>;
		
		var friend_list = (List<object>)response[ "data" ];
		
		foreach( var friend in friend_list ) {
			var data = (Dictionary<string, object>)friend;
			
			string id_str = (string)data[ "id" ];
			
			long friend_id = 0;
			if( !long.TryParse( id_str, out friend_id ) ) {
				LcLogger.Warning( "Facebook : Invalid friend id[ " + id_str + " ]" );
				continue;
			}
			
			if( friend_id == m_userId ) {
				continue;
			}
			
			m_friendIdList.Add( friend_id );
		}

		m_errorCode = EResultCodeGame.SUCCESS;
		m_state = STATE.UPDATE_FRIEND_SUCCESS;
	}

	public void RequestInviteFriendList()
	{
		if( m_state == STATE.UPDATE_INVITE_FRIEND ) {
			return;
		}else if( m_state != STATE.ONLINE ) {
			LcLogger.Warning( "Facebook : UpdateFriendList cant exec. please login." );
			return;
		}
		
		m_state = STATE.UPDATE_INVITE_FRIEND;
		
		StartCoroutine( StateInviteUpdateFriendList() );
	}
	
	/// <summary>
	/// Same flow as StateUpdateFriendList, filling a new invite list instead.
	/// </summary>
	IEnumerator StateInviteUpdateFriendList()
	{
		m_inviteFriendList = new List<InviteFriendInfo>();
		
		string api_str = API_IVAITE_FRIENDLIST;
		
		FB.API( api_str, Facebook.HttpMethod.GET, OnInviteFriendListCallback );
		
		while( m_state == STATE.UPDATE_INVITE_FRIEND ) {
			yield return null;
		}
		
		if( FB.IsLoggedIn ) {
			m_state = STATE.ONLINE;
		}else {
			m_state = STATE.OFFLINE;
		}
	}
	
	/// <summary>
	/// Each entry must carry "id", "name" and a nested "picture"."data"."url".
	/// </summary>
	private void OnInviteFriendListCallback( FBResult result )
	{
		if( !Util.IsNullOrWhiteSpace( result.Error ) ) {
			LcLogger.Warning( "Facebook : Update FriendList is failed." + result.Error );
			m_errorCode = EResultCodeGame.ERR_FACEBOOK_PERMISSION;
			m_state = STATE.UPDATE_INVITE_FRIEND_FAILED;
			return;
		}
		
		var response = Facebook.MiniJSON.Json.Deserialize( result.Text ) as Dictionary<string, object>;
		
		var friend_list = (List<object>)response[ "data" ];
		
		foreach( var friend in friend_list ) {
			var data = (Dictionary<string, object>)friend;
			
			InviteFriendInfo friend_info = new InviteFriendInfo();
			
			friend_info.id = (string)data[ "id" ];
			friend_info.name = (string)data[ "name" ];
			
			var picture = (Dictionary<string, object>)data[ "picture" ];
			var picture_data = (Dictionary<string, object>)picture[ "data" ];
			
			friend_info.face_url = (string)picture_data[ "url" ];
			
			m_inviteFriendList.Add( friend_info );
		}
		
		m_errorCode = EResultCodeGame.SUCCESS;
		m_state = STATE.UPDATE_INVITE_FRIEND_SUCCESS;
	}

	public long FacebookId
	{
		get {
			return m_userId;
		}
	}

	/// <summary>
	/// Greater than 0, so both 0 and the pending-removal value -1 count as unlinked.
	/// </summary>
	public bool IsLinked()
	{
		return m_userId > 0;
	}
	
	/// <summary>
	/// True only in the two resting states; busy and result states count as unfinished.
	/// </summary>
	public bool IsRequestFinished()
	{
		return ( m_state == STATE.ONLINE || m_state == STATE.OFFLINE );
	}
	
	public bool IsOnline()
	{
		return m_state == STATE.ONLINE;
	}

	public bool IsError()
	{
		return ( GetError() != EResultCodeGame.SUCCESS );
	}
	
	public EResultCodeGame GetError()
	{
		return (EResultCodeGame)m_errorCode;
	}
	
	public List<long> GetFriendIdList()
	{
		return m_friendIdList;
	}

	public List<InviteFriendInfo> GetInviteFriendList()
	{
		return m_inviteFriendList;
	}

	private class RequestFace
	{
		public REQUEST_STATE state;
		public long userId;
		public Texture2D texture;
		public DgOnRecvFacePicture callback;
	}

	/// <summary>
	/// A request for id 0 is dropped and its callback is never called; others are served in queue
	/// order by ExecFaceRequest.
	/// </summary>
	public void RequestFacePicture( long aUserId, DgOnRecvFacePicture aCallback )
	{
		if( aUserId == INVALID_FACEBOOK_ID ) {
			return;
		}

		RequestFace face = new RequestFace();

		face.userId = aUserId;
		face.callback = aCallback;
		face.state = REQUEST_STATE.WAIT;

		m_requestFaceQue.Enqueue( face );
	}

	/// <summary>
	/// Cancels only the first queued request with this callback; a request already taken off the
	/// queue still calls back.
	/// </summary>
	public void CancelFacePicture( DgOnRecvFacePicture aCallback )
	{
		foreach( var face in m_requestFaceQue ) {
			if( face.callback == aCallback ) {
				face.callback = null;
				face.state = REQUEST_STATE.CANCEL;
				break;
			}
		}
	}

	/// <summary>
	/// Sends an app request to the single given friend; OnFriendInviteCallback ends the wait in
	/// StateInviteFriend.
	/// </summary>
	public void RequestInviteFriend( string aFriendId, string aTitle, string aMessage )
	{
		if( m_state == STATE.SEND_INVITE ) {
			return;
		}else if( m_state != STATE.ONLINE ) {
			LcLogger.Warning( "Facebook : RequestInviteFriend cant exec. please login." );
			return;
		}
		
		m_state = STATE.SEND_INVITE;

		FB.AppRequest( aMessage, new string[] { aFriendId }, null, null, null, string.Empty, aTitle, OnFriendInviteCallback );

		StartCoroutine( StateInviteFriend() );
	}

	private IEnumerator StateInviteFriend()
	{
		while( m_state == STATE.SEND_INVITE ) {
			yield return null;
		}

		if( FB.IsLoggedIn ) {
			m_state = STATE.ONLINE;
		}else {
			m_state = STATE.OFFLINE;
		}
	}

	private void OnFriendInviteCallback( FBResult result )
	{
		if( !Util.IsNullOrWhiteSpace( result.Error ) ) {
			m_errorCode = EResultCodeGame.ERR_FACEBOOK_INVITEFAILED;
			
			LcLogger.Warning( "Facebook : Invite failed[ " + result.Error + " ]" );

			m_state = STATE.SEND_INVITE_FAILED;
		}else {
			var response = Facebook.MiniJSON.Json.Deserialize( result.Text ) as Dictionary<string, object>;

			object obj = null;
			List<object> success_list = null;
			
			// The invite counts as sent only when the response's "to" is a non-empty list;
			// otherwise it is a user cancel, and the state is SEND_INVITE_SUCCESS either way, so
			// callers must check GetError.
			m_errorCode = EResultCodeGame.ERR_FACEBOOK_USERCANCEL;
			
			if( response.TryGetValue( "to", out obj ) ) {
				success_list = obj as List<object>;
			}

			if( success_list != null && success_list.Count > 0 ) {
				m_errorCode = EResultCodeGame.SUCCESS;
			}else {
				m_errorCode = EResultCodeGame.ERR_FACEBOOK_USERCANCEL;
			}
			m_state = STATE.SEND_INVITE_SUCCESS;
		}
	}

	/// <summary>
	/// Does not check or change m_state; on an SDK error the callback gets an empty string, and a
	/// response without "name" gives null.
	/// </summary>
	public void RequestSNSName( long aFacebookId, System.Action<long, string> aCallback )
	{
		FB.API( string.Format( API_NAME, aFacebookId ), Facebook.HttpMethod.GET, 
		       delegate( FBResult result ) {
			if( !Util.IsNullOrWhiteSpace( result.Error ) ) {
				LcLogger.Warning( "Facebook : " + result.Error + "." );

				if( aCallback != null ) {
					aCallback( aFacebookId, string.Empty );
				}
				return;
			}

			var response = Facebook.MiniJSON.Json.Deserialize( result.Text ) as Dictionary<string, object>;

			object obj = null;
			if( response.TryGetValue( "name", out obj ) ) {
				aCallback( aFacebookId, obj as string );
			}else {
				aCallback( aFacebookId, null );
			}
		} );
	}

	protected override void Awake()
	{
		base.Awake();
	}

	/// <summary>
	/// Waits for initialization, then settles the session: -1 saved retries the removal, an SDK
	/// session with id 0 is logged out with ERR_FACEBOOK_INVALID_ID, a different id is linked, and
	/// the same id goes ONLINE.
	/// </summary>
	private IEnumerator Start()
	{
		while( m_state == STATE.INIT || m_state == STATE.INIT_RUN ) {
			yield return null;
		}

		if( m_state == STATE.INIT_END ) {
			if( m_userId == NEED_REMOVE_FACEBOOK_ID ) {

				Logout();
				
			}else if( FB.IsLoggedIn ) {
				
				long user_id = 0;

				if( !long.TryParse( FB.UserId, out user_id ) ) {
					LcLogger.Warning( "Facebook : Failed to get user id." );
					user_id = 0;
				}

				if( user_id == INVALID_FACEBOOK_ID ) {
					m_errorCode = EResultCodeGame.ERR_FACEBOOK_INVALID_ID;
					Logout();
				}else if( m_userId != user_id ) {

					while( !AcFacebookDataProxy.IsGameLogin ) {
						yield return null;
					}

					// Waits for linking to end so the offline check below sees its result.
					yield return StartCoroutine( StateLinkAccount( user_id ) );
				}else {

					m_errorCode = EResultCodeGame.SUCCESS;
					m_state = STATE.ONLINE;
				}
			}else {
				m_state = STATE.OFFLINE;
			}
		}

		// Offline with a saved id above 0 means the SDK session was lost, so it logs in again once
		// the game login is done.
		if( m_state == STATE.OFFLINE ) {
			if( IsLinked() ) {

				while( !AcFacebookDataProxy.IsGameLogin ) {
					yield return null;
				}
				
				Login();
			}
		}
		StartExecFacePictureRequest();
	}
	
	void Update()
	{
	}

	protected override void OnDestroy()
	{
	}

	public void StartExecFacePictureRequest()
	{
		// Started by name so StopExecFacePictureRequest can stop it with the same string.
		StartCoroutine( "ExecFaceRequest" );
	}

	public void StopExecFacePictureRequest()
	{
		StopCoroutine( "ExecFaceRequest" );
	}

	/// <summary>
	/// Serves one request at a time: skips cancelled ones, asks for the picture, waits until
	/// OnGetFacePicture marks it FINISHED, then passes the texture, null on error, to the callback.
	/// </summary>
	IEnumerator ExecFaceRequest()
	{
		while( true ) {

			while( m_requestFaceQue.Count <= 0 ) {
				yield return null;
			}

			m_curFaceRequest = m_requestFaceQue.Dequeue();

			if( m_curFaceRequest == null ) {
				LcLogger.Warning( "Facebook : FacePicture request is invalid." );
				continue;
			}

			if( m_curFaceRequest.state == REQUEST_STATE.CANCEL ) {
				continue;
			}

			m_curFaceRequest.state = REQUEST_STATE.EXEC;

			FB.API( string.Format( API_PICTURE, m_curFaceRequest.userId ), Facebook.HttpMethod.GET, OnGetFacePicture );

			while( m_curFaceRequest.state == REQUEST_STATE.EXEC ) {
				yield return null;
			}

			m_curFaceRequest.callback( m_curFaceRequest.userId, m_curFaceRequest.texture );
			m_curFaceRequest = null;
		}
	}

	private void OnGetFacePicture( FBResult result )
	{
		// Writes into the request in flight, which the loop above is waiting on.
		if( m_curFaceRequest == null ) {
			return;
		}

		if( !Util.IsNullOrWhiteSpace( result.Error ) ) {
			LcLogger.Warning( "Facebook : " + result.Error + "." );
			m_curFaceRequest.texture = null;
		}else {
			m_curFaceRequest.texture = result.Texture;
		}

		m_curFaceRequest.state = REQUEST_STATE.FINISHED;
	}

	private void OnCallbackRequestError( PrpgMessageID aMessageId, IExtensible aBody )
	{
	}


	public class InviteFriendInfo
	{
		public string id;
		public string name;
		public string face_url;
	}
}
