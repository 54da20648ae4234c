/*
 * Coffin floor object marking where another player fell. SetCoffinData stores the coffin data
 * along with any mimic monster id and base action, the model loads through the gimmick factory,
 * and on destroy the data and resource are released before the base cleanup runs.
 */
using UnityEngine;

/// <summary>
/// 棺: 他のプレイヤーが倒れた場所. 敵が棺に擬態している時は CoffinDataLink が null で MimiclyMonsterId を持つ.
/// </summary>
public class AcDgFloorCoffin : AcDgFloorObject
{
	[SerializeField]	private string	m_prefabName	= "gm_coffin00";

	private AcDgFloorObjectResourceBase	m_resource;

	public Protocol.CoffinData CoffinDataLink { get; private set; }

	public override string FloorObjectName { get { return CoffinDataLink != null ? CoffinDataLink.name : string.Empty; } }

	public void SetCoffinData( Protocol.CoffinData aCoffinData, uint aMimiclyMonsterId, uint aMimiclyMonsterBaseAction )
	{
		CoffinDataLink				= aCoffinData;
		MimiclyMonsterId			= aMimiclyMonsterId;
		MimiclyMonsterBaseAction	= aMimiclyMonsterBaseAction;
	}

	public void LoadResourceAsync()
	{
		AcDgFloorGimmickFactory.LoadResourceAsync( m_prefabName, this, aResource => m_resource = aResource );
	}

	protected override void _onDestroy()
	{
		CoffinDataLink = null;
		if( m_resource != null ) {
			m_resource.Clear();
			m_resource = null;
		}
		base._onDestroy();
	}
}
