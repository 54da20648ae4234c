/// <summary>
/// Terms alert callback that forwards the agree flag to AcHspManager.OnResultFirstTermsHsp.
/// </summary>
public class AcHspTermsCb : HSPUtil.HSPAlertViewWithToastTermsCB
{
	public void onCheckResult(bool resultStatus)
	{
		AcHspManager.OnResultFirstTermsHsp(resultStatus);
	}
}
