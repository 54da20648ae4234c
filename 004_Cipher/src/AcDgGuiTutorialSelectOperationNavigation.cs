/*
 * In the tutorial dungeon, marks every grid cell the player may move to with a pulsing navi
 * marker. A coroutine waits for the game controller to be ready and destroys this object if the
 * dungeon is not the tutorial one. After that it checks once per frame whether a move selection is
 * running. When the operation index changes, it fetches the target grids, rebuilds one marker per
 * grid with tween delays staggered by m_timeNextNavi, and arms m_waitTimer. Whenever the timer
 * elapses, all tweens replay. Leaving the selection state destroys the markers and forgets the
 * grid list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class AcDgGuiTutorialSelectOperationNavigation : Singleton<AcDgGuiTutorialSelectOperationNavigation> {
	/* -----------------------------------------
	 * exported
	 * ---------------------------------------*/
	[SerializeField]
	private float		m_timeNextNavi = 0.2f;			// 次の案内を表示するまでの時間
	[SerializeField]
	private float		m_timeLoopInterval = 0.5f;		// 1 ループ後の待ち時間
	[SerializeField]
	private GameObject	m_pfbNavi;
	[SerializeField]
	private UIPanel		m_panel3D;

	/* -----------------------------------------
	 * private
	 * ---------------------------------------*/
	private List<AcDgGrid> m_targetGridListLink;
	/// <summary>
	/// Markers owned by this component; they are destroyed when the set is rebuilt, when selection
	/// ends, when the grid list is empty, and in OnDestroy.
	/// </summary>
	private List<GameObject> m_goNaviList;
	/// <summary>
	/// Markers are rebuilt only when AcDgDefinedDungeonOperation reports an index different from
	/// this one; the field starts at 0.
	/// </summary>
	private int m_currentOperationIndex;
	private int m_currentNaviTargetGridIndex;
	/// <summary>
	/// Counts down one full loop of the marker animation before the tweens are replayed.
	/// </summary>
	private LcWaitTimer m_waitTimer;

	/* -----------------------------------------
	 * MonoBehaviour method
	 * ---------------------------------------*/
	void OnDestroy() {
		m_targetGridListLink = null;	// 破棄

		// ナビ削除
		LcUtility.DestroyGameObjectList( m_goNaviList );
	}

	protected override void Awake() {
		base.Awake();
		m_waitTimer = new LcWaitTimer();
		m_goNaviList = new List<GameObject>();
	}

	void Start() {
		// The coroutine is started by its name string, so StopCoroutine with the same string can
		// end it.
		StartCoroutine( "_crtnUpdate" );
	}

	/* -----------------------------------------
	 * coroutine
	 * ---------------------------------------*/
	private IEnumerator _crtnUpdate() {
		// ダンジョン構築終了まで待つ
		while( false == Singleton<AcDgGameController>.Instance.IsReady() ) {
			// Polls once per frame until the dungeon is built, before any tutorial check is made.
			yield return null;
		}

		if( false == AcDgInfoManager.IsTutorialDungeon() ) {
			UnityEngine.Object.Destroy( gameObject );
			yield break;
		}

		while( true ) {
			// Because the yield comes first, every pass waits one frame, including passes that end
			// with continue.
			yield return null;
			//--------------------------------
			// 移動選択時のみナビを表示する
			//--------------------------------
			if( AcDgDefinedDungeonOperation.IsSelectOperation() == false ||
				AcDgDefinedDungeonOperation.IsRunning()			== false ) {
				// 覚えているマス情報があるならば
				if( m_targetGridListLink != null ) {
					// 前にあるナビを破棄
					LcUtility.DestroyGameObjectList( m_goNaviList );

					// 覚えているマス情報を破棄
					m_targetGridListLink = null;
				}
				// Nothing else runs while not selecting, so the timer does not advance and no
				// markers exist.
				continue;
			}

			//--------------------------------
			// 進める方向が変更されていなければ、特に何もしない
			//--------------------------------
			int operationIndex = AcDgDefinedDungeonOperation.GetCurrentOperationIndex();
			if( operationIndex != m_currentOperationIndex ) {
				// 移動可能なマスの情報取得
				if( !_setupTargetGridList( ref m_targetGridListLink ) ) {
					// A null list leaves m_currentOperationIndex unchanged, so the fetch is tried
					// again on the next frame.
					continue;
				}

				// 前にあるナビを破棄
				LcUtility.DestroyGameObjectList( m_goNaviList );

				// 最後のナビの Tween 時間
				float lastTweenDuration = 0;

				// 新しくナビを設置
				for( int ii=0; ii<m_targetGridListLink.Count; ii++ ) {
					// 生成
					GameObject go = Instantiate( m_pfbNavi ) as GameObject;

					// 親の変更
					LcUtility.SetTransformParent( go.transform, m_panel3D.transform );

					// 座標設定
					Vector3 pos = m_targetGridListLink[ii].transform.position;
					pos.z = -1.2f;	// z 軸が少し離れていないと、裏に回った時に見えなくなる
					go.transform.position = pos;

					// リストに格納
					m_goNaviList.Add( go );

					// Tween 取得
					TweenAlpha	twAlpha = go.GetComponent<TweenAlpha>();
					// Delays stagger the markers: with m_timeNextNavi 0.2, the marker at ii=2
					// starts 0.4 s after the first.
					twAlpha.delay = ii * m_timeNextNavi;
					TweenScale	twScale = go.GetComponent<TweenScale>();
					twScale.delay = ii * m_timeNextNavi;

					// Tween 開始
					AcGameUtility.PlayTweenBeginning( twAlpha, true );
					AcGameUtility.PlayTweenBeginning( twScale, true );
					// 最後のナビであれば、終了時間を覚える
					if( ii == m_targetGridListLink.Count-1 ) {
						// The longer of the two tween durations is used. With 3 grids, the
						// defaults 0.2 and 0.5, and a 1.0 s tween, the timer is set to 0.2*3 + 1.0
						// + 0.5 = 2.1 s before the loop replays.
						lastTweenDuration = ( twAlpha.duration < twScale.duration ) ? twScale.duration : twAlpha.duration;
					}
				}

				// ナビ終了後のカウント設定
				m_waitTimer.SetTime( m_timeNextNavi * m_targetGridListLink.Count + lastTweenDuration + m_timeLoopInterval );

				// 覚える
				m_currentOperationIndex	= operationIndex;
			}

			//--------------------------------
			// 移動不可の場合は何もしない
			//--------------------------------
			if( m_targetGridListLink == null || m_targetGridListLink.Count <= 0 ) {
				// An empty list also ends up here, and its markers are destroyed every frame while
				// the timer is left alone.
				LcUtility.DestroyGameObjectList( m_goNaviList );
			}
			//--------------------------------
			// ナビ遷移
			//--------------------------------
			else if( m_waitTimer.Update( Time.deltaTime ) ) {
				// ナビ再生再開
				for( int ii=0; ii<m_goNaviList.Count; ii++ ) {
					// Each marker's alpha and scale tweens restart from the beginning, and then
					// the timer is reset for the next loop.
					GameObject go = m_goNaviList[ii];

					// Tween 取得
					TweenAlpha	twAlpha = go.GetComponent<TweenAlpha>();
					AcGameUtility.PlayTweenBeginning( twAlpha, true );
					TweenScale	twScale = go.GetComponent<TweenScale>();
					AcGameUtility.PlayTweenBeginning( twScale, true );

				}

				// タイマーリセット
				m_waitTimer.Reset();
			}
		}

	}

	/* -----------------------------------------
	 * private
	 * ---------------------------------------*/
	private bool _setupTargetGridList( ref List<AcDgGrid> aTargetGridList ) {
		// 移動可能なマスの情報取得
		aTargetGridList = AcDgDefinedDungeonOperation.GetTargetGridList();
		// Returns false only for a null list; an empty list returns true and later goes to the
		// Count <= 0 branch.
		return ( aTargetGridList != null );
	}
} // class AcDgGuiTutorialSelectOperationNavigation
