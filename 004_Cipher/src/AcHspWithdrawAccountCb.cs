/*
 * Withdraw callback that forwards the result and stored callback to
 * AcHspManager.OnResultWithdrawAccount.
 */
using System;

public class AcHspWithdrawAccountCb : HSPCore.HSPWithdrawAccountCB
{
	public Action<EHspMappingResult> callback;

	public void OnAccountWithdraw(HSPResult result)
	{
		AcHspManager.OnResultWithdrawAccount(result, this.callback);
	}
}
