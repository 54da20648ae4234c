using UnityEngine;

/// <summary>
/// 敵の移動先の候補 1 つ分: 移動先のグリッド, 向き, ヒーローまでの距離.
/// </summary>
public class AcDgMoveInfo
{
	public AcDgGrid	Grid;
	public EDgDir	Dir;
	public int		Distance;

	public AcDgMoveInfo( AcDgGrid aGrid, EDgDir aDir, int aDistance )
	{
		Grid		= aGrid;
		Dir			= aDir;
		Distance	= aDistance;
	}
}
