/*
 * Flashes every material of the model and its children to one colour and back, m_blinkCount times.
 * Setup must run first to record the materials and their original colours; with nothing recorded,
 * Play changes nothing visible.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 魔王が攻撃を受けた時にモデルを点滅させる.
/// </summary>
public class AcDgSatanDamageBlink : MonoBehaviour
{
	[SerializeField]	private Color	m_blinkColor	= Color.red;
	[SerializeField]	private int		m_blinkCount	= 3;
	[SerializeField]	private float	m_blinkInterval	= 0.05f;

	private List<Material>	m_materialList	= new List<Material>();
	private List<Color>		m_defaultColor	= new List<Color>();

	/// <summary>
	/// 子のレンダラーのマテリアルと元の色を覚える.
	/// </summary>
	public void Setup()
	{
		m_materialList.Clear();
		m_defaultColor.Clear();
		// Passing true includes inactive children, so parts that are hidden at Setup time still
		// blink later.
		foreach( Renderer renderer in GetComponentsInChildren<Renderer>( true ) ) {
			foreach( Material material in renderer.materials ) {
				if( material == null ) {
					continue;
				}
				m_materialList.Add( material );
				m_defaultColor.Add( material.color );
			}
		}
	}

	public void Play()
	{
		// Stopping by name and restoring the original colours lets a new hit restart the blink
		// cleanly in the middle of a flash.
		StopCoroutine( "_blink" );
		_setColor( false );
		StartCoroutine( "_blink" );
	}

	private IEnumerator _blink()
	{
		// With the defaults, 3 × (0.05 + 0.05) gives a 0.3 second blink that ends on the original
		// colours.
		for( int i = 0; i < m_blinkCount; i++ ) {
			_setColor( true );
			yield return new WaitForSeconds( m_blinkInterval );
			_setColor( false );
			yield return new WaitForSeconds( m_blinkInterval );
		}
	}

	private void _setColor( bool aIsBlink )
	{
		for( int i = 0; i < m_materialList.Count; i++ ) {
			m_materialList[i].color = aIsBlink ? m_blinkColor : m_defaultColor[i];
		}
	}
}
