/*
 * Shows or hides two scroll indicator objects depending on whether this object has at least
 * m_dispCount children. Awake hides both indicators and caches the transform. OnEnable then sets
 * them from the current child count. Update polls the count every frame but calls SetActive only
 * when the result flips, and OnDisable hides them again. m_isDisp holds the shown state across
 * these callbacks.
 */
using UnityEngine;


// ウィジット表示・非表示
public class AcListScrollIcon : MonoBehaviour
{
    // ****************************************************************
    // Awake
    // ****************************************************************
    private void
    Awake()
    {
        this.m_isDisp = false;

        if (null != this.m_goScrollUp) {
            this.m_goScrollUp.SetActive(false);
        }
        if (null != this.m_goScrollDown) {
            this.m_goScrollDown.SetActive(false);
        }

        // Awake runs before OnEnable, so this cache is set by the time OnEnable and Update read
        // childCount through it.
        this.m_myTrans = this.transform;
    }


    // ****************************************************************
    // OnEnable
    // ****************************************************************
    private void
    OnEnable()
    {
        // m_isDisp is only raised here, never lowered. It is already false on entry because Awake
        // and OnDisable both clear it, so too few children leaves the icons hidden.
        if (this.m_dispCount <= this.m_myTrans.childCount) {
            this.m_isDisp = true;
        }
        if (null != this.m_goScrollUp) {
            this.m_goScrollUp.SetActive(m_isDisp);
        }
        if (null != this.m_goScrollDown) {
            this.m_goScrollDown.SetActive(m_isDisp);
        }
    }


    // ****************************************************************
    // OnDisable
    // ****************************************************************
    void
    OnDisable()
    {
        // Clearing the flag makes the next OnEnable start from hidden.
        this.m_isDisp = false;

        if (null != this.m_goScrollUp) {
            this.m_goScrollUp.SetActive(false);
        }
        if (null != this.m_goScrollDown) {
            this.m_goScrollDown.SetActive(false);
        }
    }


    // ****************************************************************
    // Update
    // ****************************************************************
    private void
    Update()
    {
        // Keeping the previous state lets the icons be touched only on a transition.
        bool isOldDisp = this.m_isDisp;

        // 表示有無の判別
        if (this.m_dispCount <= this.m_myTrans.childCount) {
            // With m_dispCount 4, a list growing from 3 to 4 children turns this true, and the XOR
            // below then shows both icons once.
            this.m_isDisp = true;
        } else {
            this.m_isDisp = false;
        }

        // 表示状態が変わっていたら、表示を更新する
        if (isOldDisp ^ this.m_isDisp) {
            if (null != this.m_goScrollUp) {
                this.m_goScrollUp.SetActive(m_isDisp);
            }
            if (null != this.m_goScrollDown) {
                this.m_goScrollDown.SetActive(m_isDisp);
            }
        }
    }


    // -------------------------------
    [SerializeField]
    private int m_dispCount = 4;      // この数以上あれば表示する
    [SerializeField]
    private GameObject m_goScrollUp;
    [SerializeField]
    private GameObject m_goScrollDown;
    private bool m_isDisp;            // 現在の表示状態を保存(Enabled/Disabledの判定用)
    private Transform m_myTrans;      // トランスフォームのキャッシュ
}
