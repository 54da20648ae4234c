/*
 * Hands out job-rank frame colors from an inspector-set array through a singleton, returning white
 * when LcUtility.IsRange rejects the id against 1 and the array length.
 */
using UnityEngine;

public class AcJobRankColorDefineGui : Singleton<AcJobRankColorDefineGui> {
	//----------------------------------------------------------------------------
	//	public.
	//----------------------------------------------------------------------------
	public Color GetFrameColor(int aColorId) { return (LcUtility.IsRange(aColorId, 1, m_frameColorList.Length))? m_frameColorList[aColorId]: Color.white; }
	public int FrameColorCount { get { return m_frameColorList.Length; } }

	//----------------------------------------------------------------------------
	//	private.
	//----------------------------------------------------------------------------
	[SerializeField] private	Color[]	m_frameColorList	= null;
}
