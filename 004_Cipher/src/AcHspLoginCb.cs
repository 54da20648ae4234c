/// <summary>
/// Login callback that passes the result and playable flag to AcHspManager.ExitLogin.
/// </summary>
public class AcHspLoginCb : HSPCore.HSPLoginCB
{
	public void OnLogin(HSPResult result, bool isPlayable)
	{
		AcHspManager.ExitLogin(result, isPlayable);
	}
}
