/*
 * Asks the network layer for asset server info for a fixed platform and bundle version, and hands
 * the reply's master-data bundle details and asset URL to the asset bundle loader. Awake registers
 * the reply callback, which stores the reply and sets the ready flag. RequestInfo clears that
 * flag, sends the request and starts a coroutine that polls the flag each frame. Failed replies
 * only log, so the coroutine keeps waiting.
 */
using System.Collections;
using Protocol;
using ProtoBuf;
using UnityEngine;

public class AcAssetBundleInfoLoader : Singleton<AcAssetBundleInfoLoader>
{
	private const PlatformType PLATFORM_TYPE = PlatformType.PLATFORM_TYPE_ANDROID;
	
	private bool m_ready = false;
	private S2C_GetAssetServerInfo m_assetBundleInfo;

	[SerializeField] private int m_bundleVersion = 	10000;
	
	public AcAssetBundleInfoLoader()
	{
	}

	public void RequestInfo()
	{
		// Cleared first so the coroutine below waits for this request's reply rather than an
		// earlier one.
		m_ready = false;

		ulong myId = AcSaveData.LoadUserId();
		LcSingleton<AcNetworkManager>.Instance.SetUserId(myId);

		AcNetworkManager.RequestNetworkGetAssetServerInfo(PLATFORM_TYPE, m_bundleVersion, callbackGetAssetBundleInfoError);

		StartCoroutine(WaitAssetBundleInfoLoad());
	}

	public bool IsReady()
	{
		return m_ready;
	}

	protected override void Awake()
	{
		base.Awake();
		
		AcNetworkManager.RegistNetworkCallbackGetAssetServerInfo(callbackGetAssetBundleInfo);
	}

	private void Start()
	{
	}

	ENetworkReceiveCallbackResult callbackGetAssetBundleInfo(AcReceiveHeader aReceiveHeader, S2C_GetAssetServerInfo aInfo)
	{
		if (aReceiveHeader.Header.result_code == ResultCode.SUCCESS)
		{
			m_assetBundleInfo = aInfo;
			m_ready = true;
			
			Debug.Log("version=" + aInfo.master_version);
		}
		else
		{
			LcLogger.Error("[AcAssetBundleInfoLoader][callbackGetAssetBundleInfo] code : " + aReceiveHeader.Header.result_code);
		}
		
		// Returned in both branches, including a failed result code.
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	void callbackGetAssetBundleInfoError(PrpgMessageID aMessageId, IExtensible aBody)
	{
		LcLogger.Error("[AcAssetBundleInfoLoader][callbackGetAssetBundleInfoError] message id : " + aMessageId);
	}

	IEnumerator WaitAssetBundleInfoLoad()
	{
		using (new LcProfileProbe("WaitAssetBundleInfo"))
		{
			while (m_ready == false)
			{
				yield return null;
			}
		}
		
		AcMasterDataAssetBundleRecord record = new AcMasterDataAssetBundleRecord();
		
		record.ReqFilePath = m_assetBundleInfo.master_req_file_path;
		record.FileName = m_assetBundleInfo.master_file_name;
		record.Version = (uint)m_assetBundleInfo.master_version;

		string asset_url = m_assetBundleInfo.url.Trim();
		// The URL must contain "asset_bundle". Otherwise IndexOf gives -1 and Substring throws.
		// For "a/b/asset_bundle/c", the base URL becomes "a/b/".
		int asset_begin = asset_url.IndexOf("asset_bundle");

		SingletonDontDestroyGameObject<DataHolderNew>.Instance.LoginData.BaseDataURL = asset_url.Substring(0, asset_begin);
		
		LcAssetBundleLoader.Instance.SetAssetBundleInfo(m_assetBundleInfo.url.Trim(), record);
	}

	void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackGetAssetServerInfo(callbackGetAssetBundleInfo);
	}
}
