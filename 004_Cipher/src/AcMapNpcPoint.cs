using UnityEngine;

/// <summary>
/// 街のエリアの NPC 配置ポイント. 置いた NPC に再生させるアニメーションを持つ.
/// </summary>
public class AcMapNpcPoint : MonoBehaviour
{
	/// <summary>
	/// 順に再生するアニメーション
	/// </summary>
	[System.Serializable]
	public class AnimationInfo
	{
		public string	Name;
		public float	Time;	// 再生する秒数
	}

	#region exported variables
	[SerializeField] private AnimationInfo[]	m_animationList;
	[SerializeField] private string				m_animationName;
	#endregion

	#region properties
	public AnimationInfo[]	AnimationList { get { return m_animationList; } }
	public string			AnimationName { get { return m_animationName; } }
	#endregion
}
