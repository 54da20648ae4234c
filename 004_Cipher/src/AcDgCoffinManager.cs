/*
 * Fetches and caches the user's coffin data list from the server through AcNetworkManager. Start
 * waits for the network manager, registers the receive callback and only then marks this singleton
 * ready; the static methods do nothing useful before that. A request moves m_networkState from
 * WAIT to REQUESTING. The callback accepts a reply only in REQUESTING or RETRY, puts the state
 * back to WAIT, masks prohibited words in each entry's name and stores the list. OnDestroy
 * unregisters the callback.
 */
using System.Collections.Generic;

public class AcDgCoffinManager : Singleton<AcDgCoffinManager>
{
    /// <summary>
    /// カオスモクリストデータ
    /// </summary>
    private List<Protocol.CoffinData> m_coffinDataList = null;

    /// <summary>
    /// ネットワーク通信を行う準備が出来たか
    /// false:行いません true:行います
    /// </summary>
    private bool m_isReady = false;

    /// <summary>
    /// 接続ステート
    /// </summary>
    private EDgNetworkState m_networkState = 0;

    // 破棄時イベント.
    private void OnDestroy()
    {
        AcNetworkManager.UnregistNetworkCallbackGetUserCoffinData(new AcNetworkManager.DgNetworkCallbackGetUserCoffinData(this._networkCallbackGetUserCoffinData));
    }

    // 初期化時のイベント.
    protected override void Awake()
    {
        base.Awake();
        m_coffinDataList = null;
        m_isReady = false;
        m_networkState = EDgNetworkState.WAIT;
    }

    // Use this for initialization
    System.Collections.IEnumerator Start()
    {
        // Polls once per frame, so registration and readiness both wait on the network manager.
        while (!AcNetworkManager.IsReady())
        {
            yield return 0;
        }
        AcNetworkManager.RegistNetworkCallbackGetUserCoffinData(new AcNetworkManager.DgNetworkCallbackGetUserCoffinData(this._networkCallbackGetUserCoffinData));
        m_isReady = true;
    }

    /// <summary>
    /// 準備できたか
    /// </summary>
    public static bool IsReady()
    {
        // Besides returning false, reports ERR_NOT_INSTANCED through AcResultCodeGame when no
        // instance exists.
        if (!IsValid)
        {
            AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
            return false;
        }
        return Instance.m_isReady;
    }

    /// <summary>
    /// カオスモクリストデータを取得する
    /// </summary>
    public static EResultCodeGame RequestGetUserCoffinData()
    {
        // Returns ERR_FAILED before the callback is registered; a second request while one is
        // pending gets ERR_NW_NOW_REQUESTING instead.
        if (!IsReady())
        {
            return EResultCodeGame.ERR_FAILED;
        }

        return Instance._requestNetworkGetUserCoffinData();
    }

    /// <summary>
    /// 通信中か
    /// </summary>
    public static bool IsRequesting()
    {
        if (!IsReady())
        {
            return false;
        }

        return Instance.m_networkState == EDgNetworkState.REQUESTING ? true : false;
    }

    /// <summary>
    /// カオスモクリストデータ
    /// </summary>
    static public List<Protocol.CoffinData> GetCoffinDataList()
    {
        // Null before readiness, before any reply, or after a reply whose payload was null.
        if (!IsReady())
        {
            return null;
        }
        return Instance.m_coffinDataList;
    }

    /// <summary>
    /// カオスモクリストデータを変更する
    /// </summary>
    static public void SetCoffinDataList(List<Protocol.CoffinData> aCoffinDataList)
    {
        Instance.m_coffinDataList = aCoffinDataList;
    }

    /// <summary>
    /// カオスモクリストデータを取得する
    /// </summary>
    private EResultCodeGame _requestNetworkGetUserCoffinData()
    {
        // Only one request may be in flight; the state stays REQUESTING until the callback resets
        // it.
        if (this.m_networkState != EDgNetworkState.WAIT)
        {
            return EResultCodeGame.ERR_NW_NOW_REQUESTING;
        }
        // Marked before sending; the request carries the user, map, stage, dungeon and floor IDs
        // read from DataHolderNew.
        this.m_networkState = EDgNetworkState.REQUESTING;

        // ネットワーク接続
        AcNetworkManager.RequestNetworkGetUserCoffinData(
            DataHolderNew.Instance.UserData.UserId,
            DataHolderNew.Instance.MapData.MapId,
            DataHolderNew.Instance.MapData.StageId,
            DataHolderNew.Instance.MapData.DungeonId,
            DataHolderNew.Instance.UserData.FloorId,
            null);

        return EResultCodeGame.SUCCESS; // 完了.
    }

    /// <summary>
    /// カオスモクリストデータを取得する：コールバック
    /// </summary>
    private ENetworkReceiveCallbackResult _networkCallbackGetUserCoffinData(AcReceiveHeader aHeader, Protocol.S2C_GetUserCoffinData aArg)
    {
        // Replies arriving while no request is pending are ignored and leave the cached list
        // unchanged.
        if (this.m_networkState != EDgNetworkState.REQUESTING && this.m_networkState != EDgNetworkState.RETRY)
        {
            return ENetworkReceiveCallbackResult.ERROR_IGNORE;
        }

        // The state returns to WAIT before the payload is checked, so a null reply still allows a
        // new request but clears the cached list.
        this.m_networkState = EDgNetworkState.WAIT;
        if (aArg == null)
        {
            this.m_coffinDataList = null;
            return ENetworkReceiveCallbackResult.ERROR_IGNORE;
        }

        string replaceProhibitName = string.Empty;
        // Names are rewritten in place on the received objects when ReplaceProhibitName reports a
        // match; other names are kept as sent.
        for (int i = 0, max = aArg.coffin_data.Count; i < max; i++)
        {
            if (AcGameUtility.ReplaceProhibitName(aArg.coffin_data[i].name, out replaceProhibitName))
            { // 禁止文言が含まれていた
                aArg.coffin_data[i].name = replaceProhibitName;
            }
        }
        this.m_coffinDataList = aArg.coffin_data;
        return ENetworkReceiveCallbackResult.SUCCESS;
    }
}
