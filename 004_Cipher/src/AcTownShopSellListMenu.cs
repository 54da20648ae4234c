/*
 * Footer of the sell list. It shows the total sell price, switches the list between the bag and
 * warehouse tabs, and keeps both item counts against capacity up to date. Sell clicks go to the
 * onClickSell delegate, while tab clicks change the AcMultiListMenu panel directly.
 */
using System.Collections;
using UnityEngine;

public class AcTownShopSellListMenu : MonoBehaviour
{
	#region SerializeField

	[SerializeField]
	private UILabel m_labelSellPrice;
	[SerializeField]
	private UIButton m_buttonSell;

	[SerializeField]
	private UIButton m_buttonBag;
	[SerializeField]
	private UIButton m_buttonWarehouse;

	[SerializeField]
	private UISprite m_spriteButtonBagBg;
	[SerializeField]
	private UISprite m_spriteButtonWarehouseBg;

	[SerializeField]
	private UILabel m_labelBag;
	[SerializeField]
	private UILabel m_labelWarehouse;

	[SerializeField]
	private UILabel m_labelBagCount;
	[SerializeField]
	private UILabel m_labelWarehouseCount;

	[SerializeField]
	private AcMultiListMenu m_listMenu;

	#endregion

	/// <summary>
	/// -1 never matches a real count, so the first Update always writes both labels.
	/// </summary>
	private int m_preBagCount = -1;
	private int m_preWarehouseCount = -1;
	public DgClick onClickSell;
	public DgClick onClickBag;
	public DgClick onClickWarehosue;

	public void OnClickSell()
	{
		if (onClickSell != null)
		{
			onClickSell();
		}
	}

	public void OnClickBag()
	{
		AcUISoundController.PlayClick();

		// The active tab's button is disabled so it can't be pressed again, and its background is
		// raised to depth 2, above the other tab's.
		m_listMenu.ChangePanel((int)AcMultiListMenu.ePanel.Bag);
		m_buttonBag.enabled = false;
		m_buttonWarehouse.enabled = true;
		m_spriteButtonBagBg.depth = 2;
		m_spriteButtonWarehouseBg.depth = 0;
	}

	public void OnClickWarehouse()
	{
		AcUISoundController.PlayClick();

		m_listMenu.ChangePanel((int)AcMultiListMenu.ePanel.Warehouse);
		m_buttonBag.enabled = true;
		m_buttonWarehouse.enabled = false;
		m_spriteButtonBagBg.depth = 0;
		m_spriteButtonWarehouseBg.depth = 2;
	}

	public void SetSellPrice(int aSellPrice)
	{
		// Selling is only possible with a nonzero total.
		m_buttonSell.enabled = (aSellPrice != 0);
		m_labelSellPrice.text = aSellPrice.ToString();
	}

	// Use this for initialization
	public IEnumerator Start()
	{
		// Waits one frame, then sets the start state: bag tab active, sell disabled, price 0.
		yield return null;
		m_buttonSell.enabled = false;
		m_buttonBag.enabled = false;
		m_labelSellPrice.text = "0";

	}

	// Update is called once per frame
	void Update()
	{
		int nowWarehouseCount = AcMapDataProxy.ItemCountInWarehouse;
		int nowBagCount = AcMapDataProxy.ItemCountInBag;

		// Count labels copy their tab label colors every frame, so they follow any color change on
		// those labels.
		m_labelBagCount.color = m_labelBag.color;
		m_labelWarehouseCount.color = m_labelWarehouse.color;

		if (nowBagCount != m_preBagCount)
		{
			int bagCapaCount = AcMapDataProxy.BagSize;
			m_labelBagCount.text = nowBagCount + "/" + bagCapaCount;
			m_preBagCount = nowBagCount;
		}

		if (nowWarehouseCount != m_preWarehouseCount)
		{
			int warehouseCapaCount = AcMapDataProxy.WarehouseSize;
			m_labelWarehouseCount.text = nowWarehouseCount + "/" + warehouseCapaCount;
			m_preWarehouseCount = nowWarehouseCount;
			// Going over capacity turns the warehouse tab red. Its normal and hover colors are
			// that color at 75% brightness, and UpdateColor applies the change at once.
			m_buttonWarehouse.disabledColor = (nowWarehouseCount > warehouseCapaCount) ? Color.red : Color.white;
			m_buttonWarehouse.defaultColor = m_buttonWarehouse.disabledColor * 0.75f;
			m_buttonWarehouse.hover = m_buttonWarehouse.defaultColor;
			m_buttonWarehouse.UpdateColor(m_buttonWarehouse.enabled, false);
		}
	}

	public delegate void DgClick();
}
