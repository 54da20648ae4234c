/*
 * Exposes an inspector-set chapter id, which AcMapChapterManager.FindChapterNode matches against.
 */
using UnityEngine;

public class AcMapChapterNode : MonoBehaviour
{
	#region exported variables
	[SerializeField] private int	m_ChapterId;
	#endregion

	#region properties
	public int	ChapterId { get { return m_ChapterId; } }
	#endregion // properties
}
