/*
 * Moves a ceiling object down one grid row at a time as hero turns pass, and deals crush damage to
 * every grid in each new row. The state is m_isActive (the floor allows a collapse), m_isMoving
 * (the collapse has started), m_turnCount, and m_currentGridY, which is -1 before any row is
 * reached. The view is refreshed after every change of the row.
 */
using UnityEngine;

/// <summary>
/// 崩れる天井 (天井の階だけ). ヒーローが FALL_CEILING_START_STEP ターン動くと崩れ始め, その後は
/// FALL_CEILING_SPEED ターンごとに 1 行ずつ下りてくる. 天井の行まで来た物は潰れる.
/// </summary>
public class AcDgTurnFallCeiling : Singleton<AcDgTurnFallCeiling>
{
	private const int CRUSH_DAMAGE = 999999999;

	[SerializeField]	private GameObject	m_goCeiling;

	private bool	m_isActive;
	private bool	m_isMoving;
	private int		m_turnCount;
	private int		m_currentGridY	= -1;

	public static void Initialize()
	{
		if( !IsValid ) {
			return;
		}
		// Mid-boss floors never collapse, even if they have a ceiling.
		Instance.m_isActive		= AcDgInfoManager.IsFloorCeiling() && !AcDgInfoManager.IsMidBossFloor();
		Instance.m_isMoving		= false;
		Instance.m_turnCount	= 0;
		Instance.m_currentGridY	= -1;
		Instance._updateView();
	}

	public static int GetCurrentGridY()
	{
		return IsValid ? Instance.m_currentGridY : -1;
	}

	/// <summary>
	/// 中断から再開した時: 天井の行を戻す (0 以上なら崩れている途中).
	/// </summary>
	public static void SetCurrentGridY( int aGridY )
	{
		if( !IsValid ) {
			return;
		}
		Instance.m_currentGridY	= aGridY;
		// A restored row of 0 or more resumes the collapse, but only on a floor where the ceiling
		// is active.
		Instance.m_isMoving		= Instance.m_isActive && 0 <= aGridY;
		Instance._updateView();
	}

	public static bool IsMoving()
	{
		return IsValid && Instance.m_isMoving;
	}

	public static void Stop()
	{
		if( IsValid ) {
			// The ceiling object is left as it is; Invisible hides it separately.
			Instance.m_isActive = false;
			Instance.m_isMoving = false;
		}
	}

	public static void Invisible()
	{
		if( IsValid && Instance.m_goCeiling != null ) {
			Instance.m_goCeiling.SetActive( false );
		}
	}

	/// <summary>
	/// ヒーローのターンが 1 つ終わった.
	/// </summary>
	public static void UpdateTurn()
	{
		if( !IsValid || !Instance.m_isActive ) {
			return;
		}
		Instance._updateTurn();
	}

	private void _updateTurn()
	{
		m_turnCount++;
		AcMasterDataAll all = Singleton<AcMasterDataAll>.Instance;
		if( !m_isMoving ) {
			// With FALL_CEILING_START_STEP set to 5, turns 1 to 4 return here. On turn 5 the
			// collapse starts and falls through, so row 0 is crushed on that same turn.
			if( m_turnCount < all.GetValue( EMasterDataAllKey.FALL_CEILING_START_STEP.ToString() ) ) {
				return;
			}
			m_isMoving	= true;
			m_turnCount	= 0;
			Singleton<AcDgGameController>.Instance.PlayFloorBgmFallCeiling();
		}
		else if( m_turnCount < Mathf.Max( 1, all.GetValue( EMasterDataAllKey.FALL_CEILING_SPEED.ToString() ) ) ) {
			return;
		}
		m_turnCount = 0;
		m_currentGridY++;
		_updateView();
		for( int x = 0; x < AcDgGridManager.GetGridMaxX(); x++ ) {
			AcDgGrid grid = AcDgGridManager.GetGrid( x, m_currentGridY );
			// GetGrid can return null for a position; such positions are skipped.
			if( grid != null ) {
				grid.SetDamageFallCeiling( CRUSH_DAMAGE, 0.0f, EDamagedBy.GimmickFallCeiling, string.Empty, null, 0, 0 );
			}
		}
	}

	private void _updateView()
	{
		if( m_goCeiling == null ) {
			return;
		}
		// The ceiling stays hidden until the first row is reached.
		m_goCeiling.SetActive( m_isActive && 0 <= m_currentGridY );
		if( 0 <= m_currentGridY ) {
			Vector3 position = AcDgGridManager.GridToCoord( 0, m_currentGridY );
			position.x = 0.0f;
			m_goCeiling.transform.localPosition = position;
		}
	}
}
