/*
 * Returns its serialized material list itself, so any change a caller makes also changes this
 * component's list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 魔王モデルの差し替えマテリアル一覧 (名前の一致するマテリアルを置き換える).
/// </summary>
public class AcDgSatanModelMaterial : MonoBehaviour
{
	[SerializeField]	private List<Material>	m_materialList	= new List<Material>();

	public List<Material> GetMaterialList()
	{
		return m_materialList;
	}
}
