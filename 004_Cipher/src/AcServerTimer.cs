/*
 * Estimates server time by storing a server timestamp with the local clock reading at that moment,
 * then adding the local time elapsed since. When the app regains focus after the timer has started
 * and an auth ticket is held, a coroutine requests server data again. It polls until the callback
 * registered in Awake stores the reply, then restarts the timer from that reply.
 */
using System;
using System.Collections;
using Protocol;

public class AcServerTimer : Singleton<AcServerTimer>
{
	private AcReceiveHeader m_getServerDataHeader;
	private S2C_GetServerData m_getServerDataData;

	private bool m_isStarted = false;
	private DateTime m_dateStart = default(DateTime);
	private DateTime m_dateServer = default(DateTime);



	public AcServerTimer()
	{
	}

	public void StartTimer(int aTimer)
	{
		m_dateServer = AcGameUtility.ConvertServerTime(aTimer);
		m_dateStart = DateTime.Now;
		m_isStarted = true;
	}

	public DateTime GetDate()
	{
		// For example, if the server time was T at StartTimer and 90 local seconds have passed,
		// this returns T plus 90 seconds.
		return m_dateServer.AddSeconds((DateTime.Now - m_dateStart).TotalSeconds);
	}

	#region :: MonoBehaviour ::

	protected override void Awake()
	{
		base.Awake();

		AcNetworkManager.RegistNetworkCallbackGetServerData(OnGetServerDataCallback);
	}

	private void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackGetServerData(OnGetServerDataCallback);
	}

	private void OnApplicationFocus(bool focusStatus)
	{
		if (focusStatus && m_isStarted && !String.IsNullOrEmpty(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.AuthTicket))
		{
			StopCoroutine("StateResetServerTimer");
			StartCoroutine("StateResetServerTimer");
		}
	}

	#endregion

	private IEnumerator StateResetServerTimer()
	{
		m_getServerDataHeader = null;

		AcNetworkManager.RequestNetworkGetServerData(null);
		while (m_getServerDataHeader == null)
			yield return null;

		if (m_getServerDataHeader.Header.result_code == 0)
		{
			StartTimer(m_getServerDataData.server_unix_time);
		}
		else
		{
			// 認証期限切れ
			if ((int)m_getServerDataHeader.Header.result_code != prpgConsts.RESULT_CODE_ERROR_AUTH_TICKET_EXPIRE)
				yield break;

			var old_ticket = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.AuthTicket;
			while (old_ticket == SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.AuthTicket)
				yield return null;

			StartCoroutine(StateResetServerTimer());
		}
	}

	private ENetworkReceiveCallbackResult OnGetServerDataCallback(AcReceiveHeader aHeader, S2C_GetServerData aData)
	{
		m_getServerDataHeader = aHeader;
		m_getServerDataData = aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
}
