/*
 * Holds pushed events and runs them one at a time through handlers registered per event id. Push
 * wraps the id, arguments and sender into an LcEventArgs. Exec pops the most recently pushed event
 * and calls the handler for its id, so pushing A then B runs B first. Handlers are kept in a
 * dictionary keyed by id. Clearing or disposing disposes any events still on the stack.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>LcEventStack<EventType>
/// 仕様：
/// ・イベントスタックコレクション。
/// ・イベントのプッシュ、スタックリングできる。
/// ・スタック内容を順番に実行させる機能を持つ。
/// ・スタックコレクションなので、登録順を守る。
/// </summary>
public class LcEventStack<Type> : LcDisposable
{
    // Delegate. ==============================

    /// <summary>
    /// スタックイベント実行キーの型
    /// </summary>
    /// <param key="aEvent">イベント引数</param>
    public delegate EResultCodeLibrary DgEventStackExector(LcEventArgs<Type> aEventArgs);

    // DataMenber. ==============================

    private Stack<LcEventArgs<Type>> mEventArgsList;
    /// <summary>
    /// Maps each event id to its handler; at most one handler per id.
    /// </summary>
    private Dictionary<Type, DgEventStackExector> mEventStackExectorList;
    
    // Public. ==============================
	/// <summary>コンストラクタ
	/// </summary>
    public LcEventStack()
    {
        _LcEventStack();
    }

    /// <summary>スタックされたイベント引数を全て削除する
    /// </summary>
    public void Clear()
    {
        _Clear();
    }

    // Stack関係. ==========

    /// <summary>引数を内包したイベントをキューイングする
    /// </summary>
    /// <param key="aEventId">イベント識別キー</param>
    /// <param key="aEventArgs">イベント引数</param>
    /// <returns></returns>
    public void Push(Type aEventId, object[] aArgs, object aSender)
    {
        _Push(aEventId, aArgs, aSender);
    }

    /// <summary>
    /// 引数を内包したイベントをポップする
    /// </summary>
    /// <returns>イベント引数</returns>
    public LcEventArgs<Type> Pop()
    {
        return _Pop();
    }

    // Exector関係. ==========


    /// <summary>イベントを実行する関数を登録する
    /// </summary>
    /// <param key="aEventId">イベント識別子</param>
    /// <param key="aEventStackExector">イベントスタック実行delegate</param>
    /// <returns></returns>
    public EResultCodeLibrary RegistExector(Type aEventId, DgEventStackExector aEventStackExector)
    {
        return _RegistExector(aEventId, aEventStackExector);
    }

    /// <summary>イベントスタック実行関数コレクションを解除する
    /// </summary>
    public void UnregistExector(Type aEventId)
    {
        _UnregistExector(aEventId);
    }

    /// <summary>イベントスタック実行
    /// </summary>
    /// <returns></returns>
    public EResultCodeLibrary Exec()
    {
        return _Exec();
    }

    // privete. ==============================

    private void _LcEventStack()
    {
        mEventArgsList = new Stack<LcEventArgs<Type>>();
        mEventStackExectorList = new Dictionary<Type, DgEventStackExector>();
    }

    // LcDisposable.
    protected override void _onDisposeManaged()
    {
        // Disposal empties both the handler table and the event stack.
        mEventStackExectorList.Clear();

        _Clear();

        base._onDisposeManaged();
    }

    /// <summary>スタックされたイベント引数を全て削除する
    /// </summary>
    private void _Clear()
    {
        while (0 < mEventArgsList.Count)
        {
            LcEventArgs<Type> tEvent = mEventArgsList.Pop();
            // Events removed by clearing are disposed here; events handed out by Pop or Exec have
            // already left the stack and are not touched.
            tEvent.Dispose();
        }
        mEventArgsList.Clear();
    }

    // Stack関係. ==========

    /// <summary>引数を内包したイベントをキューイングする
    /// </summary>
    /// <param key="aEventId">イベント識別キー</param>
    /// <param key="aEventArgs">イベント引数</param>
    /// <returns></returns>
    private void _Push(Type aEventId, object[] aArgs, object aSender)
    {
        mEventArgsList.Push(new LcEventArgs<Type>(aEventId, aArgs, aSender));
    }

    /// <summary>引数を内包したイベントをポップする
    /// </summary>
    /// <returns>イベント引数</returns>
    private LcEventArgs<Type> _Pop()
    {
        // An empty stack yields null rather than throwing; Exec relies on this to detect the end.
        if (mEventArgsList.Count <= 0)
        {
            return null;
        }
        return mEventArgsList.Pop();
    }

    // Exector関係. ==========

    /// <summary>イベントを実行する関数を登録する
    /// </summary>
    /// <param key="aEventId">イベント識別子</param>
    /// <param key="aEventStackExector">イベントスタック実行delegate</param>
    private EResultCodeLibrary _RegistExector(Type aEventId, DgEventStackExector aEventStackExector)
    {
        if (mEventStackExectorList.ContainsKey(aEventId) == true)
        {
            // A duplicate id keeps the first handler and returns a warning code instead of
            // replacing it.
            return LcResultCode.ReturnWarn(EResultCodeLibrary.ERR_EVNT_ALREADY_REGISTED_KEY);
        }
        mEventStackExectorList.Add(aEventId, aEventStackExector);
        return EResultCodeLibrary.SUCCESS;
    }

    /// <summary>イベントスタック実行関数コレクションを解除する
    /// </summary>
    private void _UnregistExector(Type aEventId)
    {
        // Removing an unknown id does nothing.
        if (mEventStackExectorList.ContainsKey(aEventId) == false)
        {
            return;
        }
        mEventStackExectorList.Remove(aEventId);
    }

    /// <summary>イベントスタック実行
    /// </summary>
    /// <returns></returns>
    private EResultCodeLibrary _Exec()
    {
        // Each call handles at most one event.
        LcEventArgs<Type> tEvent = _Pop();
        if (tEvent == null)
        {
            // This code marks an empty stack and differs from SUCCESS, so a caller can loop until
            // it appears.
            return EResultCodeLibrary.RET_EVNT_STACK_EXECTOR_BREAK;
        }

        if (mEventStackExectorList.ContainsKey(tEvent.EventId) == false)
        {
            // An event with no handler is still popped and dropped, and reported as SUCCESS.
            return EResultCodeLibrary.SUCCESS;
        }

        // The handler's own result code is returned unchanged.
        return mEventStackExectorList[tEvent.EventId](tEvent);
    }
}
