/*
 * Singleton component that fetches asset bundles over the network into Unity's cache, or from
 * Resources when m_loadFromResources is set. SetAssetBundleInfo starts a one-time setup chain. It
 * loads the asset bundle master, registers every record in m_dictReqFileToAssetBundleInfo and
 * downloads the initial bundles. It then loads the version master through LoadCoroutine, and only
 * after that moves m_setupState to Ready. Load requests wait in WaitLoad until setup is Ready, no
 * error dialog is open and fewer than MAX_REQUEST_LIMIT downloads are in flight. Each download
 * instantiates a connector prefab and reports back through a delegate, which drives the counters
 * and the download indicator.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using PRCommonMasterText;

public class LcAssetBundleLoader : MonoBehaviour
{
    /// <summary>
    /// Set only by LoadCommonAsset. It counts initial bundles found already cached plus those whose
    /// download has finished, and stays comparable to InitialLoadNum.
    /// </summary>
    public　int　InitialLoadCompleteCount { get; private set; }
    public　int　InitialLoadNum { get; private set; }

    /// <summary>
    /// Setup advances in declaration order. The Loading states are set by the loaders, the Complete
    /// states by their callbacks, and WaitSetAssetBundleInfo polls for the Complete states.
    /// </summary>
    private enum ESetupState
    {
        Init = 0,
        LoadingList,
        CompleteLoadList,
        LoadingVersion,
        CompleteLoadVersion,
        Ready,
    }

    private enum ECommonAssetState
    {
        Init = 0,
        LoadingAsset,
        Ready,
    }

    public static LcAssetBundleLoader Instance { get { return m_instance; } }

    [SerializeField]
    private bool m_alwaysCacheClear = false;
    [SerializeField]
    private bool m_loadFromResources = false;

    /// <summary>
    /// 500,000,000 bytes is the cache size applied in Awake. It stays in effect unless
    /// SetCacheLimit finds a positive master value.
    /// </summary>
    private const long MAXIMUM_AVAILABLE_DISK_SPACE = 500000000;
    /// <summary>
    /// Caps downloads in flight. It is checked against m_requestCount for Load calls and against a
    /// separate local counter inside LoadCommonAsset.
    /// </summary>
    private const int MAX_REQUEST_LIMIT = 5;

    private static LcAssetBundleLoader m_instance = null;

    private ESetupState m_setupState = ESetupState.Init;
    private ECommonAssetState m_commonAssetState = ECommonAssetState.Init;
    private bool m_isErrorProc = false;

    /// <summary>
    /// Raised in LoadCoroutine before a bundle request and lowered when it completes. When it falls
    /// to zero, the download indicator is ended.
    /// </summary>
    private int m_requestCount = 0;

    private float m_initialLoadProgress = 0.0f;

    /// <summary>
    /// Keyed by the full ReqFilePath of each master record; a later record with the same path
    /// replaces the earlier entry.
    /// </summary>
    private Dictionary<string, LcAssetBundleInfo> m_dictReqFileToAssetBundleInfo =
                new Dictionary<string, LcAssetBundleInfo>();
    /// <summary>
    /// Base URL given to SetAssetBundleInfo; CreateRequestUrl appends the version and the file name
    /// to it.
    /// </summary>
    private string m_assetUrl = string.Empty;


    #region GameObject Method
    /// <summary>
    /// The first instance survives scene loads. A later one removes only this component, not its
    /// GameObject, and returns before changing any cache settings.
    /// </summary>
    private void Awake()
    {
        if (m_instance == null)
        {
            DontDestroyOnLoad( this.gameObject );
            m_instance = this;
        }
        else
        {
            Destroy( this );
            return;
        }

        // 端末に割り当てるキャッシュ最大サイズを変更
        Caching.maximumAvailableDiskSpace = MAXIMUM_AVAILABLE_DISK_SPACE;

        // Both flags are reset here before they are read, so whatever value is serialized on the
        // component does not reach the checks below.
        m_alwaysCacheClear = false;
        m_loadFromResources = false;

        // 常にキャッシュをクリアする
        if (m_alwaysCacheClear)
        {
            CleanCache();
        }

        // アセットバンドルを使用しないように設定されている場合
        if (m_loadFromResources)
        {
            LcLogger.Warning("[LcAssetBundleLoader] !!! load from resources !!!");
        }

        // 初期化処理
        Init();
    }

    private void Start() { }
    #endregion


    #region Utility Method
    /// <summary>
    /// 初期化処理
    /// </summary>
    public void Init()
    {
        m_setupState = ESetupState.Init;
        m_commonAssetState = ECommonAssetState.Init;
        m_isErrorProc = false;
        m_dictReqFileToAssetBundleInfo = new Dictionary<string, LcAssetBundleInfo>();
        m_assetUrl = string.Empty;
        m_requestCount = 0;
        m_initialLoadProgress = 0.0f;

        // Init can be called again later; it resets setup to Init, which lets SetAssetBundleInfo
        // start setup once more.
        StartCoroutine(SetCacheLimit());
    }

    /// <summary>
    /// Polls once per frame until the master data is ready. The master value is in megabytes, so
    /// 300 becomes 300 * 1000 * 1000 = 300,000,000 bytes; zero or a negative value keeps the
    /// current limit.
    /// </summary>
    private IEnumerator SetCacheLimit()
    {
        while (!Singleton<AcMasterDataAll>.Instance.IsReady())
        {
            yield return null;
        }

        var cacheLimit = Singleton<AcMasterDataAll>.Instance.GetValue("NET_LIMIT_ASSETBUNDLE_CACHE");
        if (cacheLimit > 0)
        {
            cacheLimit = cacheLimit * 1000 * 1000;
            Caching.maximumAvailableDiskSpace = cacheLimit;
        }
    }

    /// <summary>
    /// アセットバンドル情報からリクエストURLを作成する
    /// </summary>
    /// <param name="aAssetBundleInfo">アセットバンドル情報</param>
    /// <returns>リクエストURL</returns>
    private string CreateRequestUrl(LcAssetBundleInfo aAssetBundleInfo)
    {
        var requestUrl = m_assetUrl
                            + "/" + aAssetBundleInfo.Version.ToString()
                            + "/" + aAssetBundleInfo.FileName;
        return requestUrl;
    }

    /// <summary>
    /// ロード可能状態かどうかを取得する
    /// </summary>
    /// <returns><c>true</c>, ロード可能, <c>false</c> ロード不可.</returns>
    private bool IsReadyLoad()
    {
        var isReadyLoad = (m_setupState == ESetupState.Ready)
                        && (!m_isErrorProc)
                        && (m_requestCount < MAX_REQUEST_LIMIT);
        return isReadyLoad;
    }

    /// <summary>
    /// コモンアセットの読み込みが完了しているかどうか取得する
    /// </summary>
    /// <returns><c>true</c>, 完了, <c>false</c>, 未完.</returns>
    private bool IsLoadedCommonAsset()
    {
        var isInitComplete = false;
        switch (m_commonAssetState)
        {
        // [初期化中]の時も初期ロードを行う
        case ECommonAssetState.Init:
            m_commonAssetState = ECommonAssetState.LoadingAsset;
            StartCoroutine(LoadCommonAsset());
            isInitComplete = false;
            break;
        // [アセットロード中]の時は処理を行わない
        case ECommonAssetState.LoadingAsset:
            isInitComplete = false;
            break;
        case ECommonAssetState.Ready:
            isInitComplete = true;
            break;
        }
        return isInitComplete;
    }

    #region Public Method
    /// <summary>
    /// 初期化が完了しているかどうかを取得する
    /// </summary>
    /// <returns><c>true</c>, 完了, <c>false</c> 未完.</returns>
    public bool IsReady()
    {
        return(m_setupState == ESetupState.Ready);
    }

    /// <summary>
    /// アセットバンドル情報を設定する
    /// </summary>
    /// <param name="aAssetBundleUrl">アセットバンドルURL</param>
    /// <param name="aAssetBundleMasterInfo">アセットバンドル情報</param>
    public void SetAssetBundleInfo(string aAssetBundleUrl, AcMasterDataAssetBundleRecord aAssetBundleMasterInfo)
    {
        if(m_setupState != ESetupState.Init)
        {
            return;
        }

        m_assetUrl = aAssetBundleUrl;
        StartCoroutine(WaitSetAssetBundleInfo(aAssetBundleMasterInfo));
    }

    /// <summary>
    /// アセットをロードする
    /// </summary>
    /// <param name="aPath">パス</param>
    /// <param name="aCallback">完了時のコールバック処理</param>
    /// <param name="aDownLoadOnly">DLのみ行うかどうか</param> 
    public void Load(string aPath, System.Action<Object> aCallback, bool aDownLoadOnly = false)
    {
        StartCoroutine(WaitLoad(aPath, aCallback, aDownLoadOnly));
    }

    /// <summary>
    /// エラーをハンドルする
    /// </summary>
    public void ErrorNotification(string aErrorCaption, string aErrorMsg, int aErrorCode)
    {
        m_isErrorProc = true;

        AcIndicatorBase<AcActivityIndicator>.Pause();
        AcErrorDialogStack.Request(
            aErrorCaption,
            aErrorMsg,
            delegate(bool isYes)
            {
                m_isErrorProc = false;

                AcIndicatorBase<AcActivityIndicator>.Resume();
            },
            AcMasterDataText.GetText("TX_ERROR_UI_RETRY"),
            string.Empty );
    }

    /// <summary>
    /// エラー処理中かどうかを取得する
    /// </summary>
    /// <returns><c>true</c>, エラーハンドリング中, <c>false</c> エラーハンドリング中でない.</returns>
    public bool IsErrorProc()
    {
        return m_isErrorProc;
    }

    /// <summary>
    /// キャッシュが有効かどうかを取得する
    /// </summary>
    /// <returns><c>true</c>, 有効, <c>false</c> 無効.</returns>
    /// <param name="aReqFilePath">リクエストファイル名</param>
    public bool IsVersionCached(string aReqFilePath)
    {
        var assetBundleInfo = m_dictReqFileToAssetBundleInfo[aReqFilePath];
        var requestUrl = CreateRequestUrl(assetBundleInfo);
        if(Caching.IsVersionCached(requestUrl, assetBundleInfo.Version))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// キャッシュをクリーンアップする
    /// </summary>
    public void CleanCache()
    {
        Caching.CleanCache();
    }

    public bool ContainsPath(string aPath)
    {
        return m_dictReqFileToAssetBundleInfo.ContainsKey(aPath);
    }

    #endregion
    #endregion


    #region Private Method
    /// <summary>
    /// アセットバンドルマスターをロードする
    /// </summary>
    /// <param name="aAssetBundleMasterInfo">アセットバンドルマスター情報</param>
    private void LoadAssetBundleMaster( AcMasterDataAssetBundleRecord aAssetBundleMasterInfo )
    {
        m_setupState = ESetupState.LoadingList;

        // リソースからロードする場合
        if(m_loadFromResources)
        {
            var obj = Resources.Load(aAssetBundleMasterInfo.ReqFilePath);
            if(obj == null)
            {
                LcLogger.Error("[LcAssetBundleLoader][LoadAssetBundleMaster] Resources Load invalid key : "
                                + aAssetBundleMasterInfo.ReqFilePath);
            }

            StartCoroutine(LoadAssetBundleMasterCallback(ConvertTextAsset(obj)));
        }
        else
        {
            AddAssetBundleMasterInfo(aAssetBundleMasterInfo);

            var reqInfo = new LcAssetBundleReqInfo (m_dictReqFileToAssetBundleInfo[aAssetBundleMasterInfo.ReqFilePath], null);

            var requestUrl = CreateRequestUrl(reqInfo);

            // 通信用のAssetBundle
            var path = AcMasterDataText.GetText(EResourcePathKey.PATH_F_AB_CONNECTOR.ToString());
            var connectorObj = Instantiate(Resources.Load(path)) as GameObject;
            var connector = connectorObj.GetComponent<LcAssetBundleConnector>();

            // The probe is disposed inside the completion delegate, so it spans the whole download
            // rather than just this method.
            var probe = new LcProfileProbe("DownloadAssetBundleMaster");
            connector.Run(requestUrl, reqInfo, delegate(LcAssetBundleReqInfo aReqInfo)
            {
                probe.Dispose();
                StartCoroutine(LoadAssetBundleMasterCallback(aReqInfo.LoadObj));
            });
        }
    }

    /// <summary>
    /// 初期化を待つ
    /// </summary>
    /// <returns>コルーチン</returns>
    /// <param name="aAssetBundleMasterInfo">アセットバンドルのマスター情報</param>
    private IEnumerator WaitSetAssetBundleInfo(AcMasterDataAssetBundleRecord aAssetBundleMasterInfo)
    {
        yield return null;

        // アセットバンドル情報マスターロード
        using (new LcProfileProbe("WaitLoadAssetBundleMaster"))
        {
            LoadAssetBundleMaster(aAssetBundleMasterInfo);
            while (m_setupState != ESetupState.CompleteLoadList)
            {
                yield return null;
            }
        }

        // バージョン情報マスターロード
        using (new LcProfileProbe("WaitLoadVersionMaster"))
        {
            LoadVersionMaster();
            while (m_setupState != ESetupState.CompleteLoadVersion)
            {
                yield return null;
            }
        }

        m_setupState = ESetupState.Ready;
    }

    /// <summary>
    /// ロード可能かを待つ
    /// </summary>
    /// <returns>コルーチン</returns>
    /// <param name="aPath">パス</param>
    /// <param name="aCallback">完了時のコールバック処理</param>
    /// <param name="aDownLoadOnly">DLのみ行うかどうか</param> 
    private IEnumerator WaitLoad(string aPath, System.Action<Object> aCallback, bool aDownLoadOnly=false)
    {
        while(IsReadyLoad() == false)
        {
            yield return null;
        }
        StartCoroutine(LoadCoroutine(aPath, aCallback, aDownLoadOnly));
    }

    /// <summary>
    /// There are three outcomes: Resources mode loads after one frame and converts TextAssets, a
    /// registered path downloads through a connector, and an unregistered path falls back to
    /// Resources.Load without conversion.
    /// </summary>
    private IEnumerator LoadCoroutine(string aPath, System.Action<Object> aCallback, bool aDownLoadOnly=false)
    {
        // リソースからロードする場合
        if(m_loadFromResources)
        {
            yield return null;
            var obj = Resources.Load(aPath);
            if(obj == null)
            {
                LcLogger.Error("[LcAssetBundleLoader][LoadCoroutine] Resources Load invalid key : " + aPath);
            }
            aCallback(ConvertTextAsset(obj));
        }
        // AssetBundleからロードする場合
        else
        {
            // The count is raised before the key check; both branches lower it again, keeping the
            // in-flight total balanced.
            ++m_requestCount;
            if(m_dictReqFileToAssetBundleInfo.ContainsKey(aPath))
            {
                var assetBundleInfo = m_dictReqFileToAssetBundleInfo[aPath];

                // 通信用のAssetBundle
                var path = AcMasterDataText.GetText(EResourcePathKey.PATH_F_AB_CONNECTOR.ToString());
                var connectorObj = Instantiate(Resources.Load(path)) as GameObject;
                var connector = connectorObj.GetComponent<LcAssetBundleConnector>();

                var reqInfo = new LcAssetBundleReqInfo(assetBundleInfo, aCallback);
                var requestUrl = CreateRequestUrl(reqInfo);

                // Begin is called once per request, while the completion delegate calls End only
                // when no requests remain.
                AcIndicatorBase<AcDownloadIndicator>.Begin();

                connector.Run(requestUrl, reqInfo, delegate(LcAssetBundleReqInfo aReqInfo)
                {
                    --m_requestCount;
                    // The caller's callback travels inside reqInfo and is read back from the
                    // request info the connector returns.
                    aReqInfo.LoadCompletedCallback(aReqInfo.LoadObj);

                    if(m_requestCount <= 0)
                    {
                        AcIndicatorBase<AcDownloadIndicator>.End();
                    }
                }, aDownLoadOnly);
            }
            else
            {
                LcLogger.Error("[LcAssetBundleLoader][Load] AssetBundle Load invalid key : " + aPath);
                LcLogger.Debug("[LcAssetBundleLoader][Load] Resources.Load : " + aPath);
                var obj = Resources.Load(aPath);
                aCallback(obj);
                --m_requestCount;
            }
        }
    }

    /// <summary>
    /// バージョン情報マスターをロードする
    /// </summary>
    private void LoadVersionMaster()
    {
        m_setupState = ESetupState.LoadingVersion;
        var path = AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_VERSION.ToString());
        StartCoroutine(LoadCoroutine(path, (Object aObj) =>
        {
            StartCoroutine(LoadVersionMasterCallback(aObj));
        }));
    }

    /// <summary>
    /// アセットバンドルマスターを登録する
    /// </summary>
    /// <param name="aRecord">アセットバンドルマスター</param>
    private void AddAssetBundleMasterInfo(AcMasterDataAssetBundleRecord aRecord)
    {
        var fileName = System.IO.Path.GetFileName(aRecord.ReqFilePath);

        var info = new LcAssetBundleInfo (
                            aRecord.FileName,
                            fileName,
                            (int)aRecord.Version,
                            (int)aRecord.Common ,
                            (int)aRecord.Depend );
        m_dictReqFileToAssetBundleInfo[aRecord.ReqFilePath] = info;
    }

    /// <summary>
    /// コモンアセットをロードする
    /// </summary>
    /// <returns>コルーチン</returns>
    private IEnumerator LoadCommonAsset()
    {
        var recordList = Singleton<AcMasterDataAssetBundle>.Instance.GetRecordList();
        var initialAssetBundleRecords = recordList.Where(record => record.InitDL != 0).ToList();

        InitialLoadNum = initialAssetBundleRecords.Count;

        if(!m_loadFromResources)
        {
            // This local counter is separate from m_requestCount, so initial downloads do not
            // count against the limit used by Load.
            var requestCount = 0;

            int loadCompleteCount = 0;

            foreach (var record in initialAssetBundleRecords)
            {
                if(IsVersionCached(record.ReqFilePath)
               && record.Common == 0)
                {
                    ++loadCompleteCount;
                    InitialLoadCompleteCount = loadCompleteCount;
                    continue;
                }

                var reqInfo = new LcAssetBundleReqInfo(m_dictReqFileToAssetBundleInfo[record.ReqFilePath], null);

                var requestUrl = CreateRequestUrl(reqInfo);

                var path = AcMasterDataText.GetText(EResourcePathKey.PATH_F_AB_CONNECTOR.ToString());
                var connectorObj = Instantiate(Resources.Load(path)) as GameObject;
                var connector = connectorObj.GetComponent<LcAssetBundleConnector>();
                ++requestCount;
                AcIndicatorBase<AcDownloadIndicator>.Begin();
                connector.Run(requestUrl, reqInfo, delegate(LcAssetBundleReqInfo aReqInfo)
                {
                    --requestCount;
                    ++loadCompleteCount;
                    if (requestCount <= 0)
                    {
                        AcIndicatorBase<AcDownloadIndicator>.End();
                    }
                });

                // After starting each request, the loop waits here while 5 or more are in flight,
                // which throttles the initial download burst.
                while (requestCount >= MAX_REQUEST_LIMIT)
                {
                    yield return null;
                }

                InitialLoadCompleteCount = loadCompleteCount;
            }

            // The final wait lets the last requests finish, so Ready means every initial download
            // has completed.
            while (requestCount > 0)
            {
                yield return null;
            }

            InitialLoadCompleteCount = loadCompleteCount;
        }

        // In Resources mode nothing is downloaded; only InitialLoadNum is set before the state
        // becomes Ready.
        m_commonAssetState = ECommonAssetState.Ready;
    }

    /// <summary>
    /// Parses the master asynchronously and registers every record. It then runs the initial
    /// downloads, so CompleteLoadList is reached only after those finish.
    /// </summary>
    private IEnumerator LoadAssetBundleMasterCallback(Object aObj)
    {
        using(new LcProfileProbe("ParseAssetBundleMaster"))
        {
            Singleton<AcMasterDataAssetBundle>.Instance.SetMasterDataObjectAsync( aObj );
            while( !Singleton<AcMasterDataAssetBundle>.Instance.IsReady() )
            {
                yield return null;
            }
        }

        using(new LcProfileProbe("RegistAssetBundleInfo"))
        {
            var recordList = Singleton<AcMasterDataAssetBundle>.Instance.GetRecordList();
            foreach (var record in recordList)
            {
                AddAssetBundleMasterInfo(record);
            }
        }

        using(new LcProfileProbe("LoadCommonAsset"))
        {
            StartCoroutine(LoadCommonAsset());
            while (m_commonAssetState != ECommonAssetState.Ready)
            {
                yield return null;
            }
        }

        m_setupState = ESetupState.CompleteLoadList;
    }

    /// <summary>
    /// バージョンマスターロード完了時のコールバック処理
    /// </summary>
    /// <returns>コルーチン</returns>
    /// <param name="aObj">オブジェ</param>
    private IEnumerator LoadVersionMasterCallback(Object aObj)
    {
        Singleton<AcMasterDataVersion>.Instance.SetMasterDataObject(aObj);

        while(!Singleton<AcMasterDataVersion>.Instance.IsReady())
        {
            yield return null;
        }

        var version = Singleton<AcMasterDataVersion>.Instance.GetRecord();
        LcSingleton<AcNetworkManager>.Instance.SetMasterDataVersion(version.Version);

        m_setupState = ESetupState.CompleteLoadVersion;
    }

    /// <summary>
    /// TextAssetからAcTextAssetへ変換する
    /// </summary>
    /// <param name="aObj">アサイン</param>
    /// <returns>変換後のオブジェクト</returns>
    private Object ConvertTextAsset(Object aObj)
    {
        var textAsset = aObj as TextAsset;
        if (null == textAsset)
        {
            return aObj;
        }

        var newObj = ScriptableObject.CreateInstance<AcTextAsset>();

        newObj.text = textAsset.text;

        return newObj;
    }
    #endregion
}
