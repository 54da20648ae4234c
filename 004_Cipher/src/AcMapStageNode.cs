/*
 * Marks a stage on the world map with its stage id and the color shift, saturation and luminance
 * to use while it is viewed. The defaults are white and 1, and read-only properties expose the
 * inspector values.
 */
using UnityEngine;

/// <summary>
/// ワールドマップ上のステージの位置. ステージ ID とカメラの色調をシーンで持つ.
/// </summary>
public class AcMapStageNode : AcMapNodeBase
{
	#region exported variables
	[SerializeField] private int	m_StageId;
	// このステージを見ている時のカメラの色調
	[SerializeField] private Color	m_PostColorShift = Color.white;
	[SerializeField] private float	m_PostSaturate = 1.0f;
	[SerializeField] private float	m_PostLumine = 1.0f;
	#endregion

	#region properties
	public int		StageId { get { return m_StageId; } }
	public Color	PostColorShift { get { return m_PostColorShift; } }
	public float	PostSaturate { get { return m_PostSaturate; } }
	public float	PostLumine { get { return m_PostLumine; } }
	#endregion
}
