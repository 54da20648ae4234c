/*
 * Generic inventory window built on AcWindowBase. Opening looks up the player's job and ability
 * records and fills a job-info panel. Once the show tween finishes, it spawns one row per bag slot
 * into a grid: the first slots get the sorted owned items and the rest are empty rows, and each
 * row calls back into SelectItem. The button mode (Normal, Trush, Change) is pushed to the rows
 * and decides what the close button reads and whether the trash button shows. Discarding updates
 * and saves the shared inventory, then removes the matching row. Closing destroys every row and
 * resets the mode to Normal.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AcItemWindow<T> : AcWindowBase<T> where T : MonoBehaviour
{
    [SerializeField] protected UIDraggablePanel m_draggablePanel = null;
    [SerializeField] protected GameObject m_prefabContentsObject = null;
    [SerializeField] protected UIGrid m_grdItemRecordList = null;
    [SerializeField] protected UILabel m_lbCount = null;
    [SerializeField] protected UILabel m_lbButtonTextClose = null;
    [SerializeField] protected UILabel m_lbButtonTextTrush = null;
    [SerializeField] protected UIButton m_btnTrush = null;
    [SerializeField] protected UILabel m_lbGold = null;
    [SerializeField] protected GameObject m_prefabJobInfo = null;
    [SerializeField] protected GameObject m_goJobInfoRoot = null;

    /// <summary>
    /// Row components under the grid, in the order they were created; created in Awake and emptied
    /// only through _destroyItemRecordList or _deleteItemRecord.
    /// </summary>
    protected List<AcItemRecord> m_recordList;
    /// <summary>
    /// The item last chosen through SelectItem; _onTrush reads it and _deleteItemRecord clears it.
    /// </summary>
    protected AcItemOwn m_selectItemLink;
    protected GameObject m_goItemIconAtlas;
    protected EItemRecordButtonMode m_buttonMode;
    /// <summary>
    /// Passed to each row when it is created, so changing it does not affect rows that already
    /// exist.
    /// </summary>
    protected bool m_isItemUsable;
    protected AcTownJobInfo m_jobInfo;
    protected GameObject m_goJobInfo;
    protected AcMasterDataHeroJobRecord m_jobRecordLink;
    protected AcMasterDataHeroJobRecord m_addJobRecordLink; // アビリティ
    protected int m_addJobLevel; // アビリティ

    // 選択アイテム
    public virtual void SelectItem(AcItemOwn aItemOwn)
    {
        // A null selection is ignored, so the previous selection stays in place.
        if (aItemOwn == null) return;
        m_selectItemLink = aItemOwn;
    }
    
    // すべて再配置する
    public void RepositionAll()
    {
        // The coroutine waits one frame before laying out, so rows added in this frame are
        // included.
        StartCoroutine(_coroutineRespositionAll());
    }
    
    // グリッドだけ再配置する
    public void RepositionGrid()
    {
        StartCoroutine(_coroutineRespositionGrid());
    }
    
    // アイテムが使用可能か
    public void SetIsItemUsable(bool aIsUsable)
    {
        m_isItemUsable = aIsUsable;
    }
    
    public void SetIsEnableDraggablePanel(bool aIsEnable)
    {
        m_draggablePanel.enabled = aIsEnable;
    }
    
    void OnDestroy()
    {
        // Destroys the row objects still listed and drops the cached references.
        _destroyItemRecordList();
        m_selectItemLink = null;
        m_jobInfo = null;
        m_jobRecordLink = null;
    }

    // Awake
    protected override void Awake()
    {
        base.Awake();
        // The count stays blank until _refreshItemCount runs after the show tween.
        m_lbCount.text = string.Empty;
        m_recordList = new List<AcItemRecord>();
        m_buttonMode = EItemRecordButtonMode.Normal;
        m_isItemUsable = false;
    }
    
    // Start
    void Start()
    {
        // _loadJobInfoPrefab returns early once loaded, so the second call from _open does no
        // extra work.
        _loadJobInfoPrefab();
    }
    
    // アイテムレコードリストを破棄
    protected void _destroyItemRecordList()
    {
        // A null or empty list means no rows exist and there is nothing to destroy.
        if (LcUtility.IsNullOrEmptyList(m_recordList)) return;
        foreach (AcItemRecord record in m_recordList)
        {
            Destroy(record.gameObject);
        }
        // Clearing after destroying keeps the list from holding destroyed objects.
        m_recordList.Clear();
    }
    
    // 開く
    protected virtual void _open()
    {
        // Every open starts in Normal mode, with the trash button visible and the close label set
        // from the close key.
        _changeButtonModeNormal();

        //!< 装備アビリティ取得
        m_jobRecordLink = AcMasterDataHeroJob.GetRecord(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.JobId);

        AbilityData abilityData = SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.Ability;
        // Without ability data both fields are reset, so values from an earlier open do not carry
        // over.
        if (abilityData != null)
        {
            m_addJobRecordLink = AcMasterDataHeroJob.GetRecord(abilityData.JobId);
            m_addJobLevel = abilityData.Level;
        }
        else
        {
            m_addJobRecordLink = null;
            m_addJobLevel = 0;
        }

        _loadJobInfoPrefab();
        // m_jobInfo stays null when no prefab is assigned, so the info is set only when the panel
        // exists.
        if (m_jobInfo != null) m_jobInfo.SetInfo(m_jobRecordLink, SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Sex, false, null);

        // Rows are not built here; they are generated in OnFinishedTween once the show tween ends.
        this.WindowOpen();
    }
    
    // 閉じる
    protected virtual void _close()
    {
        // Rows are destroyed on close, so the next open rebuilds them from the current inventory.
        _destroyItemRecordList();
        m_buttonMode = EItemRecordButtonMode.Normal;
        this.WindowClose();
    }
    
    protected string _getItemCountString()
    {
        // Builds "owned/max", for example 7 owned items in a 20-slot bag gives "7/20".
        string max = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.BagSize.ToString();
        return (SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.GetItemOwnCount().ToString() + "/" + max);
    }

    // FinishedTween
    protected override void OnFinishedTween()
    {
        // Only the end of the show tween does work; the end of the close tween is ignored here.
        if (m_sequence == ESequence.Show)
        {
            _refreshItemCount();
            StartCoroutine(_coroutineGenerateItemList());
        }
    }
    
    protected void _refreshItemCount()
    {
        m_lbCount.text = _getItemCountString();
    }
    
    protected System.Collections.IEnumerator _coroutineGenerateItemList()
    {
        yield return 0;
        m_lbGold.text = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.TotalGold.ToString();

        int bagsize = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.BagSize;

        // A bag size of zero falls back to 12 rows.
        if (bagsize == 0) bagsize = 12;
        List<AcItemOwn> itemOwnList = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList;
        // Rows follow the sorted order, so row index i shows the i-th sorted item.
        itemOwnList = AcGameUtility.SortItemOwnList(itemOwnList); // ソートしておく
        AcMasterDataHeroJobRecord jobRecord = AcMasterDataHeroJob.GetRecord(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.JobId);

        // With a bag size of 12 and 5 items, rows 0–4 hold items and rows 5–11 are empty rows with
        // a null item and no bonus flag; items beyond the bag size get no row.
        for (int i = 0; i < bagsize; i++)
        {
            GameObject go = Instantiate(m_prefabContentsObject) as GameObject;
            go.transform.parent = m_grdItemRecordList.transform;
            go.transform.localScale = Vector3.one;
            AcItemRecord itemRecord = go.GetComponent<AcItemRecord>();
            // The bonus flag is true only when the slot holds an item, the job record exists and
            // GetEquipBonus returns more than 0 for that item.
            itemRecord.SetItemRecord(i < itemOwnList.Count ? itemOwnList[i] : null, i < itemOwnList.Count && jobRecord != null ? jobRecord.GetEquipBonus(itemOwnList[i].ItemRecordLink) > 0 : false, m_isItemUsable, i, SelectItem);
            m_recordList.Add(itemRecord);
        }

        StartCoroutine(_coroutineRespositionAll());
    }
    
    // すべて再配置する
    protected System.Collections.IEnumerator _coroutineRespositionAll()
    {
        yield return 0;
        m_grdItemRecordList.Reposition();
        m_draggablePanel.ResetPosition();
        
        // After the scroll reset, the clip range's x component is forced to 0 while its other
        // components are kept.
        UnityEngine.Vector4 range = m_draggablePanel.panel.clipRange;
        range.x = 0.0f;
        m_draggablePanel.panel.clipRange = range;
    }
    
    // グリッドを再配置する
    protected System.Collections.IEnumerator _coroutineRespositionGrid()
    {
        yield return 0;
        m_grdItemRecordList.Reposition();
    }
    
    // 破棄
    protected virtual void _onTrush()
    {
        // Nothing is discarded when nothing is selected.
        if (m_selectItemLink == null) return;
        SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.SubItemOwn(m_selectItemLink.UniqueId, true);
        SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.SaveItemOwnList();
        // This runs after SubItemOwn because _deleteItemRecord clears m_selectItemLink, which
        // SubItemOwn reads for the unique id.
        this._deleteItemRecord();
        this._refreshItemCount();
        // Only the grid is repositioned; the scroll position is left as it is.
        this.RepositionGrid();
    }
    
    // 使用
    protected virtual void _onUse()
    {
        // @Override
        this._refreshItemCount();
    }
    
    // アイテムレコードを削除
    protected void _deleteItemRecord()
    {
        if (m_selectItemLink == null) return;
        // Removes only the first row whose unique id matches; the selection is cleared even when
        // no row matches.
        for (int i = 0; i < m_recordList.Count; ++i)
        {
            if (m_recordList[i].GetUniqueItemId() == m_selectItemLink.UniqueId)
            {
                AcItemRecord removeRecord = m_recordList[i];
                m_recordList.RemoveAt(i);
                Destroy(removeRecord.gameObject);
                break;
            }
        }
        m_selectItemLink = null;
    }
    
    // 装備状態を更新
    protected void _updateEquip()
    {
        // Lets each row refresh its own equipped display after an equip change.
        if (LcUtility.IsNullOrEmptyList(m_recordList)) return;
        foreach (AcItemRecord record in m_recordList)
        {
            record.UpdateEquip();
        }
    }
    
    // アイテムレコードを生成
    protected void _generateItemRecord(AcItemOwn aItemOwn, int aIndex)
    {
        if (aItemOwn == null) return;
        StartCoroutine(_coroutineGenerateItemRecord(aItemOwn, aIndex));
    }
    
    /// <summary>
    /// The new row is always appended to the end of m_recordList; aIndex is only handed to the row
    /// itself.
    /// </summary>
    protected System.Collections.IEnumerator _coroutineGenerateItemRecord(AcItemOwn aItemOwn, int aIndex)
    {
        yield return 0;
        GameObject go = Instantiate(m_prefabContentsObject) as GameObject;
        AcItemRecord itemRecord = go.GetComponent<AcItemRecord>();
        AcMasterDataHeroJobRecord jobRecord = AcMasterDataHeroJob.GetRecord(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.JobId);
        itemRecord.SetItemRecord(aItemOwn, jobRecord != null ? jobRecord.GetEquipBonus(aItemOwn.ItemRecordLink) > 0 : false, m_isItemUsable, aIndex, SelectItem);
        // The new row takes the current mode so it behaves like the rows already shown.
        itemRecord.ChangeButtonMode(m_buttonMode);
        go.transform.parent = m_grdItemRecordList.transform;
        go.transform.localScale = Vector3.one;
        m_recordList.Add(itemRecord);

        StartCoroutine(_coroutineRespositionAll());
    }
    
    private string _getItemInfoLineCountCorrect(string aInfo)
    {
        // Null or empty text is returned as is.
        if (string.IsNullOrEmpty(aInfo)) return aInfo;

        string[] delim = new String[1];
        delim[0] = "\n";
        string[] sInfos = aInfo.Split(delim, StringSplitOptions.None);
        // Text with fewer than three lines is returned unchanged.
        if (sInfos.Length < 3) return aInfo;
        
        // Joins the first two lines with no separator and keeps the rest on their own lines, so
        // "A\nB\nC\nD" becomes "AB\nC\nD".
        string retString = sInfos[0] + sInfos[1];
        for (int i = 2; i < sInfos.Length; ++i) retString += "\n" + sInfos[i];
        return retString;
    }
    
    protected void _changeButtonModeNormal()
    {
        // In Normal mode the trash button shows and the close button reads the close text.
        _changeButtonMode(EItemRecordButtonMode.Normal, true, "TX_UI_CLOSE");
    }
    
    protected void _changeButtonModeTrush()
    {
        // In Trush mode the trash button hides and the close button reads the back text.
        _changeButtonMode(EItemRecordButtonMode.Trush, false, "TX_UI_BACK");
    }

    protected void _changeButtonModeChange()
    {
        _changeButtonMode(EItemRecordButtonMode.Change, false, "TX_UI_BACK");
    }
    
    private void _changeButtonMode(EItemRecordButtonMode aButtonMode, bool aIsTrushButtonActive, string aCloseButtonTextKey)
    {
        // Only rows that exist now are updated; rows created later pick up m_buttonMode themselves
        // (_coroutineGenerateItemRecord).
        foreach (AcItemRecord record in m_recordList)
        {
            record.ChangeButtonMode(aButtonMode);
        }
        m_btnTrush.gameObject.SetActive(aIsTrushButtonActive);
        m_buttonMode = aButtonMode;

        m_lbButtonTextClose.text = AcGameUtility.ConvertText(aCloseButtonTextKey);
    }
    
    protected void _loadJobInfoPrefab()
    {
        // A no-op once the component is found, or when no prefab is assigned.
        if (m_jobInfo != null) return;
        if (m_prefabJobInfo == null) return;
        // An object that is already instantiated is reused, so a later call only reparents it and
        // looks up the component again.
        if (m_goJobInfo == null)
        {
            m_goJobInfo = Instantiate(m_prefabJobInfo) as GameObject;
            if (m_goJobInfo == null) return;
        }
        LcUtility.SetTransformParent(m_goJobInfo.transform, m_goJobInfoRoot.transform);
        m_jobInfo = m_goJobInfo.GetComponent<AcTownJobInfo>();
    }

    //--------------------------------------------------------------------------
    // ボタンイベント
    //--------------------------------------------------------------------------
    public void OnButtonOpen()
    {
        // Acts as a toggle: while open it takes the close path, which in a non-Normal mode only
        // returns to Normal.
        if (IsOpen()) OnButtonClose();
        else _open();
    }
    
    public virtual void OnButtonClose()
    {
        // Outside Normal mode the close button works as "back" and only restores Normal mode.
        if (m_buttonMode == EItemRecordButtonMode.Normal)
        {
            if (IsOpen()) _close();
        }
        else _changeButtonModeNormal();
    }
    
    public virtual void OnButtonTrush()
    {
        // Only switches the mode; the actual discard happens when a row is then selected.
        _changeButtonModeTrush();
    }
}
