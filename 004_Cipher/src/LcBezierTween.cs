/*
 * Moves its object's local position along a curve built from four points over a set duration.
 * SetPoint must come first and puts the tween in READY; Play then starts it. Update samples the
 * curve each frame until the duration has passed. It then runs the callback and, if asked,
 * destroys the object.
 */
using UnityEngine;
using System;

public class LcBezierTween : MonoBehaviour
{
    // 定義.  ==============================
    // Enum.

    /// <summary>
    /// アニメーション状態
    /// </summary>
    private enum EPlayState
    {
        NONE,
        READY,
        RUNNING,
    }
    
    // プロパティ.
    // DataMenber.

    private LcBezier m_bezier;
    private float m_time;
    private bool m_isAutoDeath;
    private Action m_callback;
    private EPlayState m_playState;

    private float m_elapsedTime;

    // Public.

    /// <summary>
    /// ポイントをセットする
    /// </summary>
    public void SetPoint(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
    {
        m_bezier = new LcBezier(p0, p1, p2, p3);
        m_playState = EPlayState.READY;
    }

    public void Play(float aTime, bool aIsAutoDeath, Action aCallback)
    {
        if (m_playState == EPlayState.NONE)
        {
            LcLogger.Error("need before SetPoint()", 1);
            return;
        }

        m_time = aTime;
        m_isAutoDeath = aIsAutoDeath;
        m_callback = aCallback;
        m_playState = EPlayState.RUNNING;
        m_elapsedTime = 0.0f;
    }

    // MonoBehaviour.

    void Update()
    {
        if (m_playState != EPlayState.RUNNING)
        {
            return;
        }

        m_elapsedTime += Time.deltaTime;
        // The sample parameter is elapsed time over total time; with m_time 2 and 0.5 seconds
        // elapsed it is 0.25.
        var tPos = m_bezier.GetPointAtTime(m_elapsedTime / m_time);
        gameObject.transform.localPosition = tPos;

        if (m_time <= m_elapsedTime)
        {
            // Set before the callback runs, so a Play issued from the callback needs SetPoint
            // again first.
            m_playState = EPlayState.NONE;

            if (m_callback != null)
            {
                m_callback();
            }

            if (m_isAutoDeath)
            {
                GameObject.Destroy(gameObject);
            }
        }
    }
}
