/*
 * Shows help panels identified by string keys, skipping ones already read unless forced. A key
 * resolves to a numeric id through a cache backed by AcMasterDataHelp. While one help is showing,
 * later keys go into a queue, and a coroutine waits for the state to leave RUNNING and the panel
 * to close before opening the next. The close callback sets the state to CLOSED while entries
 * remain. When the queue is empty it resets the state to NONE and notifies
 * AcDgDefinedDungeonOperation.CheckHelp. Each Invoke helper skips the tutorial dungeon and
 * requests fixed keys.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ヘルプの制御クラス
/// </summary>
public class AcDgHelp : Singleton<AcDgHelp>
{
	/// <summary>
	/// NONE means idle, RUNNING means a panel is showing, and CLOSED means a panel closed while
	/// queued keys remain.
	/// </summary>
	private enum EDgHelpState
	{
		NONE,
		RUNNING,
		CLOSED,
	}
	
	/// <summary>
	/// When true, OpenHelp returns true without showing anything. SetIsHelpSkip also sets it.
	/// </summary>
	[SerializeField]
	private bool m_isEnableDebug;					//ヘルプ無効

	private EDgHelpState m_helpState;				//ヘルプ表示状態
	private Queue<string> m_helpQueue;				//ヘルプ表示キュー
	private object m_lock;							//ロック
	private bool m_isRequestLock;					//呼び出し禁止
	
	/// <summary>
	/// Only nonzero ids are cached, so unknown keys are looked up again on every call.
	/// </summary>
	private Dictionary<string, uint> m_dictHelpId;	//ヘルプIDのキャッシュ
				
#region 公開メソッド
	
	/// <summary>
	/// ヘルプを指定して表示する
	/// </summary>
	/// <param name="aIdxKey">表示するヘルプのキー</param>
	/// <param name="aIsForce">強制的に見せるか</param>
	/// <returns></returns>
	public static bool OpenHelp( string aIdxKey, bool aIsForce )
	{
		// A missing singleton or the skip flag counts as handled and returns true.
		if ( !IsValid ) return true;
		if( Instance.m_isEnableDebug ){ return true; }
		
		return Instance._openHelp( aIdxKey, aIsForce );
	}
	
	/// <summary>
	/// ヘルプ表示実行中か
	/// </summary>
	public static bool IsHelpRunning()
	{
		if ( !IsValid ) return false;
		
		// Any state but NONE counts as running, including CLOSED while queued keys wait.
		return Instance.m_helpState != EDgHelpState.NONE;
	}
	
#region ユーザメソッド
	
	/// <summary>
	/// ダンジョン開始直後のヘルプ処理を呼び出す
	/// </summary>
	public static void InvokeHelpDungeonStart()
	{
		Instance._invokeHelpDungeonStart();
	}
	
	/// <summary>
	/// レベルアップ時のヘルプ処理を呼び出す
	/// </summary>
	public static void InvokeHelpLevelUp()
	{
		Instance._invokeHelpLevelUp();
	}
	
	/// <summary>
	/// スキルバー初開放時のヘルプ処理を呼び出す
	/// </summary>
	public static void InvokeHelpSkill()
	{
		Instance._invokeHelpSkill();
	}
	
	/// <summary>
	/// 中ボス初出現時のヘルプ処理を呼び出す
	/// </summary>
	public static void InvokeHelpMidBoss()
	{
		Instance._invokeHelpMidBoss();
	}
	
	/// <summary>
	/// 棺桶初出現時のヘルプ処理を呼び出す
	/// </summary>
	public static void InvokeHelpCoffin()
	{
		Instance._invokeHelpCoffin();
	}
	
	/// <summary>
	/// チェックポイント初使用時のヘルプ処理を呼び出す
	/// </summary>
	public static void InvokeHelpCheckPoint()
	{
		Instance._invokeHelpCheckPoint();
	}
	
	/// <summary>
	/// 連続攻撃ボタン解禁のヘルプ処理を呼び出す
	/// </summary>
	public static void InvokeHelpMultiHit()
	{
		Instance._invokeHelpMultiHit();
	}
	
	/// <summary>
	/// ヘルプの呼び出しロックを設定する
	/// </summary>
	/// <param name="aIsLock">ロックするか</param>
	public static void SetIsRequestLock( bool aIsLock )
	{
		if ( !IsValid ) return;
		Instance.m_isRequestLock = aIsLock;
	}
	
	/// <summary>
	/// ヘルプの呼び出しロックを確認する
	/// </summary>
	public static bool IsRequestLock()
	{
		if ( !IsValid ) return false;
		
		return Instance.m_isRequestLock;
	}
	
	/// <summary>
	/// キーを指定してIDを取得する
	/// </summary>
	/// <param name="aIdxKey">idxキー</param>
	public static uint GetHelpId( string aIdxKey )
	{
		// 0 means the key has no help record or the singleton is missing.
		if ( !IsValid ) return 0;
		return Instance._getHelpId( aIdxKey );
	}

	/// <summary>
	/// ヘルプをスキップするかを設定する
	/// </summary>
	/// <param name="aIsSkip">スキップするか</param>
	public static void SetIsHelpSkip( bool aIsSkip )
	{
		if( !IsValid ) { return; }
		
		Instance.m_isEnableDebug = aIsSkip;
	}
	
#endregion

#endregion

#region Unity関連
	
	protected override void Awake()
	{
		base.Awake();
		m_helpState = EDgHelpState.NONE;
		m_helpQueue = new Queue<string>();
		m_lock = new object();
		m_isRequestLock = false;
		
		m_dictHelpId = new Dictionary<string, uint>();
	}
	
#endregion

#region 非公開メソッド（関数の中から呼ぶ関数）
	
	/// <summary>
	/// ヘルプを指定して表示する
	/// </summary>
	/// <param name="aIdxKey">表示するヘルプのキー</param>
	/// <param name="aIsForce">強制的に見せるか</param>
	/// <returns></returns>
	bool _openHelp( string aIdxKey, bool aIsForce )
	{
		// The only false result: the skip flag is off and the network manager reports the server
		// unusable.
		if( !m_isEnableDebug && !LcSingleton<AcNetworkManager>.Instance.IsEnableUseServer() ){ return false; }

		// While a help shows, the key is queued and the coroutine is restarted by name, so only
		// one copy of it waits.
		if( m_helpState == EDgHelpState.RUNNING )
		{
			// 待機コルーチンを止めてキューに積んで待機コルーチンを再開させる
			StopCoroutine( "_crtnWaitCloseHelp" );
			
			lock( m_lock )
			{
				m_helpQueue.Enqueue( aIdxKey );
			}
			
			StartCoroutine( "_crtnWaitCloseHelp" );
		}
		else
		{
			// A key that is not shown (unknown id, no panel, or already read) still returns true
			// and leaves the state unchanged.
			if( !_invokeHelp( aIdxKey, aIsForce, _callbackCloseHelp ) ){ return true; }
			
			m_helpState = EDgHelpState.RUNNING;
		}
		
		return true;
	}
	
	/// <summary>
	/// ヘルプを順に表示するコルーチン
	/// </summary>
	IEnumerator _crtnWaitCloseHelp()
	{
		// Keys that do not open a panel, such as already read ones, are dequeued and skipped
		// without changing the state.
		while( 0 < m_helpQueue.Count )
		{
			// ヘルプウインドウ表示中はヘルプ処理を行わない
			while( m_helpState == EDgHelpState.RUNNING ) { yield return 0; }
			
			// ひとつ前のヘルプ表示が完了しウィンドウオブジェクトが非表示になるまで待つ
			while( Singleton<AcHelpPanel>.IsValid && Singleton<AcHelpPanel>.Instance.IsOpen ) { yield return 0; }
			
			lock( m_lock )
			{
				 // The dequeue and open happen under the same lock used when enqueuing.
				 string idxKey = m_helpQueue.Dequeue();
				if( _invokeHelp( idxKey, false, _callbackCloseHelp ) )
				{
					m_helpState = EDgHelpState.RUNNING;
				}
			}
		}
		
		// ヘルプ処理が終わったことを通知
		if( m_helpState != EDgHelpState.RUNNING )
		{
			// Runs only when the last dequeued key did not open a panel. Otherwise
			// _callbackCloseHelp does this when that panel closes.
			AcDgDefinedDungeonOperation.CheckHelp();
			
			m_helpState = EDgHelpState.NONE;
		}
	}
	
#endregion

#region コールドバック関連
	
	/// <summary>
	/// ヘルプ閉じたときに呼ばれる関数。
	/// </summary>
	void _callbackCloseHelp()
	{
		// With nothing queued, help is finished. With keys still queued, CLOSED releases the
		// coroutine's wait.
		if( m_helpQueue.Count <= 0 )
		{
			AcDgDefinedDungeonOperation.CheckHelp();
			
			m_helpState = EDgHelpState.NONE;
		}
		else
		{
			m_helpState = EDgHelpState.CLOSED;
		}
	}
	
#endregion


#region ユーザメソッド（Invokeが呼ぶべき関数）
	
	/// <summary>
	/// ダンジョン開始直後のヘルプ処理
	/// </summary>
	void _invokeHelpDungeonStart()
	{
		if( AcDgInfoManager.IsTutorialDungeon() ) { return; }
		
		// 一階のみ表示（一回だけ呼ばれるようにしないとヘルプが２回呼ばれる）
		if( SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StageId == AcDgDefine.FIRST_DUNGEON_ID )
		{
			// The stage id check limits this help to the first dungeon.
			OpenHelp( "TX_HLP_TITLE080_370", false );		//復活の書
		}
		
		// 最終ダンジョン
		if( AcDgInfoManager.IsSatanBattle() )
		{
			OpenHelp( "TX_HLP_TITLE080_340", false );		//最終ダンジョン
		}
	}
	
	/// <summary>
	/// レベルアップ時のヘルプ
	/// </summary>
	void _invokeHelpLevelUp()
	{
		if( AcDgInfoManager.IsTutorialDungeon() ) { return; }	//チュートリアル中は含まない
			
		OpenHelp( "TX_HLP_TITLE010_080", false );	// ステータス
	}
	
	/// <summary>
	/// スキルバー初開放時のヘルプ
	/// </summary>
	void _invokeHelpSkill()
	{
		if( AcDgInfoManager.IsTutorialDungeon() ) { return; }	//チュートリアル中は含まない
		
		OpenHelp( "TX_HLP_TITLE080_300", false );
	}
	
	/// <summary>
	/// 棺桶初出現時のヘルプ処理
	/// </summary>
	void _invokeHelpCoffin()
	{
		if( AcDgInfoManager.IsTutorialDungeon() ) { return; }
			
		OpenHelp( "TX_HLP_TITLE080_310", false );
	}
	
	/// <summary>
	/// 中ボス初出現時のヘルプ処理
	/// </summary>
	void _invokeHelpMidBoss()
	{
		if( AcDgInfoManager.IsTutorialDungeon() ) { return; }
			
		// The mid-boss help is requested only on a mid-boss floor.
		if( AcDgInfoManager.IsMidBossFloor() )
		{
			OpenHelp( "TX_HLP_TITLE080_320", false );
		}
	}
	
	/// <summary>
	/// チェックポイント初出現のヘルプ処理
	/// </summary>
	void _invokeHelpCheckPoint()
	{
		if( AcDgInfoManager.IsTutorialDungeon() ) { return; }
			
		OpenHelp( "TX_HLP_TITLE080_330", false );
	}
	
	/// <summary>
	/// 連続攻撃ボタン解禁のヘルプ処理
	/// </summary>
	void _invokeHelpMultiHit()
	{
		if( AcDgInfoManager.IsTutorialDungeon() ) { return; }
		
		OpenHelp( "TX_HLP_TITLE080_350", false );
	}
	
#endregion
	
	/// <summary>
	/// ヘルプを指定して表示する
	/// </summary>
	/// <param name="aIdxKey">ヘルプキー</param>
	/// <param name="aIsForce">強制的に見せるか</param>
	/// <param name="aCallback">コールバック関数</param>
	/// <returns></returns>
	bool _invokeHelp( string aIdxKey, bool aIsForce, System.Action aCallback )
	{
		// An id of 0 means the key is unknown, and nothing opens.
		uint helpId = _getHelpId( aIdxKey );
		if ( helpId == 0 ){ return false; }
		
		// ウィンドウが無い
		if( !Singleton<AcHelpPanel>.IsValid ) { return false; }
		
		// ウィンドウ表示
		if( !aIsForce && Singleton<AcHelpPanel>.Instance.IsReadHelp( helpId ) ){ return false; }
		
		// Reached only for a forced help or an unread one. The callback goes to the panel along
		// with the id.
		Singleton<AcHelpPanel>.Instance.OpenHelp( helpId, aCallback );
		
		return true;
	}
	
	/// <summary>
	/// キーを指定してIDを取得する
	/// </summary>
	/// <param name="aIdxKey">idxキー</param>
	uint _getHelpId( string aIdxKey )
	{
		uint helpId = 0;
		
		// キャッシュにあったらそちらを
		if( m_dictHelpId.ContainsKey( aIdxKey ) )
		{
			// Cached ids skip the master data lookup.
			return m_dictHelpId[ aIdxKey ];
		}
		
		// データテーブルから取得してキャッシュに積む
		helpId = AcMasterDataHelp.GetRecordByIdxKey( aIdxKey );
		// A zero id from the table is returned without caching.
		if ( helpId == 0 ) { return 0; }
		
		m_dictHelpId.Add( aIdxKey, helpId );
		
		return helpId;
	}
}
