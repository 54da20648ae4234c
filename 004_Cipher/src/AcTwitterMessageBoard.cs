/*
 * Component holding a label assigned in the inspector and a scroll speed that defaults to 60.
 */
using UnityEngine;

public class AcTwitterMessageBoard : MonoBehaviour
{
	[SerializeField]
	private UILabel m_label;
	[SerializeField]
	private float m_scrollSpeed = 60;
}
