/*
 * Runs an in-app purchase as a chain of callbacks. Purchase stores the caller and starts the
 * platform purchase, and OnPurchaseEnd asks for item delivery. OnRequestItemDeliveryEnd then
 * forwards the delivery transaction id and receipt to the game server, and the S2C_BuyGem handler
 * reports the outcome. s_callback is the only shared state; it marks a flow in progress, and _end
 * clears it before invoking it, so each flow reports at most once. Initialize registers the reply
 * handler and OnDestroy removes it.
 */
using System;
using System.Collections.Generic;
using Protocol;

/// <summary>
/// HSP 課金の本体.
/// 購入 (HSPPayment.Purchase) → アイテム付与要求 (HSPItemDelivery.RequestItemDelivery) → 付与分をサーバへ (C2S_BuyGem) の順に進め、
/// 結果を一度だけ呼び出し元へ返す. 未付与のまま終わった購入はログイン時の InitializeItemDelivery で付与し直す.
/// </summary>
public static class AcHspPurchaseManagerImpl
{
	public enum EItemDeliveryResult
	{
		SUCCESS,	// 付与済み (S2C_BuyGem あり)
		EMPTY,		// 付与するものが無い
		CANCEL,		// 購入されなかった
		FAILED,		// 付与の失敗
	}

	// 処理中の呼び出し元 (null なら処理中でない)
	private static AcHspPurchaseManager.DgGpPurchaseCallback s_callback;

	/// <summary>
	/// Kept in one static field so OnDestroy unregisters the same delegate that Initialize
	/// registered.
	/// </summary>
	private static readonly Func<AcReceiveHeader, S2C_BuyGem, ENetworkReceiveCallbackResult> s_buyGemCallback = callbackBuyGemResponse;

	//----------
	// 購入開始. 処理中なら受け付けない
	//
	public static bool Purchase(string aProductId, bool aIsEndAgeCheck, AcHspPurchaseManager.DgGpPurchaseCallback aCallback)
	{
		// A non-null callback means an earlier flow has not reached _end yet; the new request gets
		// false and no callback.
		if (s_callback != null)
		{
			LcLogger.Warning("##### AcHspPurchaseManagerImpl.Purchase() busy");
			return false;
		}
		LcLogger.Debug("##### AcHspPurchaseManagerImpl.Purchase() productId:" + aProductId + " ageCheck:" + aIsEndAgeCheck);
		s_callback = aCallback;
		HSPPayment.Purchase(aProductId, new AcHspPurchaseCb());
		return true;
	}

	//----------
	// 購入の結果. 成功したらアイテム付与を要求する
	//
	public static void OnPurchaseEnd(HSPResult aResult)
	{
		// Any unsuccessful purchase result, whether cancel or error, is reported as CANCEL.
		if (!aResult.IsSuccess())
		{
			LcLogger.Debug("##### AcHspPurchaseManagerImpl.OnPurchaseEnd() " + aResult);
			_end(EItemDeliveryResult.CANCEL, null);
			return;
		}
		HSPItemDelivery.RequestItemDelivery(new AcHspItemDeliveryCb());
	}

	//----------
	// ログイン時: 未付与のアイテムを付与する
	//
	public static void InitializeItemDelivery(AcHspPurchaseManager.DgGpPurchaseCallback aCallback)
	{
		// Skips the purchase step and goes straight to delivery, so items bought earlier but never
		// delivered are picked up here and reported through the same results as a purchase.
		s_callback = aCallback;
		HSPItemDelivery.RequestItemDelivery(new AcHspItemDeliveryCb());
	}

	//----------
	// HSP サーバからアイテム付与の結果. 付与分があればサーバへ送る
	//
	public static void OnRequestItemDeliveryEnd(HSPResult aResult, Int64 aTransactionId, List<HSPItemDelivery.HSPItemInfo> aItemInfoList, String aReceipt)
	{
		if (!aResult.IsSuccess())
		{
			LcLogger.Warning("##### AcHspPurchaseManagerImpl.OnRequestItemDeliveryEnd() " + aResult);
			_end(EItemDeliveryResult.FAILED, null);
			return;
		}
		// A successful request with nothing pending ends as EMPTY without contacting the game
		// server.
		if (aItemInfoList == null || aItemInfoList.Count == 0)
		{
			_end(EItemDeliveryResult.EMPTY, null);
			return;
		}
		// Only the transaction id and receipt are sent; the item list itself is not forwarded.
		C2S_BuyGem request = new C2S_BuyGem();
		request.delivery_tx_id = aTransactionId;
		request.delivery_receipt = aReceipt;
		// callbackRequestError handles a send failure; a reply arrives through s_buyGemCallback
		// instead.
		AcNetworkManager.RequestNetwork(request, callbackRequestError);
	}

	//----------
	// AcHspPurchaseManager.Awake から
	//
	public static void Initialize()
	{
		s_callback = null;
		AcNetworkManager.RegistNetworkCallback(s_buyGemCallback);
	}

	//----------
	// AcHspPurchaseManager.Start から: 初期化時の付与はログインが行うので何もしない
	//
	public static void Start()
	{
	}

	//----------
	// AcHspPurchaseManager.OnDestroy から
	//
	public static void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallback(s_buyGemCallback);
		s_callback = null;
	}

	//----------
	// AcHspPurchaseManager.OnApplicationQuit から: 処理中の購入は次回ログインで付与し直す
	//
	public static void OnApplicationQuit()
	{
		s_callback = null;
	}

	//----------------------------------------

	private static ENetworkReceiveCallbackResult callbackBuyGemResponse(AcReceiveHeader aHeader, S2C_BuyGem aData)
	{
		if (aHeader.Header.result_code != ResultCode.SUCCESS)
		{
			LcLogger.Warning("##### AcHspPurchaseManagerImpl BuyGem result:" + aHeader.Header.result_code);
			_end(EItemDeliveryResult.FAILED, null);
			// SUCCESS is returned to the network layer in both branches, because the failure has
			// already been passed on as FAILED.
			return ENetworkReceiveCallbackResult.SUCCESS;
		}
		_end(EItemDeliveryResult.SUCCESS, aData);
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	private static void callbackRequestError(PrpgMessageID aMessageId, ProtoBuf.IExtensible aBody)
	{
		_end(EItemDeliveryResult.FAILED, null);
	}

	private static void _end(EItemDeliveryResult aResult, S2C_BuyGem aBuyGem)
	{
		// Clearing before invoking lets the callback start a new Purchase from inside itself.
		// Later stray replies find no callback and are dropped.
		AcHspPurchaseManager.DgGpPurchaseCallback callback = s_callback;
		s_callback = null;
		if (callback != null)
		{
			callback(aResult, aBuyGem);
		}
	}
}
