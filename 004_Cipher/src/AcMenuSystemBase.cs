/*
 * Abstract base that builds anchor containers under its own GameObject and instantiates menu
 * prefabs under them, layered by a priority. Awake calls Initialize, which picks a camera if none
 * is set. It creates one UIAnchor child per UIAnchor.Side plus a plain manual child, then raises
 * the initialized flag. The CreateMenu overloads choose the parent, and CreateMenuCommon places
 * the clone at a priority-based Z and assigns NGUI panel depths. It also records the clone, so
 * RemoveMenu and OnDestroy only destroy menus made here.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


// メニューシステムの基礎
public abstract class AcMenuSystemBase : MonoBehaviour
{
    // ***************************************
    // プロパティ
    // ***************************************
    // 初期化完了フラグ
    public bool
    IsInitialize
    {
        // Becomes true at the end of Initialize, after all anchors exist.
        get { return m_isInitialize; }
    }


    // ***************************************
    // 同スクリプトを継承するクラスでpublic化するメンバ変数
    // ***************************************
    // メニュー同士の重なる間隔
    // Z深度[Unity]用
    public float m_layerInterval = 10f;
    // Depth用(NGUI)
    public int m_depthInterval = 10;

    // ***************************************
    // メンバ変数
    // ***************************************
    public UnityEngine.Camera m_uiCamera;
    /// <summary>
    /// Added to every panel depth computed in CreateMenuCommon.
    /// </summary>
    public int m_depthOffset;

    /// <summary>
    /// Filled by Initialize with one entry per Side, and the side overload of CreateMenu indexes it
    /// directly. Calling it before Initialize therefore throws KeyNotFoundException.
    /// </summary>
    protected Dictionary<UIAnchor.Side, GameObject> m_dictAnchorObj =
    new Dictionary<UIAnchor.Side, GameObject>();
    protected GameObject m_manualAnchorObj;
    protected List< GameObject > m_listMenuObjects =
    new List< GameObject >();

    protected bool m_isInitialize;


    // ***************************************
    // Awake
    // ***************************************
    protected virtual void
    Awake()
    {
        // A subclass overriding Awake without calling this leaves the anchors uncreated.
        Initialize();
    }


    // 初期化
    protected void
    Initialize()
    {
        if (null == m_uiCamera)
        {
            // Uses the first entry of UICamera.list when no camera was assigned in the inspector.
            UICamera camera = UICamera.list[0];
            m_uiCamera = camera.gameObject.GetComponent<Camera>();
        }

        // The loop casts each index back to Side, which relies on the enum values running 0 to
        // count minus one.
        int aSideMax = System.Enum.GetNames(typeof(UIAnchor.Side)).Length;
        for (int aSideIdx = 0; aSideIdx < aSideMax; aSideIdx++)
        {
            UIAnchor.Side side = (UIAnchor.Side) aSideIdx;
            // For a Side named Top this yields "AnchorTop".
            string str = "Anchor" + side.ToString();
            GameObject obj = new GameObject(str);
            // 親子設定
            obj.transform.parent = this.gameObject.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            // アンカースクリプト制御
            UIAnchor anchor = obj.AddComponent<UIAnchor>();
            anchor.uiCamera = m_uiCamera;
            anchor.side = side;

            // Dictionary.Add throws on an existing key, so a second Initialize call fails here.
            m_dictAnchorObj.Add(side, obj);
        }

        // 固定表示用コンポーネント
        m_manualAnchorObj = new GameObject("AnchorManual");
        // This child has no UIAnchor, so menus under it keep their prefab position relative to
        // this object.
        m_manualAnchorObj.transform.parent = this.gameObject.transform;
        m_manualAnchorObj.transform.localScale = Vector3.one;
        m_manualAnchorObj.transform.localPosition = Vector3.zero;

        m_isInitialize = true;
    }


    // ***************************************
    // メニュー操作
    // ***************************************
    // メニュー生成
    public GameObject
    CreateMenu(UIAnchor.Side aSide, GameObject aPrefab, uint aPriority)
    {
        return this.CreateMenuCommon(m_dictAnchorObj[aSide], aPrefab, aPriority);
    }

    // メニュー生成
    public GameObject
    CreateMenu(GameObject aPrefab, uint aPriority)
    {
        return this.CreateMenuCommon(m_manualAnchorObj, aPrefab, aPriority);
    }

    // メニュー生成/共通処理
    protected GameObject
    CreateMenuCommon(GameObject aSide, GameObject aPrefab, uint aPriority)
    {
        // A null clone returns null before anything is parented or tracked.
        GameObject menuObj = Instantiate(aPrefab) as GameObject;
        if (null == menuObj) { return null; }

        menuObj.transform.parent = aSide.transform;

        // Keeps the prefab's x and y and sets z to minus priority times m_layerInterval. For
        // example, priority 2 and interval 10 give z = -20.
        menuObj.transform.localPosition = new Vector3(
            aPrefab.transform.localPosition.x,
            aPrefab.transform.localPosition.y,
            (float)aPriority * m_layerInterval * -1f);
        menuObj.transform.localScale = Vector3.one;

        // 重なり順を調整
        // UIPanelを取得
        UIPanel[] aPanels = menuObj.GetComponentsInChildren<UIPanel>();
        // Zで降順に並び変え
        var orderPanels = aPanels.OrderByDescending(p => p.gameObject.transform.position.z);
        // Panels are sorted from the largest world z to the smallest, so the first one gets the
        // lowest depth.
        aPanels = orderPanels.ToArray();
        // 深度設定
        int order = (int)aPriority * m_depthInterval + m_depthOffset;
        foreach (UIPanel p in aPanels)
        {
            // Priority 2, interval 10 and offset 0 give depths 20, 21, 22 for three panels. More
            // panels than m_depthInterval reach into the next priority's range.
            p.depth = order++;
        }

        // リストに保持
        m_listMenuObjects.Add(menuObj);

        return menuObj;
    }

    // メニュー破棄
    public void
    RemoveMenu(GameObject aMenuObject)
    {
        // Objects not created through CreateMenuCommon are ignored.
        if (!m_listMenuObjects.Contains(aMenuObject)) { return; }

        // リストから除外
        m_listMenuObjects.Remove(aMenuObject);
        // 削除
        Destroy(aMenuObject);
    }


    // ***************************************
    // Called when the MonoBehaviour will be destroyed.
    // ***************************************
    private void
    OnDestroy()
    {
        // Destroys every still-tracked menu together with this system.
        foreach (GameObject obj in m_listMenuObjects)
        {
            Destroy(obj);
        }
        m_listMenuObjects.Clear();
    }
}
