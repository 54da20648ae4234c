/*
 * Runs the pub facility menu in town. Opening it starts a follower-count check and shows an action
 * list. The chosen action opens one of four screens: a friend list for sending stamina, a friend
 * list for deleting friends, an invite screen, or a search screen for adding friends from SNS
 * friends, followers or a friend code. Each screen is built from a prefab or the base list menu,
 * and closing it leads back to the action list. Long work runs in coroutines guarded by
 * m_isRunning. Server replies arrive through network callbacks registered in Awake, which store
 * the header in m_ReceiveHeader, and the coroutines poll that field until it is non-null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Protocol;

/// <summary>
/// Uses m_panel, m_poolListItem, CreateListMenu, CreateListItem and CreateActionMenu, which this
/// class does not declare. All list items created here come from m_poolListItem and are pushed back
/// to it when removed or when their menu is destroyed.
/// </summary>
public class AcTownFacilityMenuPub : AcTownFacilityMenuBase
{
    //################################################################################
    // デリゲート
    //################################################################################

    private delegate void SetData( AcTownFriendListMenuItem item, LinkUserInfo friend );

    //################################################################################
    // 変数
    //################################################################################

    [SerializeField]
    private GameObject m_prefabFriendInviteMenu = null;
    /// <summary>
    /// Instantiated by CreateFriendSearchMenu. The root needs AcMultiListMenu or the instance is
    /// destroyed. AcTownFriendSearchMenu, if present, supplies the count display, friend code entry
    /// and SNS connect button.
    /// </summary>
    [SerializeField]
    private GameObject m_prefabFriendSearchMenu = null;
    [SerializeField]
    private GameObject m_prefabFriendSearchMenuItem = null;
    /// <summary>
    /// Instantiated once in Open and kept for the menu's lifetime. The resulting window shows the
    /// yes/no confirmations for deleting and adding friends, with the target user's info.
    /// </summary>
    [SerializeField]
    private GameObject m_prefabFriendInfoWindow = null;

    /// <summary>
    /// Set in OnSelectedAction by casting the chosen list index, then switched on right away to
    /// open the matching screen.
    /// </summary>
    protected TownDefine.EPubAction m_nowAction = TownDefine.EPubAction.NONE;

    // 行動選択メニュー.
    protected AcTownShopActionSelectMenu m_actionSelectMenu = null;

    /// <summary>
    /// Busy flag set by each user-started coroutine (stamina send, delete, add, code search, SNS
    /// login) and cleared before each of its exits. While it is set, item taps, code entry, the
    /// connect button and the back key do nothing, so two requests can't overlap.
    /// </summary>
    protected bool m_isRunning = false;

    protected AcTownFriendInfoWindow    m_FriendInfoWindow = null;

    // サーバ から返ってくる受け取り受信ヘッダ.
    protected AcReceiveHeader       m_ReceiveHeader = null;
    /// <summary>
    /// Shared by the stamina list and the delete list, so only one of them can exist at a time.
    /// Non-null means a friend list screen is up, which OnClickBack and ListMenuClose check.
    /// </summary>
    protected AcListMenu            m_FriendListMenu = null;
    /// <summary>
    /// Component taken from m_FriendListMenu's object. It holds the send-all button and the
    /// friend/max/follower count display.
    /// </summary>
    protected AcTownFriendListMenu  m_FriendList = null;
    /// <summary>
    /// Payload of the latest stamina reply, stored by OnSendUserStaminaCallback together with
    /// m_ReceiveHeader. StateSendStamina reads it only after that header has turned non-null and
    /// reports SUCCESS.
    /// </summary>
    protected S2C_SendUserStamina   m_SendUserStaminaData = null;
    /// <summary>
    /// Bonus stamina recovered across all sends since the stamina list opened. It is reset when
    /// that list opens and after StateStaminaSendResult has shown the total.
    /// </summary>
    protected int                   m_SendStaminaBonusCount = 0;

    // フレンド招待画面用
    protected AcTownFriendInviteMenu    m_FriendInviteMenu = null;

    // フレンド検索表示用.
    protected AcMultiListMenu       m_FriendSearchMenu = null;
    /// <summary>
    /// Component on the search menu object, used for the count display. It is cleared together with
    /// m_FriendSearchMenu whenever that menu is torn down.
    /// </summary>
    protected AcTownFriendSearchMenu        m_FriendSearch = null;
    /// <summary>
    /// Payload of the latest user search reply. Names in it have already been screened by
    /// OnSearchUserDataCallback.
    /// </summary>
    protected S2C_SearchUserData    m_SearchUserDataData = null;

    /// <summary>
    /// Built in Awake, registered with the map menu only when StateFollowerCheck finishes, and
    /// unregistered in Close.
    /// </summary>
    private EventDelegate m_dgBackButton = null;

    private string      m_shopMasterName = string.Empty;
    /// <summary>
    /// Passed along with every message the shop master speaks in this menu.
    /// </summary>
    private uint        m_shopMasterVoiceType = 20;

    //################################################################################
    // 関数
    //################################################################################

    public AcTownFacilityMenuPub() : base()
    {
    }

    /// <summary>
    /// ウインドウオープン.
    /// </summary>
    public override void Open()
    {
        m_isOpen = true;

        // Looked up once. Every SetMessage call in this class reuses it as the speaker name.
        m_shopMasterName = AcGameUtility.ConvertText( "TX_NPC_NAME00080");

        // The info window is parented here with a reset local transform. If the prefab lacks
        // AcTownFriendInfoWindow, the instance is destroyed and m_FriendInfoWindow stays null.
        GameObject go = Instantiate(m_prefabFriendInfoWindow) as GameObject;
        if (go != null)
        {
            Transform trans = go.transform;
            trans.parent = this.transform;
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.identity;
            trans.localScale = Vector3.one;

            m_FriendInfoWindow  = go.GetComponent<AcTownFriendInfoWindow>();

            if (m_FriendInfoWindow == null) {
                Destroy(go);
            }
            else {
                // Three above this panel, while the invite and search menus sit one above it, so
                // confirmation dialogs draw over those lists.
                m_FriendInfoWindow.SetPanelDepth(m_panel.depth + 3);
            }
        }

        // The check must start before StateFollowerCheck polls IsEndFollowerCountCheck. Until it
        // ends, OnSelectedAction ignores choices.
        Singleton<AcMapFriendManager>.Instance.StartCheckFollowerCount();

        StartCoroutine(StateFollowerCheck());

        // The action list shows at once, even though choices made before the follower check ends
        // are dropped.
        OpenActionSelect();
    }

    /// <summary>
    /// フレンド一覧取得ステート.
    /// </summary>
    private IEnumerator StateGetFriendList( bool aForce )
    {
        m_ReceiveHeader = null;

        // aForce is passed straight to the manager. The stamina list passes true, while the delete
        // list and the search menu pass false.
        Singleton<AcMapFriendManager>.Instance.StartRequestFriendInfo( aForce);
        while( !Singleton<AcMapFriendManager>.Instance.IsEndFriendInfoRequest()) {
            yield return null;
        }
    }

    /// <summary>
    /// フォロワー数チェックステート.
    /// </summary>
    private IEnumerator StateFollowerCheck()
    {
        // The activity indicator covers the whole follower-count wait.
        AcIndicatorBase<AcActivityIndicator>.Begin();

        while (!Singleton<AcMapFriendManager>.Instance.IsEndFollowerCountCheck())
        {
            yield return null;
        }

        AcIndicatorBase<AcActivityIndicator>.End();

        // When the check reports a raised friend limit, the flag is reset first so the notice
        // appears only once. A Yes-only dialog then shows the follower count tied to the new limit
        // and the limit itself, and the coroutine waits for the dialog to close.
        if (Singleton<AcMapFriendManager>.Instance.IsUpdateMaxFriendCount)
        {
            Singleton<AcMapFriendManager>.Instance.ResetUpdateMaxFriendCountFlag();

            // フレンドリミット拡張へ...

            bool isEnd = false;

            string title = AcGameUtility.ConvertText("TX_MP_MN_443100");
            int follower_count = AcGameUtility.GetFriendLimitFollowerCount(Singleton<AcMapFriendManager>.Instance.MaxFriendCount, true);
            string text = AcGameUtility.ConvertText("TX_MP_MN_444100", "follower", follower_count.ToString(), "friend", Singleton<AcMapFriendManager>.Instance.MaxFriendCount.ToString());

            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool result) => { isEnd = true; });

            while (isEnd == false)
            {
                yield return null;
            }
        }

        // Registering last means the hardware back key does nothing until the follower check and
        // any limit notice are finished.
        Singleton<AcMapController>.Instance.Menu.RegistBackCallback(this.m_dgBackButton);
    }

    /// <summary>
    /// ウインドウクローズ.
    /// </summary>
    public override void Close()
    {
        // Closes the shop master message and removes the back callback, so the map menu no longer
        // calls into this object, then destroys this object and every child window created under
        // it.
        Singleton<AcTownMessageWindow>.Instance.WindowClose();

        Singleton<AcMapController>.Instance.Menu.UnregistBackCallback(this.m_dgBackButton);

        Destroy(gameObject);
    }

    /// <summary>
    /// 行動選択メニューオープン.
    /// </summary>
    protected virtual void OpenActionSelect()
    {
        // Keeps a second action list from being built while one is still open. OnSelectedAction
        // clears the field once a choice is made.
        if(m_actionSelectMenu != null) {
            return;
        }

        // If the base class returns no menu, nothing is shown and the back button stays as it was.
        m_actionSelectMenu = CreateActionMenu();
        if(m_actionSelectMenu == null) {
            return;
        }

        // The list index is cast straight to EPubAction in OnSelectedAction, so these four texts
        // must stay in the enum's order.
        List<string> textData = new List<string>();
        textData.Add( AcGameUtility.ConvertText("TX_MP_MN_410000") );
        textData.Add( AcGameUtility.ConvertText("TX_MP_MN_420000") );
        textData.Add( AcGameUtility.ConvertText("TX_MP_MN_430000") );
        textData.Add( AcGameUtility.ConvertText("TX_MP_MN_440000") );

        for(int i=0;i<textData.Count;i++) {
            m_actionSelectMenu.AddItem( i, textData[i] );
        }

        m_actionSelectMenu.Open( OnSelectedAction );

        // The greeting inserts the player's name under the key "hero".
        string msg = AcGameUtility.ConvertText("TX_MP_TX_400000","hero",AcMapDataProxy.UserName);
        // This object receives the message window's events while the action list is up.
        Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
        Singleton<AcTownMessageWindow>.Instance.SetMessage( msg, false, m_shopMasterName, m_shopMasterVoiceType );
        Singleton<AcTownMessageWindow>.Instance.SetNormalSize();

        // The bottom back button shows a caption specific to the action list. Each screen below
        // sets its own caption the same way.
        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_400000"));
    }

    /// <summary>
    /// 選択リスト上部アイテム選択.
    /// </summary>
    protected void OnSelectedAction( int aValue )
    {
        // While the follower check is still running, the tap is ignored and the action list stays
        // open, so the screens below always see final friend and follower counts.
        if (!Singleton<AcMapFriendManager>.Instance.IsEndFollowerCountCheck())
        {
            return;
        }

        m_nowAction = (TownDefine.EPubAction)aValue;

        // The action list is closed and cleared before dispatch, so OpenActionSelect can build a
        // fresh one when the chosen screen returns.
        m_actionSelectMenu.Close();
        m_actionSelectMenu = null;

        switch (m_nowAction) {
        case TownDefine.EPubAction.FriendList:
            OpenFriendListMenu();
            break;
        case TownDefine.EPubAction.FriendDelete:
            OpenFriendDeleteMenu();
            break;
        case TownDefine.EPubAction.FriendInvite:
            OpenFriendInviteMenu();
            break;
        case TownDefine.EPubAction.FriendSearch:
            OpenFriendSearchMenu();
            break;
        case TownDefine.EPubAction.Exit:
            Close();
            break;
        }
    }

    /// <summary>
    /// アイテムリストのオープン.
    /// </summary>
    protected void ListMenuOpen()
    {
        // 未使用
    }

    /// <summary>
    /// アイテム一覧を閉じる.
    /// </summary>
    protected void ListMenuClose()
    {
        // Tears down whichever list screen is open, returning every pooled item before destroying
        // the menu. After the friend list, a positive bonus count shows the result dialog, which
        // reopens the action list itself; otherwise the action list reopens right away.
        if ( m_FriendListMenu != null ) {
            m_poolListItem.PushAllObject();
            Destroy( m_FriendListMenu.gameObject );
            m_FriendListMenu = null;
            m_FriendList = null;
            if (m_SendStaminaBonusCount > 0) {
                StartCoroutine( StateStaminaSendResult());
            } else {
                OpenActionSelect();
            }
        }
        
        // The search menu uses the same item pool, so all items go back before it is destroyed. No
        // bonus dialog applies here.
        if( m_FriendSearchMenu != null ) {
            m_poolListItem.PushAllObject();
            Destroy( m_FriendSearchMenu.gameObject );
            m_FriendSearchMenu = null;
            m_FriendSearch     = null;
            OpenActionSelect();
        }
    }

    /// <summary>
    /// アイテム一覧の作成.
    /// </summary>
    protected AcListMenu CreateFriendListMenu(bool aDispAllSend)
    {
        // Builds the list through the base class, then wires the send-all button when aDispAllSend
        // is true and hides it otherwise, as the delete list does. A null result from the base
        // class returns null.
        AcListMenu listMenu = CreateListMenu();
        if(listMenu == null) {
            return null;
        }

        m_FriendList = listMenu.gameObject.GetComponent<AcTownFriendListMenu>();
        if( m_FriendList != null) {
            if (aDispAllSend) {
                m_FriendList.ButtonAllSend.onClick.Add(new EventDelegate(OnSendAllStaminaAction));
            }
            else {
                m_FriendList.ButtonAllSend.gameObject.SetActive(false);
            }
        }

        return listMenu;
    }

    /// <summary>
    /// フレンド一覧をオープン.
    /// </summary>
    protected virtual void OpenFriendListMenu() {
        // Won't open while a stamina or delete list already exists, since both use
        // m_FriendListMenu.
        if(m_FriendListMenu != null) {
            return;
        }

        m_FriendListMenu = CreateFriendListMenu(true);
        if(m_FriendListMenu == null) {
            return;
        }

        m_FriendListMenu.EventReceiver = this.gameObject;
        // Starting from zero ensures only bonuses earned in this visit are summed for the closing
        // dialog.
        m_SendStaminaBonusCount = 0;               // スタミナ回復演出カウント初期化.

        // Send-all starts disabled. The SetData callback enables it only if at least one friend
        // can receive stamina now.
        m_FriendList.ButtonAllSend.enabled = false;
        m_FriendList.ButtonAllSend.UpdateColor();

        // Runs once per friend inside StateOpenFriendListMenu, after the fetch. A wait of zero or
        // less means stamina can be sent now. Example: waits of 0, 120 and 300 seconds enable
        // send-all because of the first friend alone.
        SetData setdata = delegate( AcTownFriendListMenuItem item, LinkUserInfo friend )
        {
            item.SetInfoStaminaSend(friend.user_simple_info, friend.user_receive_stamina_status.stamina_wait_sec, OnSendStaminaAction);
            
            // 一つでも送信可能だったら全送信ボタンON
            if (friend.user_receive_stamina_status.stamina_wait_sec <= 0) {
                m_FriendList.ButtonAllSend.enabled = true;
            }
        };

        // The coroutine fills and opens the list after the fetch, while the message and back
        // button below are set at once.
        StartCoroutine( StateOpenFriendListMenu(setdata,true) );

        Singleton<AcTownMessageWindow>.Instance.EventReceiver = this.gameObject;
        string msg = AcGameUtility.ConvertText("TX_MP_TX_410000");
        Singleton<AcTownMessageWindow>.Instance.SetMessage( msg, false, m_shopMasterName, m_shopMasterVoiceType );
        Singleton<AcTownMessageWindow>.Instance.SetMinimumSize();

        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_410000"));
    }
    /// <summary>
    /// フレンド一覧をオープンステート.
    /// </summary>
    private IEnumerator StateOpenFriendListMenu( SetData setdata, bool aForceUpdate)
    {
        // The indicator spans the friend list fetch, which StateGetFriendList waits on until the
        // manager reports the request ended.
        AcIndicatorBase<AcActivityIndicator>.Begin();
        // フレンド一覧取得
        yield return StartCoroutine( StateGetFriendList(aForceUpdate) );
        AcIndicatorBase<AcActivityIndicator>.End();

        // フレンド繰り返し
        List<LinkUserInfo> list = Singleton<AcMapFriendManager>.Instance.LinkUserList;
        for ( int i = 0; i < list.Count; ++i ) {
            LinkUserInfo friendInfo = list[i];
            AcTownFriendListMenuItem item = CreateListItem<AcTownFriendListMenuItem>();
            setdata.Invoke( item, friendInfo );

            m_FriendListMenu.AddItemObject( item.gameObject );
            NGUITools.MarkParentAsChanged( item.gameObject );
        }
        // The header shows current friend count, the maximum from AcTownDataProxy, and the
        // follower count.
        m_FriendList.SetInfo(Singleton<AcMapFriendManager>.Instance.FriendCount, AcTownDataProxy.FriendMaxCount, Singleton<AcMapFriendManager>.Instance.FollowerCount);
        m_FriendListMenu.WindowOpen();
        m_FriendListMenu.DisableDragNotNeedPanel();
        yield break;
    }
    /// <summary>
    /// スタミナ送信.
    /// </summary>
    protected void OnSendStaminaAction( AcTownFriendListMenuItem aItem )
    {
        // A single send becomes a one-item list with aFriendAll false, so the request carries that
        // user's id.
        if( !m_isRunning) {
            AcUISoundController.PlayOK();

            // 送信処理
            List<AcTownFriendListMenuItem>  list = new List<AcTownFriendListMenuItem>();
            list.Add( aItem );
            StartCoroutine( StateSendStamina(false, list) );
        }
    }
    /// <summary>
    /// スタミナオールセンド.
    /// </summary>
    protected void OnSendAllStaminaAction()
    {
        if( !m_isRunning) {
            AcUISoundController.PlayOK();

            // 送信処理
            List<AcTownFriendListMenuItem>  list = new List<AcTownFriendListMenuItem>();
            // Collects only items whose button is enabled. These are matched against the reply
            // afterward, while the request itself carries no ids because aFriendAll is true.
            foreach( GameObject goItem in m_FriendListMenu.ItemList ) {
                AcTownFriendListMenuItem item = goItem.GetComponent<AcTownFriendListMenuItem>();
                if(item != null) {
                    if( item.Button.enabled) {
                        list.Add( item );
                    }
                }
            }

            StartCoroutine( StateSendStamina(true,list) );
        }
    }

    private IEnumerator StateSendStamina(bool aFriendAll, List<AcTownFriendListMenuItem> friendIdList)
    {
        // Sets the busy flag so no other send, back key or list action starts until this reply is
        // handled.
        m_isRunning = true;

        AcIndicatorBase<AcActivityIndicator>.Begin();

        foreach (AcTownFriendListMenuItem item in friendIdList)
        {
            // All sent items and send-all are disabled up front so nothing can be sent twice while
            // the request is in flight.
            item.SetButtonState(false);
        }
        m_FriendList.ButtonAllSend.enabled = false;

        // スタミナ受け取りが可能な場合フッターのメニューは使わせない
        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(false);

        // Cleared before the request so the wait below ends only on this reply's header, set by
        // OnSendUserStaminaCallback.
        m_ReceiveHeader = null;

        //----------------------------------------------------------------
        // 全員指定ならリストは空
        // GWや配下がいるので、非常に負荷が大きいが、仕方がない。
        //----------------------------------------------------------------
        List<long>      id_list = new List<long>();
        // For single sends, ids come from each item's Info, the same user_id matched against the
        // reply below.
        if (!aFriendAll) {
            foreach (AcTownFriendListMenuItem item in friendIdList) {
                id_list.Add(item.Info.user_id);
            }
        }

        AcNetworkManager.RequestNetworkSendUserStamina(aFriendAll, id_list);

        while (m_ReceiveHeader == null) {
            yield return null;
        }

        AcIndicatorBase<AcActivityIndicator>.End();

        // On failure, only a Yes-only error dialog appears. Every item in friendIdList is then
        // re-enabled by the loop further down.
        if (m_ReceiveHeader.Header.result_code != ResultCode.SUCCESS)
        {
            bool isEnd = false;

            string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
            string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");

            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool) => { isEnd = true; });

            while (isEnd == false)
            {
                yield return null;
            }
        }
        else
        {
            // Each reply entry is matched to at most one item. The matched item is removed from
            // friendIdList, so afterward the list holds only the users the reply did not cover.
            // The break right after Remove keeps the inner foreach from continuing over the
            // changed list.
            foreach (UserReceiveStaminaStatus staminaInfo in m_SendUserStaminaData.received_users_stamina_status)
            {
                foreach (AcTownFriendListMenuItem listItem in friendIdList)
                {
                    if (listItem != null && listItem.Info.user_id == staminaInfo.user_id)
                    {
                        //            双方向成功 一方向成功
                        // 送信ボタン：押せない  押せる
                        // 送信結果　：成功      受け取りに行ってください

                        if (staminaInfo.stamina_ready)
                        {   // 双方向
                            listItem.SetButtonState(true);
                        }
                        else
                        {   // 受け取りだけ
                            listItem.PlayStaminaSendAnim();
                        }

                        //受け取った相手を削除
                        friendIdList.Remove(listItem);
                        break;
                    }
                }
            }

            // The player's stamina and recovery timer are taken from the reply. A daily mission
            // update is forwarded only when the reply includes one.
            AcMapDataProxy.UpdateStamina(m_SendUserStaminaData.stamina, m_SendUserStaminaData.recover_stamina_sec);
            if (m_SendUserStaminaData.update_daily_mission != null)
            {
                Singleton<AcMapController>.Instance.RequestDailyResult(m_SendUserStaminaData.update_daily_mission);
            }

            // Accumulates so several sends in one visit show one combined total when the list
            // closes. Example: bonuses of 5 and then 3 leave 8 for the result dialog.
            m_SendStaminaBonusCount += m_SendUserStaminaData.recovered_bonus_stamina;
        }

        //失敗した相手の送信ボタンを有効にする.
        foreach (AcTownFriendListMenuItem item in friendIdList)
        {
            // Items the reply did not cover, or all sent items after a failure, get their send
            // buttons back.
            item.SetButtonState(true);
        }

        //全員送信ボタンの有効無効検査
        foreach (GameObject go in m_FriendListMenu.ItemList)
        {
            AcTownFriendListMenuItem item = go.GetComponent<AcTownFriendListMenuItem>();
            // Send-all turns back on if any item in the whole list still has an enabled button,
            // not just the items sent this time.
            if (item != null && item.Button.enabled)
            {
                m_FriendList.ButtonAllSend.enabled = true;
                break;
            }
        }

        // Restores the back button hidden at the start, so the list can be closed again.
        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);

        m_isRunning = false;
    }

    private IEnumerator StateStaminaSendResult()
    {
        // The back button stays hidden while the bonus dialog is up. The count is reset only after
        // the dialog closes.
        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(false);

        bool isEnd = false;

        string title = AcGameUtility.ConvertText("TX_MP_MN_413000");
        string text = AcGameUtility.ConvertText("TX_MP_MN_414000","count",m_SendStaminaBonusCount.ToString());

        Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool) => { isEnd = true; });
        Singleton<AcMapSoundManager>.Instance.PlayJingleRewardGet();

        while (isEnd == false)
        {
            yield return null;
        }

        Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(true);

        m_SendStaminaBonusCount = 0;

        // This dialog path replaces the direct OpenActionSelect in ListMenuClose, so the action
        // list still returns exactly once.
        OpenActionSelect();
    }

    /// <summary>
    /// フレンド削除メニューをオープン.
    /// </summary>
    protected void OpenFriendDeleteMenu()
    {
        // Shares m_FriendListMenu with the stamina list, so it won't open while that list exists.
        if(m_FriendListMenu != null) {
            return;
        }

        // false hides send-all, since this list only offers deletion.
        m_FriendListMenu = CreateFriendListMenu(false);
        if(m_FriendListMenu == null) {
            return;
        }

        m_FriendListMenu.EventReceiver = this.gameObject;

        // Each item gets a delete button wired to OnClickFriendDeleteItem. Stamina state is not
        // shown here.
        SetData setdata = delegate( AcTownFriendListMenuItem item, LinkUserInfo friend )
        {
            item.SetInfoRemoveFriend(friend.user_simple_info, OnClickFriendDeleteItem);
        };

        // Passes false for aForce, unlike the stamina list.
        StartCoroutine( StateOpenFriendListMenu(setdata,false) );

        // TX_MP_TX_420000=「フレンドを削除することもできるだよ。」
        string msg = AcGameUtility.ConvertText("TX_MP_TX_420000");
        Singleton<AcTownMessageWindow>.Instance.SetMessage( msg, false, m_shopMasterName, m_shopMasterVoiceType );
        Singleton<AcTownMessageWindow>.Instance.SetMinimumSize();

        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_420000"));
    }
    /// <summary>
    /// フレンド削除処理.
    /// </summary>
    protected void OnClickFriendDeleteItem(AcTownFriendListMenuItem aItem)
    {
        // Taps while another operation runs are ignored, so only one delete confirmation can be
        // active.
        if( !m_isRunning) {
            AcUISoundController.PlayClick();

            StartCoroutine( StateFriendDelete( aItem));
        }
    }

    private IEnumerator StateFriendDelete( AcTownFriendListMenuItem aItem)
    {
        // 多重押し禁止
        m_isRunning = true;

        bool isResult = false;

        bool isSelected = false;
        {
            string title = AcGameUtility.ConvertText("TX_MP_MN_421100");
            string text = AcGameUtility.ConvertText("TX_MP_MN_421200");
            // The confirmation shows the friend's info. The callback stores the answer and marks
            // the choice as made, which the loop below waits on.
            m_FriendInfoWindow.OpenYesNo(title, text, aItem.Info, aResult => { isResult = aResult; isSelected = true; });
        }

        while (isSelected == false)
        {
            yield return null;
        }

        // Answering no clears the busy flag and leaves the list untouched.
        if (isResult == false)
        {
            m_isRunning = false;
            yield break;
        }

        bool isEnd = false;

        AcIndicatorBase<AcActivityIndicator>.Begin();

        Protocol.ResultCode ret = ResultCode.SUCCESS;
        {
            // The manager reports its result through the callback, which also ends the wait.
            Singleton<AcMapFriendManager>.Instance.StartRequestRemoveFriend(aItem.Info.user_id, result => { ret = result; isEnd = true; });

            while (isEnd == false)
            {
                yield return null;
            }
            // Reset so the error dialog below can reuse the same flag for its own wait.
            isEnd = false;
        }

        AcIndicatorBase<AcActivityIndicator>.End();

        if (ret != ResultCode.SUCCESS)
        {
            string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
            string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");

            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool) => { isEnd = true; });

            while (isEnd == false)
            {
                yield return null;
            }
        }
        else
        {
            // On success, the item leaves the list and returns to the pool, the list is re-laid
            // out, and the counts are refreshed from the manager.
            m_FriendListMenu.RemoveItemObject( aItem.gameObject, false );
            m_poolListItem.PushObject( aItem.gameObject );
            m_FriendListMenu.Reposition();
            m_FriendListMenu.DisableDragNotNeedPanel();
            m_FriendList.SetInfo(Singleton<AcMapFriendManager>.Instance.FriendCount, AcTownDataProxy.FriendMaxCount, Singleton<AcMapFriendManager>.Instance.FollowerCount);
        }

        m_isRunning = false;

        yield break;
    }

    /// <summary>
    /// フレンド招待メニューオープン.
    /// </summary>
    protected virtual void OpenFriendInviteMenu()
    {
        // Won't create a second invite menu while one exists. m_FriendInviteMenu is cleared only
        // when StateOpenFriendInviteMenu destroys it.
        if(m_FriendInviteMenu != null) {
            return;
        }

        m_FriendInviteMenu = CreateFriendInviteMenu();
        if(m_FriendInviteMenu == null) {
            return;
        }

        // The message and back button caption are set before the invite window opens.
        string msg = AcGameUtility.ConvertText("TX_MP_TX_430000");
        Singleton<AcTownMessageWindow>.Instance.SetMessage( msg, false, m_shopMasterName, m_shopMasterVoiceType );

        Singleton<AcTownMessageWindow>.Instance.SetNormalSize();

        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_430000"));

        // フレンド招待メニューをオープンします.
        StartCoroutine( StateOpenFriendInviteMenu() );
    }
    private IEnumerator StateOpenFriendInviteMenu()
    {
        // Polls IsOpen every frame. Once the invite menu has closed itself, for example through
        // OnClickBackButton from OnClickBack, it is destroyed here and the action list returns.
        m_FriendInviteMenu.WindowOpen();
        while( m_FriendInviteMenu.IsOpen()) {
            yield return null;
        }
        Destroy( m_FriendInviteMenu.gameObject );
        m_FriendInviteMenu = null;

        OpenActionSelect();
    }
    /// <summary>
    /// フレンド招待メニュー作成.
    /// </summary>
    protected AcTownFriendInviteMenu CreateFriendInviteMenu()
    {
        // Parents the instance under this object with a reset local transform. Without
        // AcTownFriendInviteMenu the instance is destroyed and null is returned.
        GameObject goInviteMenu = Instantiate(m_prefabFriendInviteMenu) as GameObject;
        if(goInviteMenu == null) {
            return null;
        }
        goInviteMenu.transform.parent   = gameObject.transform;
        goInviteMenu.transform.localPosition = Vector3.zero;
        goInviteMenu.transform.localRotation = Quaternion.identity;
        goInviteMenu.transform.localScale = Vector3.one;

        AcTownFriendInviteMenu inviteMenu = goInviteMenu.GetComponent<AcTownFriendInviteMenu>();
        if(inviteMenu == null) {
            Destroy( goInviteMenu );
            return null;
        }

        if(m_panel != null) {
            // One above this panel, below the info window's three.
            inviteMenu.SetPanelDepth(m_panel.depth + 1);
        }

        return inviteMenu;
	}

    /// <summary>
    /// フレンド検索メニューオープン.
    /// </summary>
    protected virtual void OpenFriendSearchMenu()
    {
        // Also called by StateConnectFacebook after it destroys the old search menu, so the menu
        // is rebuilt with the newly linked account's friends.
        if(m_FriendSearchMenu != null) {
            return;
        }

        m_FriendSearchMenu = CreateFriendSearchMenu();
        if(m_FriendSearchMenu == null) {
            return;
        }

        // The coroutine fills both tabs and opens the window, while the message and back button
        // are set at once.
        StartCoroutine( StateOpenFriendSearchMenu() );

        Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
        string msg = AcGameUtility.ConvertText("TX_MP_TX_440000");
        Singleton<AcTownMessageWindow>.Instance.SetMessage( msg, false, m_shopMasterName, m_shopMasterVoiceType );
        Singleton<AcTownMessageWindow>.Instance.SetMinimumSize();

        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_440000"));
    }

    private IEnumerator StateOpenFriendSearchMenu()
    {
        // One indicator spans both the friend list fetch and the SNS friend request.
        AcIndicatorBase<AcActivityIndicator>.Begin();

        // The friend list is loaded first so IsExistsFriend can leave out current friends in both
        // tabs.
        yield return StartCoroutine( StateGetFriendList(false) );

        // フレンドの残り枠の表示を更新
        m_FriendSearch.SetInfo(Singleton<AcMapFriendManager>.Instance.FriendCount, AcTownDataProxy.FriendMaxCount, Singleton<AcMapFriendManager>.Instance.FollowerCount);

        // facebookフレンドリクエスト
        Singleton<AcMapFriendManager>.Instance.StartRequestSnsFriendInfo();

        // The SNS request is polled through the same end flag as the friend list request.
        while( !Singleton<AcMapFriendManager>.Instance.IsEndFriendInfoRequest()) {
            yield return null;
        }
        AcIndicatorBase<AcActivityIndicator>.End();

        // Tab 0 holds SNS friends and is filled only when the SNS manager reports online.
        // Otherwise that tab stays empty and only followers are listed.
        if (SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsOnline())
        {   // オンライン
            if (Singleton<AcMapFriendManager>.Instance.SnsFriendList == null)
            {   // オンラインであるが、フェースブックフレンドリストが取れていないのであれば生成なし。
                Destroy(m_FriendSearchMenu.gameObject);
                m_FriendSearchMenu = null;
                m_FriendSearch = null;
                OpenActionSelect();
                yield break;
            }

            List<UserSimpleInfo> list = Singleton<AcMapFriendManager>.Instance.SnsFriendList;

            // 最大20人。ランダム選抜
            if (list.Count > 20)
            {
                LcUtility.Shuffle(list, null);
            }

            // The loop visits at most the first count entries and skips current friends, so fewer
            // than 20 items may appear even when more candidates exist. Example: 30 entries with 4
            // friends among the first 20 give 16 items. Since l_count never passes l_index, its
            // own limit never ends these loops first.
            int count = Mathf.Min(list.Count, 20);

            // フレンド繰り返し
            for (int l_count = 0, l_index = 0; l_index < count && l_count < 20; ++l_index)
            {
                UserSimpleInfo userInfo = list[l_index];

                if (!IsExistsFriend(userInfo.user_id))
                {
                    AcTownFriendListMenuItem item = CreateListItem<AcTownFriendListMenuItem>();
                    // Items remember their search type, which later decides both the add request
                    // and the tab they are removed from.
                    item.SetInfoAddFriend(userInfo, OnClickFriendAddItem, UserSearchType.USER_SEARCH_TYPE_FACEBOOK);

                    m_FriendSearchMenu.AddItemObject(item.gameObject, 0);
                    NGUITools.MarkParentAsChanged(item.gameObject);
                    ++l_count;
                }
            }
        }
        
        // A null follower list discards the whole search menu, including items already added to
        // the SNS tab, and returns to the action list.
        if (Singleton<AcMapFriendManager>.Instance.FollowerFriendList == null)
        {
            Destroy(m_FriendSearchMenu.gameObject);
            m_FriendSearchMenu = null;
            m_FriendSearch = null;
            OpenActionSelect();
            yield break;
        }

        {
            List<UserSimpleInfo> list = Singleton<AcMapFriendManager>.Instance.FollowerFriendList;

            // 最大20個。ランダム選考
            if (list.Count > 20)
            {
                LcUtility.Shuffle(list, null);
            }

            int count = Mathf.Min(list.Count, 20);

            // Same selection rule as the SNS tab, for followers placed in tab 1.
            for (int l_count = 0, l_index = 0; l_index < count && l_count < 20; ++l_index)
            {
                UserSimpleInfo userInfo = list[l_index];
                if (!IsExistsFriend(userInfo.user_id))
                {
                    AcTownFriendListMenuItem item = CreateListItem<AcTownFriendListMenuItem>();
                    item.SetInfoAddFriend(userInfo, OnClickFriendAddItem, UserSearchType.USER_SEARCH_TYPE_FOLLOWER);
                    m_FriendSearchMenu.AddItemObject(item.gameObject, 1);
                    NGUITools.MarkParentAsChanged(item.gameObject);
                    ++l_count;
                }
            }
        }

        // Opens only after both tabs are filled.
        m_FriendSearchMenu.WindowOpen();

        m_FriendSearchMenu.DisableDragNotNeedPanel(0);

        yield break;
    }

    /// <summary>
    /// フレンド検索メニュー作成.
    /// </summary>
    protected AcMultiListMenu CreateFriendSearchMenu()
    {
        // Same setup as the invite menu: parented under this object with a reset local transform.
        // Without AcMultiListMenu the instance is destroyed and null is returned.
        GameObject goSearchMenu = Instantiate(m_prefabFriendSearchMenu) as GameObject;
        if(goSearchMenu == null) {
            return null;
        }
        goSearchMenu.transform.parent   = gameObject.transform;
        goSearchMenu.transform.localPosition = Vector3.zero;
        goSearchMenu.transform.localRotation = Quaternion.identity;
        goSearchMenu.transform.localScale = Vector3.one;

        AcMultiListMenu searchMenu = goSearchMenu.GetComponent<AcMultiListMenu>();
        if(searchMenu == null) {
            Destroy( goSearchMenu );
            return null;
        }

        // The search menu sends its events to this object.
        searchMenu.EventReceiver = gameObject;

        if(m_panel != null) {
            searchMenu.SetPanelDepth(m_panel.depth + 1);
        }

		// Friend code entry always routes to OnEnterFriendCode. The connect section shows, with
		// its button wired to OnConnectFacebook, only while no SNS account is linked.
		m_FriendSearch  = goSearchMenu.GetComponent<AcTownFriendSearchMenu>();
		if( m_FriendSearch != null ) {
			m_FriendSearch.onClickEnterSerial = OnEnterFriendCode;

            if (SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsLinked())
            {
                m_FriendSearch.ConnectRoot.SetActive(false);
            }
            else
            {
                m_FriendSearch.ConnectRoot.SetActive(true);
                m_FriendSearch.onClickConnectFacebook = OnConnectFacebook;
            }
		}

        return searchMenu;
    }
    /// <summary>
    /// フレンド申請処理.
    /// </summary>
    protected void OnClickFriendAddItem(AcTownFriendListMenuItem aItem)
    {
        // Taps while another operation runs are ignored.
        if( !m_isRunning) {
            AcUISoundController.PlayClick();
            StartCoroutine( StateFriendAdd(aItem) );
        }
    }

    private IEnumerator StateFriendAdd( AcTownFriendListMenuItem aItem )
    {
        m_isRunning = true;

        // フレンドのリミットチェック
        int max = AcTownDataProxy.FriendMaxCount;

        // At or above the current limit, no request is sent. The follower threshold for the next
        // limit and the limit it would grant are computed. If that limit equals the current one,
        // the limit can't grow and a plain full message appears. Otherwise AcMapFriendMaxWindow
        // shows which follower count unlocks which limit. Example: if max 50 leads to next_max 60,
        // the expansion window appears.
        if (Singleton<AcMapFriendManager>.Instance.FriendCount >= max)
        {
            // フレンド満員.
            int next_follower = AcGameUtility.GetFriendLimitFollowerCount(max, false);
            int next_max = AcGameUtility.GetFriendLimitCount(next_follower, true);

            // リミットが拡張されたか？
            string title = string.Empty;
            string text = string.Empty;

            bool isEnd = false;

            if (max == next_max)
            {
                title = AcGameUtility.ConvertText("TX_MP_SY_000010_TITLE");
                text = AcGameUtility.ConvertText("TX_MP_SY_000010_TEXT");

                Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool result) => { isEnd = true; });
            }
            else
            {
                title = AcGameUtility.ConvertText("TX_MP_SY_000013_TITLE");
                text = AcGameUtility.ConvertText("TX_MP_SY_000013_TEXT", "follower", next_follower.ToString(), "friend", next_max);

                Singleton<AcMapFriendMaxWindow>.Instance.WindowOpen(title, text, () => { isEnd = true; });
            }

            while (isEnd == false)
            {
                yield return null;
            }

            m_isRunning = false;

            yield break;
        }

        bool isResult = false;

        bool isSelected = false;
        {
            string title = AcGameUtility.ConvertText("TX_MP_MN_449000");
            string text = AcGameUtility.ConvertText("TX_MP_MN_440100");
            // Confirmation shows the candidate's info. A no answer clears the busy flag and ends
            // with nothing sent.
            m_FriendInfoWindow.OpenYesNo(title, text, aItem.Info, aResult => { isResult = aResult; isSelected = true; });
        }

        while (isSelected == false)
        {
            yield return null;
        }

        if (isResult == false)
        {
            m_isRunning = false;
            yield break;
        }

        AcIndicatorBase<AcActivityIndicator>.Begin();
        
        ResultCode ret = ResultCode.SUCCESS;
        {
            bool isEnd = false;

            m_ReceiveHeader = null;

            // SNS items are added using both the user id and facebook_id. Follower items use the
            // user id only. SearchType was set when the item was created.
            if (aItem.SearchType == UserSearchType.USER_SEARCH_TYPE_FACEBOOK)
            {
                Singleton<AcMapFriendManager>.Instance.StartRequestAddFriendByFacebookId(aItem.Info.user_id, aItem.Info.facebook_id, result => { ret = result; isEnd = true; });
            }
            else
            {
                Singleton<AcMapFriendManager>.Instance.StartRequestAddFriendByFollowerUserId(aItem.Info.user_id, result => { ret = result; isEnd = true; });
            }

            while (isEnd == false)
            {
                yield return null;
            }
        }

        AcIndicatorBase<AcActivityIndicator>.End();
        
        if(ret != ResultCode.SUCCESS)
        {
            bool isEnd = false;

            string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
            string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");

            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool) => { isEnd = true; });

            while (isEnd == false)
            {
                yield return null;
            }
        }
        else
        {
            // Tab follows the creation rule: SNS items in tab 0, followers in tab 1. The same user
            // may appear in both tabs, so the other tab is searched and its first match is removed
            // as well.
            int tabIndex = aItem.SearchType == UserSearchType.USER_SEARCH_TYPE_FACEBOOK ? 0 : 1;
            m_FriendSearchMenu.RemoveItemObject(aItem.gameObject, tabIndex);
            m_poolListItem.PushObject(aItem.gameObject);

            // もう片方のリストからもアイテムを削除する
            int otherIndex = 1 - tabIndex;

            List<GameObject> list = m_FriendSearchMenu.GetItemList(otherIndex);
            int num = list.Count;
            for (int i = 0; i < num; ++i)
            {
                GameObject goItem = list[i];
                AcTownFriendListMenuItem listItem = goItem.GetComponent<AcTownFriendListMenuItem>();
                if (listItem == null)
                {
                    continue;
                }

                if (listItem.Info.user_id == aItem.Info.user_id)
                {
                    m_FriendSearchMenu.RemoveItemObject(goItem, otherIndex);
                    m_poolListItem.PushObject(goItem);
                    break;
                }
            }

		    m_FriendSearchMenu.Reposition();

		    // Uses the tab the tapped item came from.
		    m_FriendSearchMenu.DisableDragNotNeedPanel(tabIndex);

            // Achievement progress gets the friend count after the add.
            AcAchievementController.FriendCount(Singleton<AcMapFriendManager>.Instance.FriendCount);

		    m_FriendSearch.SetInfo(Singleton<AcMapFriendManager>.Instance.FriendCount, AcTownDataProxy.FriendMaxCount, Singleton<AcMapFriendManager>.Instance.FollowerCount);

            // If a matching hero manager exists, DestroyMatchingHero is called with the new
            // friend's user id.
            if (Singleton<AcMatchingHeroManager>.IsValid)
            {
                Singleton<AcMatchingHeroManager>.Instance.DestroyMatchingHero(aItem.Info.user_id);
            }

            // 成功

            bool isEnd = false;

            string title = AcGameUtility.ConvertText("TX_MP_MN_441100");
            // The success message inserts the new friend's name under the key "name".
            string text = AcGameUtility.ConvertText("TX_MP_MN_442100","name",aItem.Info.name);

            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool) => { isEnd = true; });

            while (isEnd == false)
            {
                yield return null;
            }
        }

        m_isRunning = false;
    }

	/// <summary>
	/// フレンド コード検索.
	/// </summary>
	protected void OnEnterFriendCode(string aCode)
	{
        // Ignored while another operation runs, so one code can't be submitted twice.
        if (!m_isRunning)
        {
            AcUISoundController.PlayOK();
            StartCoroutine(StateFriendSerialSearch(aCode));
        }
	}

    /// <summary>
    /// フレンド コード検索処理.
    /// </summary>
    private IEnumerator StateFriendSerialSearch(string aCode)
    {
        m_isRunning = true;

        // フレンドのリミットチェック
        int max = AcTownDataProxy.FriendMaxCount;

        // Same limit check as StateFriendAdd, done before any search request is sent.
        if (Singleton<AcMapFriendManager>.Instance.FriendCount >= max)
        {
            // フレンド満員.
            int next_follower = AcGameUtility.GetFriendLimitFollowerCount(max, false);
            int next_max = AcGameUtility.GetFriendLimitCount(next_follower, true);

            // リミットが拡張されたか？
            string title = string.Empty;
            string text = string.Empty;

            bool isEnd = false;

            if (max == next_max)
            {
                title = AcGameUtility.ConvertText("TX_MP_SY_000010_TITLE");
                text = AcGameUtility.ConvertText("TX_MP_SY_000010_TEXT");

                Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool result) => { isEnd = true; });
            }
            else
            {
                title = AcGameUtility.ConvertText("TX_MP_SY_000013_TITLE");
                text = AcGameUtility.ConvertText("TX_MP_SY_000013_TEXT", "follower", next_follower.ToString(), "friend", next_max);

                Singleton<AcMapFriendMaxWindow>.Instance.WindowOpen(title, text, () => { isEnd = true; });
            }

            while (isEnd == false)
            {
                yield return null;
            }

            m_isRunning = false;

            yield break;
        }

        UserSimpleInfo searchResult = null;
        {
            AcIndicatorBase<AcActivityIndicator>.Begin();

            m_ReceiveHeader = null;

            // Searches by friend code for the current user. The reply comes through
            // OnSearchUserDataCallback, which sets the header this loop waits on.
            AcNetworkManager.RequestNetworkSearchUserData(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId, UserSearchType.USER_SEARCH_TYPE_FRIEND_CODE, 0, aCode);

            while (m_ReceiveHeader == null)
            {
                yield return null;
            }

            AcIndicatorBase<AcActivityIndicator>.End();

            // The already-friend code is checked before the general failure test so it gets its
            // own message.
            if (m_ReceiveHeader.Header.result_code == ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND)
            {
                bool isEnd = false;

                // フレンド既存エラー
                string title = AcGameUtility.ConvertText("TX_MP_SY_000009_TITLE");
                string text = AcGameUtility.ConvertText("TX_MP_SY_000009_TEXT");

                Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool) => { isEnd = true; });

                while (isEnd == false)
                {
                    yield return null;
                }

                m_isRunning = false;

                yield break;
            }

            if (m_ReceiveHeader.Header.result_code != ResultCode.SUCCESS)
            {
                bool isEnd = false;

                // 検索結果エラー
                string title = AcGameUtility.ConvertText("TX_MP_SY_000008_TITLE");
                string text = AcGameUtility.ConvertText("TX_MP_SY_000008_TEXT");

                Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool) => { isEnd = true; });

                while (isEnd == false)
                {
                    yield return null;
                }

                m_isRunning = false;

                yield break;
            }

            // Only the first returned user is used.
            searchResult = m_SearchUserDataData.user_simple_info[0];

            // 機械的にあり得ないけど念のためチェック
            if (searchResult == null || IsExistsFriend(searchResult.user_id))
            {
                bool isEnd = false;

                // フレンド既存エラー
                string title = AcGameUtility.ConvertText("TX_MP_SY_000009_TITLE");
                string text = AcGameUtility.ConvertText("TX_MP_SY_000009_TEXT");

                Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool) => { isEnd = true; });

                while (isEnd == false)
                {
                    yield return null;
                }

                m_isRunning = false;

                yield break;
            }
        }

        bool isResult = false;

        bool isSelected = false;
        {
            string title = AcGameUtility.ConvertText("TX_MP_MN_449000");
            string text = AcGameUtility.ConvertText("TX_MP_MN_440100");
            // The confirmation shows the found user. A no answer ends without adding.
            m_FriendInfoWindow.OpenYesNo(title, text, searchResult, aResult => { isResult = aResult; isSelected = true; });
        }

        while (isSelected == false)
        {
            yield return null;
        }

        if (isResult == false)
        {
            m_isRunning = false;
            yield break;
        }

        AcIndicatorBase<AcActivityIndicator>.Begin();

        Protocol.ResultCode ret = ResultCode.SUCCESS;
        {
            bool isEnd = false;

            // The add request is sent with the code again, not with the found user id.
            Singleton<AcMapFriendManager>.Instance.StartRequestAddFriendByFriendCode(aCode, result => { ret = result; isEnd = true; });

            while (isEnd == false)
            {
                yield return null;
            }
        }

        AcIndicatorBase<AcActivityIndicator>.End();

        if (ret != ResultCode.SUCCESS)
        {
            bool isEnd = false;

            string title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
            string text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");

            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool) => { isEnd = true; });

            while (isEnd == false)
            {
                yield return null;
            }
        }
        else
        {
            // The added user may be listed in either or both search tabs. Each tab loses its first
            // matching item.
            for (int tab = 0; tab < 2; ++tab)
            {
                List<GameObject> list = m_FriendSearchMenu.GetItemList(tab);
                int num = list.Count;
                for (int i = 0; i < num; ++i)
                {
                    GameObject goItem = list[i];
                    AcTownFriendListMenuItem listItem = goItem.GetComponent<AcTownFriendListMenuItem>();
                    if (listItem == null)
                    {
                        continue;
                    }

                    if (listItem.Info.user_id == searchResult.user_id)
                    {
                        m_FriendSearchMenu.RemoveItemObject(goItem, tab);
                        m_poolListItem.PushObject(goItem);
                        break;
                    }
                }
            }

            m_FriendSearchMenu.Reposition();

            AcAchievementController.FriendCount(Singleton<AcMapFriendManager>.Instance.FriendCount);

            // Counts are refreshed from the manager after the add.
            m_FriendSearch.SetInfo(Singleton<AcMapFriendManager>.Instance.FriendCount, AcTownDataProxy.FriendMaxCount, Singleton<AcMapFriendManager>.Instance.FollowerCount);

            if (Singleton<AcMatchingHeroManager>.IsValid)
            {
                // Same cleanup as StateFriendAdd, using the found user's id.
                Singleton<AcMatchingHeroManager>.Instance.DestroyMatchingHero(searchResult.user_id);
            }

            // 成功

            bool isEnd = false;

            string title = AcGameUtility.ConvertText("TX_MP_MN_441100");
            string text = AcGameUtility.ConvertText("TX_MP_MN_442100", "name", searchResult.name);

            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool)=> { isEnd = true; });

            while (isEnd == false)
            {
                yield return null;
            }
        }

        m_isRunning = false;
    }

    /// <summary>
    /// フェイスブック連携押下.
    /// </summary>
    protected void OnConnectFacebook()
    {
        if (SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsRequestFinished() == false)
        {
            // 通信中のため、このタイミングではFacebook処理は行わない
            return;
        }

        // リンクされていないので、招待画面ではなく、フレンド検索画面
        // とにかくログインさせる。
        if (!m_isRunning)
        {
            // Only reached when no SNS request is in progress and no other operation runs.
            AcUISoundController.PlayOK();
            StartCoroutine(StateConnectFacebook());
        }
    }

    private IEnumerator StateConnectFacebook()
    {
        // If the account is already linked there is nothing to do, and the busy flag is never set.
        if (SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsLinked())
        {
            yield break;
        }

        m_isRunning = true;

        AcIndicatorBase<AcActivityIndicator>.Begin();

        // The login outcome is read only after IsRequestFinished turns true.
        SingletonDontDestroyGameObject<AcFacebookManager>.Instance.Login();

        while (SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsRequestFinished() == false)
        {
            yield return null;
        }

        AcIndicatorBase<AcActivityIndicator>.End();

        // A user cancel gets no error dialog. It falls through to the link check below, which ends
        // quietly when nothing was linked.
        if (SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsError() &&
            SingletonDontDestroyGameObject<AcFacebookManager>.Instance.GetError() != EResultCodeGame.ERR_FACEBOOK_USERCANCEL)
        {
            bool isEnd = false;

            string title = AcGameUtility.ConvertText("TX_MP_SY_000001_TITLE");
            string text = AcGameUtility.ConvertText("TX_MP_SY_000001_TEXT");

            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool _bool) => { isEnd = true; });

            while (isEnd == false)
            {
                yield return null;
            }

            // エラーなので帰る
            m_isRunning = false;

            yield break;
        }

        if (!SingletonDontDestroyGameObject<AcFacebookManager>.Instance.IsLinked())
        {
            m_isRunning = false;

            yield break;
        }

        // リロード(再ロードを行う。FacebookのフレンドがCheckできるように))
        m_FriendSearchMenu.EventReceiver = null;
        // EventReceiver is cleared first so the closing menu sends nothing to this object. The
        // close is then awaited before items return to the pool and the menu is destroyed.
        m_FriendSearchMenu.WindowClose();
        while (m_FriendSearchMenu.IsOpen())
        {
            yield return null;
        }

        m_poolListItem.PushAllObject();
        Destroy(m_FriendSearchMenu.gameObject);
        m_FriendSearchMenu = null;
        m_FriendSearch = null;

        // The busy flag is cleared before reopening so the rebuilt search menu accepts taps.
        m_isRunning = false;

        // Rebuilds the menu from scratch. The connect section is now hidden because the account is
        // linked.
        OpenFriendSearchMenu();

        yield break;
    }

    /// <summary>
    /// フレンドがいるか.
    /// </summary>
    protected bool IsExistsFriend(long aUserId)
    {
        // Asks the manager's friend data, which the search screens load through StateGetFriendList
        // before filtering.
        return Singleton<AcMapFriendManager>.Instance.IsExistedFriend(aUserId);
    }

    /// <summary>
    /// Backキー押下.
    /// </summary>
    public void OnClickBack()
    {
        //ステートマシンの途中である場合は渡さない
        if (m_isRunning)
        {
            // Back presses during any busy coroutine are dropped, so a screen can't close under a
            // pending request.
            return;
        }

        // Handled in priority order, and only the first matching case runs: the action list exits
        // the pub, an open info window is closed, otherwise the friend list, invite menu or search
        // menu gets its own back handling.
        AcUISoundController.PlayCancel();

        // 行動選択でBackボタンで終了.
        if (m_actionSelectMenu != null)
        {
            // Goes through OnSelectedAction like a menu choice, so its follower-check guard
            // applies here too.
            OnSelectedAction((int)TownDefine.EPubAction.Exit);
        }
        else if (m_FriendInfoWindow != null && m_FriendInfoWindow.IsOpen())
        {
            m_FriendInfoWindow.WindowClose();
        }
        else if (m_FriendListMenu != null)
        {
            // フレンド一覧
            m_FriendListMenu.OnBackButton();
        }
        else if (m_FriendInviteMenu != null)
        {
            // フレンド招待
            m_FriendInviteMenu.OnClickBackButton();
        }
        else if (m_FriendSearchMenu != null)
        {
            m_FriendSearchMenu.OnBackButton();
        }
    }

    protected override void Awake()
    {
        base.Awake();

        // Registered here and unregistered in OnDestroy, so replies stop reaching this object once
        // it is destroyed.
        AcNetworkManager.RegistNetworkCallbackSendUserStamina(OnSendUserStaminaCallback);
        AcNetworkManager.RegistNetworkCallbackSearchUserData(OnSearchUserDataCallback);

        // Created once so the same delegate instance can be registered and later unregistered.
        this.m_dgBackButton = new EventDelegate(this.OnClickBack);
    }

    private void OnDestroy()
    {
        AcNetworkManager.UnregistNetworkCallbackSendUserStamina(OnSendUserStaminaCallback);
        AcNetworkManager.UnregistNetworkCallbackSearchUserData(OnSearchUserDataCallback);
    }

    /// <summary>
    /// ネットワークコールバック [Protocol::S2C_SendUserStamina].
    /// </summary>
    private ENetworkReceiveCallbackResult OnSendUserStaminaCallback(AcReceiveHeader aHeader, S2C_SendUserStamina aData)
    {
        // Stores the header and payload whatever the result. StateSendStamina polls the header and
        // reads the payload only on SUCCESS.
        m_ReceiveHeader = aHeader;
        m_SendUserStaminaData = aData;

        return ENetworkReceiveCallbackResult.SUCCESS;
    }


    /// <summary>
    /// ネットワークコールバック [Protocol::S2C_SearchUserData].
    /// </summary>
    private ENetworkReceiveCallbackResult OnSearchUserDataCallback(AcReceiveHeader aHeader, S2C_SearchUserData aData)
    {
        // On success, each returned name goes through ReplaceProhibitName and is overwritten in
        // place when a replacement is reported.
        if (aHeader.Header.result_code == ResultCode.SUCCESS)
        {
            // ネットワークからユーザー名を取ってきた時に、
            // 以下のようなNGワードが含まれていたら置き換える
            // ワードについては、サーバ側で見つかり次第対応する

            string newStr = string.Empty;

            for (int i = 0, count = aData.user_simple_info.Count; i < count; ++i)
            {
                if( AcGameUtility.ReplaceProhibitName( aData.user_simple_info[i].name, out newStr)) {
                    aData.user_simple_info[i].name = newStr;
                }
            }
        }

        // Payload and header are stored even on failure. StateFriendSerialSearch reads the payload
        // only after a SUCCESS header.
        m_SearchUserDataData = aData;
        m_ReceiveHeader = aHeader;

        return ENetworkReceiveCallbackResult.SUCCESS;
    }
}
