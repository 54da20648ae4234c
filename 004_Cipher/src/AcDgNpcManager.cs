/*
 * Creates one empty child object holding an AcDgNpc for each NPC that AcSequenceManager reports,
 * and keeps them in a list until the next load or KillAll. KillAll also resets the step counter
 * and the stand points, so every load starts at step 0 with no points.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 階にいる NPC (今のステージのシーケンスに出てくる NPC). 階の始めに NPC ごとのイベントを順に進める.
/// </summary>
public class AcDgNpcManager : Singleton<AcDgNpcManager>
{
	private List<AcDgNpc>	m_npcList	= new List<AcDgNpc>();
	private int				m_stepIndex;

	/// <summary>
	/// NPC の立ち位置 (AcDgNpcPosition が決める). 0 番は使わない.
	/// </summary>
	public Vector3[] NpcPoints { get; set; }

	/// <summary>
	/// 階の NPC を読む.
	/// </summary>
	public void LoadFloorNpc( int aFloorNo )
	{
		// Clearing first keeps a second load from stacking objects on top of the previous floor's
		// NPCs.
		KillAll();
		NpcDefine.LcNpcInfo[] npcInfoList = SingletonDontDestroyGameObject<AcSequenceManager>.IsValid ? SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetNpcArray() : null;
		// With no sequence manager or no NPC array, the floor simply has no NPCs.
		if( npcInfoList == null ) {
			return;
		}
		foreach( NpcDefine.LcNpcInfo info in npcInfoList ) {
			GameObject go = new GameObject( "DgNpc" );
			go.transform.parent = transform;
			AcDgNpc npc = go.AddComponent<AcDgNpc>();
			npc.NpcInfo = info;
			m_npcList.Add( npc );
		}
	}

	public AcDgNpc[] GetFloorNpc()
	{
		return m_npcList.ToArray();
	}

	public NpcDefine.LcNpcInfo[] GetFloorNpc( int aFloorId )
	{
		return m_npcList.Select( elm => elm.NpcInfo ).ToArray();
	}

	public bool IsNpcExists()
	{
		return 0 < m_npcList.Count;
	}

	/// <summary>
	/// 次の NPC のイベントへ進む. 残っていなければ false.
	/// </summary>
	public bool SetFloorNpcStep()
	{
		// m_stepIndex runs from 0 up to the NPC count. With 3 NPCs this returns true three times
		// and false from then on, until KillAll resets it.
		if( m_npcList.Count <= m_stepIndex ) {
			return false;
		}
		m_stepIndex++;
		return true;
	}

	public void KillAll()
	{
		foreach( AcDgNpc npc in m_npcList ) {
			// Unity objects that were already destroyed compare equal to null, so those entries
			// are skipped.
			if( npc != null ) {
				Destroy( npc.gameObject );
			}
		}
		m_npcList.Clear();
		m_stepIndex = 0;
		NpcPoints = null;
	}
}
