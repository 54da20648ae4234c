/*
 * Bottom menu of the map screen, a scene singleton driven each frame by Update. The contents slide
 * between y 0 (hidden) and their starting y (shown) while the panel alpha fades with them. One of
 * the menu roots is raised and the others are lowered. The bag button fades in or out, and town
 * menu items are enabled, disabled or unlocked with an effect as facility levels change. It also
 * shows how many gacha plays the user's gold covers and how many of one book item they own, and
 * cross-fades a status text label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AcMapBottomMenu : Singleton<AcMapBottomMenu>
{
    [SerializeField]
    private GameObject m_Contents;

    [SerializeField]
    private Transform[] m_MenuRoots;

    [SerializeField]
    private GameObject[] m_ObjectList;

    [SerializeField]
    private UIButton m_buttonBag;

    [SerializeField]
    private UILabel m_labelMenuStatus;

    // プレイ可能ガチャ券の数表示関係.
    [SerializeField]
    private GameObject m_goPlayGachaCountRoot;
    [SerializeField]
    private UILabel m_labelPlayGachaCount;

    // メニュー解放演出.
    [SerializeField]
    private GameObject m_prefabLwfUnlock;

    // 悟りの書部分の処理.
    [SerializeField]
    private GameObject m_goSatoriCountRoot;
    [SerializeField]
    private UILabel m_labelSatoriCount;

    /// <summary>
    /// Fraction of the remaining distance covered per second in every slide and fade. With 5 and a
    /// 0.02 s frame, each step covers 10% of the gap.
    /// </summary>
    [SerializeField]
    private float m_interSpeed = 5.0f;

    /// <summary>
    /// Flips at once when Hide or Show is called, while the fade coroutine catches up over later
    /// frames.
    /// </summary>
    private bool m_visibilityState;

    /// <summary>
    /// Y of the contents when fully shown, recorded in Awake. Hidden contents sit at y 0, and
    /// lowered menu roots sit at minus this value.
    /// </summary>
    private float m_defaultPosY;
    private float[] m_defaultMenuRootY;

    /// <summary>
    /// Index of the menu root now raised, or -1 before the first selection.
    /// </summary>
    private int m_currentShowMenu = -1;
    /// <summary>
    /// Index asked for by SelectMenu, or -1 when nothing has been selected.
    /// </summary>
    private int m_targetShowMenu = -1;

    private bool m_isShowBag = true;

    private string m_textMenuStatus = string.Empty;
    /// <summary>
    /// True while UpdateMenuStatusText is cross-fading to m_textMenuStatus.
    /// </summary>
    private bool m_isStatusTextChange = false;

    /// <summary>
    /// Suffix appended to the unlock effect's lwf name. StateUnlockTownMenu reads it with the
    /// indexer, so any menu that can unlock needs an entry here.
    /// </summary>
    private Dictionary<EMapMenu, string> m_dictMenuLwfName = new Dictionary<EMapMenu, string>()
    {
        {EMapMenu.Rebirth    , "_job"    },
        {EMapMenu.Blacksmith, "_fusion" },
        {EMapMenu.Item      , "_item"   },
        {EMapMenu.Friend    , "_friend" },
        {EMapMenu.Gacha     , "_gacha"  },
    };

    /// <summary>
    /// Last facility level seen per menu id, filled in Start and compared in UpdateTownMenu.
    /// </summary>
    private Dictionary<EMapMenu, int> m_dictMenuLevel = new Dictionary<EMapMenu, int>();

    private UIPanel m_panel;
    private UIWidget[] m_bagWidgets;

    public bool IsVisible
    {
        get { return m_visibilityState; }
    }

    public GameObject ContentsRoot { get { return m_Contents; } }

    /// <summary>
    /// Called with the clicked item's index after the OK sound plays.
    /// </summary>
    public Action<int> onClickTownMenu { get; set; }

    public int SelectMenuIndex
    {
        get { return m_targetShowMenu; }
    }

    private AcMapBottomMenuItem[] m_listTownMenu = null;
    private bool m_isUnlockRunning = false;

    // ガチャ券の数算出.
    private int m_preTotalGold = -1;
    public bool IsUnlockRunning { get { return m_isUnlockRunning; } }

    // 悟りの書算出.
    private int m_preSatoriCount = -1;
    /// <summary>
    /// Bag and warehouse counts last seen, used to decide when to recount the book item.
    /// </summary>
    private int m_preBagCount = -1;
    private int m_preWarehouseCount = -1;
    public int SatoriCount { get { return m_preSatoriCount; } }

    /// <summary>
    /// メニューを隠す
    /// </summary>
    public void HideMenu()
    {
        // Coroutines started by name can be stopped by name, so a running FadeIn is cancelled
        // before FadeOut starts from the current position.
        if (!m_visibilityState) { return; }
        m_visibilityState = false;
        StopCoroutine("FadeIn");
        StartCoroutine("FadeOut");
    }

    /// <summary>
    /// メニューを表示
    /// </summary>
    public void ShowMenu()
    {
        if (m_visibilityState) { return; }
        m_visibilityState = true;
        StopCoroutine("FadeOut");
        StartCoroutine("FadeIn");
    }

    /// <summary>
    /// Only records the target; UpdateMenuPosition does the movement over later frames.
    /// </summary>
    public void SelectMenu(int aIndex)
    {
        if (aIndex < 0 || aIndex >= m_MenuRoots.Length)
        {
            LcLogger.Error("BottomMenu : Cant select this menu.[ " + aIndex + " ]", 1);
            return;
        }

        m_targetShowMenu = aIndex;
    }

    public void ShowBagButton()
    {
        m_isShowBag = true;

        m_buttonBag.collider.enabled = true;
        m_buttonBag.enabled = true;
    }

    public void HideBagButton()
    {
        m_isShowBag = false;

        m_buttonBag.enabled = false;
        m_buttonBag.collider.enabled = false;
    }

    /// <summary>
    /// Shows the text at once at full alpha and cancels any cross-fade in progress.
    /// </summary>
    public void SetMenuStatusText(string aText)
    {
        m_textMenuStatus = AcGameUtility.ConvertText("TX_MAP_STATUS_FORMAT", "text", aText);

        m_labelMenuStatus.text = m_textMenuStatus;
        m_labelMenuStatus.alpha = 1.0f;
        m_labelMenuStatus.transform.localPosition = Vector3.zero;
        m_isStatusTextChange = false;
    }

    /// <summary>
    /// Only stores the new text; UpdateMenuStatusText fades the old text out and the new text in.
    /// </summary>
    public void ChangeMenuStatusText(string aText)
    {
        m_textMenuStatus = AcGameUtility.ConvertText("TX_MAP_STATUS_FORMAT", "text", aText);
        m_isStatusTextChange = true;
    }

    public GameObject GetObject(int aIndex)
    {
        if (m_ObjectList == null)
        {
            return null;
        }

        return m_ObjectList[aIndex];
    }

    /// <summary>
    /// Linear search over m_listTownMenu, which Start fills one frame after the object starts.
    /// </summary>
    public AcMapBottomMenuItem GetTownMenuItem(EMapMenu aId)
    {
        foreach(AcMapBottomMenuItem item in m_listTownMenu)
        {
            if(item.MenuId == aId)
            {
                return item;
            }
        }

        return null;
    }

    protected override void Awake()
    {
        base.Awake();

        // The scene position of the contents is taken as the shown position, and the menu starts
        // as visible.
        m_defaultPosY = m_Contents.transform.localPosition.y;
        m_visibilityState = true;

        if (m_MenuRoots != null)
        {
            int length = m_MenuRoots.Length;
            m_defaultMenuRootY = new float[length];

            for (int i = 0; i < length; ++i)
            {
                m_defaultMenuRootY[i] = m_MenuRoots[i].localPosition.y;
            }
        }

        // Each child item reports clicks to OnClickTownMenu.
        AcMapBottomMenuItem[] itemComponents = GetComponentsInChildren<AcMapBottomMenuItem>();
        foreach(AcMapBottomMenuItem item in itemComponents)
        {
            item.SetInfo(OnClickTownMenu);
        }

        m_panel = GetComponent<UIPanel>();
        m_bagWidgets = m_buttonBag.gameObject.GetComponentsInChildren<UIWidget>();

        // プレイ回数は非表示開始.
        m_goPlayGachaCountRoot.SetActive(false);
    }

    /// <summary>
    /// Waits one frame, then records each item's facility level. Items at level 1 or below are
    /// disabled. Dictionary.Add requires every child item to have a distinct MenuId.
    /// </summary>
    IEnumerator Start()
    {
        yield return null;

        m_listTownMenu = GetComponentsInChildren<AcMapBottomMenuItem>();
        foreach(AcMapBottomMenuItem item in m_listTownMenu)
        {
            int facility_level = AcTownDataProxy.GetFacilityLevel(AcGameUtility.ConvertMapMenuIdToTownFacilityId(item.MenuId));
            m_dictMenuLevel.Add(item.MenuId, facility_level);

            if (facility_level <= 1)
            {
                item.DisableItem();
            }
            else
            {
                item.EnableItem();
            }
        }
    }

    /// <summary>
    /// All animation runs here from the same frame delta; FadeIn and FadeOut run separately as
    /// coroutines.
    /// </summary>
    void Update()
    {
        float deltaTime = Time.deltaTime;

        UpdateMenuPosition(deltaTime);
        UpdateBagShow(deltaTime);
        UpdateTownMenu();
        UpdateMenuStatusText(deltaTime);
    }

    /// <summary>
    /// Once the current menu equals the target, it rises toward y 0, closing a share of the gap
    /// each frame and snapping when under 1 unit or about to overshoot. For example, at -100 with
    /// speed 5 and dt 0.02, it moves to -90. On a change of target, the other menus are lowered
    /// first, and current only switches when all of them have arrived.
    /// </summary>
    void UpdateMenuPosition(float dt)
    {
        if (m_targetShowMenu < 0) { return; }

        if (m_targetShowMenu == m_currentShowMenu)
        {
            float inter = m_interSpeed;

            Vector3 pos = m_MenuRoots[m_currentShowMenu].localPosition;
            float targetY = 0.0f;

            if(pos.y < targetY)
            {
                float dist = targetY - pos.y;
                float step = dist * inter * dt;

                if (dist < 1.0f || step >= dist - float.Epsilon)
                {
                    pos.y = targetY;
                }
                else
                {
                    pos.y += step;
                }

                m_MenuRoots[m_currentShowMenu].localPosition = pos;
            }
        }
        else
        {
            int numMenus = m_MenuRoots.Length;
            // An index of menu roots' length or more leaves the menus untouched.
            if (m_targetShowMenu >= numMenus) { return; }

            // The first selection places every root instantly, without animation.
            if (m_currentShowMenu < 0)
            {
                // 初回の処理
                for (int idx = 0; idx < numMenus; ++idx)
                {
                    Vector3 pos = m_MenuRoots[idx].localPosition;

                    if (idx != m_targetShowMenu)
                    {
                        pos.y = -m_defaultPosY;
                    }
                    else
                    {
                        pos.y = 0.0f;
                    }

                    m_MenuRoots[idx].localPosition = pos;
                }

                m_currentShowMenu = m_targetShowMenu;
            }
            else
            {
                float inter = m_interSpeed;
                bool completedFade = true;

                // 今選んでる以外は下げる.
                for (int idx = 0; idx < numMenus; ++idx)
                {
                    if (idx == m_targetShowMenu) { continue; }

                    Vector3 pos = m_MenuRoots[idx].localPosition;
                    float targetY = -m_defaultPosY;

                    if (pos.y > targetY)
                    {
                        float dist = targetY - pos.y;
                        // Snaps when within 10 units. For example, with a shown y of 120, a root
                        // at 0 targets -120 and at speed 5 and dt 0.02 first moves to -12.
                        if(dist > -10.0f)
                        {
                            pos.y = targetY;
                        }
                        else
                        {
                            completedFade = false;
                            pos.y += dist * inter * dt;
                        }

                        m_MenuRoots[idx].localPosition = pos;
                    }
                }

                if (completedFade)
                {
                    m_currentShowMenu = m_targetShowMenu;
                }
            }
        }
    }

    /// <summary>
    /// Eases every widget of the bag button toward alpha 1 or 0. For example, 0.5 going to 1
    /// becomes 0.55 at speed 5 and dt 0.02, and snaps once within 0.01.
    /// </summary>
    void UpdateBagShow(float dt)
    {
        float targetAlpha = 0.0f;

        if (m_isShowBag)
        {
            targetAlpha = 1.0f;
        }

        for (int idx = 0; idx < m_bagWidgets.Length; ++idx)
        {
            float alpha = m_bagWidgets[idx].alpha;
            if (alpha == targetAlpha) { continue; }

            float dist = targetAlpha - alpha;

            if (m_isShowBag && dist < 0.01f)
            {
                alpha = targetAlpha;
            }
            else if (!m_isShowBag && dist > -0.01f)
            {
                alpha = targetAlpha;
            }
            else
            {
                alpha += dist * m_interSpeed * dt;
            }

            m_bagWidgets[idx].alpha = alpha;
        }
    }

    /// <summary>
    /// Only runs while the menu is visible, menu 0 is fully raised and the panel is opaque, so
    /// level changes wait until the user can see them.
    /// </summary>
    void UpdateTownMenu()
    {
        if (m_listTownMenu == null) { return; }
        if (!IsVisible) { return; }
        if (m_currentShowMenu != 0) { return; }

        Vector3 pos = m_MenuRoots[m_currentShowMenu].localPosition;
        float targetY = 0.0f;
        if (pos.y < targetY) { return; }

        if (m_panel.alpha < 1.0f) { return; }

        foreach(AcMapBottomMenuItem item in m_listTownMenu)
        {
            int facility_level = AcTownDataProxy.GetFacilityLevel(AcGameUtility.ConvertMapMenuIdToTownFacilityId(item.MenuId));

            // Falling to level 1 or below disables the item; rising on a disabled item plays the
            // unlock effect; other changes just re-enable it.
            if (facility_level != m_dictMenuLevel[item.MenuId])
            {
                m_dictMenuLevel[item.MenuId] = facility_level;

                // レベルが変わったので演出を行う(レベルを変更はすぐ行う).
                if (facility_level <= 1)
                {
                    // 1 -> 非表示.
                    item.DisableItem();
                }
                else if (!item.IsEnableItem)
                {
                    // 0 -> 1.
                    StartCoroutine(StateUnlockTownMenu(item));
                }
                else
                {
                    // X -> n.
                    item.EnableItem();
                }
            }
        }

        // プレイ可能ガチャ券.
        if (m_preTotalGold != AcMapDataProxy.UserTotalGold && AcMasterDataHeroJobGacha.IsValid && AcMasterDataHeroJobGacha.Instance.IsReady()){
            // Recomputed only when total gold changes. With the gacha facility at level 1 or
            // below, the counter is hidden.
            m_preTotalGold = AcMapDataProxy.UserTotalGold;

            int facility_level = AcTownDataProxy.GetFacilityLevel(AcGameUtility.ConvertMapMenuIdToTownFacilityId(EMapMenu.Gacha));
            if (facility_level <= 1)
            {
                m_goPlayGachaCountRoot.SetActive(false);
            }
            else
            {
                AcMasterDataHeroJobGachaRecord[] gachaList = AcMasterDataHeroJobGacha.GetRecordListByDate(AcMapDataProxy.ServerTime);
                AcMasterDataHeroJobGachaRecord targetGacha = null;
                // Picks the cheapest gacha of price type 2 valid at the server time.
                for(int idx=0; idx<gachaList.Length; idx++){
                    if (gachaList[idx].PriceType == 2)
                    {
                        if (targetGacha == null || gachaList[idx].Price < targetGacha.Price){
                            targetGacha = gachaList[idx];
                        }
                    }
                }

                if (targetGacha == null || targetGacha.Price > m_preTotalGold)
                {
                    m_goPlayGachaCountRoot.SetActive(false);
                }
                else
                {
                    m_goPlayGachaCountRoot.SetActive(true);
                    // Integer division. For example, 2500 gold and a price of 1000 shows 2.
                    m_labelPlayGachaCount.text = (m_preTotalGold / targetGacha.Price).ToString();
                }
            }
        }

        //  持ちアイテム数変化で実行.
        if(m_preBagCount != AcMapDataProxy.ItemCountInBag || m_preWarehouseCount != AcMapDataProxy.ItemCountInWarehouse)
        {
            // The stored counts are only updated when the rebirth facility is above level 1, so
            // while it is locked this block runs every frame.
            int facility_level = AcTownDataProxy.GetFacilityLevel(AcGameUtility.ConvertMapMenuIdToTownFacilityId(EMapMenu.Rebirth));
            if (facility_level <= 1)
            {
                m_goSatoriCountRoot.SetActive(false);
            }
            else
            {
                // 悟りの書取得.
                uint satori_item_id = (uint)Singleton<AcMasterDataAll>.Instance.GetValue("EX_BOOK_000_ID");
                m_preBagCount = AcMapDataProxy.ItemCountInBag;
                m_preWarehouseCount = AcMapDataProxy.ItemCountInWarehouse;

                int satoriCount = AcMapDataProxy.GetItemIdCountTotal(satori_item_id);

                // 変化した時のみ処理.
                if (m_preSatoriCount != satoriCount)
                {
                    if (satoriCount > 0)
                    {
                        m_goSatoriCountRoot.SetActive(true);
                        m_labelSatoriCount.text = satoriCount.ToString();
                    }
                    else
                    {

                        m_goSatoriCountRoot.SetActive(false);
                    }

                    m_preSatoriCount = satoriCount;
                }
            }
        }
    }

    /// <summary>
    /// m_isUnlockRunning makes unlock effects play one at a time. The item is disabled while the
    /// effect loads, enabled once it is loaded, and the effect object is destroyed after its play
    /// callback fires. The final EnableItem also covers a failed instantiate or a missing player.
    /// </summary>
    IEnumerator StateUnlockTownMenu(AcMapBottomMenuItem aItem)
    {
        while (m_isUnlockRunning)
        {
            yield return null;
        }

        m_isUnlockRunning = true;

        aItem.DisableItem();

        Singleton<AcMapSoundManager>.Instance.PlayJingleUnlockMenu();

        GameObject goLwf = Instantiate(m_prefabLwfUnlock) as GameObject;
        if(goLwf != null)
        {
            Transform transLwf = goLwf.transform;
            transLwf.parent = aItem.UnlockRoot;
            transLwf.localPosition = Vector3.zero;
            transLwf.localRotation = Quaternion.identity;
            transLwf.localScale = Vector3.one;

            AcLwfPlayer player = goLwf.GetComponent<AcLwfPlayer>();
            if(player != null)
            {
                player.lwfName += m_dictMenuLwfName[aItem.MenuId];

                while(player.IsLoaded == false)
                {
                    yield return null;
                }

                aItem.EnableItem();

                bool isFinished = false;

                player.Play(false, () =>
                {
                    isFinished = true;
                });

                while (isFinished == false)
                {
                    yield return null;
                }
            }

            Destroy(goLwf);
        }

        aItem.EnableItem();

        m_isUnlockRunning = false;
    }

    void UpdateMenuStatusText(float dt)
    {
        if(!m_isStatusTextChange)
        {
            return;
        }

        // About 0.3 s to fade fully out or in.
        float deltaAlpha = 3.33333333f * dt;

        float alpha = m_labelMenuStatus.alpha;

        if (m_labelMenuStatus.text != m_textMenuStatus)
        {
            // An empty label skips the fade-out and swaps immediately.
            if (m_labelMenuStatus.text == string.Empty)
            {
                alpha = 0.0f;
            }
            else
            {
                alpha -= deltaAlpha;
            }

            if (alpha <= float.Epsilon)
            {
                alpha = 0.0f;
                m_labelMenuStatus.text = m_textMenuStatus;

                // 空テキストなら終了.
                if (m_textMenuStatus == string.Empty)
                {
                    m_isStatusTextChange = false;
                }
            }
        }
        else
        {
            alpha += deltaAlpha;

            if(alpha >= 1.0f)
            {
                alpha = 1.0f;
                m_isStatusTextChange = false;
            }
        }

        m_labelMenuStatus.alpha = alpha;
    }

    /// <summary>
    /// Slides the contents up from their current y to the shown y. The alpha is 1 minus the
    /// remaining fraction, so starting from 0 it begins at alpha 0 and snaps to full once under 1
    /// unit away.
    /// </summary>
    IEnumerator FadeIn()
    {
        Transform trans = m_Contents.transform;
        Vector3 pos = trans.localPosition;
        float inter = m_interSpeed;

        while (pos.y < m_defaultPosY)
        {
            float delta = Time.deltaTime;
            float dist = m_defaultPosY - pos.y;
            float alpha = 1.0f - (dist / m_defaultPosY);

            if (dist < 1.0f)
            {
                alpha = 1.0f;
                pos.y = m_defaultPosY;
            }
            else
            {
                pos.y += dist * inter * delta;
            }

            m_panel.alpha = alpha;
            trans.localPosition = pos;

            yield return null;
        }

        pos.y = m_defaultPosY;
        m_panel.alpha = 1.0f;
        trans.localPosition = pos;
    }

    /// <summary>
    /// Slides the contents down to y 0 with alpha equal to the remaining fraction of the shown y,
    /// snapping to 0 once within 1 unit.
    /// </summary>
    IEnumerator FadeOut()
    {
        Transform trans = m_Contents.transform;
        Vector3 pos = trans.localPosition;
        float inter = m_interSpeed;

        while (pos.y > 0.0f)
        {
            float delta = Time.deltaTime;
            float dist = 0.0f - pos.y;
            float alpha = -(dist / m_defaultPosY);

            if (dist >= -1.0f)
            {
                alpha = 0.0f;
                pos.y = 0.0f;
            }
            else
            {
                pos.y += dist * inter * delta;
            }

            m_panel.alpha = alpha;
            trans.localPosition = pos;

            yield return null;
        }

        pos.y = 0.0f;
        m_panel.alpha = 0.0f;
        trans.localPosition = pos;
    }

    /// <summary>
    /// Plays the OK sound even when no listener is assigned.
    /// </summary>
    void OnClickTownMenu(int aIndex)
    {
        AcUISoundController.PlayOK();

        if(onClickTownMenu != null)
        {
            onClickTownMenu(aIndex);
        }
    }
}
