/*
 * Asks whether to extend the bag, built on AcWindowBase. WindowOpen fills the icon, the name, the
 * capacity and the gem cost, resets Result to false, then opens the base window. The yes and no
 * handlers play a sound, set Result and close the window, so Result is true only after yes.
 */
using UnityEngine;

public class AcTownShopBagAskDialog : AcWindowBase<AcTownShopBagAskDialog>
{
	[SerializeField]
	UISprite m_spriteIcon;
	[SerializeField]
	UILabel m_labelName;
	[SerializeField]
	UILabel m_labelCapacity;
	[SerializeField]
	UILabel m_labelCost;

	bool m_isRet;

//==============================================================================
// プロパティ
//==============================================================================

	public bool Result
	{
		get{ return m_isRet; }
	}
	
	/// <summary>
	/// オープン.
	/// </summary>
	public void WindowOpen( int aBagLevel, int cost )
	{
		// A level below 1 is logged as an error and treated as 1.
		if( aBagLevel < 1 ) {
			LcLogger.Error( "BagExtend : aBagLevel is invalid value[ " + aBagLevel + " ]", 1 );
			aBagLevel = 1;
		}

		m_spriteIcon.spriteName = AcGameUtility.GetBagIconNameFromBagLevel( aBagLevel );
		
		// The name key uses the next level, e.g. aBagLevel 2 gives "TX_MP_MN_341300".
		m_labelName.text = AcGameUtility.ConvertText(
			string.Format("TX_MP_MN_341{0}00", aBagLevel + 1)
		);

		// The capacity key uses the current level in two digits, e.g. aBagLevel 2 gives
		// "HERO_BAG_ITEMS02".
		string masterKey = string.Format( "HERO_BAG_ITEMS{0:D2}", aBagLevel );
		int capa = Singleton< AcMasterDataAll >.Instance.GetValue( masterKey );

		m_labelCapacity.text = AcGameUtility.ConvertText(
			"TX_MP_MN_343000", new object[]{
				"num", capa
			}
		);

		m_labelCost.text = AcGameUtility.ConvertText(
			"TX_MP_MN_341000", new object[]{
				"gem", cost.ToString()
			}
		);
		
		m_isRet = false;

		base.WindowOpen();
	}

	/// <summary>
	/// 深度設定
	/// </summary>
	/// <param name="aDepth">A depth.</param>
	public void SetPanelDepth( int aDepth )
	{
		m_windowTweener.Panel.depth = aDepth;
	}

	/// <summary>
	/// はいボタンを押したら.
	/// </summary>
	public void OnClickYes()
	{
		AcUISoundController.PlayOK();

		m_isRet = true;

		base.WindowClose();
	}

	/// <summary>
	/// いいえボタンを押したら.
	/// </summary>
	public void OnClickNo()
	{
		AcUISoundController.PlayCancel();

		m_isRet = false;

		base.WindowClose();
	}
}
