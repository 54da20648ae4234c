using UnityEngine;

/// @file AcStageInfoEventRewardWindow.cs
/// @brief ステージ情報パネルのイベントタブの報酬Web表示

#region AcStageInfoEventRewardWindow

/// @class AcStageInfoEventRewardWindow
/// @brief イベントタブの報酬をWebで表示するクラス
public class AcStageInfoEventRewardWindow : AcWebViewWindowBase<AcStageInfoEventRewardWindow>
{
	#region Public Function
	/// <summary>
	/// 報酬URLをWeb表示
	/// </summary>
	/// <param name="aRecord">イベント情報</param>
	public void WindowOpen(AcMasterDataDungeonOriginalTimeTableRecord aRecord)
	{
		// The record's RewardURL goes through ConvertURL before it is opened.
		string url = AcGameUtility.ConvertURL(aRecord.RewardURL);

		// WebView起動
		WindowOpen(url);
	}
	#endregion //Public Function

	#region MonoBehaviour Functions
	/// <summary>
	/// 初期化
	/// </summary>
	protected override void Awake()
	{
		// These overrides only forward to the base class; they are kept so the Unity messages
		// still reach it.
		base.Awake();
	}

	/// <summary>
	/// 毎更新処理
	/// </summary>
	protected override void Update()
	{
		base.Update();
	}
	#endregion //MonoBehaviour Functions
}
#endregion
