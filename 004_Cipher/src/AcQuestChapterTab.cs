/*
 * Drives one chapter tab button: it labels itself from its index, switches between a selected and
 * an unselected look, and reports its index through a callback when pressed. SetIndex must be
 * called before OnSelected, or there is no callback to invoke.
 */
using UnityEngine;
using System.Collections.Generic;

public class AcQuestChapterTab : MonoBehaviour {

    #region SerializeField
    [SerializeField]
    UIButton m_buttonTab;
    [SerializeField]
    UISprite m_buttonBG;
    [SerializeField]
    UILabel m_buttonLabel;
    #endregion//SerializeField

    
    System.Action<int> m_actionCallback;

    int m_index;

    public int Index{ get{ return m_index; }}

    // Use this for initialization
    void Awake () {
	
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetIndex(int aIndex, System.Action<int> aCallback)
    {
        // Indexes 1 to 7 map to TAB00 to TAB06, so 3 gives TX_QST_CHAPTER_TAB02. Any other index
        // leaves the label text as it was, but the index is still stored.
        Dictionary<int, string> dict = new Dictionary<int, string>();
        dict.Add(1, "TX_QST_CHAPTER_TAB00");
        dict.Add(2, "TX_QST_CHAPTER_TAB01");
        dict.Add(3, "TX_QST_CHAPTER_TAB02");
        dict.Add(4, "TX_QST_CHAPTER_TAB03");
        dict.Add(5, "TX_QST_CHAPTER_TAB04");
        dict.Add(6, "TX_QST_CHAPTER_TAB05");
        dict.Add(7, "TX_QST_CHAPTER_TAB06");

        if (dict.ContainsKey(aIndex))
        {
            m_buttonLabel.text = AcMasterDataText.GetText(dict[aIndex]);
        }

        m_index = aIndex;
        m_actionCallback = aCallback;
    }

    public void SetEnable(bool aEnable)
    {
        m_buttonTab.isEnabled = aEnable;
    }

    public void SetSelect(bool aSelect)
    {
        // A selected tab turns off the button component and lifts its background to depth 1 with
        // the disabled color. An unselected tab goes back to depth -1 with the default color.
        m_buttonTab.enabled = !aSelect;

        if (aSelect)
        {
            m_buttonBG.depth = 1;
            m_buttonLabel.color = m_buttonTab.disabledColor;
        }
        else
        {
            m_buttonBG.depth = -1;
            m_buttonLabel.color = m_buttonTab.defaultColor;
        }
    }

    public void OnSelected()
    {
        AcUISoundController.PlayOK();

        if (m_actionCallback != null)
        {
            m_actionCallback(m_index);
        }
    }
}
