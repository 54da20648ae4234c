using System.Collections.Generic;

//====================================================================================================
/// <summary>
/// LCイベントマネージャークラス
/// </summary>
//====================================================================================================
public class LcEventManager<Type> : LcSingleton<LcEventManager<Type>>
{
	//===========================================================================
	// Definition of Protected instance.
	//===========================================================================
	
	protected Dictionary<Type, LcEvent<Type>.LcEventListener> mEventListenerList;
	protected object mLock;
	protected bool mIsSending;

	//===========================================================================
	// Definition of Public instance.
	//===========================================================================

	//	method.
	
	/// <summary>
	/// Initializes a new instance of the <see cref="LcEventManager"/> class.
	/// </summary>
	public LcEventManager()
	{
		_LcEventManager();
	}
	
	/// <summary>
	/// イベントハンドラの生成
	/// </summary>
	/// <returns>The event handler.</returns>
	/// <param name="aOwner">A owner.</param>
    public LcEvent<Type> CreateEventHandler( object aOwner )
    {
        LcEvent<Type> handler = new LcEvent<Type>( aOwner, this );
        return handler;
    }
	
	/// <summary>
	/// Sends the broadcast event.
	/// </summary>
	/// <param name="aEventId">A event identifier.</param>
	/// <param name="aSender">A sender.</param>
	/// <param name="aArgs">A arguments.</param>
	/// <param name="aIsArrowRecurse">If set to <c>true</c> a is arrow recurse.</param>
	public void SendBroadcastEvent( Type aEventId, object aSender, object[] aArgs, bool aIsArrowRecurse = false )
	{
		// A send made while another send is running is dropped unless aIsArrowRecurse is true.
		if( mIsSending && !aIsArrowRecurse )
		{
			LcLogger.Error( "not arrow recurse event message." );
			return;
		}
		
		mIsSending = true;
		
		try
		{
			// The lock is held while listeners run, so they execute one at a time under it.
			lock( mLock )
			{
				if( mEventListenerList.ContainsKey( aEventId ) )
				{
					mEventListenerList[aEventId].SendEvent( aSender, aArgs );
				}
			}
		}
		finally
		{
			// The flag is cleared even if a listener throws, so later sends are not blocked.
			mIsSending = false;
		}
	}


	/// <summary>
	/// イベント関数の登録
	/// </summary>
	/// <param name="aEventId">A event identifier.</param>
	/// <param name="aEventCallbackFunction">A event callback function.</param>
    public EResultCodeLibrary RegistEventCallbackFunction( Type aEventId, LcEvent<Type>.DgEventListener aEventCallbackFunction )
    {
        lock( mLock )
        {
            if( !mEventListenerList.ContainsKey( aEventId ) )
            {
                // The listener object is created on first registration for an id and kept after
                // its handlers are removed.
                mEventListenerList.Add( aEventId, new LcEvent<Type>.LcEventListener() );
            }
            
            mEventListenerList[aEventId].EventListener += aEventCallbackFunction;
        }
		
		return EResultCodeLibrary.SUCCESS;
    }

	/// <summary>
	/// イベント関数の登録解除
	/// </summary>
	/// <param name="aEventId">A event identifier.</param>
	/// <param name="aEventListener">A event callback function.</param>
	public EResultCodeLibrary UnregistEventCallbackFunction( Type aEventId, LcEvent<Type>.DgEventListener aEventListener )
	{
		lock( mLock )
		{
			if( !mEventListenerList.ContainsKey( aEventId ) )
			{
				// Only an unknown id gives a warning; removing a handler that was never added
				// still returns SUCCESS.
				return LcResultCode.ReturnWarn( EResultCodeLibrary.ERR_EVNT_NOT_REGISTED_KEY, aEventId.ToString() );
			}

			mEventListenerList[aEventId].EventListener -= aEventListener;
		}
		
		return EResultCodeLibrary.SUCCESS;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="LcEventManager"/> class.
	/// </summary>
	protected void _LcEventManager()
    {
        mEventListenerList = new Dictionary<Type, LcEvent<Type>.LcEventListener>();
        mLock = new object();
		mIsSending = false;
    }
	
	/// <summary>
	/// 明示的な解放処理
	/// </summary>
    protected override void _onDisposeManaged()
    {
        // Clears all listeners at once, including those still held by live LcEvent instances.
        mEventListenerList.Clear();
        
        base._onDisposeManaged();
    }
}
