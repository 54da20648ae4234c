/*
 * Handles the HSP reply to a guest member number change. On success it logs and opens a yes-only
 * dialog. When that dialog is answered, it turns off mouse and touch input on every UICamera and
 * changes to the Login scene. On failure it only logs, and in both cases the result is disposed at
 * the end.
 */
using UnityEngine;

public class AcHspInputMovingCodeCb : HSPCore.HSPRequestChangeGuestMemberNoCB
{
    static private System.Action<bool> ath;

    public AcHspInputMovingCodeCb()
    {
    }

    public void OnChangeGuestMemberNo(HSPResult result)
    {
        if(result.IsSuccess())
        {
            LcLogger.Debug("##### AcHspInputMovingCodeCb.OnChangeGuestMemberNo() success");
            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(AcGameUtility.ConvertText("TX_HSP_MOVING_CODE_TITLE"), AcGameUtility.ConvertText("TX_HSP_MOVING_CODE_SUCCESS"),
                (isYes => {
                    // 切り替え前にUICameraを無効にする
                    foreach (UICamera i in UICamera.list)
                    {
                        if (i.useMouse)
                        {
                            i.useMouse = false;
                        }
                        if (i.useTouch)
                        {
                            i.useTouch = false;
                        }
                    }
                    Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Login");
                }), 
                null, 
                true);
            // Runs after OpenYesOnly, so it relabels the dialog that was just opened; the second
            // label is empty because only one button is used.
            Singleton<AcYesNoWindow>.Instance.SetButtonText(AcGameUtility.ConvertText("TX_UI_YES"), "");
        }
        else
        {
            LcLogger.Debug("##### AcHspInputMovingCodeCb.OnChangeGuestMemberNo() failed");
        }
        result.Dispose();
    }
}
