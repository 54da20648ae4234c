/*
 * Keeps prefab copies in a list addressed by index, with a parallel list of in-use flags that
 * _instantiate keeps the same length. GetObject grows the list up to the index asked for and marks
 * that copy in use without activating it. DisableObject and DisableObjectAll clear the marks and
 * deactivate copies, and disposal destroys every copy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 番号で引くコンポーネントのプール. プレハブの複製を番号順に持ち, 足りなければ増やす.
/// 使用中 (enable) の印は GetObject で付き, DisableObject / DisableObjectAll で外れる.
/// </summary>
public class LcIndexedMonoBehaviourPool<T> : LcDisposable where T : MonoBehaviour
{
	private GameObject	m_prefab;
	private int			m_poolSize;
	private List<T>		m_objectList	= new List<T>();
	private List<bool>	m_enableList	= new List<bool>();

	public LcIndexedMonoBehaviourPool( GameObject aPrefab, int aPoolSize )
	{
		m_prefab	= aPrefab;
		m_poolSize	= aPoolSize;
	}

	/// <summary>
	/// 最初の数だけ複製を作っておく (非表示).
	/// </summary>
	public void InstantiatePoolSize()
	{
		while( m_objectList.Count < m_poolSize ) {
			_instantiate();
		}
	}

	/// <summary>
	/// 番号の物を使用中にして返す. 表示はしない.
	/// </summary>
	public T GetObject( int aIndex )
	{
		// The list grows one copy at a time: with 3 copies, GetObject(5) creates indices 3, 4 and
		// 5, and only 5 is marked in use.
		while( m_objectList.Count <= aIndex ) {
			_instantiate();
		}
		m_enableList[aIndex] = true;
		return m_objectList[aIndex];
	}

	/// <summary>
	/// 使用中の印を外す. aIsHide なら非表示にもする.
	/// </summary>
	public void DisableObject( int aIndex, bool aIsHide = false )
	{
		// Indices outside the list are ignored.
		if( aIndex < 0 || m_objectList.Count <= aIndex ) {
			return;
		}
		m_enableList[aIndex] = false;
		if( aIsHide && m_objectList[aIndex] != null ) {
			m_objectList[aIndex].gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// 全部を非表示にする. aIsClearEnable なら使用中の印も外す.
	/// </summary>
	public void DisableObjectAll( bool aIsClearEnable = true )
	{
		for( int i = 0; i < m_objectList.Count; i++ ) {
			// With aIsClearEnable false, the copies are hidden but still returned by
			// GetEnableObjectList.
			if( aIsClearEnable ) {
				m_enableList[i] = false;
			}
			if( m_objectList[i] != null ) {
				m_objectList[i].gameObject.SetActive( false );
			}
		}
	}

	/// <summary>
	/// 使用中の物を番号順に返す.
	/// </summary>
	public List<T> GetEnableObjectList()
	{
		List<T> list = new List<T>();
		for( int i = 0; i < m_objectList.Count; i++ ) {
			if( m_enableList[i] ) {
				list.Add( m_objectList[i] );
			}
		}
		return list;
	}

	public List<T> GetObjectList()
	{
		// Returns the pool's own list, so later growth shows up in it.
		return m_objectList;
	}

	protected override void _onDisposeManaged()
	{
		foreach( T obj in m_objectList ) {
			if( obj != null ) {
				Object.Destroy( obj.gameObject );
			}
		}
		m_objectList.Clear();
		m_enableList.Clear();
	}

	private void _instantiate()
	{
		GameObject go = Object.Instantiate( m_prefab ) as GameObject;
		T component = go.GetComponent<T>();
		// The component is added when the prefab lacks it, so every entry is a usable T.
		if( component == null ) {
			component = go.AddComponent<T>();
		}
		go.SetActive( false );
		m_objectList.Add( component );
		m_enableList.Add( false );
	}
}
