/*
 * Turns presses on the board into an attack line and hands it to AcDgTurnHero when the finger
 * lifts. Press, DragOver and Release share m_isDragging and m_lastPointedGrid. A drag can only
 * start on the hero's grid while the game accepts hero input. Release clears the drag state before
 * any check, so a rejected release still ends the drag.
 */
using UnityEngine;

/// <summary>
/// 盤面のタッチ操作. ヒーローのマスを押して指を動かすと, 通ったマスが攻撃ライン (AcDgAttackLine) に
/// 積まれ, 離すと AcDgTurnHero に渡される. 1 つ前のマスへ戻すと線が縮む.
/// 線の規則: マスは 8 方向の隣. まず入れるマス (空き, アイテム, 出口) を通って移動し, 入れないマスに
/// 入ったら攻撃に変わる. 攻撃では同じ色の壊せるブロックを繋げ, 敵に着いたらそこで終わり.
/// 指 (Input とカメラからの光線) の他に, 外からマスの座標で Press / DragOver / Release を呼んでも動かせる.
/// </summary>
public class AcDgTouchManager : Singleton<AcDgTouchManager>
{
	private bool		m_isDragging;
	private AcDgGrid	m_lastPointedGrid;

	/// <summary>
	/// 線を引いていない時はカメラを指で動かせる.
	/// </summary>
	public static bool IsCameraMovable()
	{
		// With no instance there can be no drag, so the camera is free to move.
		return !IsValid || !Instance.m_isDragging;
	}

	/// <summary>
	/// 階を出る. aIsWithEffect なら踏破の演出 (星と「先へ」「脱出」のボタン) を出し, そうでなければ
	/// すぐに aSkipFloorCount 階先へ進む. aIsRecordClear なら踏破として記録し, シーケンスに伝える.
	/// </summary>
	public static void CallExitFloor( bool aIsWithEffect, bool aIsRecordClear, int aSkipFloorCount )
	{
		if( IsValid ) {
			// Drops any line being drawn before the floor is left.
			Instance._cancel();
		}
		if( aIsRecordClear ) {
			AcDgRecorder.AddProgressFloorCount( aSkipFloorCount );
			// 階を抜けたことをシーケンスに伝える (階の踏破で終わるフェイズが次へ進む)
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.UpdateClearFloor( AcDgFloorNoManager.GetCurrentFloorNo() );
		}
		if( aIsWithEffect ) {
			AcDgGuiFloorStarGet.PlayEffect( AcDgFloorNoManager.GetCurrentFloorNo() + aSkipFloorCount, 0.0f, null );
			return;
		}
		AcDgGameController.Instance.SetFloorComplete( Protocol.GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NORMAL_MOVE, aSkipFloorCount );
	}

	/// <summary>
	/// マスを押した. ヒーローのマスなら線を引き始める.
	/// </summary>
	public static bool Press( int aGridX, int aGridY )
	{
		return IsValid && Instance._press( AcDgGridManager.GetGrid( aGridX, aGridY ) );
	}

	/// <summary>
	/// 押したままマスの上に来た.
	/// </summary>
	public static bool DragOver( int aGridX, int aGridY )
	{
		return IsValid && Instance._dragOver( AcDgGridManager.GetGrid( aGridX, aGridY ) );
	}

	/// <summary>
	/// 指を離した. 線が 2 マス以上ならヒーローの行動として渡す.
	/// </summary>
	public static bool Release()
	{
		return IsValid && Instance._release();
	}

	private bool _isAcceptInput()
	{
		AcDgGameController controller = AcDgGameController.Instance;
		return controller != null
			&& controller.IsActionTurnHero()
			&& controller.IsProcessState( EDgProcessState.PROCESSING )
			&& controller.IsActive3dScene()
			&& !AcDgSkill.IsSkillRunning()
			&& !AcDgTurnHero.IsPaused();
	}

	private bool _press( AcDgGrid aGrid )
	{
		AcDgFloorHero hero = AcDgHero.FloorHero;
		// A press anywhere but the hero's grid, or while input is not accepted, starts nothing.
		if( aGrid == null || hero == null || !_isAcceptInput() || !aGrid.IsEqual( hero.GridX, hero.GridY ) ) {
			return false;
		}
		AcDgAttackLine line = Singleton<AcDgAttackLine>.Instance;
		// Any previous line is cleared, and the hero's grid becomes the first entry, added with
		// false.
		line.Clear();
		line.SetGridSelectState( EDgGridSelectState.Selecting );
		line.Add( aGrid, false );
		m_isDragging = true;
		m_lastPointedGrid = aGrid;
		AcDgTimeCounter.ResetUncontrolTimer();
		return true;
	}

	private bool _dragOver( AcDgGrid aGrid )
	{
		// Staying on one grid across several frames adds nothing.
		if( !m_isDragging || aGrid == null || aGrid == m_lastPointedGrid ) {
			return false;
		}
		// This is set before the checks, so a grid rejected below is not tried again until the
		// pointer moves off it.
		m_lastPointedGrid = aGrid;
		AcDgAttackLine line = Singleton<AcDgAttackLine>.Instance;

		// 1 つ前のマスへ戻った: 線を縮める.
		if( 2 <= line.Count && line.Get( line.Count - 2 ) == aGrid ) {
			line.Pop();
			return true;
		}
		if( !AcDgTurnHero.IsAddableGrid( line, aGrid ) ) {
			return false;
		}
		// The second argument is true only for a grid the hero cannot enter that AcDgTurnHero
		// counts as a chain block.
		line.Add( aGrid, aGrid.IsPlayerCanEnter() == false && AcDgTurnHero.IsChainBlockGrid( line, aGrid ) );
		return true;
	}

	private bool _release()
	{
		if( !m_isDragging ) {
			return false;
		}
		m_isDragging = false;
		m_lastPointedGrid = null;
		AcDgAttackLine line = Singleton<AcDgAttackLine>.Instance;
		// A line with one entry is just the hero's grid, so there is no action; input may also
		// have been closed during the drag. In either case the line is dropped.
		if( line.Count < 2 || !_isAcceptInput() ) {
			line.Clear();
			return false;
		}
		return AcDgTurnHero.Execute( line.GetSelectGridAll() );
	}

	private void _cancel()
	{
		m_isDragging = false;
		m_lastPointedGrid = null;
		if( Singleton<AcDgAttackLine>.IsValid ) {
			Singleton<AcDgAttackLine>.Instance.Clear();
		}
	}

	/// <summary>
	/// 指の入力: カメラから指の位置へ光線を飛ばし, 当たったマスを押す/なぞる.
	/// </summary>
	private void Update()
	{
		// The else-if chain matters. GetMouseButton is also true on the press frame, so that frame
		// does not run a drag step as well. On the release frame it is false, so the third branch
		// is reached.
		if( Input.GetMouseButtonDown( 0 ) ) {
			AcDgGrid grid = _getPointedGrid();
			if( grid != null ) {
				_press( grid );
			}
		}
		else if( Input.GetMouseButton( 0 ) ) {
			if( m_isDragging ) {
				_dragOver( _getPointedGrid() );
			}
		}
		else if( Input.GetMouseButtonUp( 0 ) ) {
			_release();
		}
	}

	private AcDgGrid _getPointedGrid()
	{
		Camera camera = Singleton<AcDgCamera>.IsValid ? Singleton<AcDgCamera>.Instance.MainCamera : Camera.main;
		if( camera == null ) {
			return null;
		}
		RaycastHit hit;
		if( !Physics.Raycast( camera.ScreenPointToRay( Input.mousePosition ), out hit ) ) {
			return null;
		}
		// A hit on a collider without an AcDgGrid returns null, which _dragOver ignores.
		return hit.collider.GetComponent<AcDgGrid>();
	}
}
