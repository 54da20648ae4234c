/*
 * Detects a long press. After OnPress(true), Update adds up time, and once it passes m_waitTime it
 * sends m_functionName to the target once and stops; OnPress(false) cancels the press.
 */
using UnityEngine;

public class AcUILongPressChecker : MonoBehaviour
{
    // DataMenber.

    [SerializeField]
    private GameObject m_target;

    [SerializeField]
    private string m_functionName;

    [SerializeField]
    private float m_waitTime = 1.0f;

    private bool m_isPressed;
    private float m_pressTime;

    // MonoBehaviour.

    private void Awake()
    {
        
    }

    private void Start()
    {
        
    }

    private void Update()
    {
        if (m_isPressed)
        {
            m_pressTime += Time.deltaTime;

            if (m_pressTime > m_waitTime)
            {
                Send();

                m_isPressed = false;
                m_pressTime = 0.0f;
            }
        }
    }

    // 制御関数.

    private void OnPress(bool aPressed)
    {
        // Each press or release restarts the timer, so only an unbroken hold fires.
        m_pressTime = 0.0f;
        m_isPressed = aPressed;
    }

    // privete.

    private void Send()
    {
        if (m_target == null || string.IsNullOrEmpty(m_functionName))
        {
            return;
        }

        // Sent with no argument; a target without a matching method is ignored.
        m_target.SendMessage(m_functionName, SendMessageOptions.DontRequireReceiver);

        UnityEngine.Debug.Log("[AcUILongPressChecker][Send]: " + m_functionName);
    }
}
