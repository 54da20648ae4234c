/*
 * Yes/no dialog built on AcWindowBase, with its buttons bound by method name in Start. Opening
 * stores the button texts but keeps the labels blank until the open tween finishes; closing blanks
 * them again. When the close tween finishes, the dialog sends ChoiceYes or ChoiceNo, or an empty
 * event name if it was closed without a button.
 */
using UnityEngine;

public class AcYesNoDialog : AcWindowBase<AcYesNoDialog>
{
    //	インスペクタからアタッチしたオブジェクト
    [SerializeField]
    private UIButton m_buttonYes;
    [SerializeField]
    private UIButton m_buttonNo;

    [SerializeField]
    private UIWidget[] m_widgetList;

    //	変数宣言
    private string m_callbackMethod;
    private string m_textYes;
    private string m_textNo;

    //===========================================================
    //=	プライベート
    //===========================================================
    protected override void Awake()
    {
        base.Awake();
    }

    void Start()
    {
        EventDelegate tempDelegateYes = new EventDelegate();
        tempDelegateYes.target = this;
        // EventDelegate finds the target method by this name, so renaming OnClickYes or OnClickNo
        // breaks the binding without a compile error.
        tempDelegateYes.methodName = "OnClickYes";
        m_buttonYes.onClick.Add(tempDelegateYes);
        EventDelegate tempDelegateNo = new EventDelegate();
        tempDelegateNo.target = this;
        tempDelegateNo.methodName = "OnClickNo";
        m_buttonNo.onClick.Add(tempDelegateNo);
    }

    // Update is called once per frame
    void Update()
    {
    }

    // ダイアログを開く
    //-----------------------------------------------------------
    public void WindowOpen(string aTextYes, string aTextNo)
    {
        //	閉じ状態でない場合は処理を戻す
        if (m_sequence != ESequence.Hide)
        {
            // Ignored unless fully hidden, so a second open during an animation has no effect.
            return;
        }

        // 変数作成
        m_callbackMethod = string.Empty;
        // Because m_callbackMethod was reset just above, a close that no button triggered sends an
        // empty event name.
        m_textYes = aTextYes;
        m_textNo = aTextNo;

        // ボタン割り当て
        SetButtonText(m_buttonYes, string.Empty);
        SetButtonText(m_buttonNo, string.Empty);

        base.WindowOpen();
    }

    // ダイアログを閉じる
    //-----------------------------------------------------------
    public override void WindowClose()
    {
        //	開け状態でない場合は処理を戻す
        if (m_sequence != ESequence.Show)
        {
            return;
        }

        // ボタン割り当て
        SetButtonText(m_buttonYes, string.Empty);
        SetButtonText(m_buttonNo, string.Empty);

        base.WindowClose();
    }

    //	ボタンにテキストを設定
    //-----------------------------------------------------------
    private void SetButtonText(UIButton aButton, string aText)
    {
        // GetComponentInChildren without arguments looks only at active objects, so a label on an
        // inactive child is not found and nothing is set.
        UILabel label = aButton.gameObject.GetComponentInChildren<UILabel>();
        if (label != null)
        {
            label.text = aText;
        }
    }

    // はいボタン
    //-----------------------------------------------------------
    private void OnClickYes()
    {
        // Recorded before closing, because the event is sent only after the close tween ends.
        m_callbackMethod = "ChoiceYes";
        AcUISoundController.PlayOK();
        WindowClose();
    }

    // いいえボタン
    //-----------------------------------------------------------
    private void OnClickNo()
    {
        m_callbackMethod = "ChoiceNo";
        AcUISoundController.PlayCancel();
        WindowClose();
    }

    //	Tween再生完了
    //-----------------------------------------------------------
    protected override void OnFinishedTween()
    {
        // m_sequence tells which tween ended: Show means the open finished, so the stored texts
        // appear now.
        if (m_sequence == ESequence.Show)
        {
            // ボタン割り当て
            SetButtonText(m_buttonYes, m_textYes);
            SetButtonText(m_buttonNo, m_textNo);
        }
        else
        {
            // 選択結果をイベントで通知する
            SendEvent(m_callbackMethod);
        }
    }

    //	ボタンのテキストを設定
    //-----------------------------------------------------------
    public void SetButtonText(string aTextYes, string aTextNo)
    {
        // Also updates the stored copies, so when the open tween completes it shows these texts
        // rather than the ones given to WindowOpen.
        m_textYes = aTextYes;
        m_textNo = aTextNo;
        SetButtonText(m_buttonYes, m_textYes);
        SetButtonText(m_buttonNo, m_textNo);
    }

    //	ウィジェットリストを取得
    //-----------------------------------------------------------
    public UIWidget[] GetWidgetList()
    {
        // Returns the inspector array itself, so a caller's changes to it affect this dialog.
        return m_widgetList;
    }
}
