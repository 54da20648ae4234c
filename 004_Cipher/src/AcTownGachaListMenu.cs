/*
 * Gacha list window that opens the base web-view window on a URL resolved from the
 * TX_URL_GACHA_LIST key.
 */
using Protocol;

public class AcTownGachaListMenu : AcWebViewWindowBase<AcTownGachaListMenu>
{
    #region WindowBase implementation

    public override void WindowOpen()
	{
		var url	= AcGameUtility.ConvertURL("TX_URL_GACHA_LIST");
		
		base.WindowOpen(url);
	}
	
	#endregion

	protected override void Awake()
	{
		base.Awake();
	}
}
