using UnityEngine;

/// <summary>
/// ダンジョンの階にいる NPC 1 人.
/// </summary>
public class AcDgNpc : MonoBehaviour
{
	public NpcDefine.LcNpcInfo NpcInfo { get; set; }
}
