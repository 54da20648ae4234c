/*
 * Scrollable list menu with its own open and close sequence, Hide → Open → Show → Close → Hide,
 * which advances when the window tweener finishes. Rows added through AddItemObject are parented
 * to the grid, bound to the draggable panel and given their list position as their index;
 * RemoveItemObject shifts later indices down by one. The list panel stays at alpha 0 except while
 * the menu is in Show. When a tween ends, ListMenuOpen or ListMenuClose is sent by SendMessage to
 * the event receiver, with this menu as the argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AcListMenu : MonoBehaviour
{
    public enum ESequence
    {
        Hide = 0,
        Open,
        Show,
        Close,
    }

    [SerializeField] protected GameObject m_contentsObject = null;
    [SerializeField] protected BoxCollider m_collider = null;
    [SerializeField] protected GameObject m_eventReceiver = null;
    [SerializeField] protected AcWindowTweener m_windowTweener = null;
    [SerializeField] private UIDraggablePanel m_draggablePanel;
    [SerializeField] private UIGrid m_listGrid;
    [SerializeField] private UIButton m_backButton;

    protected ESequence m_sequence = ESequence.Hide;

    private UIPanel m_listPanel;
    /// <summary>
    /// Rows in display order; AddItemObject and RemoveItemObject keep each AcListItemBase index
    /// equal to its position.
    /// </summary>
    private List<GameObject> m_listItemObject = new List<GameObject>();

    public GameObject EventReceiver
    {
        get { return this.m_eventReceiver; }
        set { this.m_eventReceiver = value; }
    }
    public ESequence NowSequence
    {
        get { return this.m_sequence; }
    }

    public UIButton BackButton
    {
        get { return this.m_backButton; }
    }
    
    public List<GameObject> ItemList
    {
        get{ return this.m_listItemObject; }
    }
    
    public UIGrid Grid
    {
        get{ return this.m_listGrid; }
    }
    
    public UIDraggablePanel DraggablePanel
    {
        get{ return this.m_draggablePanel; }
    }
    
    public UIPanel Panel
    {
        get{ return this.m_draggablePanel.panel; }
    }
    
    public int Count
    {
        get{ return this.m_listItemObject.Count; }
    }
    
    public void SetPanelDepth(int aDepth)
    {
        this.m_windowTweener.Panel.depth = aDepth;
        // The list panel is set one depth above the window panel.
        this.m_draggablePanel.gameObject.GetComponent<UIPanel>().depth = aDepth + 1;
    }
    
    public void AddItemObject(GameObject aItemObject)
    {
        AcListItemBase addItemObject = aItemObject.GetComponent<AcListItemBase>();
        if (addItemObject != null)
        {
            // The index is the number of rows already in the list, so the new row gets the next
            // index from 0.
            addItemObject.ItemIndex = this.m_listItemObject.Count;
            addItemObject.SetNonSelectedColor();
        }

        // Parenting happens before scale and rotation are reset so the row takes the grid's space.
        aItemObject.transform.parent = this.m_listGrid.gameObject.transform;
        aItemObject.transform.localScale = Vector3.one;
        aItemObject.transform.localRotation = Quaternion.identity;
        UIDragPanelContents contents = aItemObject.GetComponent<UIDragPanelContents>();
        // Lets dragging a row scroll this menu's panel.
        if (contents != null) contents.draggablePanel = this.m_draggablePanel;
        this.m_listItemObject.Add(aItemObject);
    }
    
    public void RemoveItemObject(GameObject aItemObject, bool aIsDestroy = true)
    {
        AcListItemBase removeItemObject = aItemObject.GetComponent<AcListItemBase>();
        if (removeItemObject != null)
        {
            // Only rows after the removed one shift; for example, removing index 2 of 5 turns rows
            // 3 and 4 into 2 and 3, and they are recolored unless they are selected.
            for (int i = removeItemObject.ItemIndex + 1; i < this.m_listItemObject.Count; i++)
            {
                GameObject refItemObject = this.m_listItemObject[i];
                AcListItemBase refItem = refItemObject.GetComponent<AcListItemBase>();
                if (refItem != null)
                {
                    refItem.ItemIndex = i - 1;
                    if (refItem.IsSelectedColor() == false)
                    {
                        refItem.SetNonSelectedColor();
                    }
                }
            }
        }

        // The object is removed from the list even if it has no AcListItemBase.
        this.m_listItemObject.Remove(aItemObject);

        // With aIsDestroy false the object stays alive for the caller to reuse.
        if (aIsDestroy) UnityEngine.Object.Destroy(aItemObject);
    }
    
    public void ClearAllItemObject(bool aIsDestroy = true)
    {
        if (aIsDestroy)
        {
            foreach (GameObject item in this.m_listItemObject)
            {
                UnityEngine.Object.Destroy(item);
            }
        }
        this.m_listItemObject.Clear();
    }
    
    public void Reposition()
    {
        StartCoroutine(this.InitItemObjects());
    }
    
    public bool IsOpen()
    {
        return (this.m_sequence != ESequence.Hide);
    }
    
    public bool IsOpenComplete()
    {
        return (this.m_sequence == ESequence.Show);
    }
    
    public void WindowOpen()
    {
        // Opens only from Hide, so repeated calls while opening or shown are ignored.
        if (this.m_sequence != ESequence.Hide) return;
        StartCoroutine(this.InitItemObjects());
        // The collider stays on while the menu is open and is turned off again when the close
        // tween finishes.
        this.m_collider.enabled = true;
        this.m_sequence = ESequence.Open;
        this.m_windowTweener.Open(this.FinishedTween);
    }
    
    public void WindowClose()
    {
        // Closes only from Show, so a close requested during the open tween is ignored.
        if (this.m_sequence != ESequence.Show) return;
        // The list contents are hidden at once, before the close tween runs.
        this.m_listPanel.alpha = 0.0f;
        this.m_sequence = ESequence.Close;
        this.m_windowTweener.Close(this.FinishedTween);
    }

    
    /// <summary>
    /// スクロール不要なパネルのDragPanelを無効にするメソッド
    /// </summary>
    public void DisableDragNotNeedPanel()
    {
        StartCoroutine(this.StateDisableDragNotNeedPanel());
    }
    private IEnumerator StateDisableDragNotNeedPanel()
    {
        // Waits one frame so the children of the grid are counted after layout.
        yield return null;

        UIGrid grid = this.m_listGrid;
        UIPanel panel = this.m_draggablePanel.panel;
        int item_num = grid.transform.childCount;
        Vector4 size = panel.clipRange;
        if (panel.clipping == UIDrawCall.Clipping.SoftClip)
        {
            // Soft-clip edges are removed from the visible height; for example, a height of 400
            // with softness 20 gives 380.
            size.w -= panel.clipSoftness.y;
        }
        // Truncates to whole rows: 380 / 100 gives 3, so 3 or fewer rows disable dragging.
        int can_disp_num = (int)(size.w / grid.cellHeight);
        if (item_num <= can_disp_num)
        {
            this.m_draggablePanel.enabled = false;
        }
        else
        {
            this.m_draggablePanel.enabled = true;
        }
    }


    //--------------------------------------------------------------------------
    // MonoBehaviourメソッド
    //--------------------------------------------------------------------------
    protected virtual void Awake()
    {
        if (this.m_collider == null)
        {
            // Falls back to a BoxCollider on this object; the collider stays off until WindowOpen.
            this.m_collider = base.gameObject.GetComponent<BoxCollider>();
        }
        this.m_collider.enabled = false;
        
        this.m_listPanel = this.m_draggablePanel.gameObject.GetComponent<UIPanel>();
        // The list panel is hidden from the start until the open tween finishes.
        this.m_listPanel.alpha = 0.0f;
    }
    
    void Start()
    {
    }
    
    void Update()
    {
    }

    
    //--------------------------------------------------------------------------
    // コールバック
    //--------------------------------------------------------------------------
    private void FinishedTween()
    {
        // Open becomes Show; any other state, in practice Close, becomes Hide with the collider
        // off.
        if (this.m_sequence == ESequence.Open) this.m_sequence = ESequence.Show;
        else
        {
            this.m_collider.enabled = false;
            this.m_sequence = ESequence.Hide;
        }
        this.OnFinishedTween();
    }

    private void OnFinishedTween()
    {
        if (this.m_sequence == ESequence.Show)
        {
            this.m_listPanel.alpha = 1.0f;
            SendEvent("ListMenuOpen");
        }
        else
        {
            SendEvent("ListMenuClose");
        }
    }
    
    // OnClickイベント
    public void OnBackButton()
    {
        AcUISoundController.PlayCancel();
        this.WindowClose();
    }
    
    protected virtual void OnDestroy()
    {
        // Rows are forgotten but not destroyed here.
        this.ClearAllItemObject(false);
    }
    
    private IEnumerator InitItemObjects()
    {
        yield return 0;
        // A disabled grid is not repositioned, but the scroll position is still reset.
        if (this.m_listGrid.enabled)
        {
            this.m_listGrid.Reposition();
        }
        this.m_draggablePanel.ResetPosition();
    }
    
    // イベントを送信
    // SendMessageで呼び出し
    private void SendEvent(string aEvent)
    {
        // Nothing is sent without a receiver or an event name; DontRequireReceiver avoids an error
        // when the receiver has no such method.
        if (this.m_eventReceiver != null && string.IsNullOrEmpty(aEvent) == false)
        {
            this.m_eventReceiver.SendMessage(aEvent, this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
