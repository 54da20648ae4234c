/*
 * Runs the rebirth facility's town menu: an action list offering Rebirth, Satori and a gender
 * change, each of which opens its own sub-flow and then returns to that list. Open registers the
 * back-button delegate and shows the list, and each choice closes the list before a coroutine
 * drives the chosen sub-flow. Rebirth and Satori share one AcTownRebirthMenu instance held in
 * m_RebirthMenu. The gender change sends a network request and waits for OnChangeGenderCallback to
 * fill m_ChangeGenderHeader and m_ChangeGenderData. Close, reached through Exit or the back
 * button, destroys the object, and OnDestroy then unregisters the network callback.
 */
using UnityEngine;
using Protocol;
using MasterDataTable;

public class AcTownFacilityMenuRebirth : AcTownFacilityMenuBase
{
    [SerializeField]
    private GameObject m_prefabRebirthMenu;
    [SerializeField]
    private GameObject m_prefabRebirthOptionMenu;

    [SerializeField]
    private GameObject m_prefabBadge;

    /// <summary>
    /// Set by OnSelectedAction from the list item's int value before it dispatches on it.
    /// </summary>
    protected TownDefine.ERebirthAction m_nowAction;
    protected AcTownShopActionSelectMenu m_actionSelectMenu;
    protected AcTownRebirthMenu m_RebirthMenu;
    protected AcReceiveHeader m_ChangeGenderHeader = null;
    protected S2C_ChangeGender m_ChangeGenderData = null;
    protected AcTownRebirthOptionMenu m_RebirthOptionMenu;
    /// <summary>
    /// Created in Awake so that Open and Close register and unregister the same delegate instance.
    /// </summary>
    private EventDelegate m_dgBackButton = null;
    private string m_shopMasterName = string.Empty;
    /// <summary>
    /// Passed with m_shopMasterName to every SetMessage call so all shop messages use the same
    /// speaker and voice type.
    /// </summary>
    private uint m_shopMasterVoiceType = 10;

    public override void Open()
    {
        m_isOpen = true;
        m_shopMasterName = AcGameUtility.ConvertText("TX_NPC_NAME00060");
        Singleton<AcMapController>.Instance.Menu.RegistBackCallback(m_dgBackButton);
        OpenActionSelect(false);
    }

    public override void Close()
    {
        Singleton<AcTownMessageWindow>.Instance.WindowClose();
        Singleton<AcMapController>.Instance.Menu.UnregistBackCallback(m_dgBackButton);
        Destroy(gameObject);
    }

    /// <summary>
    /// aIgnoreMessage is true after a successful change so the result message already in the window
    /// stays there instead of the greeting. The guard makes repeated calls harmless while a list is
    /// up. OnSelectedAction clears the field, which lets this method build the list again.
    /// </summary>
    protected void OpenActionSelect(bool aIgnoreMessage)
    {
        if (m_actionSelectMenu != null)
        {
            return;
        }

        m_actionSelectMenu = CreateActionMenu();
        if (m_actionSelectMenu == null)
        {
            return;
        }

        if (IsTutorialMode)
        {
            Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive(false);
        }

        AcTownShopActionSelectItem item = null;
        item = m_actionSelectMenu.AddItem(
            (int)TownDefine.ERebirthAction.Rebirth, 
            AcGameUtility.ConvertText("TX_MP_MN_110000"));
        item = m_actionSelectMenu.AddItem(
            (int)TownDefine.ERebirthAction.Satori,
            AcGameUtility.ConvertText("TX_MP_MN_150000"));
        // item now refers to the Satori entry, so the lock or the badge applies only to Satori;
        // the Rebirth entry gets neither.
        if (IsTutorialMode)
        {
            item.SetLock();
        }
        else
        {
            GameObject badge = item.CreateBadge(m_prefabBadge);
            if (badge != null)
            {
                AcTownShopActionSelectItemBadge comp = badge.GetComponent<AcTownShopActionSelectItemBadge>();
                if (comp != null)
                {
                    uint itemID;
                    itemID = (uint)Singleton<AcMasterDataAll>.Instance.GetValue("EX_BOOK_000_ID");

                    // The badge shows the total count of the item whose ID comes from master data,
                    // for example "3" when three are held, and is hidden at zero or below.
                    int itemNum = AcMapDataProxy.GetItemIdCountTotal(itemID);
                    if (itemNum > 0)
                    {
                        comp.SetLabel(itemNum.ToString());
                    }
                    else
                    {
                        comp.HideBadge();
                    }
                }
            }
        }

        // The label depends on the current sex, with one text key for male and another for every
        // other value.
        if (AcMapDataProxy.Sex == (Protocol.GenderType)Protocol.GenderType.GENDER_TYPE_MALE)
        {
            item = m_actionSelectMenu.AddItem(
            (int)TownDefine.ERebirthAction.ChangeSex,
            AcGameUtility.ConvertText("TX_MP_MN_130000"));
        }
        else
        {
            item = m_actionSelectMenu.AddItem(
            (int)TownDefine.ERebirthAction.ChangeSex,
            AcGameUtility.ConvertText("TX_MP_MN_140000"));
        }
        // item is now the gender-change entry, so in tutorial mode both Satori and the gender
        // change are locked and only Rebirth can be picked.
        if (IsTutorialMode)
        {
            item.SetLock();
        }

        m_actionSelectMenu.Open(OnSelectedAction);
        Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
        if (!aIgnoreMessage)
        {
            string textKey = "TX_MP_TX_100000";
            string message = AcGameUtility.ConvertText(textKey);
            Singleton<AcTownMessageWindow>.Instance.SetMessage(message, false, m_shopMasterName, m_shopMasterVoiceType);
            Singleton<AcTownMessageWindow>.Instance.SetNormalSize();
            SetHeroWaitAnim();
        }
        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_100000"));
    }

    /// <summary>
    /// The select menu is closed and nulled before the switch so that every sub-flow can later call
    /// OpenActionSelect again. Values outside the four cases leave the list closed with nothing
    /// opened.
    /// </summary>
    protected void OnSelectedAction(int aValue)
    {
        m_nowAction = (TownDefine.ERebirthAction)aValue;

        m_actionSelectMenu.Close();
        m_actionSelectMenu = null;

        switch (m_nowAction)
        {
			case TownDefine.ERebirthAction.Rebirth:
				OpenRebirthMenu();
				break;
            case TownDefine.ERebirthAction.Satori:
                OpenSatoriMenu();
                break;
            case TownDefine.ERebirthAction.ChangeSex:
                OpenChangeSexMenu();
                break;
            case TownDefine.ERebirthAction.Exit:
                Close();
                break;
        }
    }

    /// <summary>
    /// Does nothing while a rebirth or satori menu already exists, because both flows share
    /// m_RebirthMenu.
    /// </summary>
    protected virtual void OpenRebirthMenu()
    {
        if (m_RebirthMenu != null)
        {
            return;
        }

        m_RebirthMenu = CreateRebirthMenu();
        if (m_RebirthMenu == null)
        {
            return;
        }

        StartCoroutine(StateOpenRebirthMenu());
        Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_110000"));
        SetHeroWaitAnim();
    }

    /// <summary>
    /// Waits until the message window has finished opening before closing it, so the close does not
    /// land mid-open.
    /// </summary>
    private System.Collections.IEnumerator StateOpenRebirthMenu()
    {
        while (!Singleton<AcTownMessageWindow>.Instance.IsOpenComplete())
        {
            yield return null;
        }
        Singleton<AcTownMessageWindow>.Instance.WindowClose();

        m_RebirthMenu.OpenRebirthMenu();

        // A help page is shown only once the job count reaches 5 and only if it has not been read,
        // and the coroutine waits for it to close.
        if (AcMapDataProxy.GetJobCount() >= 5)
        {
            uint helpID = 80650;
            if (Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(helpID))
            {
                Singleton<AcHelpPanel>.Instance.OpenHelp(helpID);
                while (Singleton<AcHelpPanel>.Instance.IsOpen)
                {
                    yield return null;
                }
            }
        }

        while (m_RebirthMenu.IsOpen())
        {
            yield return null;
        }
        // IsChangeJob is read before the menu object is destroyed.
        bool isChange = m_RebirthMenu.IsChangeJob;

        Destroy(m_RebirthMenu.gameObject);
        m_RebirthMenu = null;

        // In tutorial mode the whole facility closes after the jingle instead of going back to the
        // action list.
        if (IsTutorialMode)
        {
            Singleton<AcMapSoundManager>.Instance.PlayJingleRebirthJob();
            Close();
        }
        else if (isChange)
        {
            var key = AcGameUtility.ConvertText("TX_MP_TX_111000", "hero", AcMapDataProxy.UserName);
            Singleton<AcTownMessageWindow>.Instance.SetMessage(key, false, m_shopMasterName, m_shopMasterVoiceType);
            Singleton<AcTownMessageWindow>.Instance.SetNormalSize();

            Singleton<AcMapSoundManager>.Instance.PlayJingleRebirthJob();
            SetHeroResultAnim();
            OpenActionSelect(true);
        }
        else
        {
            OpenActionSelect(false);
        }
    }

    /// <summary>
    /// Parents the instance under this object and resets its local position, rotation and scale so
    /// it sits exactly over this menu. If the prefab has no AcTownRebirthMenu the instance is
    /// destroyed and null is returned, and the callers then stop. Panel depth is set one above this
    /// panel so it draws on top.
    /// </summary>
    protected AcTownRebirthMenu CreateRebirthMenu()
    {
        GameObject go = Instantiate(m_prefabRebirthMenu) as GameObject;
        if (go == null)
        {
            return null;
        }

        go.transform.parent = gameObject.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        AcTownRebirthMenu comp = go.GetComponent<AcTownRebirthMenu>();
        if (comp == null)
        {
            Destroy(go);
            return null;
        }

        if (m_panel != null)
        {
            comp.SetPanelDepth(m_panel.depth + 1);
        }

        comp.IsTutorialMode = IsTutorialMode;
        return comp;
    }

    protected void SetHeroResultAnim()
    {
        StartCoroutine(StateSetHeroResultAnim());
    }

    /// <summary>
    /// Waits until the hero has stopped walking, is not moving and is inside the inner town, then
    /// plays the result animation, waits for it to end plus 3 seconds, and returns the hero to the
    /// wait pose.
    /// </summary>
    private System.Collections.IEnumerator StateSetHeroResultAnim()
    {
        AcMapHero hero = Singleton<AcMapController>.Instance.Hero;
        while (hero.IsWalk() ||
            hero.IsMove ||
            !hero.IsInInnerTown)
        {
            yield return null;
        }

        hero.SetTownRebirthResultAnim();
        while (hero.IsAnimPlaying)
        {
            yield return null;
        }
        yield return new WaitForSeconds(3.0f);
        hero.SetWaitFromTownResult();
    }

    /// <summary>
    /// Called whenever a new menu or message starts. It asks for the result-animation coroutine to
    /// stop by name, then returns the hero to the wait pose, but only if the hero is not moving.
    /// </summary>
    protected void SetHeroWaitAnim()
    {
        StopCoroutine("StateSetHeroResultAnim");
        AcMapHero hero = Singleton<AcMapController>.Instance.Hero;
        if (!hero.IsMove)
        {
            hero.SetWaitFromTownResult();
        }
    }

    protected virtual void OpenSatoriMenu()
    {
        if (m_RebirthMenu != null)
        {
            return;
        }

        m_RebirthMenu = CreateRebirthMenu();
        if (m_RebirthMenu == null)
        {
            return;
        }

        StartCoroutine(StateOpenSatoriMenu());
        Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_150000"));
        SetHeroWaitAnim();
    }

    /// <summary>
    /// Same flow as the rebirth coroutine, except that the help is shown on every job count once
    /// the satori menu has finished opening, and there is no tutorial branch.
    /// </summary>
    private System.Collections.IEnumerator StateOpenSatoriMenu()
    {
        while (!Singleton<AcTownMessageWindow>.Instance.IsOpenComplete())
        {
            yield return null;
        }
        Singleton<AcTownMessageWindow>.Instance.WindowClose();

        m_RebirthMenu.OpenSatoriMenu();

        uint helpID = 80690;
        if (Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(helpID))
        {
            while (!m_RebirthMenu.IsOpenComplete())
            {
                yield return null;
            }

            Singleton<AcHelpPanel>.Instance.OpenHelp(helpID);
            while (Singleton<AcHelpPanel>.Instance.IsOpen)
            {
                yield return null;
            }
        }

        while (m_RebirthMenu.IsOpen())
        {
            yield return null;
        }
        bool isChange = m_RebirthMenu.IsChangeJob;

        Destroy(m_RebirthMenu.gameObject);
        m_RebirthMenu = null;

        if (isChange)
        {
            var key = AcGameUtility.ConvertText("TX_MP_TX_111000", "hero", AcMapDataProxy.UserName);
            Singleton<AcTownMessageWindow>.Instance.SetMessage(key, false, m_shopMasterName, m_shopMasterVoiceType);
            Singleton<AcTownMessageWindow>.Instance.SetNormalSize();

            Singleton<AcMapSoundManager>.Instance.PlayJingleRebirthJob();
            SetHeroResultAnim();
            OpenActionSelect(true);
        }
        else
        {
            OpenActionSelect(false);
        }
    }

    protected void OpenChangeSexMenu()
    {
        SetHeroWaitAnim();
        StartCoroutine(StateOpenChangeSexMenu());
    }

    /// <summary>
    /// The callback runs when the yes/no window is answered; the coroutine polls the isSelected
    /// flag until then, and isChange holds the answer.
    /// </summary>
    private System.Collections.IEnumerator StateOpenChangeSexMenu()
    {
        bool isSelected = false;
        bool isChange = false;
		string titleKey = AcMapDataProxy.Sex == GenderType.GENDER_TYPE_MALE ? "TX_MP_MN_131000" : "TX_MP_MN_141000";
		string textKey = AcMapDataProxy.Sex == GenderType.GENDER_TYPE_MALE ? "TX_MP_MN_132000" : "TX_MP_MN_142000";
		string text = AcGameUtility.ConvertText(textKey);
		string title = AcGameUtility.ConvertText(titleKey);
        Singleton<AcYesNoWindow>.Instance.OpenYesNo(title, text, (bool obj) =>
        {
            isChange = obj;
            isSelected = true;
        },
        null, true);
        while (!isSelected)
        {
            yield return null;
        }

        if (isChange)
        {
            StartCoroutine(StateOpenChangeSexResult());
        }
        else
        {
            OpenActionSelect(false);
        }
    }

    /// <summary>
    /// The bottom menu is hidden and the activity indicator runs for the whole request. Every exit
    /// path, whether error, avatar failure or success, ends the indicator, shows the bottom menu
    /// again and reopens the action list.
    /// </summary>
    private System.Collections.IEnumerator StateOpenChangeSexResult()
    {
        Singleton<AcMapController>.Instance.Menu.HideBottomMenu();

        AcIndicatorBase<AcActivityIndicator>.Begin();

        // 性別変更リクエスト
        m_ChangeGenderHeader = null;
        // The requested gender is the opposite of the stored one: female becomes male, and any
        // other value becomes female.
        GenderType genderType = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Sex == GenderType.GENDER_TYPE_FEMALE ? GenderType.GENDER_TYPE_MALE : GenderType.GENDER_TYPE_FEMALE;
        AcNetworkManager.RequestNetworkChangeGender((int)SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.JobId, genderType);
        // The header was nulled before the request, so this loop waits for the new response rather
        // than a stale one.
        while (m_ChangeGenderHeader == null)
        {
            yield return null;
        }

        // ネットワークのレスポンスがエラーの場合は処理を終了
        if (m_ChangeGenderHeader.Header.result_code != ResultCode.SUCCESS)
        {
            bool onCloseYesNo = false;
            var title = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
            var text = AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");
            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title, text, (bool yesNo) =>
            {
                onCloseYesNo = true;
            },
            null, true);

            while (!onCloseYesNo)
            {
                yield return null;
            }

            AcIndicatorBase<AcActivityIndicator>.End();
            Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
            OpenActionSelect(false);
            yield break;
        }

        // テキストを表示して終了するまで少し待つ
        string resultKey = "TX_MP_TX_130000";
        string resultText = AcGameUtility.ConvertText(resultKey);
        Singleton<AcTownMessageWindow>.Instance.SetMessage(resultText, false, m_shopMasterName, m_shopMasterVoiceType);
        Singleton<AcTownMessageWindow>.Instance.SetMinimumSize();
        // Waits at least one second, then until the window has finished drawing the message.
        yield return new WaitForSeconds(1.0f);
        while (Singleton<AcTownMessageWindow>.Instance.IsDrawMessage)
        {
            yield return null;
        }
        
        // ユーザーのサーバーデータを更新する
        SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Sex = m_ChangeGenderData.job_info.gender_type;

        // 性別変更したキャラのオブジェクトを生成
        bool created = false;
        // ChangeAvatar reports through a callback with its result and the new object, and the
        // coroutine polls the created flag until that callback has run.
        GameObject go = Singleton<AcMapController>.Instance.Hero.GetHeroObject();
        EResultCodeLibrary result = EResultCodeLibrary.SUCCESS;
        SingletonDontDestroyGameObject<AcHeroFactory>.Instance.ChangeAvatar(go, AcMapDataProxy.JobId, AcMapDataProxy.Sex, AcMapDataProxy.ColorId, (EResultCodeLibrary aResult, GameObject aObject) =>
        {
            go = aObject;
            created = true;
            result = aResult;
        });

        while (!created)
        {
            yield return null;
        }

        if (result != EResultCodeLibrary.SUCCESS)
        {
            LcLogger.Error("Job : ChangeSex Error[ " + result.ToString() + " ]");

            AcIndicatorBase<AcActivityIndicator>.End();
            Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
            OpenActionSelect(false);
            yield break;
        }
        // The hero receives the new object only after ChangeAvatar reports success; on failure the
        // error is logged and the flow returns to the action list.
        Singleton<AcMapController>.Instance.Hero.SetHeroObject(go);

        // The closing text is chosen by the new sex.
        string soundTextKey = AcMapDataProxy.Sex == GenderType.GENDER_TYPE_FEMALE ? "TX_MP_TX_131000" : "TX_MP_TX_141000";
        string soundText = AcGameUtility.ConvertText(soundTextKey);
        Singleton<AcTownMessageWindow>.Instance.SetMessage(soundText, false, m_shopMasterName, m_shopMasterVoiceType);
        Singleton<AcTownMessageWindow>.Instance.SetNormalSize();

        AcIndicatorBase<AcActivityIndicator>.End();
        Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
        OpenActionSelect(true);
    }

    protected virtual void OpenRebirthOptionMenu()
    {
        if (m_RebirthOptionMenu != null)
        {
            return;
        }

        m_RebirthOptionMenu = CreateRebirthOptionMenu();
        if (m_RebirthOptionMenu == null)
        {
            return;
        }

        SetHeroWaitAnim();
        StartCoroutine(StateOpenRebirthOptionMenu());
        Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
    }

    /// <summary>
    /// Opens the option window, waits for it to close, destroys it and clears the field so the menu
    /// can be created again, then returns to the action list.
    /// </summary>
    private System.Collections.IEnumerator StateOpenRebirthOptionMenu()
    {
        m_RebirthOptionMenu.WindowOpen();

        while (m_RebirthOptionMenu.IsOpen())
        {
            yield return null;
        }

        Destroy(m_RebirthOptionMenu.gameObject);
        m_RebirthOptionMenu = null;

        OpenActionSelect(false);
    }

    /// <summary>
    /// Builds the option menu the same way CreateRebirthMenu does, but sets no tutorial flag.
    /// </summary>
    protected AcTownRebirthOptionMenu CreateRebirthOptionMenu()
    {
        GameObject go = Instantiate(m_prefabRebirthOptionMenu) as GameObject;
        if (go == null)
        {
            return null;
        }

        go.transform.parent = gameObject.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        AcTownRebirthOptionMenu comp = go.GetComponent<AcTownRebirthOptionMenu>();
        if (comp == null)
        {
            Destroy(go);
            return null;
        }

        if (m_panel != null)
        {
            comp.SetPanelDepth(m_panel.depth + 1);
        }
        return comp;
    }

    /// <summary>
    /// Plays the cancel sound on every press, but acts only while the action list is showing, and
    /// then it behaves like choosing Exit.
    /// </summary>
    public void OnClickBack()
    {
        AcUISoundController.PlayCancel();
        if (m_actionSelectMenu != null)
        {
            OnSelectedAction((int)TownDefine.ERebirthAction.Exit);
        }
    }

    protected override void Awake()
    {
        base.Awake();
        AcNetworkManager.RegistNetworkCallbackChangeGender(OnChangeGenderCallback);

        m_dgBackButton = new EventDelegate(OnClickBack);
    }

    private void OnDestroy()
    {
        AcNetworkManager.UnregistNetworkCallbackChangeGender(OnChangeGenderCallback);
    }

    /// <summary>
    /// Only stores the header and data; the gender-change coroutine polls m_ChangeGenderHeader for
    /// a non-null value to know the response has arrived.
    /// </summary>
    private ENetworkReceiveCallbackResult OnChangeGenderCallback(AcReceiveHeader aHeader, S2C_ChangeGender aData)
    {
        m_ChangeGenderHeader = aHeader;
        m_ChangeGenderData = aData;

        return ENetworkReceiveCallbackResult.SUCCESS;
    }
}
