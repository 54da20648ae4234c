// Stand-in for the billing part of the sign-in SDK (HSP), which can't be had. The store offers no
// product and a purchase is never paid, unless a test's own call sets PaidForTests; a paid purchase
// leaves its item for the next item delivery.
using System.Collections.Generic;

public class HSPPayment {
	public interface HSPPurchaseCB { void OnPurchase(HSPResult result); }
	public interface HSPProductInfosCB { void onProductInfos(List<HSPPaymentProductInfo> productInfos, HSPResult result); }
	public interface HSPStoreProductInfoCB { void onProductInfos(List<StoreProductInfo> storeProductInfoList); }
	public interface HSPGoogleProductInfoCB { void onProductInfos(List<GoogleProductInfo> googleProductInfoList); }

	/// <summary>Only tests set this: purchases then succeed.</summary>
	public static bool PaidForTests;

	/// <summary>The store of the stand-in holds no product.</summary>
	public static void LoadGoogleIabProductInfos(List<string> productIds, HSPGoogleProductInfoCB callback) {
		callback.onProductInfos(new List<GoogleProductInfo>());
	}

	/// <summary>Unpaid: the user cancels, unless a test set PaidForTests.</summary>
	public static void Purchase(string productId, HSPPurchaseCB callback) {
		if (!PaidForTests || !HSPCore.IsLoggedIn) {
			callback.OnPurchase(HSPResult.UserCanceled());
			return;
		}
		HSPItemDelivery.AddPaidItem(productId);
		callback.OnPurchase(HSPResult.Success());
	}
}

/// <summary>Hands out the items of paid purchases not yet delivered.</summary>
public class HSPItemDelivery {
	public interface HSPRequestItemDeliveryCB {
		void OnRequestItemDelivery(HSPResult result, long transactionId, List<HSPItemInfo> itemInfoList, string receipt);
	}

	public class HSPItemInfo {
		private readonly string m_itemId;
		private readonly long m_itemSequence;
		private readonly int m_quantity;
		internal HSPItemInfo(string itemId, long itemSequence, int quantity) {
			m_itemId = itemId;
			m_itemSequence = itemSequence;
			m_quantity = quantity;
		}
		public string GetItemId() { return m_itemId; }
		public long GetItemSequence() { return m_itemSequence; }
		public int GetQuantity() { return m_quantity; }
	}

	private static readonly List<HSPItemInfo> s_undelivered = new List<HSPItemInfo>();
	private static long s_lastSequence;

	internal static void AddPaidItem(string productId) {
		s_undelivered.Add(new HSPItemInfo(productId, ++s_lastSequence, 1));
	}

	public static void RequestItemDelivery(HSPRequestItemDeliveryCB callback) {
		if (!HSPCore.IsLoggedIn) {
			callback.OnRequestItemDelivery(HSPResult.NotLoggedIn(), 0, new List<HSPItemInfo>(), string.Empty);
			return;
		}
		List<HSPItemInfo> items = new List<HSPItemInfo>(s_undelivered);
		s_undelivered.Clear();
		long transactionId = items.Count > 0 ? items[items.Count - 1].GetItemSequence() : 0;
		callback.OnRequestItemDelivery(HSPResult.Success(), transactionId, items, string.Empty);
	}
}

public class HSPPaymentItemInfo {
	private string m_itemId, m_itemName;
	private int m_itemQuantity;
	public string GetItemID() { return m_itemId; }
	public string GetItemName() { return m_itemName; }
	public int GetItemQuantity() { return m_itemQuantity; }
}

public class HSPPaymentProductInfo {
	private string m_productId, m_currency, m_productDescription, m_productInformation, m_productName;
	private double m_price;
	private readonly List<HSPPaymentItemInfo> m_itemInfoList = new List<HSPPaymentItemInfo>();
	public string GetProductID() { return m_productId; }
	public double GetPrice() { return m_price; }
	public string GetCurrency() { return m_currency; }
	public string GetProductDescription() { return m_productDescription; }
	public string GetProductInformation() { return m_productInformation; }
	public string GetProductName() { return m_productName; }
	public List<HSPPaymentItemInfo> GetItemInfoList() { return m_itemInfoList; }
}

/// <summary>A product as the App Store describes it.</summary>
public class StoreProductInfo {
	public string mProductIdentifier, mlocalizedTitle, mlocalizedDescription, mPrice, mPriceLocale, mCurrencyCode, mCurrencyIsoCode;
}

/// <summary>A product as Google Play describes it.</summary>
public class GoogleProductInfo {
	public string mProductId, mTitle, mPrice, mCurrencyCode, mDescription, mType;
}
