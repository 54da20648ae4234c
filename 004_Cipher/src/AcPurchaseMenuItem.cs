/*
 * Fills one shop row with localized name, info, price and button text, and reports clicks back to
 * whoever set it up. SetInfo or SetLegalInfo must run first, because they store the index and the
 * callback that OnClickButton later invokes with this item. The receiver can then read Index,
 * Name, Value and the product ids from the item it is handed. Only the name label is required;
 * every other label and sprite is optional and is skipped when unassigned.
 */
using UnityEngine;

public class AcPurchaseMenuItem : MonoBehaviour
{
    /// <summary>
    /// Receives the clicked item itself rather than its index, so one handler can serve every row
    /// and read whatever it needs from the item.
    /// </summary>
    public delegate void DgCallback(AcPurchaseMenuItem aItem);

    #region SerializeField
    [SerializeField]
    int m_index;
    [SerializeField]
    UILabel m_labelName;
    [SerializeField]
    UILabel m_labelInfo;
    [SerializeField]
    UILabel m_labelValue;
    [SerializeField]
    UILabel m_labelCurrency;
    [SerializeField]
    UILabel m_labelBuy;
    [SerializeField]
    UISprite m_spriteIcon;
    [SerializeField]
    UISprite m_spriteGem;
    #endregion//SerializeField

    DgCallback m_callbackClick;

    public int Index { get { return m_index; } }

    public string Name
    {
        get
	    {
            // Returns the fixed text "broken" instead of throwing when the label is not assigned
            // in the inspector; Value does the same for the value label.
            return m_labelName != null ? m_labelName.text : "broken";
	    }
    }

	public string Value
	{
		get
		{
            return m_labelValue != null ? m_labelValue.text : "broken";
		}
	}

    public string ProductIdAndroid { get; set; }
    public string ProductIdIOS { get; set; }
    public string ProductIdWebPlayer { get; set; }
    public string ItemId { get; set; }

    public void SetInfo(int aIndex,
                        string aNameKey, string aInfoKey,
                        uint aCount, uint aFreeCount,
                        string aValue, string aSpriteName, bool aIsGem,
                        string aProductIdAndroid, string aProductIdIOS, string aProductIdWebPlayer,
                        string aItemId, DgCallback aCallback)
    {
        m_index = aIndex;

        // Text keys are filled from name/value pairs: total is count plus free count, art is the
        // count and free is the free count. For example, 100 and 20 give total "120", art "100"
        // and free "20".
        m_labelName.text = AcGameUtility.ConvertText(aNameKey, new object[]{"total", (aCount + aFreeCount).ToString()
                                                                            ,"art", aCount.ToString(), "free", aFreeCount.ToString()});

        if(m_labelInfo != null)
        {
            m_labelInfo.text = AcGameUtility.ConvertText(aInfoKey, new object[]{"total", (aCount + aFreeCount).ToString()
                                                                                , "art", aCount.ToString(), "free", aFreeCount.ToString()});
        }

        if (m_labelValue != null)
        {
		    // The gem flag picks the cost wording here and the button wording below, and it also
		    // shows or hides the gem sprite.
		    if (aIsGem)
            {
                m_labelValue.text = AcGameUtility.ConvertText("TX_SHOP_COST_GEM", new object[]{"value", aValue.ToString()});
            }
            else
            {
                m_labelValue.text = AcGameUtility.ConvertText("TX_SHOP_COST_MONEY", new object[]{"value", aValue.ToString()});
            }
        }

        if(m_labelBuy != null)
        {
            if (aIsGem)
            {
                m_labelBuy.text = AcGameUtility.ConvertText("TX_SHOP_CHANGE_BUTTON");
            }
            else
            {
                m_labelBuy.text = AcGameUtility.ConvertText("TX_SHOP_BUY_BUTTON");
            }
        }

        if(m_spriteIcon != null)
        {
            m_spriteIcon.spriteName = aSpriteName;
        }

        if(m_spriteGem != null)
        {
            m_spriteGem.enabled = aIsGem;
        }

        m_callbackClick = aCallback;
    }

    public void SetLegalInfo(int aIndex, string aNameKey, DgCallback aCallback)
    {
        m_index = aIndex;
        // Only the name label and the callback are touched here; the info, value and buy labels
        // keep whatever text they already hold.
        m_labelName.text = AcGameUtility.ConvertText(aNameKey);

        m_callbackClick = aCallback;
    }

	// Use this for initialization
	void Start ()
    {

	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void OnClickButton()
    {
        if (m_callbackClick != null)
        {
            m_callbackClick(this);
        }
    }
}
