/*
 * Drives a town facility menu that lists actions, runs the flow for the chosen action, and returns
 * to the action list when that flow ends. Open registers a back-button delegate and builds the
 * list. Most selections close the list and start a coroutine that creates a child window, polls
 * each frame until it closes, destroys it and calls OpenActionSelect again. Which sub-menu fields
 * are non-null tells OnClickBack what to close. The message window reuses a fixed pool of rows
 * that Update repositions as the list scrolls. Network replies arrive through callbacks that set
 * fields a coroutine is polling.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;

/// <summary>
/// 施設メニュー
/// </summary>
public class AcTownFacilityMenuMenu : AcTownFacilityMenuBase
{
	/// <summary>
	/// Size of the pooled message row set: CreateMessageMenuItems builds at most this many rows,
	/// and UpdateMessageList reuses them by index modulo this value once the message count exceeds
	/// it.
	/// </summary>
	protected const int MAX_LIST_ITEM_COUNT = 20;

	[SerializeField]
	GameObject m_prefabMessageMenu = null;
	[SerializeField]
	GameObject m_prefabMessageMenuItem = null;
	[SerializeField]
	GameObject m_prefabInformationMenu = null;
	[SerializeField]
	GameObject m_prefabSerialCodeMenu = null;
	[SerializeField]
	GameObject m_prefabOptionMenu = null;
	[SerializeField]
	GameObject m_prefabProfileMenu = null;
	[SerializeField]
	GameObject m_prefabMailCountBadge = null;

	/// <summary>
	/// Last value passed to OnSelectedAction; -1 from the back button is cast in unchanged.
	/// </summary>
	protected TownDefine.EMenuAction m_nowAction = TownDefine.EMenuAction.NONE;

	/// <summary>
	/// Non-null only while the action list is shown; OpenActionSelect uses it to avoid building a
	/// second list, and OnClickBack checks it first.
	/// </summary>
	protected AcTownShopActionSelectMenu m_actionSelectMenu = null;
	/// <summary>
	/// Reset to null before the invitation-status request; the coroutine polls it, and
	/// OnGetInvitationStatus sets it when the reply arrives.
	/// </summary>
	protected AcReceiveHeader m_getInvitationStatusHeader = null;
	protected Protocol.S2C_GetInvitationStatus m_getInvitationStatusData = null;
    
	// メッセージリスト
	protected AcTownMessageMenu m_MessageListMenu = null;
	/// <summary>
	/// Pooled row index of the first repositioned message; UpdateMessageList compares against it to
	/// skip small scrolls, and each rebuild of the list resets it.
	/// </summary>
	protected int m_messageCurrentLine = 0;		// 前回位置してた場所(0~4)
	
	// Information
	protected AcTownInformationMenu m_InformationMenu = null;
	
	// Tutorial
	protected AcTownShopActionSelectMenu m_TutorialMenu = null;

	// OptionMenu
	protected AcTownOptionMenu m_OptionMenu = null;
	
	// Community
	protected AcTownShopActionSelectMenu m_CommunityMenu = null;

	// SerialCode
	protected AcTownSerialCodeMenu m_SerialCodeMenu = null;

	/// <summary>
	/// プロフィール
	/// </summary>
	protected AcTownProfileMenu m_ProfileMenu = null;

	/// <summary>
	/// Set while the achievement screen is shown; OnApplicationPause(false) or
	/// OnApplicationFocus(true) clears it, which ends the wait in StateOpenAchievementMenu.
	/// </summary>
	protected bool m_isAchievementMenu = false;

	/// <summary>
	/// Built once in Awake so the same delegate instance is passed to both RegistBackCallback in
	/// Open and UnregistBackCallback in Close.
	/// </summary>
	private EventDelegate m_dgBackButton;
	/// <summary>
	/// True while a message network request is running; OnClickBack then returns without acting, so
	/// the window can't be closed mid-request.
	/// </summary>
	private bool m_ignoreBackButton = false;

	/// <summary>
	/// 開始.
	/// </summary>
    public override void Open()
	{
		// The back delegate must be registered before the list opens so the bottom back button
		// reaches OnClickBack.
		m_isOpen = true;
		Singleton<AcMapController>.Instance.Menu.RegistBackCallback(m_dgBackButton);
		OpenActionSelect();
	}
    
	/// <summary>
	/// 終了.
	/// </summary>
    public override void Close()
	{
		Singleton<AcTownMessageWindow>.Instance.WindowClose();	// NGなので、たまたま開いていたら先に閉じる
		// Unregisters the delegate registered in Open; the network callback from Awake is removed
		// separately in OnDestroy when this object is destroyed.
		Singleton<AcMapController>.Instance.Menu.UnregistBackCallback(m_dgBackButton);
		Destroy(gameObject);
	}
	
	/// <summary>
	/// やりたいことを選択するメニューを開く
	/// </summary>
	protected void OpenActionSelect()
	{
		// Every sub-flow ends by calling this, so the guard keeps a repeated call from creating a
		// second action list.
		if(m_actionSelectMenu != null)
		{
			return;
		}
		
		m_actionSelectMenu = CreateActionMenu();
		// If creation fails, no list is shown and no coroutine starts.
		if(m_actionSelectMenu == null)
		{
			return;
		}
		
		StartCoroutine(StateOpenActionSelect());
	}

	/// <summary>
	/// やりたいことを選択する
	/// </summary>
	private System.Collections.IEnumerator StateOpenActionSelect()
	{
		Protocol.InvitationStatusType type = Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_NONE;
		// The invitation status is only requested when the app version, converted to an integer,
		// is at least the master value; otherwise type stays NONE and the serial item is still
		// added.
		int version = AcGameUtility.ConvertVersionStringToInteger(NE.Hsp.HSPUnityPlugin.GameVersion);
		int limit_ver = Singleton<AcMasterDataAll>.Instance.GetValue("NET_ENABLE_INVITE_VER");
		if( version >= limit_ver )
		{
			m_getInvitationStatusHeader = null;
			m_getInvitationStatusData = null;
			AcNetworkManager.RequestNetworkGetInvitationStatus();
			// Polls until OnGetInvitationStatus stores a header; there is no timeout, so the list
			// is not built until a reply arrives.
			while( m_getInvitationStatusHeader == null )
			{
				yield return null;
			}
			type = m_getInvitationStatusData.invitation_status_type;
		}

		// メッセージ
		m_actionSelectMenu.AddItem((int)TownDefine.EMenuAction.Information, AcGameUtility.ConvertText("TX_MP_MN_610000"));
		// The message entry keeps its returned item so a mail-count badge can be attached to it.
		AcTownShopActionSelectItem msgBadge = m_actionSelectMenu.AddItem((int)TownDefine.EMenuAction.Message, AcGameUtility.ConvertText("TX_MP_MN_620000"));
		if( msgBadge != null )
		{
			msgBadge.CreateBadge( m_prefabMailCountBadge );
		}
		
		// プロフィール
		m_actionSelectMenu.AddItem((int)TownDefine.EMenuAction.Profile, AcGameUtility.ConvertText("TX_MP_MN_630000"));
		
		// クエスト開始
		m_actionSelectMenu.AddItem((int)TownDefine.EMenuAction.QuestList, AcGameUtility.ConvertText("TX_MP_MN_640000"));
		
		// 実績
		if (AcAchievementManager.IsAuthenticated)
		{
			// Only added when the achievement service reports an authenticated user.
			m_actionSelectMenu.AddItem((int)TownDefine.EMenuAction.Achievement, AcGameUtility.ConvertText("TX_MP_MN_668100"));
		}
        
		// ユーザーヘルプ
		m_actionSelectMenu.AddItem((int)TownDefine.EMenuAction.HelpList, AcGameUtility.ConvertText("TX_MP_MN_650000"));
		
		// チュートリアル
		m_actionSelectMenu.AddItem((int)TownDefine.EMenuAction.Tutorial, AcGameUtility.ConvertText("TX_MP_MN_660000"));
		
		// 開発者応援
		m_actionSelectMenu.AddItem((int)TownDefine.EMenuAction.Community, AcGameUtility.ConvertText("TX_MP_MN_669100"));

		// シリアルコード入力
		if( type != Protocol.InvitationStatusType.INVITATION_STATUS_TYPE_STOP )
		{
			// Hidden only when the server reports the STOP status; NONE or any other status keeps
			// it.
			m_actionSelectMenu.AddItem( (int)TownDefine.EMenuAction.Serial, AcGameUtility.ConvertText( "TX_MP_MN_670000" ) );
		}

		// 設定
		m_actionSelectMenu.AddItem((int)TownDefine.EMenuAction.Option, AcGameUtility.ConvertText("TX_MP_MN_680000"));
		
		// タイトルへもどる
		m_actionSelectMenu.AddItem((int)TownDefine.EMenuAction.ReturnTitle, AcGameUtility.ConvertText("TX_MP_MN_690000"));
		
		// Items are added before Open so the list is laid out with its full contents; selections
		// come back through OnSelectedAction.
		m_actionSelectMenu.Open(OnSelectedAction);

		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_600000"));
	}

	/// <summary>
	/// メニュー選択時
	/// </summary>
	/// <param name="aValue"></param>
	protected void OnSelectedAction(int aValue)
	{
		// The back button passes -1; the value is stored and the switch below runs whichever case
		// it matches, if any.
		m_nowAction = (TownDefine.EMenuAction)aValue;

		// Everyplay keeps the list open and has no case below, so only this branch's skip applies
		// to it; every other value closes the list and clears the field so OpenActionSelect can
		// build it again later.
		if(m_nowAction != TownDefine.EMenuAction.Everyplay)
		{
			m_actionSelectMenu.Close();
			m_actionSelectMenu = null;
		}

		switch(m_nowAction)
		{
		case TownDefine.EMenuAction.Information: OpenInformationMenu(); break;
		case TownDefine.EMenuAction.Message: OpenMessageMenu(); break;
		case TownDefine.EMenuAction.Profile: OpenProfileMenu(); break;
		case TownDefine.EMenuAction.QuestList: OpenQuestListMenu(); break;
		case TownDefine.EMenuAction.Achievement: OpenAchievementMenu(); break;
		case TownDefine.EMenuAction.HelpList: OpenHelpListMenu(); break;
		case TownDefine.EMenuAction.Tutorial: OpenTutorialMenu(); break;
		case TownDefine.EMenuAction.Community: OpenCommunityMenu(); break;
		case TownDefine.EMenuAction.Serial: OpenSerialMenu(); break;
		case TownDefine.EMenuAction.Option: OpenOptionMenu(); break;
		case TownDefine.EMenuAction.ReturnTitle: OpenReturnTitleMenu(); break;
		case TownDefine.EMenuAction.Exit: Close(); break;
		}
	}
	
	// ここから各やりたいこと

	#region Information
	
	/// <summary>
	/// アプリケーションアイテムの情報メニューを開く
	/// </summary>
	protected void OpenInformationMenu()
	{
		// Each sub-flow also replaces the bottom back button's label with its own text key.
		StartCoroutine(StateOpenInformationMenu());
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_610000"));
	}
	
	/// <summary>
	/// 情報メニューを開く親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenInformationMenu()
	{
		// Open, poll and destroy, then return to the action list; the same pattern is used by the
		// profile, serial-code and option windows.
		m_InformationMenu = CreateInformationMenu();
		m_InformationMenu.WindowOpen();
		while(m_InformationMenu.IsOpen())
		{
			yield return null;
		}
		Destroy(m_InformationMenu.gameObject);
		m_InformationMenu = null;
		OpenActionSelect();
	}

	/// <summary>
	/// 情報メニュー生成
	/// </summary>
	/// <returns></returns>
	private AcTownInformationMenu CreateInformationMenu()
	{
		// Builds the child under this object with an identity local transform; if the prefab lacks
		// the expected component, the object is destroyed and null is returned.
		GameObject go = GameObject.Instantiate(m_prefabInformationMenu) as GameObject;
        if (go == null) return null;
        Transform t = go.transform;
        t.parent = transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        AcTownInformationMenu menu = go.GetComponent<AcTownInformationMenu>();
		if(menu == null)
		{
			Destroy(go);
			return null;
		}
		
		if(m_panel != null)
		{
			// One level above this menu's panel depth so the child draws over it.
			menu.SetPanelDepth(m_panel.depth + 1);
		}
		
		return menu;
	}
	
	#endregion
	
	#region Message
	
	/// <summary>
	/// アプリケーションアイテムのメッセージリストメニューを開く
	/// </summary>
	protected void OpenMessageMenu()
	{
		StartCoroutine(StateOpenMessageMenu());
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_620000"));
	}
	
	/// <summary>
	/// アプリケーションアイテムのメッセージリストメニューを開く親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenMessageMenu()
	{
        // ウィンドウ開く前にリクエスト
        AcIndicatorBase<AcActivityIndicator>.Begin();
		
		// Back presses are ignored until the list data has been fetched and the window exists.
		m_ignoreBackButton = true;
        // Runs the message-list request as a nested coroutine and resumes only when it completes,
        // so the counts read below are current.
        yield return StartCoroutine(AcTownDataProxy.RequestMessageList());
		
        // メニュー生成
        m_MessageListMenu = CreateMessageMenu();
		// A new list starts at the top, so the pooled-row position resets.
		m_messageCurrentLine = 0;
		
        AcIndicatorBase<AcActivityIndicator>.End();
		m_ignoreBackButton = false;
		
		CreateMessageMenuItems();
		
		yield return null;	// サイズ確定のために1フレーム待つ
		
		// 受領できるアイテムが無いときは全受取ボタンを操作不能に
		int messageCount = m_MessageListMenu.Items.Count;
		// Counts the built rows, not the server total, so receive-all is disabled only when no row
		// was created.
		if(messageCount <= 0)
		{
			m_MessageListMenu.ReceiveAllButton.enabled = false;
		}
		
        // 開く
        m_MessageListMenu.WindowOpen();
        // While this loop runs, Update keeps calling UpdateMessageList because m_MessageListMenu
        // is non-null.
        while(m_MessageListMenu.IsOpen())
        {
            yield return null;
        }
        Destroy(m_MessageListMenu.gameObject);
        m_MessageListMenu = null;
        OpenActionSelect();
	}
	
	/// <summary>
	/// メッセージメニュー生成
	/// </summary>
	/// <returns></returns>
	private AcTownMessageMenu CreateMessageMenu()
	{
		GameObject go = GameObject.Instantiate(m_prefabMessageMenu) as GameObject;
        if (go == null) return null;
        Transform t = go.transform;
        t.parent = transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        AcTownMessageMenu menu = go.GetComponent<AcTownMessageMenu>();
		if(menu == null)
		{
			Destroy(go);
			return null;
		}
		
		if(m_panel != null)
		{
			menu.SetPanelDepth(m_panel.depth + 1);
		}
		
		// Receive-all is wired here once per window; individual rows are wired in
		// CreateMessageMenuItem.
		menu.ReceiveAllButton.onClick.Add(new EventDelegate(OnClickReceiveAllButton));
		
		return menu;
	}
	
	/// <summary>
	/// メッセージメニューアイテム群生成
	/// </summary>
	private void CreateMessageMenuItems()
	{
		// Clears any existing rows first so a rebuild after receiving does not duplicate them.
		m_MessageListMenu.ClearAllItem(true);
		
		int messageCount = AcTownDataProxy.GetMessageCount();
		// For example, with 35 messages only 20 rows are built; UpdateMessageList later recycles
		// them for rows 20 to 34.
		int count = Mathf.Min(messageCount, MAX_LIST_ITEM_COUNT);

		for(int i=0; i<count; i++)
		{
			Protocol.ItemBoxInfo info = AcTownDataProxy.GetMessage(i);
			AcTownMessageMenuItem item = CreateMessageMenuItem(info);
			if(item != null)
			{
				m_MessageListMenu.AddItem(item);
			}
		}

		// 受取上限
		int maxOnceMessageCount = AcTownDataProxy.GetMaxOnceMessageCount();
		// The title shows how many can be received at once against the total; with 35 messages and
		// a per-receive limit of 30, count is 30 and max is 35.
		int onceCount = Mathf.Min(messageCount, maxOnceMessageCount);
		
		// メーター更新
		m_MessageListMenu.LabelTitle.text = AcGameUtility.ConvertText("TX_MP_MN_629100", 
		                                                                          "count", onceCount.ToString(),
		                                                                          "max", messageCount.ToString());
	}
	
	/// <summary>
	/// メッセージメニューアイテム生成
	/// </summary>
	/// <returns></returns>
	private AcTownMessageMenuItem CreateMessageMenuItem(Protocol.ItemBoxInfo aInfo)
	{
		// The row is not parented here; AddItem on the list menu receives it.
		GameObject go = GameObject.Instantiate(m_prefabMessageMenuItem) as GameObject;
        if (go == null) return null;
        AcTownMessageMenuItem item = go.GetComponent<AcTownMessageMenuItem>();
		if(item == null)
		{
			Destroy(go);
			return null;
		}
		
		item.SetInfo(aInfo, OnClickMessageItem);
		return item;
	}
	
	/// <summary>
	/// メッセージアイテムボタン押したとき
	/// </summary>
	private void OnClickMessageItem(AcTownMessageMenuItem aItem)
	{
		// The receive-all button's enabled flag doubles as a busy flag: while it is off, a request
		// is running and further row clicks are ignored.
		if(m_MessageListMenu.ReceiveAllButton.enabled == false)
		{
			return;
		}
		m_MessageListMenu.ReceiveAllButton.enabled = false;
		
		// Disables just the clicked row, then sends a request for its single message.
		aItem.SetButtonState(false);
		StartCoroutine(StateOpenMessageItem(new List<Protocol.ItemBoxInfo>() { aItem.Info }));
	}
	
	/// <summary>
	/// メッセージアイテムボタン押したときの親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenMessageItem(List<Protocol.ItemBoxInfo> aItemList)
	{
		// Shared by single-row and receive-all clicks; a null list is passed for receive-all.
		m_ignoreBackButton = true;
		
		AcTownDataProxy.RequestOpenMessageList(aItemList);
		// Polls the proxy until the open request reports completion.
		while(!AcTownDataProxy.IsEndOpenMessageList())
		{
			yield return null;
		}
		
		m_ignoreBackButton = false;
		
		// Refetches and rebuilds the rows, then repositions and resets the pooled-row position,
		// because received messages leave the list.
		yield return StartCoroutine(AcTownDataProxy.RequestMessageList());
		CreateMessageMenuItems();
		m_MessageListMenu.Reposition();
		m_messageCurrentLine = 0;
		
		// Re-enabled only if rows remain; with an empty list both receive-all and row clicks stay
		// blocked.
		if(m_MessageListMenu.Items.Count > 0)
		{
			m_MessageListMenu.ReceiveAllButton.enabled = true;
		}
	}

	/// <summary>
	/// 全て受取ボタン押したとき
	/// </summary>
	private void OnClickReceiveAllButton()
	{
		if(m_MessageListMenu.ReceiveAllButton.enabled == false)
		{
			return;
		}
		m_MessageListMenu.ReceiveAllButton.enabled = false;
		
		// Every visible row is disabled while the receive-all request runs.
		int count = m_MessageListMenu.Items.Count;
		for(int i=0; i<count; i++)
		{
			AcTownMessageMenuItem item = m_MessageListMenu.Items[i];
			item.SetButtonState(false);
		}
		
		StartCoroutine(StateOpenMessageItem(null));
	}
	
	/// <summary>
	/// メッセージメニュー更新
	/// </summary>
	protected void UpdateMessageList(bool aForce)
	{
		// Recycles the pooled rows so the same MAX_LIST_ITEM_COUNT objects cover whichever part of
		// a longer list is scrolled into view.
		List<AcTownMessageMenuItem> itemList = m_MessageListMenu.Items;
		UIGrid grid = m_MessageListMenu.Grid;
		Vector4 clipRange = m_MessageListMenu.Panel.clipRange;
		Vector2 clipSoftness = m_MessageListMenu.Panel.clipSoftness;
		
		float cellHeight = grid.cellHeight;
		int oldLine = m_messageCurrentLine;

		int allItemCount = AcTownDataProxy.GetMessageCount();
		
		// With no more messages than pooled rows, every message already has its own row and
		// nothing needs moving.
		if(allItemCount <= MAX_LIST_ITEM_COUNT)
		{
			return;
		}
		
		// 新しい指定場所
		int showItemCount = (int)((-clipRange.w - clipSoftness.y) / cellHeight) + 1;
		// Converts the clip offset into a row index.
		int showLine = (int)((-clipRange.y - clipSoftness.y) / cellHeight);
		// Rounds down to a multiple of 5 and steps back 5 rows of buffer: a raw index of 12
		// becomes 10, then 5, before the clamp.
		showLine = showLine / 5 * 5;	// MAGIC : バッファは固定5アイテム
		// The clamp keeps the start at zero or above and no further than the total minus the
		// visible row count.
		showLine = Mathf.Clamp(
				showLine - 5,
				0,
				allItemCount - showItemCount
		);
		

		// 移動量が小さかったら無視しちゃう
		if(!aForce && Mathf.Abs(showLine - oldLine) < 5)
		{
			// Unless forced, a move of under 5 rows is skipped; for example, 10 to 13 does
			// nothing, while 10 to 15 repositions.
			return;
		}
		
		m_messageCurrentLine = showLine;
		
		// 見切れてる部分をずらす
		int count = MAX_LIST_ITEM_COUNT;
		// This value is not used below; each row's slot is computed inside the loop.
		int idx = showLine % count;
		// The y position of row zero, from half the clip height minus half a row and the softness.
		float top = (clipRange.w / 2) - (cellHeight / 2) - clipSoftness.y;
		for(int i=0; i<count; i++)
		{
			// Maps the message index to a pooled slot: with showLine 25, message 25 uses slot 5,
			// message 39 uses slot 19 and message 40 uses slot 0.
			int ni = (showLine + i) % count;
			int hi = (showLine + i);
			// Near the end of the list the remaining slots have no message and are left where they
			// were.
			if(hi >= allItemCount)
			{
				continue;
			}
			
			AcTownMessageMenuItem item = itemList[ni];
			Protocol.ItemBoxInfo info = AcTownDataProxy.GetMessage(hi);
			
			// 移動
			Transform gameObjectTransform = itemList[ni].gameObject.transform;
			Vector3 position = gameObjectTransform.localPosition;
			// Each row is placed by its absolute message index, so rows sit at the same y
			// positions as they would in a full list.
			position.y = top - (cellHeight * hi);
			gameObjectTransform.localPosition = position;
			
			// 差し替え
			item.SetInfo(info, OnClickMessageItem);
		}
	}
	
	#endregion
	
	#region Profile
	
	/// <summary>
	/// プロフィールメニューを開く
	/// </summary>
	protected void OpenProfileMenu()
	{
		StartCoroutine(StateOpenProfileMenu());
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_630000"));
	}
	
	/// <summary>
	/// プロフィールメニューを開く親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenProfileMenu()
	{
		m_ProfileMenu = CreateProfileMenu();
		m_ProfileMenu.WindowOpen();
		while(m_ProfileMenu.IsOpen())
		{
			yield return null;
		}
		Destroy(m_ProfileMenu.gameObject);
		m_ProfileMenu = null;
		OpenActionSelect();
	}
	
	/// <summary>
	/// プロフィールメニュー生成
	/// </summary>
	/// <returns></returns>
	private AcTownProfileMenu CreateProfileMenu()
	{
		GameObject go = GameObject.Instantiate(m_prefabProfileMenu) as GameObject;
		if(go == null)
		{
			return null;
		}
		Transform t = go.transform;
		t.parent = transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		AcTownProfileMenu menu = go.GetComponent<AcTownProfileMenu>();
		if(menu == null)
		{
			Destroy(go);
			return null;
		}
		
		if(m_panel != null)
		{
			menu.SetPanelDepth(m_panel.depth + 1);
		}
		
		return menu;
	}
	
	#endregion
	
	#region QuestList
	
	/// <summary>
	/// クエストリストメニューを開く
	/// </summary>
	protected void OpenQuestListMenu()
	{
		StartCoroutine(StateOpenQuestListMenu());
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_640000"));
	}
	
	/// <summary>
	/// クエストリストメニューを開く親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenQuestListMenu()
	{
		// If the quest panel does not exist, the action list is reopened at once.
		if(Singleton<AcQuestPanel>.IsValid)
		{
			// The map menu is disabled while the quest list is open and enabled again once the
			// quest window no longer exists.
			Singleton<AcMapController>.Instance.SetMenuActive(false);
			Singleton<AcQuestPanel>.Instance.OpenList();
			// Ends only when the quest window singleton is no longer valid.
			while(Singleton<AcQuestWindow>.IsValid)
			{
				yield return null;
			}
			Singleton<AcMapController>.Instance.SetMenuActive(true);
		}
		
		OpenActionSelect();
	}
	
	#endregion

	#region Achievement

	/// <summary>
	/// 実績
	/// </summary>
	protected void OpenAchievementMenu()
	{
		// Unlike the other flows, this one does not change the bottom back button label.
		StartCoroutine(StateOpenAchievementMenu());
	}

	/// <summary>
	/// 実績の親状態
	/// </summary>
	private IEnumerator StateOpenAchievementMenu()
	{
		// Shows the external achievement screen, then waits until the app regains focus or
		// resumes, which clears the flag.
		AcAchievementManager.ShowAchievement();
		m_isAchievementMenu = true;

		while (m_isAchievementMenu) yield return null;

		// Waits two more frames after the flag clears before rebuilding the action list.
		yield return null;
		yield return null;

		OpenActionSelect();
	}
	#endregion
	
	#region HelpList
	
	/// <summary>
	/// ヘルプリストメニューを開く
	/// </summary>
	protected void OpenHelpListMenu()
	{
		StartCoroutine(StateOpenHelpListMenu());
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_650000"));
	}
	
	/// <summary>
	/// ヘルプリストメニューを開く親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenHelpListMenu()
	{
		// Same pattern as the quest list, but completion is signalled by the callback passed to
		// OpenList rather than by polling a singleton.
		if(Singleton<AcHelpPanel>.IsValid)
		{
			Singleton<AcMapController>.Instance.SetMenuActive(false);

			bool isOpen = true;
			Singleton<AcHelpPanel>.Instance.OpenList(() => { isOpen = false; });
			while(isOpen)
			{
				yield return null;
			}
			Singleton<AcMapController>.Instance.SetMenuActive(true);
		}
		
		OpenActionSelect();
	}
	
	#endregion
	
	#region Tutorial
	
	/// <summary>
	/// チュートリアルメニューを開く
	/// </summary>
	protected void OpenTutorialMenu()
	{
		StartCoroutine(StateOpenTutorialMenu());
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_660000"));
	}
	
	/// <summary>
	/// チュートリアルメニューを開く親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenTutorialMenu()
	{
		// An existing tutorial list means the flow is already open, so nothing new is built.
		if(m_TutorialMenu != null)
		{
			yield break;
		}
		
		m_TutorialMenu = CreateActionMenu();
		if(m_TutorialMenu == null)
		{
			// If the list can't be created, the flow returns to the action list instead of leaving
			// nothing on screen.
			OpenActionSelect();
			yield break;
		}
		
		// Indices advance even when an entry is hidden, so each entry keeps a fixed value: the
		// basic entry is always 0, then 1 and 2, matching the cases in OnSelectedTutorialAction.
		int index = 0;
		
		// 基本チュートリアル
		m_TutorialMenu.AddItem(index, AcGameUtility.ConvertText("TX_MP_MN_662000"));
		++index;

		// Shown only once the facility's level is above zero.
		if( AcTownDataProxy.GetFacilityLevel( MasterDataTown.EFacilityType.Church ) > 0 )
		{
			// 召喚チュートリアル
			m_TutorialMenu.AddItem( index, AcGameUtility.ConvertText( "TX_MP_MN_663000" ) );
		}
		++index;

		if( AcTownDataProxy.GetFacilityLevel( MasterDataTown.EFacilityType.Blacksmith ) > 0 )
		{
			// 武器強化チュートリアル
			m_TutorialMenu.AddItem( index, AcGameUtility.ConvertText( "TX_MP_MN_664000" ) );
		}
		++index;

		m_TutorialMenu.Open(OnSelectedTutorialAction);
	}
	
	/// <summary>
	/// チュートリアル選択時
	/// </summary>
	/// <param name="aValue"></param>
	protected void OnSelectedTutorialAction(int aValue)
	{
		m_TutorialMenu.Close();
		m_TutorialMenu = null;

		// 最初のフロア
		int startFloor = 1;
		// Each fixed index picks its own start-floor master value; any other value keeps floor 1.
		switch(aValue)
		{
		case 0: startFloor = Singleton<AcMasterDataAll>.Instance.GetValue("DG_TUTORIAL_START_FLOOR01"); break;
		case 1: startFloor = Singleton<AcMasterDataAll>.Instance.GetValue("DG_TUTORIAL_START_FLOOR02"); break;
		case 2: startFloor = Singleton<AcMasterDataAll>.Instance.GetValue("DG_TUTORIAL_START_FLOOR03"); break;
		}
		
		// データ取得
		int dungeonId = Singleton<AcMasterDataAll>.Instance.GetValue("DG_TUTORIAL_ID");
		// If no stage record matches the tutorial dungeon, defaults are used: map 1, the dungeon
		// id as the stage id, and step 1.
		AcMasterDataStageRecord stageRecord = Singleton<AcMasterDataStage>.Instance.GetRecordByDungeonId((uint)dungeonId);
		uint mapID = (stageRecord != null) ? stageRecord.MapId : 1;
		uint stageID = (stageRecord != null) ? stageRecord.Id : (uint)dungeonId;
		uint stepID = (stageRecord != null) ? stageRecord.StepFloor : 1;
		
		// データセット
		AcMapDataProxy.MapId = (int)mapID;
		AcMapDataProxy.DungeonId = dungeonId;
		AcMapDataProxy.StageId = (int)stageID;
		AcMapDataProxy.StepId = (int)stepID;
		// The map data is set for a tutorial stage run with best floor 1 and no event before the
		// scene changes.
		AcMapDataProxy.Level = AcMapData.ELevel.STAGE;
		AcMapDataProxy.BestFloor = 1;
		AcMapDataProxy.EventId = 0;
		
		// ダンジョンシーンへ
		AcMapDataProxy.SetDungeonOptionStartFloor((uint)startFloor);
		AcMapDataProxy.SetDungeonOption(null, (uint)startFloor, false, false, false, false);
		// Changing scene ends this menu; the action list is not reopened on this path.
		Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Dungeon");
	}
	
	#endregion

	#region Community

	/// <summary>
	/// コミュニティメニューを開く
	/// </summary>
	protected void OpenCommunityMenu()
	{
		StartCoroutine(StateOpenCommunityMenu());
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_669100"));
	}
	
	/// <summary>
	/// コミュニティメニューを開く親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenCommunityMenu()
	{
		// Same guard and fallback pattern as the tutorial list.
		if(m_CommunityMenu != null)
		{
			yield break;
		}
		
		m_CommunityMenu = CreateActionMenu();
		if(m_CommunityMenu == null)
		{
			OpenActionSelect();
			yield break;
		}
		
		// As with tutorials, the index advances past hidden entries so each entry's value equals
		// the two-digit suffix of its text key.
		int index = 0;

		// An entry is shown only when its text key does not resolve to "0".
		if( AcGameUtility.ConvertText( "TX_URL_COMMUNITY_00" ) != "0" )
		{
			// 公式サイト
			m_CommunityMenu.AddItem( index, AcGameUtility.ConvertText( "TX_MP_MN_669110" ) );
		}
		++index;

		if( AcGameUtility.ConvertText( "TX_URL_COMMUNITY_01" ) != "0" )
		{
			// Twitter
			m_CommunityMenu.AddItem( index, AcGameUtility.ConvertText( "TX_MP_MN_669120" ) );
		}
		++index;

		if( AcGameUtility.ConvertText( "TX_URL_COMMUNITY_02" ) != "0" )
		{
			// Facebook
			m_CommunityMenu.AddItem( index, AcGameUtility.ConvertText( "TX_MP_MN_669130" ) );
		}
		++index;

		if( AcGameUtility.ConvertText( "TX_URL_COMMUNITY_03" ) != "0" )
		{
			// ブログ
			m_CommunityMenu.AddItem( index, AcGameUtility.ConvertText( "TX_MP_MN_669140" ) );
		}
		++index;

		if( AcGameUtility.ConvertText( "TX_URL_COMMUNITY_04" ) != "0" )
		{
			// Lobi
			m_CommunityMenu.AddItem( index, AcGameUtility.ConvertText( "TX_MP_MN_669150" ) );
		}
		++index;

		if( AcGameUtility.ConvertText( "TX_URL_COMMUNITY_05" ) != "0" )
		{
			// コミュニティ開始
			m_CommunityMenu.AddItem( index, AcGameUtility.ConvertText( "TX_MP_MN_669160" ) );
		}

		m_CommunityMenu.Open( OnSelectedCommunityAction );
	}
	
	/// <summary>
	/// コミュニティ選択時
	/// </summary>
	/// <param name="aValue"></param>
	protected void OnSelectedCommunityAction( int aValue )
	{
		// Rebuilds the text key from the selected index; for example, index 3 gives
		// "TX_URL_COMMUNITY_03".
		string key = string.Format( "TX_URL_COMMUNITY_{0:D2}", aValue );
		string uri = AcMasterDataText.GetText( key );
		switch( aValue )
		{
		// Value 0 hands the looked-up text and a launch text to LobiBridge.Launch; every other
		// value opens the text as a URL, skipped when it is null or empty.
		case 0:
			var lobiLaunchText = AcMasterDataText.GetText( "TX_URL_LOBI_LAUNCH" );
			LobiBridge.Launch(uri, lobiLaunchText);
			break;

		default:
			if ( !string.IsNullOrEmpty( uri ) )
			{
				Application.OpenURL( uri );
			}
			break;
		}
	}
	#endregion
	
	#region SerialCode
	
	
	/// <summary>
	/// シリアルコードを開く
	/// </summary>
	protected void OpenSerialMenu()
	{
		StartCoroutine(StateOpenSerialMenu());
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_670000"));
	}
	
	/// <summary>
	/// シリアルコードメニューを開く親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenSerialMenu()
	{
		// Same open, poll, destroy and return pattern as the information window.
		m_SerialCodeMenu = CreateSerialCodeMenu();
		m_SerialCodeMenu.WindowOpen();
		while(m_SerialCodeMenu.IsOpen())
		{
			yield return null;
		}
		Destroy(m_SerialCodeMenu.gameObject);
		m_SerialCodeMenu = null;
		OpenActionSelect();
	}

	/// <summary>
	/// シリアルコードメニュー生成
	/// </summary>
	/// <returns></returns>
	private AcTownSerialCodeMenu CreateSerialCodeMenu()
	{
		GameObject go = GameObject.Instantiate(m_prefabSerialCodeMenu) as GameObject;
        if (go == null) return null;
        Transform t = go.transform;
        t.parent = transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        AcTownSerialCodeMenu menu = go.GetComponent<AcTownSerialCodeMenu>();
		if(menu == null)
		{
			Destroy(go);
			return null;
		}
		
		if(m_panel != null)
		{
			menu.SetPanelDepth(m_panel.depth + 1);
		}
		
		return menu;
	}
	
	#endregion
	
	#region Option
	
	/// <summary>
	/// 設定メニューを開く
	/// </summary>
	protected void OpenOptionMenu()
	{
		StartCoroutine(StateOpenOptionMenu());
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_680000"));
	}

	/// <summary>
	/// 設定メニューを開く親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenOptionMenu()
	{
		// Same open, poll, destroy and return pattern as the information window.
		m_OptionMenu = CreateOptionMenu();
		m_OptionMenu.WindowOpen();
		while(m_OptionMenu.IsOpen())
		{
			yield return null;
		}
		Destroy(m_OptionMenu.gameObject);
		m_OptionMenu = null;
		OpenActionSelect();
	}

	/// <summary>
	/// オプションメニュー生成
	/// </summary>
	/// <returns></returns>
	private AcTownOptionMenu CreateOptionMenu()
	{
		GameObject go = GameObject.Instantiate(m_prefabOptionMenu) as GameObject;
		if(go == null)
		{
			return null;
		}
		Transform t = go.transform;
		t.parent = transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		AcTownOptionMenu menu = go.GetComponent<AcTownOptionMenu>();
		if(menu == null)
		{
			Destroy(go);
			return null;
		}
		
		if(m_panel != null)
		{
			menu.SetPanelDepth(m_panel.depth + 1);
		}
		
		return menu;
	}

	#endregion
	
	#region ReturnTitle
	
	/// <summary>
	/// タイトルへ戻るメニューを開く
	/// </summary>
	protected void OpenReturnTitleMenu()
	{
		StartCoroutine(StateOpenReturnTitleMenu());
	}
	
	/// <summary>
	/// タイトルへ戻るメニューを開く親状態
	/// </summary>
	private System.Collections.IEnumerator StateOpenReturnTitleMenu()
	{
		bool isSelected = false;
		bool isRet = false;
		
		string title = AcGameUtility.ConvertText( "TX_MP_MN_691000" );
		string text = AcGameUtility.ConvertText( "TX_MP_MN_692000" );
		// The callback records the answer and sets a flag the loop below polls.
		Singleton<AcYesNoWindow>.Instance.OpenYesNo( title, text, ( bool obj ) =>
		                                           {
			isRet = obj;
			isSelected = true;
		},
		                                           null );
		
		while (!isSelected)
		{
			yield return null;
		}
		
		// Yes sets the title level and changes to the "Map" scene; No rebuilds the action list.
		if (isRet)
		{
			AcMapDataProxy.Level = AcMapData.ELevel.TITLE;
			Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Map");
		}
		else
		{
			OpenActionSelect();
		}
	}
	
	#endregion

	#region BackButton

	/// <summary>
	/// Checks the sub-menus in a fixed order and acts on the first non-null one; windows closed
	/// here are destroyed by their own polling coroutines, which then reopen the action list.
	/// </summary>
	public void OnClickBack()
	{
		if(m_ignoreBackButton)
		{
			return;
		}
		AcUISoundController.PlayCancel();
		if(m_actionSelectMenu != null)
		{
			// Passing -1 closes the action list through the normal selection path.
			OnSelectedAction(-1);
		}
		else if(m_MessageListMenu != null)
		{
			m_MessageListMenu.WindowClose();
		}
		else if(m_InformationMenu != null)
		{
			m_InformationMenu.WindowClose();
		}
		else if(m_OptionMenu != null)
		{
			// The option and profile windows get their own back handling instead of a direct
			// window close.
			m_OptionMenu.OnClickBackButton();
		}
		else if(m_SerialCodeMenu != null)
		{
			m_SerialCodeMenu.WindowClose();
		}
		else if(m_ProfileMenu != null)
		{
			m_ProfileMenu.OnClickBackButton();
		}
		else if(m_TutorialMenu != null)
		{
			// The tutorial and community lists have no polling coroutine, so they are closed and
			// the action list reopened here.
			m_TutorialMenu.Close();
			m_TutorialMenu = null;
			OpenActionSelect();
		}
		else if(m_CommunityMenu != null)
		{
			m_CommunityMenu.Close();
			m_CommunityMenu = null;
			OpenActionSelect();
		}
	}
	
	#endregion
	
	#region UnityCallbacks
	protected override void Awake()
	{
		base.Awake();
		
		// Registered for this object's lifetime and removed in OnDestroy, so replies are only
		// stored while the menu exists.
		AcNetworkManager.RegistNetworkCallbackGetInvitationStatus( OnGetInvitationStatus );
		m_dgBackButton = new EventDelegate(OnClickBack);
	}
	
	void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackGetInvitationStatus( OnGetInvitationStatus );
	}
	
	/// <summary>
	/// Resuming the app ends the wait for the achievement screen.
	/// </summary>
	void OnApplicationPause(bool aIsPause)
	{
		if(aIsPause == false)
		{
			m_isAchievementMenu = false;
		}
	}

	/// <summary>
	/// Regaining focus also ends the wait, whichever of the two events comes first.
	/// </summary>
	void OnApplicationFocus(bool focusStatus)
	{
		if (focusStatus == true)
		{
			m_isAchievementMenu = false;
		}
	}

	/// <summary>
	/// While the message window exists, rows are recycled each frame, but only after a scroll of 5
	/// rows or more.
	/// </summary>
	void Update()
	{
		if(m_MessageListMenu != null)
		{
			UpdateMessageList(false);
		}
	}

	/// <summary>
	/// Stores both parts of the reply; the non-null header ends the wait in StateOpenActionSelect.
	/// </summary>
	private ENetworkReceiveCallbackResult OnGetInvitationStatus( AcReceiveHeader aHeader, Protocol.S2C_GetInvitationStatus aData )
	{
		m_getInvitationStatusHeader = aHeader;
		m_getInvitationStatusData = aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	#endregion
	
	#region UnderConstruction
	/// <summary>
	/// Shows a single-button notice and waits until it is dismissed.
	/// </summary>
	private System.Collections.IEnumerator StateUnderConstruction()
	{
		bool isOpen = true;
		Singleton<AcYesNoWindow>.Instance.OpenYesOnly(
				"工事中",
				"このメニューは\n" +
				"現在ご利用いただけません。\n" +
				"鋭意製作中です。",
				(bool obj) => { isOpen = false; },
				null);
		while(isOpen)
		{
			yield return null;
		}
	}
	#endregion
}
