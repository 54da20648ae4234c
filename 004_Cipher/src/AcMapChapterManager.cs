/*
 * Holds the inspector-set list of chapter nodes and answers its count, a lookup by ChapterId and a
 * lookup by list position.
 */
using UnityEngine;
using System.Collections.Generic;

public class AcMapChapterManager : MonoBehaviour
{
	#region constants

	#endregion

	#region exported variables
	[SerializeField] private List<AcMapChapterNode>		m_landNodes;

	#endregion

	#region private members
	#endregion

	#region properties
	public int	GetChapterCount()
	{
		return m_landNodes.Count;
	}

	/// <summary>
	/// A linear scan that returns the first match, so later nodes with a duplicate id are never
	/// found; returns null when none match.
	/// </summary>
	public AcMapChapterNode	FindChapterNode( int id )
	{
		foreach (AcMapChapterNode land in m_landNodes)
		{
			if ( land.ChapterId == id )
			{
				return land;
			}
		}
		return null;
	}

	public AcMapChapterNode	GetChapterNodeByIndex( int aIndex )
	{
		// An index outside 0..Count-1 throws ArgumentOutOfRangeException.
		return m_landNodes[aIndex];
	}
	#endregion // properties



	#region mono methods
	void Start ()
	{
	}

	void Update()
	{
	}
	#endregion
}
