/*
 * Moves the map hero along a node path. SetTarget asks the AStar on AcMapController for a path
 * from the current node, and Update walks it at m_moveSpeed units per second, possibly passing
 * several nodes in one frame. The avatar is a child that is turned to the controller's map or town
 * billboard rotation every frame. A separate timer, set by the town result calls, keeps
 * IsAnimPlaying true for m_resultAnimTime seconds.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// マップ上の主人公. ノードの経路を辿って歩き, アバターを子に持つ.
/// </summary>
public class AcMapHero : MonoBehaviour
{
	#region exported variables
	[SerializeField] private float	m_moveSpeed = 60.0f;		// 1 秒に進む距離
	[SerializeField] private float	m_resultAnimTime = 1.5f;	// 街の結果ポーズの長さ
	#endregion

	#region private members
	private GameObject				m_heroObject;
	private AStarLinkListNode		m_nowNode;
	/// <summary>
	/// Remaining nodes. The head is the next node to reach and is removed on arrival, which also
	/// updates m_nowNode.
	/// </summary>
	private List<AStarLinkListNode>	m_path = new List<AStarLinkListNode>();
	private bool					m_isTownMode;
	/// <summary>
	/// Counts down each frame and may end slightly below zero, which reads as not playing.
	/// </summary>
	private float					m_animTimer;
	#endregion

	#region properties
	// 経路を移動中
	public bool	IsMove { get { return m_path.Count > 0; } }
	// 街の施設の中で行き先まで着いた
	public bool	IsInInnerTown { get { return m_isTownMode && !IsMove; } }
	// 結果ポーズの再生中
	public bool	IsAnimPlaying { get { return m_animTimer > 0.0f; } }
	#endregion

	// 歩きアニメーション中
	public bool IsWalk()
	{
		return IsMove;
	}

	public GameObject GetHeroObject()
	{
		return m_heroObject;
	}

	/// <summary>
	/// アバターを差し替える (前のアバターは破棄)
	/// </summary>
	public void SetHeroObject(GameObject aObject)
	{
		// The old avatar is destroyed unless the same object is passed again; passing null
		// destroys it and leaves no avatar.
		if (m_heroObject != null && m_heroObject != aObject)
		{
			Destroy(m_heroObject);
		}
		m_heroObject = aObject;
		if (aObject != null)
		{
			Transform trans = aObject.transform;
			// Placed at the local origin with no rotation so it sits on the hero; Update then
			// overwrites its world rotation each frame.
			trans.parent = transform;
			trans.localPosition = Vector3.zero;
			trans.localRotation = Quaternion.identity;
		}
	}

	/// <summary>
	/// ノードの位置へ移す
	/// </summary>
	public void SetPos(AStarLinkListNode aNode)
	{
		// Cancels any walk in progress.
		m_path.Clear();
		m_nowNode = aNode;
		if (aNode != null)
		{
			transform.position = aNode.transform.position;
		}
	}

	/// <summary>
	/// ノードまで歩かせる. 経路が無ければその場で移る.
	/// </summary>
	public void SetTarget(AStarLinkListNode aNode)
	{
		// A null node or the current node is ignored, and any path already being walked keeps
		// running.
		if (aNode == null || aNode == m_nowNode)
		{
			return;
		}
		AStarLinkList astar = Singleton<AcMapController>.Instance.AStar;
		List<AStarLinkListNode> path = (astar != null) ? astar.FindPath(m_nowNode, aNode) : null;
		if (path == null)
		{
			// When there is no path or no AStar, the hero jumps straight to the node instead of
			// walking.
			SetPos(aNode);
			return;
		}
		// Replaces the old path; the hero walks from where it stands now toward the first node.
		m_path = path;
	}

	public void SetBillboardModeMap()
	{
		m_isTownMode = false;
	}

	public void SetBillboardModeTown()
	{
		m_isTownMode = true;
	}

	public void SetTownBlacksmithResultAnim()
	{
		m_animTimer = m_resultAnimTime;
	}

	public void SetTownRebirthResultAnim()
	{
		m_animTimer = m_resultAnimTime;
	}

	public void SetWaitFromTownResult()
	{
		m_animTimer = 0.0f;
	}

	#region mono methods
	void Update()
	{
		if (m_animTimer > 0.0f)
		{
			m_animTimer -= Time.deltaTime;
		}

		// 経路を順に歩く
		float step = m_moveSpeed * Time.deltaTime;
		// Leftover distance carries on to the next node. With speed 60 and a 0.1 s frame, step is
		// 6; with 4 units to the next node, the hero lands on it and moves 2 units toward the
		// following one.
		while (m_path.Count > 0 && step > 0.0f)
		{
			Vector3 target = m_path[0].transform.position;
			Vector3 diff = target - transform.position;
			float dist = diff.magnitude;
			if (dist <= step)
			{
				transform.position = target;
				m_nowNode = m_path[0];
				m_path.RemoveAt(0);
				step -= dist;
			}
			else
			{
				// Moves step/dist of the remaining gap along the straight line to the target.
				transform.position += diff * (step / dist);
				step = 0.0f;
			}
		}

		if (m_heroObject != null)
		{
			m_heroObject.transform.rotation = m_isTownMode ? Singleton<AcMapController>.Instance.TownBillboardRot : Singleton<AcMapController>.Instance.BillboardRot;
		}
	}
	#endregion
}
