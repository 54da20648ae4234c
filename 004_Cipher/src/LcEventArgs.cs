/*
 * Carries one event's id, argument array and sender as public fields set by the constructor.
 */
using System;


//====================================================================================================
/// <summary>
/// LCイベントパラメータクラス
/// </summary>
//====================================================================================================
public class LcEventArgs<Type> : LcDisposable
{
	public Type EventId;
	public object[] Args;
	public object Sender;

    public LcEventArgs( Type aEventId, object[] aArgs, object aSender )
    {
        EventId = aEventId;
        Args = aArgs;
        Sender = aSender;
    }
    
    /// <summary>
    /// Drops the Sender and Args references on managed disposal, while EventId keeps its value.
    /// </summary>
    protected override void _onDisposeManaged()
    {
        Sender = null;
        Args = null;
    }
}
