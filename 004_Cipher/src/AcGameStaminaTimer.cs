using UnityEngine;

public class AcGameStaminaTimer : Singleton<AcGameStaminaTimer>
{
	// 回復時間に必要な秒数のマスタ変数キー名
	private const string STAMINA_HEAL_TIME_ID = "CHARGE_STAMINA_HOUR";	// 体力を回復するための時間

	private float	m_timer;				// スタミナの回復までの秒数
	private float	m_restTimer;			// 全ての体力の回復完了までの秒数
	private bool	m_isStartTimer;			// 回復タイマーがスタートしているか
	private bool	m_isUpdateTimer;		// 回復の時間の更新をしているか
	private float	m_healTime = -1f;		// 体力が回復する時間(マスタデータで設定)
	private int		m_roundCount;			// 画面を終了してましたないで何周したか
	private System.DateTime m_timerEndDate;	// 終了した日時


	/// <summary>
	/// スタミナの回復カウントダウン、カウント完了でスタミナ1回復。秒単位。
	/// このアクションが完了するまで
	/// </summary>
	/// <param name="aTimer">カウントする時間</param>
	public void StartTimer( float aTimer )
	{
		if ( m_isStartTimer ) return;		// すでにスタートしていたら戻る
		if ( m_isUpdateTimer ) return;		// Updateを処理しているのならば戻る


		// 現在回復中でない場合はこっち
		m_restTimer = aTimer;	// 全ての回復までの時間

		// Remainder of the total against one step gives the seconds left on the current step; e.g.
		// 250 s total with 100 s steps leaves 50 s.
		float tTimer = aTimer % m_healTime;		//今の回復タイマーで残りの時間が回復する分数と秒数
		// An exact multiple leaves a remainder of zero, so a full step is counted instead;
		// otherwise the next Update would count one recovery at once.
		if ( tTimer < float.Epsilon && aTimer >= m_healTime - float.Epsilon )
		{
			// 経過時間が体力回復時間の倍数であれば体力回復時間で初期化する
			m_timer = m_healTime;
		}
		else
		{
			m_timer = tTimer;
		}

		m_timerEndDate = System.DateTime.Now;
		m_roundCount = 0;
		m_isStartTimer = true;
		m_isUpdateTimer = true;
	}
	/// <summary>
	/// 体力回復時間を追加する
	/// </summary>
	/// <param name="aCount"></param>
	public void AddTimer( int aCount )
	{
		if ( !m_isStartTimer ) {
			// 現在回復中でない場合はこっち
			StartTimer( m_healTime * (float)aCount );
		}
		else
		{
			m_restTimer += (float)( m_healTime * aCount );	// 残りの時間を増やす
		}
	}
	/// <summary>
	/// 回復タイマーを完全に停める処理(別の方に回復時間が行っているなど)
	/// </summary>
	public void StopTimer()
	{
		m_isStartTimer = false;
		m_isUpdateTimer = false;
	}
	/// <summary>
	/// 回復タイマーの停止処理
	/// </summary>
	public void PauseTimer()
	{
		if ( !m_isStartTimer ) return;		// スタートしてない状態なら戻る
		if ( !m_isUpdateTimer ) return;		// Update処理中でないのなら戻る

		// タイマー停止
		m_timerEndDate = System.DateTime.Now;	// 終了時間格納
		m_isUpdateTimer = false;
	}
	/// <summary>
	/// 回復タイマーを再開する
	/// </summary>
	public void ContinueTimer()
	{
		if ( !m_isStartTimer ) return;	// 回復しないならそのまま戻る
		if ( m_isUpdateTimer ) return;	// Update中なら戻る

		// タイマー再開
		System.DateTime tNow = System.DateTime.Now;					// 現在の日時を取得
		System.TimeSpan tNowSpan = tNow - m_timerEndDate;	// 容量を出して秒数を求める
		float tTotalSeconds = (float)tNowSpan.TotalSeconds;	// 総秒数を取得

		// While background time is shorter than the total left, whole steps plus a partly finished
		// current step are counted and the countdown is rebuilt from what remains.
		if ( m_restTimer > tTotalSeconds )
		{
			// 残りの経過時間を出す
			// 微妙に時間が足りない場合は何かしら回復している
			if ( tTotalSeconds > m_timer ) m_roundCount += 1 + (int)Mathf.Floor( ( tTotalSeconds - m_timer ) / m_healTime );

			m_restTimer -= tTotalSeconds;
			m_timer = m_restTimer % m_healTime;
		}
		else
		{
			// 体力は全回復しているので
			tTotalSeconds -= m_timer;					// 回復分の秒を削る

			// 残りの経過時間を出す
			m_roundCount += 1 + Mathf.RoundToInt( ( m_restTimer - m_timer ) / m_healTime );
			m_restTimer = 0f; // もう進めないようにしておく
			m_timer = 0f;
			StopTimer();
		}
		m_timerEndDate = tNow;
		m_isUpdateTimer = m_isStartTimer;				// Updateを始める
	}
	/// <summary>
	/// タイマーを入れたり出したりする
	/// </summary>
	public void AdjustTimer()
	{
		if ( !m_isUpdateTimer ) return;		// Update処理中でなかったら戻る

		// If the recomputed remainder jumps more than a second above the running countdown, a step
		// boundary was crossed, so one more recovery is counted.
		float tMod = m_restTimer % m_healTime;
		if ( tMod > m_timer + 1f )
		{
			m_roundCount++;
		}
		m_timer = tMod;
	}
	/// <summary>
	/// タイマーのゲッター
	/// </summary>
	/// <returns></returns>
	public float GetTimer()
	{
		return m_timer;
	}
	/// <summary>
	/// 経過した回数を取得する関数
	/// </summary>
	/// <returns></returns>
	public int GetRoundCount()
	{
		return m_roundCount;
	}
	/// <summary>
	/// 経過した周回をクリアする
	/// </summary>
	public void ClearRoundCount()
	{
		m_roundCount = 0;
	}
	/// <summary>
	/// マスターデータロードチェック用コルーチン
	/// </summary>
	/// <returns></returns>
	private System.Collections.IEnumerator Start()
	{
		// マスタ情報が更新されたか確認
		while ( !Singleton<AcMasterDataAll>.Instance.IsReady() )
		{
			yield return null;
		}

		// The master value is read as recoveries per hour; e.g. 12 gives 5 minutes per step, so
		// m_healTime is 300 seconds.
		float tStaminaTimer = 60.0f / Singleton<AcMasterDataAll>.Instance.GetValue( STAMINA_HEAL_TIME_ID );
		m_healTime = 60 * tStaminaTimer;
	}
	/// <summary>
	/// カウントタイマー処理
	/// </summary>
	private void Update()
	{
		// m_healTime stays -1 until master data is loaded, and counting with it would loop or
		// divide wrongly.
		if ( m_healTime < 0f ) return;
		if ( !m_isUpdateTimer ) return;		// Update処理中でなかったら戻る

		float tDeltaTime = Time.deltaTime;
		m_timer -= tDeltaTime;
		m_restTimer -= tDeltaTime;
		
		// m_timerが0以下になるたびにスタミナ回復
		while ( m_timer <= 0 )
		{
			m_timer += m_healTime;
			m_roundCount++;
		}

		// 体力回復終わったら終了処理
		if ( m_restTimer <= 0f )
		{
			m_restTimer = 0f;
			StopTimer();
		}
	}
	/// <summary>
	/// フォーカスが戻った時にタイマーをスタートさせる
	/// この関数はイベントで動く
	/// </summary>
	/// <param name="focusStatus">フォーカスステータス (アプリが前面に戻ったらtrue、バックグラウンドに回ったらfalse)</param>
	private void OnApplicationFocus( bool focusStatus )
	{
		// Both focus and pause events can arrive for the same switch; the guards in Pause and
		// Continue keep the second call from counting twice.
		if ( focusStatus )
		{
			// アプリが前面に戻ってきた時
			ContinueTimer();
		}
		else
		{
			// 裏に行った時
			PauseTimer();
		}
	}

	/// <summary>
	/// 一時停止処理
	/// </summary>
	/// <param name="pauseStatus">一時停止ステータス</param>
	private void OnApplicationPause( bool pauseStatus )
	{
		if ( !pauseStatus )
		{
			ContinueTimer();
		}
		else
		{
			PauseTimer();
		}
	}

}
