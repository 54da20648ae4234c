/*
 * Opens the web view at the URL AcGameUtility.ConvertURL builds from the TX_URL_INFORMATION key.
 */
using UnityEngine;

public class AcTownInformationMenu : AcWebViewWindowBase<AcTownInformationMenu> 
{
	public override void WindowOpen()
	{
		string url = AcGameUtility.ConvertURL("TX_URL_INFORMATION");

		base.WindowOpen(url);
	}

	protected override void Awake()
	{
		base.Awake();
	}

	protected override void Update()
	{
		base.Update();
	}
}
