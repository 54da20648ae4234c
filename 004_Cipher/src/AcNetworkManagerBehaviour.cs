/*
 * Singleton MonoBehaviour that holds inspector settings for the server connection and drives
 * LcSingleton<AcNetworkManager>. Connect starts up the manager and passes it these settings along
 * with four error callbacks. After that, Update copies the debug flag and ticks the manager every
 * frame, and pause and quit events are forwarded to it.
 */
using System;

using UnityEngine;

public class AcNetworkManagerBehaviour : SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>
{
    [SerializeField]
    bool m_isEnablePing = false;

    [SerializeField]
    bool m_isDebugAuthTicket = false;
    [SerializeField]
    bool m_isDebugConnectionDead = false;

    public string m_connectedServerUrl;

    /// ゲームサーバー接続先URL
    [SerializeField]
    public string m_serverUrl = "ws://localhost:8080/prpg";

    /// サーバー接続の最大待ち時間
    [SerializeField]
    private float m_timeOut = 10f;

    /// サーバーとの接続を使用するかどうか
    [SerializeField]
    private bool m_enableUseServer = true;

    /// デバッグログを表示するかどうか
    [SerializeField]
    private bool m_isDebugPrint = true;

    [SerializeField]
    private int m_retryCount = 20;

    public void Connect(Action<Action<bool>> aConnectionErrorCallbackResume, Action<Protocol.CriticalCode> aConnectionErrorCallbackForceLogin, Action aConnectionErrorCallbackResumeBegin, Action aConnectionErrorCallbackResumeEnd)
    {
        // Startup runs before Instance is used, so the manager exists when Connect is called on
        // it.
        LcSingleton<AcNetworkManager>.Startup();
        LcSingleton<AcNetworkManager>.Instance.Connect(m_serverUrl, m_enableUseServer, m_timeOut, m_isDebugPrint, m_retryCount , m_isEnablePing, aConnectionErrorCallbackResume, aConnectionErrorCallbackForceLogin, aConnectionErrorCallbackResumeBegin, aConnectionErrorCallbackResumeEnd);
    }

    public void SetErrorCallbackFunc(Action<Action<bool>> aCallback)
    {
        // Does nothing when the manager has not been created.
        if (LcSingleton<AcNetworkManager>.Instance == null)
        {
            return;
        }
        LcSingleton<AcNetworkManager>.Instance.SetErrorCallbackFunc(aCallback);
    }

    public static bool IsDebugAuthTicket()
    {
        // Returns false when no valid behaviour instance exists, so callers need not check for
        // one.
        if (!SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>.IsValid)
        {
            return false;
        }
        return SingletonDontDestroyGameObject<AcNetworkManagerBehaviour>.Instance.m_isDebugAuthTicket;
    }

    private void Awake()
    {
        m_serverUrl = AcCipherKey.DecryptText("");
    }

    void Start()
    {
    }

    void Update()
    {
        // Copied every frame so that inspector changes to the flag reach the manager at once; both
        // lines expect the manager to exist from the first Update on.
        LcSingleton<AcNetworkManager>.Instance.m_isDebugAuthTicket = m_isDebugAuthTicket;
        LcSingleton<AcNetworkManager>.Instance.Update();
    }

    private void OnApplicationPause(bool aIsPause)
    {
        LcSingleton<AcNetworkManager>.Instance.ApplicationPause(aIsPause);
    }

    private void OnApplicationQuit()
    {
        LcSingleton<AcNetworkManager>.Instance.ClearAll();
    }
}
