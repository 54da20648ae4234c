/*
 * Fetches display and price information for shop items and hands it to callers as a dictionary
 * keyed by item ID. Callers go through the static GetProductItemInfo, which forwards to the
 * scene's instance. With HSP, item IDs are mapped to Android product IDs through the shop master
 * data and sent to Google IAB; without it, entries are built from the master data directly. Store
 * callback classes log each reply and pass it back through the static On...End methods, which
 * convert it and finish in _endRequestInfo. A three-state machine ties this together: Update times
 * the request, a timeout or an empty result opens a retry dialog, and callers arriving mid-request
 * are chained onto it.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Text.RegularExpressions;

//----------------------------------------------------------------
// @brief HSPサーバから受け取った商品情報管理クラス
//
public class AcHspProductManager : MonoBehaviour
{
    //----------------
    // State
    private const float REQUEST_TIMEOUT = 10f;
    /// <summary>
    /// WAIT accepts a new request. REQUEST_ITEM_INFO is the only state the timer counts in.
    /// WAIT_RETRY_DIALOG blocks new starts, which are chained instead, and drops late results until
    /// the player answers the dialog.
    /// </summary>
    enum EState
    {
        WAIT,               // 待機中
        REQUEST_ITEM_INFO,  // 商品情報取得中
        WAIT_RETRY_DIALOG,  // 商品情報取得エラーのリトライダイアログ表示中
    }

    /// <summary>
    /// Starts as WAIT, the enum's default value, so the first request is accepted with no setup in
    /// Awake or Start.
    /// </summary>
    EState m_state;

    /// <summary>
    /// ItemInfoの取得が成功した場合に、ItemIdをkey、ItemInfoをvalueとしたDictionaryを返す
    /// </summary>
    private Action<System.Collections.Generic.Dictionary<string, AcHspProductItemInfo>> m_getProductItemInfoCb;

    /// <summary>
    /// Seconds spent in the current request; reset on each fresh start and compared with
    /// REQUEST_TIMEOUT in Update.
    /// </summary>
    private float m_requestElapsedTime = 0f;

    /// <summary>
    /// Item IDs of the request in flight, used by the reply handlers to filter store results. It is
    /// set to null on success and kept after an error, so a retry can send the same list again.
    /// </summary>
    private System.Collections.Generic.List<string> m_itemIdList = new System.Collections.Generic.List<string>();

    /// <summary>
    /// Set in Awake to the most recently awakened instance; every static entry point checks it for
    /// null first.
    /// </summary>
    public static AcHspProductManager Instance { get; private set; }

    //----------------------------------------
    // Monobehaviorからの関数

    //----------
	// Awake
	//
	void Awake()
	{
        Instance = this;
	}
	
    //----------
	// Start
	//
	void Start()
	{
    }

    //----------
    // Update
    //
    void Update()
    {
        // Only a request in flight is timed. Once the error dialog is up the state is
        // WAIT_RETRY_DIALOG, so the timeout fires at most once per attempt.
        if(m_state == EState.REQUEST_ITEM_INFO)
        {
            m_requestElapsedTime += Time.deltaTime;
            // The check is strictly greater than, so frames of 0.5 s reach exactly 10.0 after 20
            // frames and trigger the error on the 21st.
            if(m_requestElapsedTime > AcHspProductManager.REQUEST_TIMEOUT)
            {
                _requestErrorProc();
            }
        }
    }

    //----------
	// OnDestroy
	//
	void OnDestroy()
    {
    }

    //----------------------------------------
    // 公開用の関数

    //----------
	// 商品情報の取得を開始する
	// ここでしか呼ばないバグ回避
	//
	public static void GetProductItemInfo(System.Collections.Generic.List<string> aItemIdList, Action<System.Collections.Generic.Dictionary<string, AcHspProductItemInfo>> aCallback)
	{
	    LcLogger.Debug("##### AcHspProductManager.GetProductItemInfo() start");
        
        // With no instance, the caller is answered at once with null rather than an empty
        // dictionary, so callbacks must handle both.
        if(Instance == null)
        {
            aCallback(null);
            return;
        }
        Instance._getProductItemInfo(aItemIdList, aCallback);
    }

    //----------
	// HSPサーバからの商品情報の取得が完了した.
	// ここでしか呼ばないバグ回避
	//
	public static void OnRequestProductInfosEnd(System.Collections.Generic.List<HSPPaymentProductInfo> aProductInfos, HSPResult aResult)
	{
	    LcLogger.Debug("##### AcHspProductManager.OnRequestProductInfosEnd() start");

        // A reply that arrives when no instance exists is dropped without reaching any callback;
        // the other two reply entry points behave the same way.
        if(Instance == null)
        {
            return;
        }
        Instance._onRequestProductInfosEnd(aProductInfos, aResult);
    }

    //----------
	// StoreServerからの商品情報の取得が完了した.
	// ここでしか呼ばないバグ回避
	//
	public static void OnRequestStoreProductInfosEnd(System.Collections.Generic.List<StoreProductInfo> aStoreProductInfoList)
	{
	    LcLogger.Debug("##### AcHspProductManager.OnRequestStoreProductInfosEnd() start");

        if(Instance == null)
        {
            return;
        }
        Instance._onRequestStoreProductInfosEnd(aStoreProductInfoList);
    }

    //----------
	// GoogleIAB(for AndroidStore)からの商品情報の取得が完了した.
	// ここでしか呼ばないバグ回避
	//
	public static void OnRequestGoogleIabProductInfosEnd(System.Collections.Generic.List<GoogleProductInfo> aGoogleProductInfoList)
	{
	    LcLogger.Debug("##### AcHspProductManager.OnRequestGoogleIabProductInfosEnd() start");

        if(Instance == null)
        {
            return;
        }
        Instance._onRequestGoogleIabProductInfosEnd(aGoogleProductInfoList);
    }

    //----------------------------------------
    // プライベート

    //----------
	// 商品情報の取得を開始する
	//
	private void _getProductItemInfo(System.Collections.Generic.List<string> aItemIdList, Action<System.Collections.Generic.Dictionary<string, AcHspProductItemInfo>> aCallback)
	{
	    LcLogger.Debug("##### AcHspProductManager._getProductItemInfo() start");
        
        // While a request is running or the retry dialog is up, the new callback is chained onto
        // the pending one and receives the same dictionary. Its own item list is not used.
        if(m_state != EState.WAIT)
        {
            m_getProductItemInfoCb += aCallback;
            return;
        }
        
        // A fresh start resets the timer and replaces the callback chain instead of adding to it.
        m_requestElapsedTime = 0f;
        m_state = EState.REQUEST_ITEM_INFO;
        m_getProductItemInfoCb = aCallback;

        m_itemIdList = aItemIdList;

        // With HSP the query goes only to Google IAB; the reply comes back through
        // AcHspRequestGoogleIabProductInfosCb to _onRequestGoogleIabProductInfosEnd.
        if(AcHspManager.IsUseHsp())
        {
            System.Collections.Generic.List<string> productIdList = _itemIdToProductId(aItemIdList);
            HSPPayment.LoadGoogleIabProductInfos(productIdList, new AcHspRequestGoogleIabProductInfosCb());
        }
        else
        {
            // The local path finishes synchronously, so the callback can run before
            // _getProductItemInfo returns.
            _localLoadProductItemInfo(aItemIdList);
        }
    }

    //----------
	// ローカルからのItem情報の取得
	//
	private void _localLoadProductItemInfo(System.Collections.Generic.List<string> aItemIdList)
    {
        // Uses master data alone. Only records whose ItemId is non-empty and in the requested list
        // are kept, and a later record with the same ItemId overwrites an earlier one.
        System.Collections.Generic.Dictionary<string, AcHspProductItemInfo> tmpItemIdToItemInfo = new System.Collections.Generic.Dictionary<string, AcHspProductItemInfo>();

        System.Collections.Generic.List<AcMasterDataShopRecord> shopRecordList = Singleton<AcMasterDataShop>.Instance.GetAllRecord();

        foreach(AcMasterDataShopRecord shopRecord in shopRecordList)
        {
            if(string.IsNullOrEmpty(shopRecord.ItemId)) continue;
            if(aItemIdList.Contains(shopRecord.ItemId) == false) continue;
            
            AcHspProductItemInfo itemInfo = new AcHspProductItemInfo();
            itemInfo.ItemId = shopRecord.ItemId;
            // Yen price taken straight from the record, e.g. Price 120 gives DispPrice "￥120";
            // Currency is fixed to JPY to match.
            itemInfo.DispPrice = "￥" + shopRecord.Price.ToString();
            // The name key gets a "total" argument of paid plus free count, e.g. Num 100 and
            // FreeNum 20 give "120"; the two store handlers build names the same way.
            itemInfo.ItemName = AcGameUtility.ConvertText(shopRecord.NameKey, new object[]{
                    "total", (shopRecord.Num + shopRecord.FreeNum).ToString()
            });
            itemInfo.Currency = "JPY";

            double price;
            // The price reaches a double through its string form; if parsing fails, the out value
            // leaves Price at 0.
            double.TryParse(shopRecord.Price.ToString(), out price);
            itemInfo.Price = price;

            tmpItemIdToItemInfo[shopRecord.ItemId] = itemInfo;
        }
        // If no record matched, the empty dictionary sends the request to the retry dialog, just
        // as a timeout would.
        _endRequestInfo(tmpItemIdToItemInfo);
    }

    //----------
	// ItemIdからProductIdに変換
	//
	private System.Collections.Generic.List<string> _itemIdToProductId(System.Collections.Generic.List<string> aItemIdList)
    {
        LcLogger.Debug("##### AcHspProductManager._itemIdToProductId() start");

        System.Collections.Generic.List<string> productIdList = new System.Collections.Generic.List<string>();
        System.Collections.Generic.List<AcMasterDataShopRecord> shopRecordList = Singleton<AcMasterDataShop>.Instance.GetAllRecord();
        foreach(string itemId in aItemIdList)
        {
            // The first shop record with a matching ItemId wins. IDs with no record are skipped,
            // so the result can be shorter than the input, and it keeps the input's order,
            // duplicates included.
            AcMasterDataShopRecord record = shopRecordList.FirstOrDefault(
                shop => itemId == shop.ItemId
            );
            
            if(record == null) continue;
            productIdList.Add(record.ProductIdAndroid);
            LcLogger.Debug("##### AcHspProductManager._itemIdToProductId() Add:" + itemId.ToString() + " -> " + productIdList.Last());
        }
        LcLogger.Debug("##### AcHspProductManager._itemIdToProductId() end productIdList count:" + productIdList.Count);
        return productIdList;
    }

    //----------
	// 商品情報の取得が完了した
	//
	private void _onRequestProductInfosEnd(System.Collections.Generic.List<HSPPaymentProductInfo> aProductInfos, HSPResult aResult)
    {
    }

    //----------
	// 商品情報の取得が完了した(AppStoreから取得)
	//
	private void _onRequestStoreProductInfosEnd(System.Collections.Generic.List<StoreProductInfo> aStoreProductInfoList)
    {
        LcLogger.Debug("##### AcHspProductManager._onRequestStoreProductInfosEnd() start");
        // This runs when no request is open, e.g. after a completed one cleared the list; the
        // reply is then discarded before any state changes.
        if(m_itemIdList == null) return;

        System.Collections.Generic.Dictionary<string, AcHspProductItemInfo> tmpItemIdToItemInfo = new System.Collections.Generic.Dictionary<string, AcHspProductItemInfo>();
        System.Collections.Generic.List<AcMasterDataShopRecord> shopRecordList = Singleton<AcMasterDataShop>.Instance.GetAllRecord();
        foreach(StoreProductInfo appStoreInfo in aStoreProductInfoList)
        {
            // An entry is skipped if its price is empty, if no shop record has its iOS product ID,
            // if that record has no ItemId, or if the ItemId was not requested.
            if(string.IsNullOrEmpty(appStoreInfo.mPrice)) continue;

            AcMasterDataShopRecord record = shopRecordList.FirstOrDefault(
                shop => shop.ProductIdIOS == appStoreInfo.mProductIdentifier
            );
            
            if(record == null) continue;

            if(string.IsNullOrEmpty(record.ItemId)) continue;
            if(m_itemIdList.Contains(record.ItemId) == false) continue;

            AcHspProductItemInfo itemInfo = new AcHspProductItemInfo();
            itemInfo.ItemId = record.ItemId;
            // Display text is the store's currency code followed by its price text; Currency takes
            // the ISO code separately.
            itemInfo.DispPrice = appStoreInfo.mCurrencyCode + appStoreInfo.mPrice;
            itemInfo.ItemName = AcGameUtility.ConvertText(record.NameKey, new object[]{
                    "total", (record.Num + record.FreeNum).ToString()
            });
            itemInfo.Currency = appStoreInfo.mCurrencyIsoCode;

            double price;
            // An unparseable price text leaves Price at 0.
            double.TryParse(appStoreInfo.mPrice, out price);
            itemInfo.Price = price;

            // If two store entries map to the same ItemId, the later one is kept.
            tmpItemIdToItemInfo[record.ItemId] = itemInfo;
            LcLogger.Debug(string.Format("##### AcHspProductManager._onRequestStoreProductInfosEnd() Add itemId={0}, itemInfo.ItemId={1}, itemInfo.DispPrice={2}", record.ItemId, itemInfo.ItemId, itemInfo.DispPrice));
        }
        LcLogger.Debug("##### AcHspProductManager._onRequestStoreProductInfosEnd() end itemIdToItemInfo count:" + tmpItemIdToItemInfo.Count);
        _endRequestInfo(tmpItemIdToItemInfo);
    }

    //----------
	// 商品情報の取得が完了した(GoogleIABから取得)
	//
	private void _onRequestGoogleIabProductInfosEnd(System.Collections.Generic.List<GoogleProductInfo> aGoogleProductInfoList)
    {
        LcLogger.Debug("##### AcHspProductManager._onRequestGoogleIabProductInfosEnd() start");
        if(m_itemIdList == null) return;

        System.Collections.Generic.Dictionary<string, AcHspProductItemInfo> tmpItemIdToItemInfo = new System.Collections.Generic.Dictionary<string, AcHspProductItemInfo>();
        System.Collections.Generic.List<AcMasterDataShopRecord> shopRecordList = Singleton<AcMasterDataShop>.Instance.GetAllRecord();
        foreach(GoogleProductInfo googlePlayInfo in aGoogleProductInfoList)
        {
            // Filters like the App Store handler, but matches on the Android product ID and skips
            // entries with an empty ID rather than an empty price.
            if(string.IsNullOrEmpty(googlePlayInfo.mProductId)) continue;

            AcMasterDataShopRecord record = shopRecordList.FirstOrDefault(
                shop => shop.ProductIdAndroid == googlePlayInfo.mProductId
            );
            
            if(record == null) continue;

            if(string.IsNullOrEmpty(record.ItemId)) continue;
            if(m_itemIdList.Contains(record.ItemId) == false) continue;

            AcHspProductItemInfo itemInfo = new AcHspProductItemInfo();
            itemInfo.ItemId = record.ItemId;
            // Google's formatted price string is shown unchanged; the numeric Price is parsed from
            // a cleaned copy below.
            itemInfo.DispPrice = googlePlayInfo.mPrice;
            itemInfo.ItemName = AcGameUtility.ConvertText(record.NameKey, new object[]{
                    "total", (record.Num + record.FreeNum).ToString()
            });
            itemInfo.Currency = googlePlayInfo.mCurrencyCode;

            // Removes every character except digits and dots before parsing. For example, "￥1,200"
            // becomes "1200" and "$0.99" becomes "0.99"; if nothing parses, Price stays 0.
            Regex regex = new Regex(@"[^0-9\.]");
            string priceStr = regex.Replace(googlePlayInfo.mPrice, string.Empty);

            double price;
            double.TryParse(priceStr, out price);
            itemInfo.Price = price;

            tmpItemIdToItemInfo[record.ItemId] = itemInfo;
            LcLogger.Debug(string.Format("##### AcHspProductManager._onRequestGoogleIabProductInfosEnd() Add itemId={0}, itemInfo.ItemId={1}, itemInfo.DispPrice={2}", record.ItemId, itemInfo.ItemId, itemInfo.DispPrice));
        }
        LcLogger.Debug("##### AcHspProductManager._onRequestGoogleIabProductInfosEnd() end itemIdToItemInfo count:" + tmpItemIdToItemInfo.Count);
        _endRequestInfo(tmpItemIdToItemInfo);
    }

    //----------
	// 商品情報の取得が完了した
	//
	private void _endRequestInfo(System.Collections.Generic.Dictionary<string, AcHspProductItemInfo> aItemInfo)
    {
        LcLogger.Debug("##### AcHspProductManager._endRequestInfo() start itemInfo count:" + aItemInfo.Count);
        // An empty result counts as a failure and goes to the retry dialog by the same path as a
        // timeout.
        if(aItemInfo.Count > 0)
        {
            // 失敗ダイアログ表示中なら、表示されない
            if(m_state == EState.WAIT_RETRY_DIALOG) return;
            
            // State and item list are reset before the callback runs, so a callback that starts
            // another request is accepted as a fresh one.
            m_state = EState.WAIT;
            m_itemIdList = null;
            if(m_getProductItemInfoCb != null)
            {
                LcLogger.Debug("##### AcHspProductManager._endRequestInfo() call callback");
                // Invoking a copy lets such a callback store a new chain that is not wiped once cb
                // returns.
                var cb = m_getProductItemInfoCb;
                // Set to null before the call, so each chained callback runs exactly once per
                // request.
                m_getProductItemInfoCb = null;
                cb(aItemInfo);
            }
        }
        else
        {
            _requestErrorProc();
        }
    }

    //----------
	// 商品情報の取得時のエラー処理
	//
	private void _requestErrorProc()
    {
        LcLogger.Debug("##### AcHspProductManager._requestErrorProc() time out");

        // タイムアウトした時の処理(リトライするか？)
        {
            // アクティビティを消して
            AcIndicatorBase<AcActivityIndicator>.End();

            // This state stops the Update timer, makes _endRequestInfo drop a late non-empty
            // reply, and makes new callers chain onto the pending callback.
            m_state = EState.WAIT_RETRY_DIALOG;

            AcErrorDialogStack.Request(
                AcGameUtility.ConvertText("TX_HSP_STORE_ERROR_TITLE"),
                AcGameUtility.ConvertText("TX_HSP_STORE_ERROR_TEXT"),
                (aIsYes) =>
                {
                    // For a retry, the state must be WAIT before GetProductItemInfo is called;
                    // otherwise _getProductItemInfo would only chain the callback and send
                    // nothing. The stored list and the whole chain are passed back in, so every
                    // chained caller gets the retried result.
                    if(aIsYes)
                    {
                        LcLogger.Debug("##### AcHspProductManager._endRequestInfo() retry");
                        m_state = EState.WAIT;
                        AcHspProductManager.GetProductItemInfo(m_itemIdList, m_getProductItemInfoCb);
                        // Shows the activity indicator again, since it was ended before the dialog
                        // appeared.
                        AcIndicatorBase<AcActivityIndicator>.Begin();
                    }
                    else
                    {
                        // On decline, every chained callback receives an empty dictionary, which
                        // callers can tell apart from the null sent when no instance exists.
                        if(m_getProductItemInfoCb != null)
                        {
                            LcLogger.Debug("##### AcHspProductManager._endRequestInfo() cancel");
                            m_getProductItemInfoCb(new System.Collections.Generic.Dictionary<string, AcHspProductItemInfo>());
                            m_getProductItemInfoCb = null;
                        }
                        m_state = EState.WAIT;
                    }
                },
                AcMasterDataText.GetText("TX_ERROR_UI_RETRY"),
                AcMasterDataText.GetText("TX_QST_DELIVER003")
            );
        }
    }
}

//----------------------------------------
// 商品情報を格納するクラス
//
public class AcHspProductItemInfo
{
    /// <summary>
    /// Item ID from the shop master data; it is also the key of the returned dictionary.
    /// </summary>
    public string ItemId{get; set;}
    /// <summary>
    /// Price text for display, formatted differently for each source by the handlers above.
    /// </summary>
    public string DispPrice{get; set;}
    public string ItemName{get; set;}
    public string Currency{get; set;}
    /// <summary>
    /// Numeric price parsed from the price text; 0 when parsing fails.
    /// </summary>
    public double Price{get; set;}
}

//----------------------------------------
// HSPサーバに商品情報を要求
//
public class AcHspRequestProductInfosCb : HSPPayment.HSPProductInfosCB
{
    public AcHspRequestProductInfosCb()
    {
    }

    //----------
    // HSPサーバからの商品情報の取得が完了した
    //
    public void onProductInfos(System.Collections.Generic.List<HSPPaymentProductInfo> productInfos, HSPResult result)
    {
        LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() start");

        // On success it logs every product and its items; on failure it logs the result code and
        // detail.
        if(result.IsSuccess())
        {
            foreach(HSPPaymentProductInfo info in productInfos)
            {
                LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() ProductId:" + info.GetProductID());
                LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() Price:" + info.GetPrice());
                LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() Currency:" + info.GetCurrency());
                LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() ProductDescription:" + info.GetProductDescription());
                LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() ProductInformation:" + info.GetProductInformation());
                LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() ProductName:" + info.GetProductName());
                LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() Type:" + info.GetType());
                foreach(HSPPaymentItemInfo itemInfo in info.GetItemInfoList())
                {
                    LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() ItemInfo.ItemId:" + itemInfo.GetItemID());
                    LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() ItemInfo.ItemName:" + itemInfo.GetItemName());
                    LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() ItemInfo.ItemQuantity:" + itemInfo.GetItemQuantity());
                }
            }
        }
        else
        {
            LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() Result code:" + result.GetCode());
            LcLogger.Debug("##### AcHspRequestProductInfosCb.onProductInfos() Result detail:" + result.GetDetail());
        }
        
        // Forwarded whether or not the request succeeded.
        AcHspProductManager.OnRequestProductInfosEnd(productInfos, result);
    }
}

//----------------------------------------
// StoreServerに商品情報を要求
//
public class AcHspRequestStoreProductInfosCb : HSPPayment.HSPStoreProductInfoCB
{
    public AcHspRequestStoreProductInfosCb()
    {
    }

    //----------
    // HSPサーバからの商品情報の取得が完了した
    //
    public void onProductInfos(System.Collections.Generic.List<StoreProductInfo> storeProductInfoList)
    {
        LcLogger.Debug("##### AcHspRequestStoreProductInfosCb.onProductInfos() start");
        // Store replies carry no result object, so the list is only logged here and forwarded
        // unfiltered.
        foreach(StoreProductInfo info in storeProductInfoList)
        {
            LcLogger.Debug("##### AcHspRequestStoreProductInfosCb.onProductInfos() ProductId:" + info.mProductIdentifier);
            LcLogger.Debug("##### AcHspRequestStoreProductInfosCb.onProductInfos() LocalizedTitle:" + info.mlocalizedTitle);
            LcLogger.Debug("##### AcHspRequestStoreProductInfosCb.onProductInfos() LocalizedDescription:" + info.mlocalizedDescription);
            LcLogger.Debug("##### AcHspRequestStoreProductInfosCb.onProductInfos() Price:" + info.mPrice);
            LcLogger.Debug("##### AcHspRequestStoreProductInfosCb.onProductInfos() PriceLocale:" + info.mPriceLocale);
            LcLogger.Debug("##### AcHspRequestStoreProductInfosCb.onProductInfos() CurrencyCode:" + info.mCurrencyCode);
            LcLogger.Debug("##### AcHspRequestStoreProductInfosCb.onProductInfos() CurrencyIsoCode:" + info.mCurrencyIsoCode);
        }
        
        // Matching against the requested items happens in the manager, and an empty match there
        // ends in the retry dialog.
        AcHspProductManager.OnRequestStoreProductInfosEnd(storeProductInfoList);
    }
}

//----------------------------------------
// GoogleIABに商品情報を要求
//
public class AcHspRequestGoogleIabProductInfosCb : HSPPayment.HSPGoogleProductInfoCB
{
    public AcHspRequestGoogleIabProductInfosCb()
    {
    }

    //----------
    // HSPサーバからの商品情報の取得が完了した
    //
    public void onProductInfos(System.Collections.Generic.List<GoogleProductInfo> googleProductInfoList)
    {
        LcLogger.Debug("##### AcHspRequestGoogleIabProductInfosCb.onProductInfos() start");
        // Like the App Store callback, it logs each entry and forwards the whole list; filtering
        // happens in the manager.
        foreach(GoogleProductInfo info in googleProductInfoList)
        {
            LcLogger.Debug("##### AcHspRequestGoogleIabProductInfosCb.onProductInfos() ProductId:" + info.mProductId);
            LcLogger.Debug("##### AcHspRequestGoogleIabProductInfosCb.onProductInfos() Title:" + info.mTitle);
            LcLogger.Debug("##### AcHspRequestGoogleIabProductInfosCb.onProductInfos() Price:" + info.mPrice);
            LcLogger.Debug("##### AcHspRequestGoogleIabProductInfosCb.onProductInfos() CurrencyCode:" + info.mCurrencyCode);
            LcLogger.Debug("##### AcHspRequestGoogleIabProductInfosCb.onProductInfos() Description:" + info.mDescription);
            LcLogger.Debug("##### AcHspRequestGoogleIabProductInfosCb.onProductInfos() Type:" + info.mType);
        }
        
        AcHspProductManager.OnRequestGoogleIabProductInfosEnd(googleProductInfoList);
    }
}
