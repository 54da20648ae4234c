using System;
using System.Collections.Generic;


//====================================================================================================
/// <summary>
/// LCイベントクラス
/// </summary>
//====================================================================================================
public class LcEvent<Type> : LcDisposable
{
	//===========================================================================
	// Definition of Public instance.
	//===========================================================================
	
	//	listener.
	public class LcEventListener
	{
		public event DgEventListener EventListener;
		
		public LcEventListener()
		{
			// A no-op handler is always subscribed, so SendEvent never invokes a null delegate,
			// even after every real listener is removed.
			EventListener += delegate( object aSender, object[] aArgs ) {};
		}
		
		public void SendEvent( object aSender, object[] aArgs )
		{
			EventListener( aSender, aArgs );
		}
	}
	
	public object Owner { get; private set; }
	
	public delegate void DgEventListener( object aSender, object[] aArgs );
	
	//===========================================================================
	// Definition of Private instance.
	//===========================================================================
	
	//	members.
	private LcEventManager<Type> mEventManagerLink;
	private object mLockObject;
	
	/// <summary>
	/// Local copy of each callback given to the manager, kept so they can be removed from it again.
	/// </summary>
	private Dictionary<Type, DgEventListener> mEventCallbackLinkList;

	//	method.
	
	/// <summary>
	/// Initializes a new instance of the <see cref="LcEvent"/> class.
	/// </summary>
	public LcEvent( object aOwner, LcEventManager<Type> aEventManagerLink )
	{
		_LcEvent( aOwner, aEventManagerLink );
	}
	
	/// <summary>
	/// Sends the broadcast event.
	/// </summary>
	/// <param name="aEventId">A event identifier.</param>
	/// <param name="aArgs">Arguments.</param>
	public void SendBroadcastEvent( Type aEventId, object[] aArgs, object aSender )
	{
		mEventManagerLink.SendBroadcastEvent( aEventId, aSender, aArgs );
	}
	
	
	/// <summary>
	/// Sends the broadcast event.
	/// </summary>
	/// <param name="aEventId">A event identifier.</param>
	/// <param name="aArgs">Arguments.</param>
	public void SendBroadcastEvent( Type aEventId, object[] aArgs )
	{
		mEventManagerLink.SendBroadcastEvent( aEventId, this, aArgs );
	}
	
	
	/// <summary>
	/// Registers the event callback function.
	/// </summary>
	/// <param name="aEventId">A event identifier.</param>
	/// <param name="aEventCallbackFunction">A event callback function.</param>
	/// <param name="aIsEnableDuplicate">If set to <c>true</c> a is enable duplicate.</param>
	public EResultCodeLibrary RegistEventCallbackFunction( Type aEventId, DgEventListener aEventCallbackFunction, bool aIsEnableDuplicate = false )
	{
		// Without aIsEnableDuplicate, a second registration for the same id is refused with a
		// warning and nothing is added.
		lock( mLockObject )
		{
			if( !aIsEnableDuplicate )
			{
				if( mEventCallbackLinkList.ContainsKey( aEventId ) )
				{
					return LcResultCode.ReturnWarn( EResultCodeLibrary.ERR_EVNT_ALREADY_REGISTED_KEY, aEventId.ToString() );
				}
			}
			
			if( mEventCallbackLinkList.ContainsKey( aEventId ) )
			{
				// With duplicates allowed, handlers are chained, and each one is also added to the
				// manager.
				mEventCallbackLinkList[aEventId] += aEventCallbackFunction;
			}
			else
			{
				mEventCallbackLinkList.Add( aEventId, aEventCallbackFunction );
			}
			
			return mEventManagerLink.RegistEventCallbackFunction( aEventId, aEventCallbackFunction );
		}
	}
	
	
	/// <summary>
	/// Unregists the event callback function.
	/// </summary>
	/// <param name="aEventId">A event identifier.</param>
	public EResultCodeLibrary UnregistEventCallbackFunction( Type aEventId )
	{
		lock( mLockObject )
		{
			if( !mEventCallbackLinkList.ContainsKey( aEventId ) )
			{
				return LcResultCode.ReturnWarn( EResultCodeLibrary.ERR_EVNT_NOT_REGISTED_KEY, aEventId.ToString() );
			}
			
			// Each handler in the chain is removed from the manager one by one before the local
			// entry is dropped.
			foreach( DgEventListener listener in mEventCallbackLinkList[aEventId].GetInvocationList() )
			{
				mEventManagerLink.UnregistEventCallbackFunction( aEventId, listener );
			}
			mEventCallbackLinkList.Remove( aEventId );
			
			return EResultCodeLibrary.SUCCESS;
		}
	}
	
	
	/// <summary>
	/// LcEvent a instance.
	/// </summary>
	/// <param name="aOwner">A owner.</param>
	/// <param name="aEventManagerLink">A event manager link.</param>
	private void _LcEvent( object aOwner, LcEventManager<Type> aEventManagerLink )
	{
		mLockObject = new object();
		mEventCallbackLinkList = new Dictionary<Type, DgEventListener>();
		
		Owner = aOwner;
		mEventManagerLink = aEventManagerLink;
	}
	
	/// <summary>
	/// Ons the dispose managed.
	/// </summary>
	protected override void _onDisposeManaged()
	{
		// Listeners must be removed from the shared manager before the local list is cleared, or
		// they would keep receiving events.
		_UnregistEventCallback();

		mEventCallbackLinkList.Clear();
		
		base._onDisposeManaged();
	}
	
	/// <summary>
	/// Unregists the event callback.
	/// </summary>
	private void _UnregistEventCallback()
	{
		lock( mLockObject )
		{
			// The loop only reads the dictionary, so it is safe to clear it after the loop.
			foreach( Type eventId in mEventCallbackLinkList.Keys )
			{
				foreach( DgEventListener listener in mEventCallbackLinkList[eventId].GetInvocationList() )
				{
					mEventManagerLink.UnregistEventCallbackFunction( eventId, listener );
				}
			}
			
			mEventCallbackLinkList.Clear();
		}
	}
}
