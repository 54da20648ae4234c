/*
 * Plays open and close animations on a UIPanel object by copying tween settings from two template
 * prefabs onto this object. Awake builds the open set. Each coroutine rebuilds its own set only
 * when its list is empty, and building one set destroys and clears the other, so the object holds
 * tweeners for at most one direction at a time and each switch between open and close rebuilds
 * them. Both coroutines start every tweener forward, poll once per frame until all have disabled
 * themselves, then run the optional callback. IsOpen turns true when opening starts and false only
 * when closing finishes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// RequireComponent makes Unity add a UIPanel along with this component, so Panel's lookup finds
/// one.
/// </summary>
[RequireComponent (typeof(UIPanel))]
public class AcWindowTweener : MonoBehaviour
{

    //	アセット
    [SerializeField]
    private GameObject m_prefabOpenAmine = null;
    /// <summary>
    /// Both prefabs are templates only: their tweeners are read for settings and never played, and
    /// a null prefab leaves that direction with no animation.
    /// </summary>
    [SerializeField]
    private GameObject m_prefabCloseAmine = null;

    //	開いているかどうか
    private bool m_isOpen = false;

    //	オープン用のTweenerリスト
    private List<UITweener> m_openTweenerList = new List<UITweener>();

    //	クローズ用のTweenerリスト
    private List<UITweener> m_closeTweenerList = new List<UITweener>();

    //===========================================================
    //=	プロパティ
    //===========================================================
    public UIPanel Panel {
        get {
            // Looks the panel up on every access instead of caching it.
            return gameObject.GetComponent<UIPanel>();
        }
    }

    public bool IsOpen {
        get {
            // Still true while the close animation plays; CloseCoroutine clears it only at the
            // end.
            return m_isOpen;
        }
    }

    //===========================================================
    //=	パブリック
    //===========================================================

    // オープン
    //-----------------------------------------------------------
    public void Open(Action aCallback = null)
    {
        // Calls are not queued or cancelled, so opening during a close runs both coroutines at the
        // same time.
        StartCoroutine(OpenCoroutine(aCallback));
    }

    // クローズ
    //-----------------------------------------------------------
    public void Close(Action aCallback = null)
    {
        StartCoroutine(CloseCoroutine(aCallback));
    }

    //===========================================================
    //=	プライベート
    //===========================================================

    void Awake()
    {
        // Builds the open tweeners up front so the first Open needs no rebuild.
        SetOpenAnimation();
    }

    void Start ()
    {
    }

    // オープン時のアニメーション作成
    //-----------------------------------------------------------
    private void SetOpenAnimation()
    {
        //	既に登録されている場合は破棄する
        foreach (UITweener item in m_closeTweenerList)
        {
            // Destroy on a component removes just that tweener from this object, not the object,
            // and only at the end of the frame.
            GameObject.Destroy(item);
        }
        m_closeTweenerList.Clear();

        //	プレハブが設定されていない場合は処理を戻す
        if (m_prefabOpenAmine == null)
        {
            // With no template the list stays empty, so the coroutine goes straight to its
            // one-frame wait and callback.
            return;
        }

        //	プレハブのTweenerを解析して登録
        UITweener[] tempTweenerList = m_prefabOpenAmine.GetComponents<UITweener>();
        foreach (UITweener item in tempTweenerList)
        {
            // Exact type comparison: subclasses of these three tweens, and any other UITweener
            // type on the template, are ignored.
            Type type = item.GetType();

            //	型で処理を切り替え
            if (type == typeof(TweenAlpha))
            {
                m_openTweenerList.Add(AddTweenAlpha((TweenAlpha)item));
            }
            else if (type == typeof(TweenScale))
            {
                m_openTweenerList.Add(AddTweenScale((TweenScale)item));
            }
            else if (type == typeof(TweenPosition))
            {
                m_openTweenerList.Add(AddTweenPosition((TweenPosition)item));
            }
        }
    }

    // クローズ時のアニメーション作成
    //-----------------------------------------------------------
    private void SetCloseAnimation()
    {
        //	既に登録されている場合は破棄する
        foreach (UITweener item in m_openTweenerList)
        {
            GameObject.Destroy(item);
        }
        // Clearing here is what lets OpenCoroutine's empty-list check rebuild the open set on the
        // next Open.
        m_openTweenerList.Clear();

        //	プレハブが設定されていない場合は処理を戻す
        if (m_prefabCloseAmine == null)
        {
            return;
        }

        //	プレハブのTweenerを解析して登録
        UITweener[] tempTweenerList = m_prefabCloseAmine.GetComponents<UITweener>();
        foreach (UITweener item in tempTweenerList)
        {
            Type type = item.GetType();

            //	型で処理を切り替え
            if (type == typeof(TweenAlpha))
            {
                m_closeTweenerList.Add(AddTweenAlpha((TweenAlpha)item));
            }
            else if (type == typeof(TweenScale))
            {
                m_closeTweenerList.Add(AddTweenScale((TweenScale)item));
            }
            else if (type == typeof(TweenPosition))
            {
                m_closeTweenerList.Add(AddTweenPosition((TweenPosition)item));
            }
        }
    }

    // TweenAlpha複製
    //-----------------------------------------------------------
    private TweenAlpha AddTweenAlpha(TweenAlpha aOriginal)
    {
        TweenAlpha tweener = gameObject.AddComponent<TweenAlpha>();
        // Added disabled so the copy does not run until PlayForward starts it.
        tweener.enabled = false;
        tweener.style = aOriginal.style;
        tweener.animationCurve = aOriginal.animationCurve;
        tweener.ignoreTimeScale = aOriginal.ignoreTimeScale;
        tweener.duration = aOriginal.duration;
        tweener.steeperCurves = aOriginal.steeperCurves;
        tweener.tweenGroup = aOriginal.tweenGroup;
        tweener.from = aOriginal.from;
        tweener.to = aOriginal.to;
        tweener.alpha = aOriginal.alpha;
        return tweener;
    }

    // TweenScale複製
    //-----------------------------------------------------------
    private TweenScale AddTweenScale(TweenScale aOriginal)
    {
        TweenScale tweener = gameObject.AddComponent<TweenScale>();
        tweener.enabled = false;
        tweener.style = aOriginal.style;
        tweener.animationCurve = aOriginal.animationCurve;
        tweener.ignoreTimeScale = aOriginal.ignoreTimeScale;
        tweener.duration = aOriginal.duration;
        tweener.steeperCurves = aOriginal.steeperCurves;
        tweener.tweenGroup = aOriginal.tweenGroup;
        tweener.from = aOriginal.from;
        tweener.to = aOriginal.to;
        tweener.scale = aOriginal.scale;
        // Unlike the alpha and position copies, the scale copy also carries updateTable.
        tweener.updateTable = aOriginal.updateTable;
        return tweener;
    }

    // TweenPosition複製
    //-----------------------------------------------------------
    private TweenPosition AddTweenPosition(TweenPosition aOriginal)
    {
        TweenPosition tweener = gameObject.AddComponent<TweenPosition>();
        tweener.enabled = false;
        tweener.style = aOriginal.style;
        tweener.animationCurve = aOriginal.animationCurve;
        tweener.ignoreTimeScale = aOriginal.ignoreTimeScale;
        tweener.duration = aOriginal.duration;
        tweener.steeperCurves = aOriginal.steeperCurves;
        tweener.tweenGroup = aOriginal.tweenGroup;
        tweener.from = aOriginal.from;
        tweener.to = aOriginal.to;
        tweener.position = aOriginal.position;
        return tweener;
    }

    // オープンコルーチン
    //-----------------------------------------------------------
    private IEnumerator OpenCoroutine(Action aCallback)
    {
        // Set before the animation so IsOpen already reports true while it plays.
        m_isOpen = true;

        //	未作成の場合は再生成する
        if (m_openTweenerList.Count == 0)
        {
            SetOpenAnimation();
        }

        // 全部のTweenを起動する
        foreach (UITweener tweener in m_openTweenerList)
        {
            tweener.PlayForward();
        }

        // 終了するまで待つ
        bool wait = false;
        do
        {
            wait = false;
            foreach (UITweener tweener in m_openTweenerList)
            {
                // Relies on each tweener disabling itself when it finishes; while any one stays
                // enabled, the loop keeps yielding.
                if (tweener.enabled == true)
                {
                    wait = true;
                }
            }
            // Yielding 0 resumes next frame. Because the check sits in a do-while, the callback
            // comes at least one frame after the call, even with an empty list.
            yield return 0;
        } while (wait);

        // コールバック
        if (aCallback != null)
        {
            aCallback();
        }
    }

    // クローズコルーチン
    //-----------------------------------------------------------
    private IEnumerator CloseCoroutine(Action aCallback)
    {
        //	未作成の場合は再生成する
        if (m_closeTweenerList.Count == 0)
        {
            // After Awake the close list is empty, so the first Close always rebuilds it, which
            // also destroys the open tweeners.
            SetCloseAnimation();
        }

        // 全部のTweenを起動する
        foreach (UITweener tweener in m_closeTweenerList)
        {
            tweener.PlayForward();
        }

        // 終了するまで待つ
        bool wait = false;
        do
        {
            wait = false;
            foreach (UITweener tweener in m_closeTweenerList)
            {
                if (tweener.enabled == true)
                {
                    wait = true;
                }
            }
            yield return 0;
        } while (wait);

        // Cleared only after every close tween has finished.
        m_isOpen = false;

        // コールバック
        if (aCallback != null)
        {
            aCallback();
        }
    }
}
