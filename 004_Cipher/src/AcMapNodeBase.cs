/*
 * Finds the required AStarLinkListNode component on first access and caches it for later calls.
 */
using UnityEngine;

[RequireComponent(typeof(AStarLinkListNode))]
public class AcMapNodeBase : MonoBehaviour
{
	AStarLinkListNode m_StarNode;
	public AStarLinkListNode StarNode
	{
		get
		{
			if(m_StarNode == null)
			{
				m_StarNode = gameObject.GetComponent<AStarLinkListNode>();
			}
			return m_StarNode;
		}
	}
}
