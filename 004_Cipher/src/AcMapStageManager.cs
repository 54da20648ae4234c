/*
 * Holds the scene's stage nodes, town facility nodes and point lists, and answers lookups. Stages
 * by id and facilities by menu use linear searches that skip null entries and return the first
 * match. Points are read by list index.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ワールドマップのステージ・街の施設・配置ポイントを引く.
/// </summary>
public class AcMapStageManager : MonoBehaviour
{
	#region exported variables
	[SerializeField] private List<AcMapStageNode>	m_stageNodes = new List<AcMapStageNode>();
	[SerializeField] private List<AcMapTownNode>	m_townNodes = new List<AcMapTownNode>();
	// 街のエリア毎の NPC 配置ポイント
	[SerializeField] private List<Transform>		m_homePoints = new List<Transform>();
	// 友達が歩くポイント
	[SerializeField] private List<Transform>		m_matchingPoints = new List<Transform>();
	// 壺を置くポイント
	[SerializeField] private List<Transform>		m_vasePoints = new List<Transform>();
	#endregion

	#region properties
	public int	StageCount { get { return m_stageNodes.Count; } }
	public int	GetMatchingPointCount { get { return m_matchingPoints.Count; } }
	public int	GetVasePointCount { get { return m_vasePoints.Count; } }
	#endregion

	#region public methods
	/// <summary>
	/// ステージ ID のノード. 無ければ null.
	/// </summary>
	public AcMapStageNode FindStage(int aStageId)
	{
		foreach (AcMapStageNode node in m_stageNodes)
		{
			// Null entries are skipped; with duplicate ids, the first node in list order wins.
			if (node != null && node.StageId == aStageId)
			{
				return node;
			}
		}
		return null;
	}

	public AcMapStageNode GetNodeByIndex(int aIndex)
	{
		// An index outside 0 to StageCount - 1 throws; the point getters below behave the same
		// against their own counts.
		return m_stageNodes[aIndex];
	}

	/// <summary>
	/// メニューの施設の入り口. 無ければ null.
	/// </summary>
	public AcMapTownNode FindTownNode(EMapMenu aMenu)
	{
		foreach (AcMapTownNode node in m_townNodes)
		{
			// Returns the first entrance for the menu, or null when none matches.
			if (node != null && node.MenuId == aMenu)
			{
				return node;
			}
		}
		return null;
	}

	public Transform GetHomePoint(int aIndex)
	{
		return m_homePoints[aIndex];
	}

	public Transform GetMatchingPoint(int aIndex)
	{
		return m_matchingPoints[aIndex];
	}

	public Transform GetVasePoint(int aIndex)
	{
		return m_vasePoints[aIndex];
	}
	#endregion

}
