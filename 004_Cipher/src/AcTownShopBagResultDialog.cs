/*
 * Shows the result of a bag extension on AcWindowBase. Each open method activates exactly one of
 * the success, failed or limit roots before opening the window, and OnClickNo closes it.
 */
using UnityEngine;

public class AcTownShopBagResultDialog : AcWindowBase<AcTownShopBagResultDialog>
{
	[SerializeField]
	UISprite m_spritePreIcon;
	[SerializeField]
	UISprite m_spriteNewIcon;

	[SerializeField]
	GameObject m_goSuccessRoot;
	[SerializeField]
	GameObject m_goFailedRoot;
	[SerializeField]
	GameObject m_goLimitRoot;

	/// <summary>
	/// オープン.
	/// </summary>
	public void SuccessOpen( int aBagLevel )
	{
		m_goSuccessRoot.SetActive( true );
		m_goFailedRoot.SetActive( false );
		m_goLimitRoot.SetActive( false );

		// The previous icon uses one level lower, floored at 1, e.g. level 3 shows icons for 2 and
		// 3, while level 1 shows level 1 twice.
		m_spritePreIcon.spriteName = AcGameUtility.GetBagIconNameFromBagLevel( Mathf.Max( 1, aBagLevel - 1 ) );
		m_spriteNewIcon.spriteName = AcGameUtility.GetBagIconNameFromBagLevel( aBagLevel );

		base.WindowOpen();
	}

	public void FailedOpen()
	{
		m_goSuccessRoot.SetActive( false );
		m_goFailedRoot.SetActive( true );
		m_goLimitRoot.SetActive( false );
		
		base.WindowOpen();
	}

	public void LimitOpen()
	{
		m_goSuccessRoot.SetActive( false );
		m_goFailedRoot.SetActive( false );
		m_goLimitRoot.SetActive( true );
		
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
	/// いいえボタンを押したら.
	/// </summary>
	public void OnClickNo()
	{
		AcUISoundController.PlayCancel();

		base.WindowClose();
	}
}
