/*
 * Turns touch and mouse-wheel input into tap, drag and pinch messages sent to a target object.
 * Each frame, Update either starts a gesture or advances the running one. A gesture starts when
 * the first touch lands on this object's BoxCollider as seen by the UI camera. While it runs,
 * m_touchInfo holds the last sample and m_isPinch marks two-finger mode. Lifting all fingers ends
 * the gesture and reports a tap only if it was short. The scroll wheel is checked separately every
 * frame and forwarded as a pinch.
 */
using UnityEngine;


public class AcInputManager : MonoBehaviour
{
    // DataMenber.

    [SerializeField]
    private GameObject m_target;
    private BoxCollider m_collider;
    private LcTouchInfo m_touchInfo;
    /// <summary>
    /// Time.time at which the current gesture began; compared with m_tapTime on release.
    /// </summary>
    private float m_startTime;

    [SerializeField]
    private float m_tapTime = 0.3f;

    // MonoBehaviour.

    private void Start()
    {
        m_collider = gameObject.GetComponent<BoxCollider>();
    }

    private void Update()
    {
        var tCount = GetTouchCount();

        // タッチ処理.
        if (m_touchInfo == null)
        {
            if (tCount > 0)
            {
                var tInfo = GetTouchInfo(0);
                // Only the start of a gesture is area-checked; once started, it is tracked even if
                // fingers move off the collider.
                if ( CheckArea( tInfo.Position ) )
                {
                    m_touchInfo = tInfo;
                    m_startTime = m_touchInfo.ProcessTime;
                }
            }
        }
        else
        {
            var tDiff = Time.time - m_startTime;

            // タッチ処理中.
            if (tCount == 0)
            {
                // A touch starting at 1.0 and released at 1.25 gives 0.25, within the default 0.3,
                // so a tap is sent at the last recorded position.
                if (tDiff <= m_tapTime)
                {
                    ProcessTap(m_touchInfo);
                }

                m_touchInfo = null;
                m_isPinch = false;
            }
            else if (tCount == 1)
            {
                var tInfo = GetTouchInfo(0);
                // On the first single-finger frame after a pinch, no drag is sent, so the jump
                // from the pinch position is not reported as movement.
                if (m_isPinch == false)
                {
                    ProcessDrag(tInfo.Position - m_touchInfo.Position);
                }
                m_touchInfo = tInfo;
                m_isPinch = false;
            }
            else if (tCount > 1)
            {
                var tInfo = GetTouchInfo(0);
                var tPInfo = GetTouchInfo(1);
                // The first two-finger frame only records the finger distance; later frames send
                // its change, so 200 followed by 230 sends +30.
                if (m_isPinch == false)
                {
                    m_isPinch = true;
                    m_oldDistance = Vector2.Distance(tInfo.Position, tPInfo.Position);
                }
                else
                {
                    var tDistance = Vector2.Distance(tInfo.Position, tPInfo.Position);
                    ProcessPinch(tDistance - m_oldDistance);
                    m_oldDistance = tDistance;
                }
                m_touchInfo = tInfo;
            }
        }

        // マウス操作の処理.
        var wheelValue = Input.GetAxis("Mouse ScrollWheel");
        if(wheelValue != 0.0f)
        {
            if( CheckArea((Vector2)Input.mousePosition) )
            {
                // A wheel value of 0.1 becomes a pinch delta of 10.
                ProcessPinch(wheelValue * 100.0f);
            }
        }
    }

    private bool CheckArea(Vector2 aPosition)
    {
        // 入力判定エリアを求める
        if ( UICamera.currentCamera == null )
        {
            return false;
        }
        
        // Casts only against the GUI layer and succeeds only when the nearest hit is this object's
        // own collider, so an overlapping GUI collider in front blocks input.
        Ray ray = UICamera.currentCamera.ScreenPointToRay(aPosition);
        RaycastHit hit;
        var mask = 1 << LayerMask.NameToLayer("GUI");
        if( Physics.Raycast( ray, out hit, float.PositiveInfinity, mask ))
        {
            if(hit.collider == m_collider)
            {
                return true;
            }
        }

        return false;
    }

    // 制御関数.
    
    /// <summary>
    /// 画面に対して触っているか
    /// </summary>
    public int GetTouchCount()
    {
        return Input.touchCount;
    }

    public LcTouchInfo GetTouchInfo(int index)
    {
        LcTouchInfo tInfo = null;
        if (Input.touchCount > index)
        {
            var tTouch = Input.GetTouch(index);
            tInfo = new LcTouchInfo(Time.time, tTouch.position);
        }
        return tInfo;
    }

    /// <summary>
    /// タップを処理
    /// </summary>
    private void ProcessTap(LcTouchInfo aTouchInfo)
    {
        if (m_target == null)
        {
            return;
        }

        m_target.SendMessage("OnInputTap", aTouchInfo.Position, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// ドラッグを処理
    /// </summary>
    private void ProcessDrag(Vector2 aDelta)
    {
        if (aDelta == Vector2.zero)
        {
            return;
        }

        m_target.SendMessage("OnInputDrag", aDelta, SendMessageOptions.DontRequireReceiver);
    }

    private bool m_isPinch;
    private float m_oldDistance;

    /// <summary>
    /// ピンチを処理
    /// </summary>
    private void ProcessPinch(float aDelta)
    {
        if (aDelta == 0.0f)
        {
            return;
        }

        m_target.SendMessage("OnInputPinch", aDelta, SendMessageOptions.DontRequireReceiver);
    }
}
