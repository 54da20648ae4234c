/*
 * Shows the outcome of a blacksmith combine. Awake builds an item info window under its root.
 * WindowOpen plays a result animation while fading in, then fills the info window and result icon
 * from the owned item. The bag and warehouse buttons share one guard: the first press closes the
 * info window and fades out, after which the coroutine reports true for bag or false for warehouse
 * to SelectCallback and destroys the dialog. Each instance is therefore used for one result only.
 */
using UnityEngine;
using System.Collections;

public class AcTownBlacksmithCombineResultDialog : MonoBehaviour
{
    [SerializeField]
    private UISprite m_spriteResult;
    [SerializeField]
    private UIButton m_buttonBag;
    [SerializeField]
    private UIButton m_buttonWarehouse;

    [SerializeField]
    private GameObject m_prefabEffect;
    [SerializeField]
    private GameObject m_prefabInfoWindow;
    [SerializeField]
    private Transform m_transInfoWindowRoot;
    [SerializeField]
    private GameObject m_prefabLwfResult;
    [SerializeField]
    private Transform m_transLwfResultRoot;

    private System.Action<bool> m_selectCallback;
    private UIPanel m_panel;
    private AcItemOwn m_itemOwn;
    private AcMasterDataItemRecord m_itemRecord;
    private uint[] m_skill;
    private AcTownItemInfoWindow m_infoWindow;
    private bool m_isClicked = false;


    public AcItemOwn ItemOwn
    {
        get
        {
            return m_itemOwn;
        }
    }

    public AcMasterDataItemRecord ItemRecord
    {
        get
        {
            return m_itemRecord;
        }
    }

    public System.Action<bool> SelectCallback
    {
        get
        {
            return m_selectCallback;
        }
        set
        {
            m_selectCallback = value;
        }
    }

    public UIButton ButtonBag
    {
        get
        {
            return m_buttonBag;
        }
    }

    public UIButton ButtonWarehouse
    {
        get
        {
            return m_buttonWarehouse;
        }
    }

    /// <summary>
    /// Unlike the ask dialog, every panel here receives the same depth.
    /// </summary>
    public void SetPanelDepth(int aDepth)
    {
        UIPanel[] panels = GetComponentsInChildren<UIPanel>();
        foreach (var p in panels)
        {
            p.depth = aDepth;
        }
    }

    /// <summary>
    /// A null item stores null and leaves the icon and info window as they were. Otherwise the
    /// count of -1 makes the info window hide its count labels.
    /// </summary>
    public void SetItemOwn(AcItemOwn aItemOwn)
    {
        m_itemOwn = aItemOwn;
        if (aItemOwn != null)
        {
            SetItemRecord(m_itemOwn.ItemRecordLink, m_itemOwn.SkillIdList.ToArray(), -1, aItemOwn.Level);
        }
    }

    /// <summary>
    /// Needs the info window found in Awake, because m_infoWindow is used directly. The info window
    /// receives the record's own SkillId, the count and the level, with the favorite mark off. Each
    /// call instantiates another effect under the result sprite at its local origin, so two calls
    /// leave two effects.
    /// </summary>
    public void SetItemRecord(AcMasterDataItemRecord record, uint[] aSkill, int aCount, int aLevel)
    {
        uint skillId = (uint)(record == null ? 0 : record.SkillId);

        m_infoWindow.WindowOpen(record, skillId, aCount, aLevel, false);

        m_spriteResult.spriteName = AcMasterDataFileId.GetFileName(record.IconNameId);

        var effect = Instantiate(m_prefabEffect) as GameObject;
        var effectTransform = effect.transform;
        effectTransform.parent = m_spriteResult.transform;
        effectTransform.localPosition = Vector3.zero;
        effectTransform.localRotation = Quaternion.identity;
        effectTransform.localScale = Vector3.one;

        m_itemRecord = record;
    }

    /// <summary>
    /// StartCoroutine runs FadeIn up to its first yield before SetItemOwn fills the content. The
    /// panel is still transparent at that point, so the item appears only as the fade raises alpha.
    /// </summary>
    public void WindowOpen(AcItemOwn aItemOwn)
    {
        StartCoroutine(FadeIn());

        SetItemOwn(aItemOwn);
    }

    /// <summary>
    /// The panel starts transparent. If the prefab has no AcTownItemInfoWindow, the instance is
    /// destroyed and m_infoWindow stays null.
    /// </summary>
    void Awake()
    {
        m_panel = gameObject.GetComponent<UIPanel>();
        m_panel.alpha = 0.0f;

        GameObject infoWindowObj = Instantiate(m_prefabInfoWindow) as GameObject;
        if (infoWindowObj != null)
        {
            Transform infoWndTransform = infoWindowObj.transform;
            infoWndTransform.parent = m_transInfoWindowRoot;
            infoWndTransform.localPosition = Vector3.zero;
            infoWndTransform.localRotation = Quaternion.identity;
            infoWndTransform.localScale = Vector3.one;

            m_infoWindow = infoWindowObj.GetComponent<AcTownItemInfoWindow>();
            if (m_infoWindow == null)
            {
                Destroy(infoWindowObj);
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        // Handlers are bound by method name through NGUI, so the names OnClickBag and
        // OnClickWarehouse must stay as they are.
        EventDelegate onClickBag = new EventDelegate();
        onClickBag.target = this;
        onClickBag.methodName = "OnClickBag";
        m_buttonBag.onClick.Add(onClickBag);

        EventDelegate onClickWarehouse = new EventDelegate();
        onClickWarehouse.target = this;
        onClickWarehouse.methodName = "OnClickWarehouse";
        m_buttonWarehouse.onClick.Add(onClickWarehouse);
    }

    void OnClickBag()
    {
        // Bag and warehouse share one guard, so only the first press fades out and calls back.
        if (m_isClicked)
        {
            return;
        }
        m_isClicked = true;

        AcUISoundController.PlayOK();
        StartCoroutine(FadeOut(true));
        m_infoWindow.WindowClose();
    }

    void OnClickWarehouse()
    {
        if (m_isClicked)
        {
            return;
        }
        m_isClicked = true;

        AcUISoundController.PlayOK();
        // false marks the warehouse choice. Like the bag's true, it reaches SelectCallback only
        // after the fade-out finishes.
        StartCoroutine(FadeOut(false));
        m_infoWindow.WindowClose();
    }

    /// <summary>
    /// Instantiates the result animation under its root and waits for it to load. It then starts
    /// playback and the fade together, waits for playback to end, and finally destroys the
    /// animation object. If the prefab has no AcLwfPlayer, the object is destroyed at once and only
    /// the fade runs.
    /// </summary>
    System.Collections.IEnumerator FadeIn()
    {
        // 演出再生
        GameObject lwfControllerObj = Instantiate(m_prefabLwfResult) as GameObject;
        AcLwfPlayer lwfPlayer = null;
        if (lwfControllerObj != null)
        {
            Transform lwfTransform = lwfControllerObj.transform;
            lwfTransform.parent = m_transLwfResultRoot;
            lwfTransform.localPosition = Vector3.zero;
            lwfTransform.localRotation = Quaternion.identity;
            lwfTransform.localScale = Vector3.one;

            lwfPlayer = lwfControllerObj.GetComponent<AcLwfPlayer>();
            if (lwfPlayer != null)
            {
                // Appends a digit to the animation name before it loads. Integer Random.Range
                // excludes its upper bound, so Range(1, 2) always yields 1.
                lwfPlayer.lwfName += UnityEngine.Random.Range(1, 2).ToString();

                // ロード完了待ち
                while (lwfPlayer.IsLoaded == false)
                {
                    yield return null;
                }
            }
            else
            {
                Destroy(lwfControllerObj);
                lwfControllerObj = null;
            }
        }

        // 演出が再生可能だったら演出を再生
        bool isFinished = true;
        // isFinished starts true so that, without a player, the final wait is skipped; with a
        // player, only the completion delegate sets it.
        if (lwfPlayer != null)
        {
            isFinished = false;
            lwfPlayer.Play(false, delegate ()
            {
                isFinished = true;
            });
        }


        // The fade starts right after Play, so animation and fade overlap. Alpha rises by 2 per
        // second without clamping, which takes about half a second from 0.
        float alpha = m_panel.alpha;

        yield return null;

        while (alpha < 1.0f)
        {
            yield return 0;
            alpha += Time.deltaTime * 2.0f;
            m_panel.alpha = alpha;
        }

        // 再生が完了するまで待つ
        while(isFinished == false)
        {
            yield return null;
        }

        // 演出を破棄
        if (lwfControllerObj != null)
        {
            // The animation is destroyed only after both the fade and playback have finished.
            Destroy(lwfControllerObj);
        }
    }

    /// <summary>
    /// Alpha falls by 4 per second. Only after it reaches zero does the callback fire, and the
    /// dialog then destroys itself, so nothing on it should be used after SelectCallback runs.
    /// </summary>
    System.Collections.IEnumerator FadeOut(bool aResult)
    {
        float alpha = m_panel.alpha;

        while (alpha > 0.0f)
        {
            yield return 0;
            alpha -= Time.deltaTime * 4.0f;
            m_panel.alpha = alpha;
        }

        if (m_selectCallback != null)
        {
            m_selectCallback(aResult);
        }
        Destroy(gameObject);
    }
}
