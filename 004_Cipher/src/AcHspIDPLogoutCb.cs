/*
 * Logout callback that logs the result and passes it, with its stored callback, to
 * AcHspManager.OnResultWithdrawAccount.
 */
using System;

public class AcHspIDPLogoutCb : HSPCore.HSPLogoutCB
{
	public Action<EHspMappingResult> callback;

	public void OnLogout(HSPResult result)
	{
		LcLogger.Debug("##### AcHspIDPLogoutCb.OnLogout() start result:" + result.ToString());
		AcHspManager.OnResultWithdrawAccount(result, this.callback);
	}
}
