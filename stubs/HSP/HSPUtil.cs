// Stand-in for the sign-in SDK's (HSP) device, UI, message, log, social and promotion services,
// which can't be had: plain answers with no remote service behind them.
using System;
using System.Collections.Generic;
using System.Globalization;
using NE.Hsp;
using UnityEngine;

public class HSPUtil {
	public interface HSPAlertViewWithToastTermsCB { void onCheckResult(bool resultStatus); }
	public interface HSPAddressBookInfoCB { void onReceive(List<HSPAddressBookPersonalInfo> addressBookPersonalInfos, HSPResult result); }
	public enum HSPJogaResult { HSP_JOGA_AGREE, HSP_JOGA_ALREADY_AGREED, HSP_JOGA_CANCELED, HSP_JOGA_ERROR }
	public enum HSPToastAuthType { BOTH }

	public static string HSPUnitySdkVersion { get { return HSPUnityPlugin.Version; } }
	/// <summary>No native SDK stands behind the stand-in.</summary>
	public static string HSPNativeSdkVersion { get { return string.Empty; } }

	/// <summary>The device's codes in the game's language table's form: the machine's region (two letters), else (the
	/// invariant culture: no region) the stand-in's device is in Japan.</summary>
	public static string GetCountryCode() { return CultureInfo.CurrentCulture.Name == string.Empty ? "JP" : RegionInfo.CurrentRegion.TwoLetterISORegionName; }
	public static string GetSystemLanguageCode() { return GetCountryCode(); }
	public static string GetCarrierName() { return string.Empty; }
	public static string GetCarrierCode() { return string.Empty; }

	/// <summary>The SDK's own terms alert has no screen here: it is taken as agreed.</summary>
	public static void AlertViewWithToastTerms(HSPAlertViewWithToastTermsCB callback) {
		callback.onCheckResult(true);
	}

	public static void QueryAddressBookInfos(HSPAddressBookInfoCB callback) {
		callback.onReceive(new List<HSPAddressBookPersonalInfo>(), HSPResult.Success());
	}

	/// <summary>No identity check stands behind the stand-in: none is needed, none was made.</summary>
	public static void CheckHangameUserAuthValid(Action<HSPResult, string, bool> callback) {
		callback(HSPResult.Success(), string.Empty, false);
	}

	public static void CheckToastUserAuthValid(Action<HSPResult, string, bool> callback) {
		callback(HSPResult.Success(), string.Empty, false);
	}

	public static string GetHangameUserAuthValidUrl() { return null; }
	public static string GetToastUserAuthValidUrl(HSPToastAuthType type) { return null; }
}

public class HSPAddressBookPersonalInfo {
	private string m_name;
	private string m_phoneNo;
	public string GetName() { return m_name; }
	public string GetPhoneNo() { return m_phoneNo; }
}

/// <summary>A screen of the SDK, by action name and parameters.</summary>
public class HSPUiUri {
	private readonly string m_action;
	private readonly Dictionary<string, string> m_parameters = new Dictionary<string, string>();

	internal HSPUiUri(string action) { m_action = action; }

	internal string Action { get { return m_action; } }

	public void SetParameter(string key, string value) { m_parameters[key] = value; }

	internal string GetParameter(string key) {
		string value;
		return m_parameters.TryGetValue(key, out value) ? value : null;
	}
}

public class HSPUiFactory {
	public static HSPUiUri GetUiUri(string action) { return new HSPUiUri(action); }
}

/// <summary>Opens the SDK's screens: a web view page is handed to the engine's OpenURL.</summary>
public class HSPUiLauncher {
	private static readonly HSPUiLauncher s_instance = new HSPUiLauncher();
	public static HSPUiLauncher GetInstance() { return s_instance; }

	public void Launch(HSPUiUri uri) {
		string url = uri.GetParameter("weburl");
		if (!string.IsNullOrEmpty(url)) {
			Application.OpenURL(url);
		}
		else {
			Debug.Log("HSPUiLauncher: " + uri.Action);
		}
	}
}

public class HSPMessage {
	public interface HSPSetPushNotificationCB { void OnPushNotificationSet(HSPResult result); }

	public static void SetPushNotification(bool isOn, HSPSetPushNotificationCB callback) {
		callback.OnPushNotificationSet(HSPResult.Success());
	}
}

/// <summary>Game logs and indicators go to the engine's log.</summary>
public class HSPBip {
	public enum HSPNeloLogLevel { DEBUG }

	public static void ReportGameLogData(string type, Dictionary<string, string> values) {
		Debug.Log("HSPBip " + type + ": " + string.Join(", ", values));
	}

	public static void ReportNeloLog(HSPNeloLogLevel level, string message) {
		Debug.Log("HSPBip " + level + ": " + message);
	}
}

/// <summary>No identity provider stands behind the stand-in: queries find nobody.</summary>
public class HSPSocial {
	public interface HSPQueryHSPMemberNosCB { void onHSPMemberNosReceive(Dictionary<string, long> memberNoDic, HSPResult result); }
	public interface HSPQueryIdpIdsCB { void onOauthIDsReceive(Dictionary<long, string> IdpIdDic, HSPResult result); }

	public static void QueryHSPMemberNos(List<string> idpIds, HSPQueryHSPMemberNosCB callback) {
		callback.onHSPMemberNosReceive(new Dictionary<string, long>(), HSPResult.Success());
	}

	public static void QueryIdpIds(List<long> memberNos, HSPQueryIdpIdsCB callback) {
		callback.onOauthIDsReceive(new Dictionary<long, string>(), HSPResult.Success());
	}
}

/// <summary>Cross promotion: the stand-in runs no promotion.</summary>
public class HSPCGP {
	public interface HSPCheckPromotionMapCB { void OnCheckPromotion(Dictionary<int, int> promotionStateMap, HSPResult result); }
	public interface HSPSendCustomDataCB { void OnSendCustomData(HSPResult result); }
	public enum HSPShapeType { BALLLOON_BIG_POPUP, BALLLOON_FLOATING, BALLLOON_BIG_SIZE_POPUP }
	public enum HSPPromotionState { NONE, WEB, REWARD, INSTALL }

	public class HSPPromotionItem {
		private int m_promotionType;
		private long m_promotionId;
		private string m_bannerLandUrl, m_bannerPortUrl, m_typeCode, m_buttonUrl, m_eventUrl, m_bubbleText, m_rewardCode;
		private int m_rewardValue;
		public int GetPromotionType() { return m_promotionType; }
		public long GetPromotionId() { return m_promotionId; }
		public string GetPromotionBannerLandUrl() { return m_bannerLandUrl; }
		public string GetPromotionBannerPortUrl() { return m_bannerPortUrl; }
		public string GetTypeCode() { return m_typeCode; }
		public string GetButtonUrl() { return m_buttonUrl; }
		public string GetEventUrl() { return m_eventUrl; }
		public string GetBubbleText() { return m_bubbleText; }
		public string GetRewardCode() { return m_rewardCode; }
		public int GetRewardValue() { return m_rewardValue; }
	}

	public static void CheckPromotion(HSPCheckPromotionMapCB callback) {
		callback.OnCheckPromotion(new Dictionary<int, int>(), HSPResult.Success());
	}

	public static List<HSPPromotionItem> GetPromotionInfo(HSPShapeType shapeType) {
		return new List<HSPPromotionItem>();
	}

	public static void LaunchPromotion(HSPPromotionItem item) { }
	public static void LaunchPromotionListInWeb() { }
	public static void CompletePromotion(HSPPromotionItem item, bool isInstall) { }

	public static void SendCustomData(string key, long value, HSPSendCustomDataCB callback) {
		callback.OnSendCustomData(HSPResult.Success());
	}
}
