using UnityEngine;

/// <summary>
/// 敵の攻撃 1 つ分の対象 (AcDgTurnEnemy が集める).
/// </summary>
public class AcDgAttackInfo
{
	public Point			Coord;
	public AcDgFloorHero	Target;
	public Vector2			ShakePos;
	public EDgDir			Dir;
}
