/*
 * Sends in-app purchases through static entry points that forward to AcHspPurchaseManagerImpl, and
 * sends the SDK's purchase and item-delivery replies back the same way. Purchase refuses at once
 * when HSP is not in use; otherwise the purchase reply returns through AcHspPurchaseCb and
 * OnPurchaseEnd. Item-delivery replies from AcHspItemDeliveryCb are held in a coroutine on the
 * scene instance until the WebSocket connection is ready and HSP is logged in, and only then
 * passed on. The lifecycle methods forward to the implementation.
 */
using System;
using System.Collections;
using UnityEngine;
using PRUnityNativeFramework;

public class AcHspPurchaseManager : MonoBehaviour
{
    /// <summary>
    /// Shared by purchases and item delivery; the S2C_BuyGem argument can be null, as in the CANCEL
    /// reply sent when HSP is off.
    /// </summary>
    public delegate void DgGpPurchaseCallback(AcHspPurchaseManagerImpl.EItemDeliveryResult aResult, Protocol.S2C_BuyGem aBuyGem);

    public static AcHspPurchaseManager Instance {get; private set;}

    //----------------------------------------
    // 公開用関数

    //----------
	// 課金処理を開始する関数
	//
    public static bool Purchase(string aProductId, bool aIsEndAgeCheck, DgGpPurchaseCallback aCallback)
    {
        LcLogger.Debug("##### AcHspPurchaseManager.Purchase() start");

        // Without HSP no purchase starts: the callback, if given, gets CANCEL with a null payload,
        // and the caller gets false.
        if(AcHspManager.IsUseHsp() == false)
        {
            if(aCallback != null)
            {
                aCallback(AcHspPurchaseManagerImpl.EItemDeliveryResult.CANCEL, null);
            }
            return false;
        }

        LcLogger.Debug("##### AcHspPurchaseManager.Purchase() productId:" + aProductId.ToString());

        // Otherwise the return value is whatever the implementation reports for starting the
        // purchase.
        return AcHspPurchaseManagerImpl.Purchase(aProductId, aIsEndAgeCheck, aCallback);
    }

    //----------
	// 課金処理の結果が確定したことを知らせる関数
	// ここでしか呼ばないバグ回避
	//
	public static void OnPurchaseEnd(HSPResult aResult)
	{
	    LcLogger.Debug("##### AcHspPurchaseManager.OnPurchaseEnd() start");
        AcHspPurchaseManagerImpl.OnPurchaseEnd(aResult);
    }

    //----------
	// HSPサーバからアイテム付与の結果を受け取った.
	// ここでしか呼ばないバグ回避
	//
	public static void OnRequestItemDeliveryEnd(HSPResult aResult, Int64 aTransactionId, System.Collections.Generic.List<HSPItemDelivery.HSPItemInfo> aItemInfoList, String aReceipt)
	{
        // Needs Instance to be set in Awake. The reply is handled at once if both conditions
        // already hold, otherwise on a later frame after the wait.
        Instance.StartCoroutine(Instance._waitNetworkReconnect(aResult, aTransactionId, aItemInfoList, aReceipt));
    }

    //----------
	// HSPサーバからアイテム付与の結果を受け取った.
	// 通信ができるまで待つ.
	//
	private IEnumerator _waitNetworkReconnect(HSPResult aResult, Int64 aTransactionId, System.Collections.Generic.List<HSPItemDelivery.HSPItemInfo> aItemInfoList, String aReceipt)
	{
	    LcLogger.Debug("##### AcPurchaseManager._waitNetworkReconnect() start");

        // Checks once per frame with no time limit, so delivery waits as long as either condition
        // stays false; destroying the instance stops the coroutine, and the reply is then not
        // delivered.
        while(AcNetworkWebSocketManager.IsReady() == false || AcHspManager.IsLogined() == false)
        {
            LcLogger.Debug("##### AcPurchaseManager._waitNetworkReconnect() AcNetworkWebSocketManager wait");
            if(AcNetworkWebSocketManager.IsReady()) LcLogger.Debug("##### AcPurchaseManager._waitNetworkReconnect() AcNetworkWebSocketManager ready");
            else LcLogger.Debug("##### AcPurchaseManager._waitNetworkReconnect() AcNetworkWebSocketManager not ready");
            if(AcHspManager.IsLogined()) LcLogger.Debug("##### AcPurchaseManager._waitNetworkReconnect() AcHspManager logined");
            else LcLogger.Debug("##### AcPurchaseManager._waitNetworkReconnect() AcHspManager not login");
            yield return null;
        }
        LcLogger.Debug("##### AcPurchaseManager._waitNetworkReconnect() call AcHspPurchaseManagerImpl.OnRequestItemDeliveryEnd()");
        AcHspPurchaseManagerImpl.OnRequestItemDeliveryEnd(aResult, aTransactionId, aItemInfoList, aReceipt);
    }

    //----------
    // ItemDeliveryの初期化
    //
    public static void InitializeItemDelivery(DgGpPurchaseCallback aCallback)
    {
        LcLogger.Debug("##### AcPurchaseManager.InitializeItemDelivery() start");
        AcHspPurchaseManagerImpl.InitializeItemDelivery(aCallback);
    }

    //----------------------------------------
    // Monobehaviorからの関数

    //----------
	// Awake
	//
	void Awake()
	{
	    Instance = this;
        // Sets up the implementation during Awake, before its Start is called from this object's
        // Start.
        AcHspPurchaseManagerImpl.Initialize();
	}

    //----------
	// Start
	//
	void Start()
	{
	    AcHspPurchaseManagerImpl.Start();
	}

    //----------
	// OnDestroy
	//
	void OnDestroy()
    {
        AcHspPurchaseManagerImpl.OnDestroy();
    }

    //----------
	// OnApplicationQuit
	//
	void OnApplicationQuit()
    {
        AcHspPurchaseManagerImpl.OnApplicationQuit();
    }
}

//----------------------------------------------------------------
// 課金処理の結果を受け取る
//
public class AcHspPurchaseCb : HSPPayment.HSPPurchaseCB
{
    public AcHspPurchaseCb()
    {
    }

    //----------
    // 課金処理が完了した
    //
    public void OnPurchase(HSPResult result)
    {
        LcLogger.Debug("##### AcHspPurchaseCb.OnPurchase() start");

        // Only forwards; the implementation interprets the result through OnPurchaseEnd.
        AcHspPurchaseManager.OnPurchaseEnd(result);
    }
}

//----------------------------------------
// サーバにアイテム付与を要求
//
public class AcHspItemDeliveryCb : HSPItemDelivery.HSPRequestItemDeliveryCB
{
    public AcHspItemDeliveryCb()
    {
    }

    //----------
    // HSPサーバからアイテム付与の結果を受け取った.
    //
    public void OnRequestItemDelivery(HSPResult result, long transactionId
										   , System.Collections.Generic.List<HSPItemDelivery.HSPItemInfo> itemInfoList, string receipt)
    {
        LcLogger.Debug("##### AcHspItemDeliveryCb.OnRequestItemDelivery() start");

        LcLogger.Debug("##### AcHspItemDeliveryCb.OnRequestItemDelivery() code:" + result.GetCode());
        LcLogger.Debug("##### AcHspItemDeliveryCb.OnRequestItemDelivery() detail:" + result.GetDetail());
        LcLogger.Debug("##### AcHspItemDeliveryCb.OnRequestItemDelivery() isSuccess:" + result.IsSuccess());
        LcLogger.Debug("##### AcHspItemDeliveryCb.OnRequestItemDelivery() transactionId" + transactionId);
        LcLogger.Debug("##### AcHspItemDeliveryCb.OnRequestItemDelivery() receipt" + receipt);

        foreach (HSPItemDelivery.HSPItemInfo itemInfo in itemInfoList)
        {
            LcLogger.Debug("##### AcHspItemDeliveryCb.OnRequestItemDelivery() itemId:" + itemInfo.GetItemId());
            LcLogger.Debug("##### AcHspItemDeliveryCb.OnRequestItemDelivery() itemSequence:" + itemInfo.GetItemSequence());
            LcLogger.Debug("##### AcHspItemDeliveryCb.OnRequestItemDelivery() itemQuantity:" + itemInfo.GetQuantity());
        }

        // Every delivery reply is forwarded, success or failure; the wait for a connection happens
        // in AcHspPurchaseManager.
        AcHspPurchaseManager.OnRequestItemDeliveryEnd(result, transactionId, itemInfoList, receipt);
    }
}
