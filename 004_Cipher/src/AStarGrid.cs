using UnityEngine;

/// <summary>
/// A* サンプルのマス. 座標と壁の有無, 探索の途中経過を持つ.
/// </summary>
public class AStarGrid : MonoBehaviour
{
	/// <summary>列 (X)</summary>
	public int x;
	/// <summary>行 (Y)</summary>
	public int y;
	/// <summary>壁 (通れない)</summary>
	public bool wall;
	/// <summary>最後に見つけた経路の上にある</summary>
	public bool route;

	/// <summary>スタートからの歩数</summary>
	public int cost;
	/// <summary>歩数 + ゴールまでの推定歩数</summary>
	public int score;
	/// <summary>どのマスから来たか</summary>
	public AStarGrid parent;

	/// <summary>
	/// 探索の途中経過を消す.
	/// </summary>
	public void Clear()
	{
		route = false;
		cost = 0;
		score = 0;
		parent = null;
	}
}
