/*
 * Confirmation dialog for a blacksmith combine. The caller fills the material list with rows, sets
 * the gem cost and favorite state, and then opens it. Opening fades the panel in and opens the
 * nested material list with this object as its event receiver. Yes or No records the answer in
 * m_result, fades out and closes the list; ListMenuClose passes that stored answer to
 * SelectCallback, so the answer must be recorded before it runs. The favorite button only plays a
 * sound and runs FavoriteCallback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcTownBlacksmithCombineAskDialog : MonoBehaviour
{
    [SerializeField]
    private UIButton m_buttonYes;
    [SerializeField]
    private UISprite m_bgCombineAction;
    [SerializeField]
    private UILabel m_labelCombineAction;
    [SerializeField]
    private UIButton m_buttonFavorite;
    [SerializeField]
    private UILabel m_labelFavoriteAction;
    [SerializeField]
    private AcListMenu m_materialList;

    [SerializeField]
    private GameObject m_prefabListItem;

    [SerializeField]
    private Transform m_transItemInfoRoot;

    private System.Action<bool> m_selectCallback;
    private System.Action m_favoriteCallback;
    private UIPanel m_panel;
    private List<AcTownBlacksmithListItem> m_itemList = new List<AcTownBlacksmithListItem>();
    private uint[] m_skill;
    private bool m_isFavorite;
    private bool m_result;

    public AcListMenu MaterialList
    {
        get
        {
            return m_materialList;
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

	public System.Action FavoriteCallback
	{
		get
		{
			return m_favoriteCallback;
		}
		set
		{
			m_favoriteCallback = value;
		}
	}

    /// <summary>
    /// Reads and writes the Yes button component's enabled flag, which is what allows the combine
    /// to be confirmed.
    /// </summary>
    public bool CanCreate
	{
		get
		{
			return m_buttonYes.enabled;
		}
		set
		{
            m_buttonYes.enabled = value;
		}
	}

	public bool IsFavorite
	{
		get
		{
			return m_isFavorite;
		}
		set
		{
			m_isFavorite = value;
			// Setting this also picks one of two text keys for the favorite button's label; it
			// does not enable or disable the button itself.
			m_labelFavoriteAction.text = AcGameUtility.ConvertText(m_isFavorite ? "TX_MP_MN_211610" : "TX_MP_MN_211510");      // お気に入りから削除
		}
	}

    public Transform ItemInfoRoot
    {
        get
        {
            return m_transItemInfoRoot;
        }
    }

    public List<AcTownBlacksmithListItem> ItemList
    {
        get
        {
            return m_itemList;
        }
    }
	
	/// <summary>
	/// Write-only; SetNeedGem decides how the cost changes the combine button.
	/// </summary>
	public int NeedGem
	{
		set
		{
			SetNeedGem(value);
		}
	}
	
    /// <summary>
    /// Gives each panel a consecutive depth in the order GetComponentsInChildren returns them,
    /// starting with this object's own panel. For example, aDepth 10 with three panels yields 10,
    /// 11 and 12, so nested panels stack above the dialog.
    /// </summary>
    public void SetPanelDepth(int aDepth)
    {
        UIPanel[] panels = GetComponentsInChildren<UIPanel>();
        int i = 0;
        foreach (var p in panels)
        {
            p.depth = aDepth + i;
            i++;
        }
    }

    /// <summary>
    /// Instantiates one row, fills it with the material's record, level, owned and needed counts
    /// and flags, and registers it both in the list menu and in ItemList. If the prefab yields no
    /// instance or no list item component, the material is skipped without notice.
    /// </summary>
    public void AddMaterialItem(AcMasterDataItemRecord aRecord, int aLevel,
        int aKeepCount, int aNeedCount, bool aIsFavorite, bool aIsSweep,
        System.Action<AcTownBlacksmithListItem> aJumpCallback,
        System.Action<AcTownBlacksmithListItem> aChangeCallback)
    {
        var item = CreateListItem();
        if (item != null)
		{
			item.SetAskItem(aRecord, aLevel,
					   aKeepCount, aNeedCount,
					   aIsFavorite, aIsSweep,
					   aJumpCallback, aChangeCallback);
            m_materialList.AddItemObject(item.gameObject);
            m_itemList.Add(item);
        }
    }

    public void EnableFavoriteButton()
    {
        m_buttonFavorite.enabled = true;
    }

    public void DisableFavoriteButton()
    {
        m_buttonFavorite.enabled = false;
    }

    /// <summary>
    /// Fading and list opening start together. The event receiver is set again on each open because
    /// WindowClose clears it.
    /// </summary>
    public void WindowOpen()
    {
        StartCoroutine(FadeIn());

        m_materialList.WindowOpen();
        m_materialList.EventReceiver = gameObject;
    }

    /// <summary>
    /// Unlike Yes and No, this leaves m_result unchanged.
    /// </summary>
    public void WindowClose()
    {
        StartCoroutine(FadeOut());

        m_materialList.EventReceiver = null;
        m_materialList.WindowClose();
    }

    public bool IsOpen()
    {
        return m_materialList.IsOpen();
    }

    public bool IsOpenComplete()
    {
        return m_materialList.IsOpenComplete();
    }

    /// <summary>
    /// Starts fully transparent so that FadeIn always begins from zero.
    /// </summary>
    void Awake()
    {
        m_panel = gameObject.GetComponent<UIPanel>();
        m_panel.alpha = 0.0f;
    }

    // Use this for initialization
    void Start()
    {
        // NGUI event delegates bind by method name, so renaming OnClickYes or OnClickFavorite
        // breaks the buttons without a compile error.
        EventDelegate onClickYes = new EventDelegate();
        onClickYes.target = this;
        onClickYes.methodName = "OnClickYes";
        m_buttonYes.onClick.Add(onClickYes);

        EventDelegate onClickFavorite = new EventDelegate();
        onClickFavorite.target = this;
        onClickFavorite.methodName = "OnClickFavorite";
        m_buttonFavorite.onClick.Add(onClickFavorite);

        m_materialList.EventReceiver = gameObject;
    }

    /// <summary>
    /// Records true for SelectCallback and closes the list; no open-complete check is made here.
    /// </summary>
    void OnClickYes()
    {
        AcUISoundController.PlayOK();
        StartCoroutine(FadeOut());

        m_result = true;
        m_materialList.WindowClose();
    }

    /// <summary>
    /// Ignored until the material list has finished opening, so a No press during the opening
    /// animation does nothing.
    /// </summary>
    public void OnClickNo()
    {
        if(m_materialList.IsOpenComplete() == false)
        {
            return ;
        }

        StartCoroutine(FadeOut());

        m_result = false;
        m_materialList.WindowClose();
    }

    void OnClickFavorite()
    {
        AcUISoundController.PlayOK();

        if (m_favoriteCallback != null)
        {
            m_favoriteCallback();
        }
    }

    /// <summary>
    /// Waits one frame, then raises alpha by 4 per second, so a fade from 0 takes about a quarter
    /// of a second.
    /// </summary>
    System.Collections.IEnumerator FadeIn()
    {
        float alpha = m_panel.alpha;

		yield return null;
		
        while (alpha < 1.0f)
        {
            yield return 0;
            alpha += Time.deltaTime * 4.0f;
            m_panel.alpha = Mathf.Clamp01(alpha);
        }
    }

    /// <summary>
    /// Lowers alpha at the same rate with no initial wait. It neither closes nor destroys anything,
    /// so callers close the list themselves.
    /// </summary>
    System.Collections.IEnumerator FadeOut()
    {
        float alpha = m_panel.alpha;
        while (alpha > 0.0f)
        {
            yield return 0;
            alpha -= Time.deltaTime * 4.0f;
            m_panel.alpha = Mathf.Clamp01(alpha);
        }
    }

    /// <summary>
    /// Passes on the answer recorded by OnClickYes or OnClickNo; if neither has run, m_result is
    /// still false.
    /// </summary>
    private void ListMenuClose()
    {
        if (m_selectCallback != null)
        {
            m_selectCallback(m_result);
        }
    }

    private AcTownBlacksmithListItem CreateListItem()
    {
        GameObject obj = Instantiate(m_prefabListItem) as GameObject;
        if (obj == null)
        {
            return null;
        }
        var item = obj.GetComponent<AcTownBlacksmithListItem>();
        return item;
    }
	
	/// <summary>
	/// A zero or negative cost shows the plain combine button. A positive cost switches sprites and
	/// puts the number in place of "#gem" in the text, so 30 makes the label read with 30 where
	/// #gem was.
	/// </summary>
	private void SetNeedGem(int aGem)
	{
		if (aGem <= 0)
		{
			m_bgCombineAction.spriteName = "ui_button00_00";		// 白ボタン
			m_labelCombineAction.text = AcGameUtility.ConvertText("TX_MP_MN_211400");      // 合成する
		}
		else
		{
			m_bgCombineAction.spriteName = "ui_button00_01";		// 赤ボタン
			m_labelCombineAction.text = AcGameUtility.ConvertText("TX_MP_MN_211450").Replace("#gem", aGem.ToString());      // ジェムで合成する
		}
	}
}
