/*
 * Works out which floor objects fall after a turn, queues their fall tweens, shakes and landing
 * sounds, and remembers them so callers can poll until every fall has finished. It also keeps the
 * direction and target cell of the current turn's move or attack, set by ChangeMoveStatus and
 * cleared by Reset. BeginFalling fills m_fallingList and switches the game controller to
 * PROCESSING. UpdateFalling then reports completion once no listed object is still falling, or
 * once the controller is no longer in the FALLING state.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

/// @brief ターンの共通部分
public class AcDgTurnCommon : Singleton<AcDgTurnCommon> {
	// 移動先情報
	private EDgDir	m_moveDir;
	/// <summary>
	/// Reset sets these to EDgDir.None and Point.zero but leaves m_fallingList untouched.
	/// </summary>
	private Point	m_moveTo;

	// 落下中のオブジェクトリスト
	private List<AcDgFloorObject>	m_fallingList;

	/// ターン共通部分の状態をリセット
	public static void Reset() {
		Instance._reset();
	}

	/// 進行中のターンで移動・攻撃するグリッド座標と方向を保存
	public static void ChangeMoveStatus( EDgDir aDir, int aGridX, int aGridY ) {
		Instance._changeMoveStatus( aDir, aGridX, aGridY );
	}

	/// 落下開始
	public static void BeginFalling() {
		Instance._beginFalling();
	}

	/// 落下の後更新
	public static bool UpdateFalling() {
		return Instance._updateFalling();
	}

	/// 進行したマスの座標を取得
	public static void GetMoveTo( ref int oGridX, ref int oGridY ) {
		Instance._getMoveTo( ref oGridX, ref oGridY );
	}

	/// 進行方向を取得
	public static EDgDir GetMoveDir() {
		return Instance._getMoveDir();
	}

	/// 落下中のオブジェクト数
	public static int GetFallingObjectCount() {
		if( IsValid == false ) {
			return 0;
		}
		// The list is cleared only when BeginFalling runs, so this count still includes objects
		// that have already landed.
		if( LcUtility.IsNullOrEmptyList( Instance.m_fallingList ) == true ) {
			return 0;
		}
		return Instance.m_fallingList.Count;
	}

	/// 落下中のオブジェクトが存在するか
	public static bool IsExistsFallingObject() {
		if( IsValid == false ) {
			return false;
		}
		return LcUtility.IsNullOrEmptyList( Instance.m_fallingList ) == false;
	}

	//========================================================
	// プロパティ
	//========================================================
	/// 現在の主人公オブジェクト情報を取得
	private AcDgFloorHero m_currentHero {
		get { return AcDgHero.FloorHero; }
	}

	//========================================================
	// Unity側から呼ばれる関数
	//========================================================
	/// インスタンス化された時の処理
	protected override void Awake() {
		base.Awake();

		m_fallingList = new List<AcDgFloorObject>();
	}

	/// 状態をリセット
	private void _reset() {
		m_moveTo	= Point.zero;
		m_moveDir	= EDgDir.None;
	}

	/// 進行中のターンで移動・攻撃するグリッド座標と方向を保存
	private void _changeMoveStatus( EDgDir aDir, int aGridX, int aGridY ) {
		m_moveDir	= aDir;
		m_moveTo	= new Point( aGridX, aGridY );
	}

	/// 落下開始
	private void _beginFalling() {
		// 座標が変わっている可能性があるので一度入れ直す
		AcDgGeneratedDungeonInfo aGeneratedDungeonInfo = AcDgInfoManager.GetCurrentDungeonFloorInfo();
		// Without floor info nothing is queued, the previous falling list is kept and the process
		// state is not changed.
		if( aGeneratedDungeonInfo == null ) {
			return;
		}

		// Sound再生済みのフレームデータを保持
		HashSet<int>	aPlayedSoundCollection = new HashSet<int>();

		// 同時に落ちる最大の高さ
		int maxFallHeight = 0;

		m_fallingList.Clear();

		// ウェイト時間 列ごとの落下時間計算に使用
		float waitTimeForEachCol = 0.0f;
		// Columns are scanned from the highest X down, and each column's rows from the highest Y
		// down; every open cell pulls in the contents of the nearest occupied cell at a lower Y.
		for( int aGridX = (int)aGeneratedDungeonInfo.BaseRecordFormLink.Width - 1; 0 <= aGridX; aGridX-- ) {
			// 1個空いたマスごとのウェイト時間 列の落下を個別に見せるのに使用
			float waitTimeForEachGrid = AcDgTimeDefine.FallTimeDelayPerRow;
			// Once a fall has happened in this column, every later open cell in it also raises the
			// column delay.
			bool hasFell = false;

			for( int aGridY = (int)aGeneratedDungeonInfo.BaseRecordFormLink.Height - 1; 0 <= aGridY; aGridY-- ) {
				AcDgGrid	aFallFromGrid = AcDgGridManager.GetGrid( aGridX, aGridY );
				// 落下先になれないマス
				if( _isFallThrough( aFallFromGrid ) == false ) {
					continue;
				}

				bool	blPassedFix			= false;
				int		aPassedGridIndexY	= 0;
				bool	blReachedBottom		= false;

				// For example, an open cell at Y=5 whose nearest occupied cell is at Y=2 moves
				// that cell's objects up to Y=5, three rows.
				for( int aGridIndexY = aGridY - 1; 0 <= aGridIndexY; aGridIndexY-- ) {
					// The flag is set as soon as index 0 is examined, whatever that cell holds.
					if( aGridIndexY == 0 ) {
						blReachedBottom = true;
					}
					AcDgGrid aFallToGrid = AcDgGridManager.GetGrid( aGridX, aGridIndexY );
					// オブジェクトがない
					if( aFallToGrid.IsEmpty() ) {
						continue;
					}

					// 落下しない場合
					if( _isFallThrough( aFallToGrid ) ) {
						continue;
					}
					// 変化した場合
					if( _isFix( aFallToGrid ) ) {
						// A cell of one of the fixed types stops the search, and nothing below it
						// is pulled past it.
						aPassedGridIndexY	= aGridIndexY;
						blPassedFix			= true;
						break;
					}

					Vector3	basePos = aFallToGrid.transform.position;
					Vector3	aFallToCoord = AcDgGridManager.GridToCoord( aGridX, aGridY );
					aFallToCoord.z = basePos.z;

					int yOffset = aGridY - aGridIndexY;
					if( maxFallHeight < yOffset ) {
						maxFallHeight = yOffset;
					}

					// The delay grows with each open cell scanned and each fall in the column,
					// which staggers the falls visually.
					_fallGrid( aFallToGrid, aGridX, aGridY, aFallToCoord, waitTimeForEachGrid + waitTimeForEachCol, yOffset, ref aPlayedSoundCollection );

					hasFell = true;

					// 合った場合はそこで終了
					break;
				}

				// 次のグリッドのウェイト時間
				waitTimeForEachGrid += AcDgTimeDefine.FallTimeDelayPerRow;

				// 止まっているータイルがあった場合、そこを起点にする
				if( blPassedFix == true ) {
					// The loop's decrement then resumes the scan one row below the fixed cell.
					aGridY = aPassedGridIndexY;
				}

				if( hasFell ) {
					waitTimeForEachCol += AcDgTimeDefine.FallTimeDelayPerCol;
				}

				// 0列目まで効果を与え終わるとブレイクするようにする
				if( blReachedBottom ) {
					// When the search has already reached row 0, no lower row can feed another
					// fall in this column.
					break;
				}
			}
		}

		// マスク調整
		AcDgFloorMask.AdjustPosition( 0.0f );

		// アニメーション状態へ変更
		Singleton<AcDgGameController>.Instance.SetProcessState( EDgProcessState.PROCESSING );
	}

	/// 指定したマスから落とす
	private void _fallGrid( AcDgGrid aFallFromGrid, int aGridX, int aGridY, Vector3 aCoord, float aFallDelay, int aFallY, ref HashSet<int> aPlayedSounds ) {
		for( int aObjIndex = aFallFromGrid.ObjectList.Count - 1; 0 <= aObjIndex; aObjIndex-- ) {
			AcDgFloorObject aFallTweenTarget = aFallFromGrid.ObjectList[aObjIndex];

			if( aFallTweenTarget.IsDontFall() == true ) {
				continue;
			}

			float	aLandTime	= 0.0f;

			AcDgGridManager.MoveGrid( aFallTweenTarget, aGridX, aGridY );

			// ブロック
			if( aFallTweenTarget.IsBlock() ) {
				_setBlockFallTween( aFallTweenTarget, aCoord, aFallDelay, aFallY, ref aLandTime );
			}
			// 主人公
			else {
				// This branch covers every non-block object, not only the hero; the duration for
				// Y=1 is FallTimeOther, and for Y=3 it is 3*FallTimeOther-0.3.
				aFallTweenTarget.SetFallTween( aCoord, aFallDelay + 0.200f, AcDgTimeDefine.FallTimeOther * aFallY - 0.1f * aFallY + (aFallY == 1 ? 0.1f : 0.0f) , aFallY );
				// The landing time does not depend on the fall distance here, unlike the block
				// timing.
				aLandTime = aFallDelay + AcDgTimeDefine.FallTimeOther;
			}
			m_fallingList.Add( aFallTweenTarget );

			// The hero landing sound plays on every landing, but the block sound plays once per
			// distinct fall distance per BeginFalling call, so two blocks each falling 2 rows give
			// one sound.
			if( aFallY != 0 ) {
				if( aFallTweenTarget.FloorObjectType == EFloorObjectType.HERO ) {
					AcDgSoundManager.PlaySe( ESe.se_hero_landing00, aLandTime, 0.0f );
				}
				// 移動後のグリッドのSE再生フレーム準備が出来ていない場合
				else if( !aPlayedSounds.Contains( aFallY ) ) {
					AcDgSoundManager.PlaySe( ESe.se_block_landing00, aLandTime, 0.0f );
					// このグリッドのSE再生済みフレームを追加
					aPlayedSounds.Add( aFallY );
				}
			}
		}
	}

	/// ブロックの落下終了時には地響きを付ける
	private void _setBlockFallTween( AcDgFloorObject aFallObj, Vector3 aCoord, float aFallDelay, int aFallY, ref float aLandTime ) {
		// ブロックの移動にかかる時間
		float		blockMoveTime = 0.200f;
		
		aFallObj.PlayShake( aFallDelay );
		// The shake starts at the delay and the tween 0.2s later; for Y=2 the duration is
		// 3*FallTimeOther-0.2 and the landing time is delay+0.2+2*FallTimeBlock.
		aFallObj.SetFallTween( aCoord, aFallDelay + blockMoveTime, AcDgTimeDefine.FallTimeOther * (aFallY + 1) - 0.1f * aFallY, aFallY );

		aLandTime = aFallDelay + blockMoveTime + AcDgTimeDefine.FallTimeBlock * aFallY;
	}

	/// 落下の後更新
	private bool _updateFalling() {
		// 落下状態でないのなら
		if( Singleton<AcDgGameController>.Instance.GetProcessState() != EDgProcessState.FALLING ) {
			// Outside the FALLING state, the fall is reported as finished.
			return true;
		}

		// 落下が終了したオブジェクトが無くなったら
		if( m_fallingList.Any( elm => elm != null && elm.IsFalling ) == false ) {
			// Null entries are ignored; the method returns false while any listed object still
			// reports IsFalling.
			return true;
		}

		return false;
	}

	/// 進行したマスの座標を取得
	private void _getMoveTo( ref int oGridX, ref int oGridY ) {
		oGridX	= m_moveTo.x;
		oGridY	= m_moveTo.y;
	}

	/// 進行方向を取得
	private EDgDir _getMoveDir() {
		return m_moveDir;
	}

	/// 落下しないか
	private bool _isFallThrough( AcDgGrid aGrid ) {
		if( aGrid == null ) {
			// A null grid counts as open, so it can receive falling objects.
			return true;
		}
		if( aGrid.IsOnlyFallThrough() ) {
			return true;
		}

		return aGrid.IsOnlyTemporaryThrough();
	}

	/// 変化してしまったか
	private bool _isFix( AcDgGrid aGrid ) {
		// Grids matched for this set of types halt the downward search in BeginFalling.
		return aGrid.HasTypeList( new EFloorObjectType[] {
			EFloorObjectType.GM_FIX,
			EFloorObjectType.GM_WARP,
			EFloorObjectType.GM_LIFT,
			EFloorObjectType.GM_MELT,
			EFloorObjectType.GM_NAZO_LIFT,
			EFloorObjectType.GM_NAZO_MELT,
		} );
	}
}
