/*
 * Controls the dungeon option button: SetIsEnable turns its collider on or off, Start hides the
 * button in tutorial dungeons once the game controller is ready, and OnButtonOption opens the
 * option window only when no blocking condition holds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AcDgGuiOptionButton : Singleton<AcDgGuiOptionButton>{
    /* ****************************
     * static public
     * ***************************/
    public static void SetIsEnable( bool aIsEnable ) {
        if (Singleton<AcDgGuiOptionButton>.IsValid == false) {
            return;
        }
        // Turning the collider off stops clicks on the button while leaving it visible.
        Singleton<AcDgGuiOptionButton>.Instance.m_collider.enabled = aIsEnable;
    }

    /* ****************************
     * private
     * ***************************/

    /// <summary>コライダー</summary>
    [SerializeField]
    private Collider m_collider = null;

    /// <summary>背景</summary>
    [SerializeField]
    private UISprite m_spBg = null;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public AcDgGuiOptionButton() {
    }

    /// <summary>
    /// 初期化処理
    /// </summary>
    void Start () {
        StartCoroutine(_crtnCheckIsTutorial());
    }

    /// <summary>
    /// チュートリアル中は動作させないように
    /// </summary>
    /// <returns></returns>
    IEnumerator _crtnCheckIsTutorial() {
        // Waits one frame, then keeps waiting each frame until the game controller reports ready
        // before checking for a tutorial.
        yield return 0;
        while (AcDgGameController.Instance.IsReady() == false) {
            yield return 0;
        }

        if (AcDgInfoManager.IsTutorialDungeon()) {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// コールバック：オプションボタン
    /// </summary>
    public void OnButtonOption()
    {
        // 二度押し回避処理
        if (!AcDgUtility.IsGuiButtonClickable())
        {
            return;
        }


        // チュートリアルの時には押せないように
        if (Singleton<AcDgGuiSkillConfirmWindow>.Instance.IsOpen() || AcDgSkill.IsSkillRunning() || AcDgInfoManager.IsTutorialDungeon() == true)
        {
            return;
        }

        Singleton<AcDgGuiOptionNew>.Instance.WindowOpen();
       
    }
}
