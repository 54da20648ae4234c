/// <summary>
/// Logout callback that logs the result and passes it to AcHspManager.ExitLogout.
/// </summary>
public class AcHspLogoutCb : HSPCore.HSPLogoutCB
{
	public void OnLogout(HSPResult result)
	{
		LcLogger.Debug("##### AcHspLogoutCb.OnLogout() start result:" + result.ToString());
		AcHspManager.ExitLogout(result);
	}
}
