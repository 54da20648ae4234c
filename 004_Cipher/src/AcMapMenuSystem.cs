using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// マップ画面のメニュー: ステージ選択, 下のメニュー (街・バッグ・戻る), 階層選択, ステージ情報.
/// </summary>
public class AcMapMenuSystem : MonoBehaviour
{
	/// <summary>
	/// ステージ選択に並べるステージ
	/// </summary>
	public class StageItem
	{
		public int		Id;
		public string	NameKey;
		public string	InfoKey;
		public bool		IsLock;
		public bool		IsDungeon;
		public int		QuestCategory;
	}

	#region exported variables
	public Camera	m_uiCamera;
	[SerializeField] private UIButton	m_buttonBottomBack;
	[SerializeField] private GameObject	m_prefabDailyMissionDialog;
	[SerializeField] private Transform	m_transDailyMissionRoot;
	#endregion

	#region private members
	private List<StageItem>		m_stageList = new List<StageItem>();
	private bool				m_isAddingStage;
	private int					m_selectedIndex = -1;
	private Action<int>			m_dgClickMenu;
	private Action<int>			m_dgCenteredMenu;
	private Action<AcMasterDataInfomationRecord>	m_dgEventBanner;
	private bool				m_isHideBriefly;
	private bool				m_isHideStatusMenu;
	#endregion

	#region ステージ選択
	public void BeginAddStage()
	{
		m_stageList.Clear();
		m_isAddingStage = true;
	}

	public void AddStage(int aId, string aNameKey, string aInfoKey, bool aIsLock, bool aIsDungeon, int aQuestCategory)
	{
		m_stageList.Add(new StageItem { Id = aId, NameKey = aNameKey, InfoKey = aInfoKey, IsLock = aIsLock, IsDungeon = aIsDungeon, QuestCategory = aQuestCategory });
	}

	public void EndAddStage()
	{
		m_isAddingStage = false;
	}

	/// <summary>
	/// ステージの鍵を外す
	/// </summary>
	public void UnlockStage(int aId)
	{
		StageItem item = m_stageList.Find(x => x.Id == aId);
		if (item != null && item.IsLock)
		{
			item.IsLock = false;
			Singleton<AcMapStageSelectMenu>.Instance.PlayUnlock();
		}
	}

	/// <summary>
	/// ステージ ID のステージを中央にする
	/// </summary>
	public void SetSelectedItem(int aId)
	{
		int index = m_stageList.FindIndex(x => x.Id == aId);
		if (index >= 0)
		{
			SetSelectedItemByIndex(index);
		}
	}

	/// <summary>
	/// 並び順のステージを中央にする (中央になったステージの ID を通知)
	/// </summary>
	public void SetSelectedItemByIndex(int aIndex)
	{
		if (m_isAddingStage || aIndex < 0 || aIndex >= m_stageList.Count)
		{
			return;
		}
		m_selectedIndex = aIndex;
		if (m_dgCenteredMenu != null)
		{
			m_dgCenteredMenu(m_stageList[aIndex].Id);
		}
	}

	/// <summary>
	/// 中央のステージを押した
	/// </summary>
	public void ClickSelectedItem()
	{
		if (m_selectedIndex < 0 || m_selectedIndex >= m_stageList.Count || m_stageList[m_selectedIndex].IsLock)
		{
			return;
		}
		if (m_dgClickMenu != null)
		{
			m_dgClickMenu(m_stageList[m_selectedIndex].Id);
		}
	}

	/// <summary>
	/// お知らせバナーを押した
	/// </summary>
	public void ClickEventBanner(AcMasterDataInfomationRecord aRecord)
	{
		if (m_dgEventBanner != null)
		{
			m_dgEventBanner(aRecord);
		}
	}

	public void HideMiddleMenu()
	{
		SetScrollMenuActive(false);
	}

	public void SetScrollMenuActive(bool aActive)
	{
		if (Singleton<AcMapStageSelectMenu>.IsValid)
		{
			Singleton<AcMapStageSelectMenu>.Instance.SetVisibilityState(aActive);
		}
	}
	#endregion

	#region コールバック
	public void RegistMenuCallback(Action<int> aClickFunc, Action<int> aCenterdFunc)
	{
		m_dgClickMenu = aClickFunc;
		m_dgCenteredMenu = aCenterdFunc;
	}

	public void UnregistMenuCallback()
	{
		m_dgClickMenu = null;
		m_dgCenteredMenu = null;
		m_dgEventBanner = null;
	}

	public void RegistTownMenuCallback(Action<int> aTownMenuButtonDelegate)
	{
		Singleton<AcMapBottomMenu>.Instance.onClickTownMenu += aTownMenuButtonDelegate;
	}

	public void UnregistTownMenuCallback(Action<int> aTownMenuButtonDelegate)
	{
		Singleton<AcMapBottomMenu>.Instance.onClickTownMenu -= aTownMenuButtonDelegate;
	}

	public void RegistEventBannerCallback(Action<AcMasterDataInfomationRecord> aDelegate)
	{
		m_dgEventBanner = aDelegate;
	}

	/// <summary>
	/// 下の戻るボタンを押した時の処理を足す (同じものは一つだけ)
	/// </summary>
	public void RegistBackCallback(EventDelegate aBackButtonDelegate)
	{
		if (!m_buttonBottomBack.onClick.Contains(aBackButtonDelegate))
		{
			m_buttonBottomBack.onClick.Add(aBackButtonDelegate);
		}
	}

	public void UnregistBackCallback(EventDelegate aBackButtonDelegate)
	{
		m_buttonBottomBack.onClick.Remove(aBackButtonDelegate);
	}
	#endregion

	#region 下のメニュー
	public void ShowBottomMenu()
	{
		Singleton<AcMapBottomMenu>.Instance.ShowMenu();
	}

	public void HideBottomMenu()
	{
		Singleton<AcMapBottomMenu>.Instance.HideMenu();
	}

	/// <summary>
	/// 街のメニューに戻す (戻るボタンは消す)
	/// </summary>
	public void ShowBottomTownMenu()
	{
		SetBottomBackButtonActive(false);
		Singleton<AcMapBottomMenu>.Instance.SetMenuStatusText(string.Empty);
		ShowBottomMenu();
	}

	/// <summary>
	/// 戻るボタンを出して今の画面の名前を出す
	/// </summary>
	public void ShowBottomBackButton(string aText)
	{
		SetBottomBackButtonActive(true);
		Singleton<AcMapBottomMenu>.Instance.ChangeMenuStatusText(aText);
		ShowBottomMenu();
	}

	public void SetBottomBackButtonActive(bool aActive)
	{
		m_buttonBottomBack.gameObject.SetActive(aActive);
	}

	public void ShowBottomBagButton()
	{
		Singleton<AcMapBottomMenu>.Instance.ShowBagButton();
	}

	public void HideBottomBagButton()
	{
		Singleton<AcMapBottomMenu>.Instance.HideBagButton();
	}

	/// <summary>
	/// 一時的にメニューを隠す (aIsStatusMenu: 外を叩いたら戻す)
	/// </summary>
	public void HideMenuBriefly(bool aIsStatusMenu)
	{
		m_isHideBriefly = true;
		m_isHideStatusMenu = aIsStatusMenu;
		HideBottomMenu();
		SetScrollMenuActive(false);
	}

	public void EndHideMenuBriefly()
	{
		if (!m_isHideBriefly)
		{
			return;
		}
		m_isHideBriefly = false;
		m_isHideStatusMenu = false;
		ShowBottomMenu();
		SetScrollMenuActive(true);
	}
	#endregion

	#region 階層選択
	public void OpenFloorSelectMenu(int aBestFloor, int aStepFloor, int aMaxFloor, uint[] aCostList, Transform aBase, Action<int, int> aCallback)
	{
		AcMapFloorSelectMenu menu = Singleton<AcMapFloorSelectMenu>.Instance;
		menu.SetBasePositionTransform(aBase);
		menu.DgClickCallback = aCallback;
		menu.CreateFloorSelectItem(aBestFloor, aStepFloor, aMaxFloor, aCostList);
		menu.SetVisibilityState(true);
	}

	public void CloseFloorSelectMenu()
	{
		AcMapFloorSelectMenu menu = Singleton<AcMapFloorSelectMenu>.Instance;
		menu.DgClickCallback = null;
		menu.SetVisibilityState(false);
	}
	#endregion

	#region ウィンドウ
	public void OpenStageInfoWindow(uint aMapId, uint aStageId, uint aDungeonId, int aFloor, int aCost)
	{
		Singleton<AcStageInfoWindow>.Instance.Open(aMapId, aStageId, aDungeonId, aFloor, aCost, 0);
	}

	public void OpenEventStageInfoWindow(uint aEventId)
	{
		Singleton<AcStageInfoWindow>.Instance.OpenEvent(aEventId);
	}

	public void CloseStageInfoWindow()
	{
		Singleton<AcStageInfoWindow>.Instance.Close();
	}

	/// <summary>
	/// 歩いている人を友達に誘うか聞く. 他のウィンドウが開いていれば開かない.
	/// </summary>
	public bool OpenFriendInviteWindow(Protocol.UserSimpleInfo aInfo, Action<bool> aCallback)
	{
		AcYesNoWindow window = Singleton<AcYesNoWindow>.Instance;
		if (window.IsOpen())
		{
			return false;
		}
		window.OpenYesNo(aInfo.name, AcGameUtility.ConvertText("TX_MP_IF_430000"), aCallback);
		return true;
	}

	/// <summary>
	/// デイリーミッションの結果ダイアログを作る
	/// </summary>
	public AcMapDailyMissionResultDialog CreateDailyMissionDialog(Vector3 aPos)
	{
		GameObject go = Instantiate(m_prefabDailyMissionDialog) as GameObject;
		Transform trans = go.transform;
		trans.parent = (m_transDailyMissionRoot != null) ? m_transDailyMissionRoot : transform;
		trans.localPosition = aPos;
		trans.localScale = Vector3.one;
		return go.GetComponent<AcMapDailyMissionResultDialog>();
	}
	#endregion
}
