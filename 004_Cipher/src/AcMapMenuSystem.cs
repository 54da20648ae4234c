/*
 * Drives the map screen's UI. A stage list built by BeginAddStage, AddStage and EndAddStage
 * becomes buttons in the stage select scroll. Selecting a stage records its index and reports its
 * id through the centered callback, which waits until that callback is registered and the map
 * controller is in stage select mode. Clicks on the selected stage, event banners, town buttons
 * and the back button go to delegates the caller registers. It also switches the bottom menu and
 * back button, hides menus briefly, opens the floor select menu and stage info window, and creates
 * daily mission dialogs.
 */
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
	[SerializeField] private AcMapBottomMenu		m_bottomMenu;
	[SerializeField] private AcMapStageSelectMenu	m_stageSelectMenu;
	[SerializeField] private GameObject	m_prefabStageItem;
	[SerializeField] private AcMapFloorSelectMenu	m_floorSelectMenu;
	[SerializeField] private AcStageInfoWindow		m_stageInfoWindow;
	[SerializeField] private GameObject	m_prefabDailyMissionDialog;
	[SerializeField] private Transform	m_transDailyMissionRoot;
	#endregion

	#region private members
	/// <summary>
	/// Stages in display order. A button's index is its position in this list, which
	/// SetSelectedItemByIndex and ClickSelectedItem rely on.
	/// </summary>
	private List<StageItem>		m_stageList = new List<StageItem>();
	/// <summary>
	/// True between BeginAddStage and EndAddStage; selection requests made during that time are
	/// dropped.
	/// </summary>
	private bool				m_isAddingStage;
	/// <summary>
	/// -1 means nothing is selected; ClickSelectedItem treats it as out of range and does nothing.
	/// </summary>
	private int					m_selectedIndex = -1;
	/// <summary>
	/// True while a selection has not yet been reported through the centered callback.
	/// </summary>
	private bool				m_isCenteredPending;
	private Action<int>			m_dgClickMenu;
	private Action<int>			m_dgCenteredMenu;
	private Action<AcMasterDataInfomationRecord>	m_dgEventBanner;
	/// <summary>
	/// Set only by HideMenuBriefly, so EndHideMenuBriefly restores only menus that it hid.
	/// </summary>
	private bool				m_isHideBriefly;
	private bool				m_isHideStatusMenu;
	#endregion

	#region ステージ選択
	public void BeginAddStage()
	{
		// Clears the data list and blocks selection until EndAddStage.
		m_stageList.Clear();
		m_isAddingStage = true;
	}

	public void AddStage(int aId, string aNameKey, string aInfoKey, bool aIsLock, bool aIsDungeon, int aQuestCategory)
	{
		// Appends in call order, and that order becomes the button order. Duplicate ids are not
		// checked; id lookups then find the first one.
		m_stageList.Add(new StageItem { Id = aId, NameKey = aNameKey, InfoKey = aInfoKey, IsLock = aIsLock, IsDungeon = aIsDungeon, QuestCategory = aQuestCategory });
	}

	public void EndAddStage()
	{
		// The flag is cleared before the buttons are made, so selection works as soon as this
		// returns.
		m_isAddingStage = false;
		// ステージごとの項目: 押すとそのステージを中央にする
		for (int i = 0; i < m_stageList.Count; i++)
		{
			// A for-loop variable is shared by every iteration, so each button's lambda needs its
			// own copy. Otherwise every button would select the value i has after the loop.
			int index = i;
			GameObject go = Instantiate(m_prefabStageItem) as GameObject;
			// The name is built from the stage id; id 12 gives m_buttonStage12.
			go.name = "m_buttonStage" + m_stageList[i].Id;
			go.transform.parent = m_stageSelectMenu.transform;
			go.GetComponentInChildren<UILabel>().text = AcGameUtility.ConvertText(m_stageList[i].NameKey);
			// Pressing a button only selects its stage; ClickSelectedItem is what sends the click
			// callback.
			go.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => SetSelectedItemByIndex(index)));
		}
	}

	/// <summary>
	/// ステージの鍵を外す
	/// </summary>
	public void UnlockStage(int aId)
	{
		// Only a locked stage plays the unlock effect. An unknown id or an already unlocked stage
		// changes nothing.
		StageItem item = m_stageList.Find(x => x.Id == aId);
		if (item != null && item.IsLock)
		{
			item.IsLock = false;
			m_stageSelectMenu.PlayUnlock();
		}
	}

	/// <summary>
	/// ステージ ID のステージを中央にする
	/// </summary>
	public void SetSelectedItem(int aId)
	{
		// An unknown id is ignored and the current selection stays as it was.
		int index = m_stageList.FindIndex(x => x.Id == aId);
		if (index >= 0)
		{
			SetSelectedItemByIndex(index);
		}
	}

	/// <summary>
	/// 並び順のステージを中央にする (中央になったステージの ID を, ステージ選択になってから通知)
	/// </summary>
	public void SetSelectedItemByIndex(int aIndex)
	{
		// Out-of-range indexes and requests made while stages are being added are ignored, so
		// m_selectedIndex is always valid when it is set.
		if (m_isAddingStage || aIndex < 0 || aIndex >= m_stageList.Count)
		{
			return;
		}
		m_selectedIndex = aIndex;
		// Marks the selection as unreported and tries to report it now. If that is not yet
		// possible, Update retries every frame.
		m_isCenteredPending = true;
		NotifyCentered();
	}

	/// <summary>
	/// Polls so that a selection made before the callback was registered, or outside stage select
	/// mode, is reported once both conditions hold.
	/// </summary>
	void Update()
	{
		NotifyCentered();
	}

	/// <summary>
	/// 中央のステージをまだ伝えていなければ伝える (コールバックの登録前, ステージ選択の外では待つ)
	/// </summary>
	void NotifyCentered()
	{
		if (m_isCenteredPending && m_dgCenteredMenu != null && Singleton<AcMapController>.Instance.IsStageSelectMode())
		{
			// Cleared before the call so the same selection is never reported twice. A selection
			// made inside the callback sets the flag again and is reported on its own.
			m_isCenteredPending = false;
			m_dgCenteredMenu(m_stageList[m_selectedIndex].Id);
		}
	}

	/// <summary>
	/// 中央のステージを押した
	/// </summary>
	public void ClickSelectedItem()
	{
		// No selection, an index outside the list, or a locked stage sends no click; selecting a
		// locked stage at index 2 and clicking does nothing.
		if (m_selectedIndex < 0 || m_selectedIndex >= m_stageList.Count || m_stageList[m_selectedIndex].IsLock)
		{
			return;
		}
		if (m_dgClickMenu != null)
		{
			// Passes the stage id, not the index.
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
		// Visibility goes through the stage select menu's panel alpha; the buttons stay in place.
		m_stageSelectMenu.SetVisibilityState(aActive);
	}
	#endregion

	#region コールバック
	/// <summary>
	/// Replaces both stage delegates, so only one click handler and one centered handler are held
	/// at a time.
	/// </summary>
	public void RegistMenuCallback(Action<int> aClickFunc, Action<int> aCenterdFunc)
	{
		m_dgClickMenu = aClickFunc;
		m_dgCenteredMenu = aCenterdFunc;
	}

	public void UnregistMenuCallback()
	{
		// Also clears the event banner delegate. Town and back handlers are removed separately
		// through their own Unregist methods.
		m_dgClickMenu = null;
		m_dgCenteredMenu = null;
		m_dgEventBanner = null;
	}

	public void RegistTownMenuCallback(Action<int> aTownMenuButtonDelegate)
	{
		// Adds with +=, so pair each call with UnregistTownMenuCallback using the same delegate
		// instance.
		m_bottomMenu.onClickTownMenu += aTownMenuButtonDelegate;
	}

	public void UnregistTownMenuCallback(Action<int> aTownMenuButtonDelegate)
	{
		m_bottomMenu.onClickTownMenu -= aTownMenuButtonDelegate;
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
		// The Contains check stops the same delegate from being added twice to the button's list.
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
		m_bottomMenu.ShowMenu();
	}

	public void HideBottomMenu()
	{
		m_bottomMenu.HideMenu();
	}

	/// <summary>
	/// 街のメニューに戻す (戻るボタンは消す)
	/// </summary>
	public void ShowBottomTownMenu()
	{
		// Hides the back button and clears the status text before showing the menu, which leaves
		// the plain town layout.
		SetBottomBackButtonActive(false);
		m_bottomMenu.SetMenuStatusText(string.Empty);
		ShowBottomMenu();
	}

	/// <summary>
	/// 戻るボタンを出して今の画面の名前を出す
	/// </summary>
	public void ShowBottomBackButton(string aText)
	{
		SetBottomBackButtonActive(true);
		// Shows the back button and the screen name together; ShowBottomTownMenu undoes both.
		m_bottomMenu.ChangeMenuStatusText(aText);
		ShowBottomMenu();
	}

	public void SetBottomBackButtonActive(bool aActive)
	{
		m_buttonBottomBack.gameObject.SetActive(aActive);
	}

	public void ShowBottomBagButton()
	{
		m_bottomMenu.ShowBagButton();
	}

	public void HideBottomBagButton()
	{
		m_bottomMenu.HideBagButton();
	}

	/// <summary>
	/// 一時的にメニューを隠す (aIsStatusMenu: 外を叩いたら戻す)
	/// </summary>
	public void HideMenuBriefly(bool aIsStatusMenu)
	{
		// Records the brief hide and hides both the bottom menu and the stage scroll.
		m_isHideBriefly = true;
		m_isHideStatusMenu = aIsStatusMenu;
		HideBottomMenu();
		SetScrollMenuActive(false);
	}

	public void EndHideMenuBriefly()
	{
		// Returns early when nothing was hidden briefly, so a second call or a call without
		// HideMenuBriefly leaves the menus unchanged.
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
	/// <summary>
	/// Sets the anchor transform and the click callback, builds the floor items from the best, step
	/// and max floors and the cost list, and then shows the menu.
	/// </summary>
	public void OpenFloorSelectMenu(int aBestFloor, int aStepFloor, int aMaxFloor, uint[] aCostList, Transform aBase, Action<int, int> aCallback)
	{
		AcMapFloorSelectMenu menu = m_floorSelectMenu;
		menu.SetBasePositionTransform(aBase);
		menu.DgClickCallback = aCallback;
		menu.CreateFloorSelectItem(aBestFloor, aStepFloor, aMaxFloor, aCostList);
		menu.SetVisibilityState(true);
	}

	public void CloseFloorSelectMenu()
	{
		AcMapFloorSelectMenu menu = m_floorSelectMenu;
		// Clears the callback before hiding, so the menu no longer holds the caller's handler.
		menu.DgClickCallback = null;
		menu.SetVisibilityState(false);
	}
	#endregion

	#region ウィンドウ
	public void OpenStageInfoWindow(uint aMapId, uint aStageId, uint aDungeonId, int aFloor, int aCost)
	{
		// This method always passes 0 as the last argument of Open; event stages use OpenEvent
		// instead.
		m_stageInfoWindow.Open(aMapId, aStageId, aDungeonId, aFloor, aCost, 0);
	}

	public void OpenEventStageInfoWindow(uint aEventId)
	{
		m_stageInfoWindow.OpenEvent(aEventId);
	}

	public void CloseStageInfoWindow()
	{
		m_stageInfoWindow.Close();
	}

	/// <summary>
	/// 歩いている人を友達に誘うか聞く. 他のウィンドウが開いていれば開かない.
	/// </summary>
	public bool OpenFriendInviteWindow(Protocol.UserSimpleInfo aInfo, Action<bool> aCallback)
	{
		AcYesNoWindow window = Singleton<AcYesNoWindow>.Instance;
		// Returns false without opening when the shared yes/no window is already open, so the
		// caller knows the invitation was not shown.
		if (window.IsOpen())
		{
			return false;
		}
		// Passes the walker's name and a converted text key as the window's two strings, with the
		// caller's callback for the answer.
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
		// Falls back to this object's transform when no root is assigned; aPos is then local to
		// that parent.
		trans.parent = (m_transDailyMissionRoot != null) ? m_transDailyMissionRoot : transform;
		trans.localPosition = aPos;
		// Scale is reset after parenting so the dialog keeps unit scale under its new parent.
		trans.localScale = Vector3.one;
		return go.GetComponent<AcMapDailyMissionResultDialog>();
	}
	#endregion
}
