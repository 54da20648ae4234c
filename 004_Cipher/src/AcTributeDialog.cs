/*
 * Confirmation window for handing an item to an NPC. SetTributeData looks up the item and shows
 * its icon, its name, and how many the player holds against how many are required; OK is enabled
 * only when enough are held. WindowOpen stores a callback that receives true for OK or false for
 * cancel once the base window's closing tween finishes. All content renderers except the frame are
 * hidden while the window tweens and shown when opening completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AcTributeDialog : AcWindowBase<AcTributeDialog>
{
	[SerializeField]
	private UILabel m_labelMessage;

	[SerializeField]
	private UILabel m_labelName;

	[SerializeField]
	private UILabel m_labelCount;

	[SerializeField]
	private UISprite m_spriteWindowFrame;

	[SerializeField]
	private UISprite m_spriteItem;

	[SerializeField]
	private UIButton m_buttonOk;

	[SerializeField]
	private UIButton m_buttonCancel;

	private Renderer[] m_contentsRenderer;

	private MasterDataSequence.LcDataNpcTribute m_tributeData;

	/// <summary>
	/// Called with m_tributeResult once the close tween ends.
	/// </summary>
	private System.Action<bool> m_callbackResult;

	private bool m_tributeResult;

	public void SetTributeData(MasterDataSequence.LcDataNpcTribute aData)
	{
		if (aData != null)
		{
			m_tributeData = aData;
			// The coroutine is started by name. Null data is ignored, and the previous data and
			// display stay.
			StartCoroutine("UpdateInfo");
		}
	}

	public void WindowOpen(System.Action<bool> aCallback)
	{
		m_callbackResult = aCallback;
		// The result resets to false, so a close without OK reports false.
		m_tributeResult = false;
		EnableContents(false);
		base.WindowOpen();
	}

	public override void WindowClose()
	{
		// Only a shown window closes, so a second press while it is closing does nothing.
		if (m_sequence == ESequence.Show)
		{
			EnableContents(false);
			m_labelMessage.text = string.Empty;
			base.WindowClose();
		}
	}

	protected override void OnFinishedTween()
	{
		// Finishing the open tween reveals the contents. Finishing any other tween reports the
		// result, if a callback was given.
		if (m_sequence == ESequence.Show)
		{
			EnableContents(true);
		}
		else if (m_callbackResult != null)
		{
			m_callbackResult(m_tributeResult);
		}
	}

	protected override void Awake()
	{
		// Renderers are collected before the base Awake runs.
		m_contentsRenderer = m_contentsObject.GetComponentsInChildren<Renderer>();
		base.Awake();
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	private IEnumerator UpdateInfo()
	{
		if (m_tributeData == null)
		{
			yield break;
		}
		AcMasterDataItemRecord itemRecord = AcMasterDataItem.GetRecord(m_tributeData.ItemId);
		if (itemRecord == null)
		{
			yield break;
		}
		m_spriteItem.spriteName = "ui_" + itemRecord.PrefabName;
		m_labelMessage.text = "のうひんしますか？";
		m_labelName.text = AcGameUtility.ConvertText(itemRecord.NameKey);
		// Both buttons stay disabled until the count is ready a frame later.
		m_buttonOk.isEnabled = false;
		m_buttonCancel.isEnabled = false;
		yield return 0;
		List<AcItemOwn> itemsInBag = GetItemsFromBag(m_tributeData.ItemId);
		List<AcItemOwn> itemsInWarehouse = GetItemsFromWarehouse(m_tributeData.ItemId);
		// Counts matching entries in the bag and the warehouse, one per entry. With 2 in the bag,
		// 1 in the warehouse and a required count of 3, the label reads 3/3 and OK is enabled.
		int possessionCount = itemsInBag.Count + itemsInWarehouse.Count;
		m_labelCount.text = $"{possessionCount}/{m_tributeData.Count}";
		m_buttonOk.isEnabled = (possessionCount >= m_tributeData.Count);
		m_buttonCancel.isEnabled = true;
	}

	private List<AcItemOwn> GetItemsFromBag(uint aItemId)
	{
		List<AcItemOwn> list = new List<AcItemOwn>();
		foreach (AcItemOwn itemOwn in SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.ItemOwnList)
		{
			if (itemOwn.ItemId != aItemId)
			{
				continue;
			}
			list.Add(itemOwn);
		}
		return list;
	}

	private List<AcItemOwn> GetItemsFromWarehouse(uint aItemId)
	{
		List<AcItemOwn> list = new List<AcItemOwn>();
		foreach (AcItemOwn itemWarehouse in SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList)
		{
			if (itemWarehouse.ItemId != aItemId)
			{
				continue;
			}
			list.Add(itemWarehouse);
		}
		return list;
	}

	private void EnableContents(bool aEnable)
	{
		Renderer[] contentsRenderer = m_contentsRenderer;
		foreach (Renderer renderer in contentsRenderer)
		{
			// The frame renderer is never switched, so the window outline stays visible during
			// tweens.
			if (!(renderer.gameObject == m_spriteWindowFrame.gameObject))
			{
				renderer.enabled = aEnable;
			}
		}
	}

	private void PressedCancelButton()
	{
		m_tributeResult = false;
		WindowClose();
	}

	private void PressedOkButton()
	{
		// The buttons are disabled at once so a second press cannot change the result during the
		// close.
		m_buttonOk.isEnabled = false;
		m_buttonCancel.isEnabled = false;
		m_tributeResult = true;
		WindowClose();
	}
}
