/*
 * Shows a floor-selection list that floats over the map. Start builds a fixed pool of item
 * objects. CreateFloorSelectItem activates pool entries for floor 1, every step-th floor and the
 * best floor, keyed by floor in a dictionary, and LateUpdate keeps them placed relative to a base
 * transform given from outside. A click comes back through OnClickCallback, which adds the floor's
 * cost and forwards both to DgClickCallback. SetVisibilityState fades the child panels and
 * switches their colliders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class AcMapFloorSelectMenu : Singleton<AcMapFloorSelectMenu>
{
	// ========================================
	//
	// publicメンバー関数
	//
	// ========================================

	#region public functions
	public System.Action<int,int> DgClickCallback = null;

	public bool IsVisible{ get{ return m_visibilityState; } }

	public void SetBasePositionTransform( Transform aTrans )
	{
		m_transBasePosition = aTrans;
	}

	/// <summary>
	/// Needs Start to have built the pool and aCostList to hold at least one entry; steps past the
	/// end of aCostList reuse its last cost. Example: best 10 and step 4 give len = 10/4 + 1 = 3,
	/// so the list holds floor 1, floor 5 from the loop (i = 1), then floor 9 as the best entry (i
	/// = 2). With best below step, len is 1 and only floor 1 is listed.
	/// </summary>
	public void CreateFloorSelectItem(int aBestFloor, int aStep, int aMaxFloor, uint[] aCostList )
	{
		ClearItem();

		//	１階
		_addItem(1, (int)aCostList[0], m_colorFirstFloor, m_slideSize );

		//	ベスト階～２階
		int len = aBestFloor / aStep + 1;
		// Number of consecutive step entries that share one color: max 40, step 4 and three colors
		// give (40/4 + 1) / 3 = 3, so i = 1..3 use color 0 and i = 4..6 use color 1. Max keeps it
		// at least 1 for the division below.
		int colorLen = Mathf.Max( 1, (aMaxFloor / aStep+1) / m_listColorFloor.Length );

		int maxOpenFloor = AcMapDataProxy.MaxFloor;

		// Stops one short of len because the last step, the best floor, is added after the loop
		// with the slide offset; a floor beyond the opened maximum ends the loop early.
		for( int i = 1; i < len-1; i++ )
		{
			int floor = i*aStep + 1;
			int colorIndex = Mathf.Min( (i - 1) / colorLen, m_listColorFloor.Length-1 );
			int listIndex = Mathf.Min(i, aCostList.Length-1);

			if( floor > maxOpenFloor )
			{
				break;
			}

			_addItem(floor, (int)aCostList[listIndex], m_listColorFloor[colorIndex], 0.0f);
		}

		//	ベスト階
		if( len > 1 )
		{
			int i = len - 1;
			int floor = i*aStep + 1;
			int listIndex = Mathf.Min(i, aCostList.Length-1);
			int colorIndex = Mathf.Min( (i - 1) / colorLen, m_listColorFloor.Length-1 );

			_addItem(floor, (int)aCostList[listIndex], m_listColorFloor[colorIndex], m_slideSize);
		}

		Reposition();
	}

	/// <summary>
	/// Only the used part of the pool is deactivated for reuse. Emptying the dictionary lets the
	/// same floors be added again without a duplicate-key exception.
	/// </summary>
	public void ClearItem()
	{
		m_dictItem.Clear();

		for( int i = 0; i < m_useItemCount; i++ )
		{
			m_poolItems[i].SetActive( false );
		}
		m_useItemCount = 0;
	}

	public void Reposition()
	{
	}

	public void IconEnable(int aIndex, bool aEnable)
	{
		AcMapFloorSelectMenuItem item = null;

		if (!m_dictItem.TryGetValue(aIndex, out item))
		{
			return;
		}

		item.IsEnabled = aEnable;
	}

	public GameObject FindItem( int aIndex )
	{
		AcMapFloorSelectMenuItem item = null;

		if( m_dictItem.TryGetValue( aIndex, out item ) )
		{
			return item.gameObject;
		}

		return null;
	}

	public void SetVisibilityState( bool aState )
	{
		if( m_visibilityState == aState )
		{
			return;
		}

		Collider[] colliders = gameObject.GetComponentsInChildren<Collider>();
		foreach (Collider col in colliders)
		{
			col.enabled = aState;
		}

		if( aState )
		{
			// The opposite fade is stopped first so the two coroutines never write panel alpha at
			// once; both are started by name so StopCoroutine by name can reach them.
			StopCoroutine("FadeOut");
			StartCoroutine("FadeIn");
		}
		else
		{
			StopCoroutine("FadeIn");
			StartCoroutine( "FadeOut" );
		}

		m_visibilityState = aState;
	}
	#endregion

	#region SerializeField
	[SerializeField]
	private GameObject		m_prefabListItem;

	[SerializeField]
	private Transform		m_transItemRoot;

	[SerializeField]
	private Color			m_colorFirstFloor = Color.white;

	[SerializeField]
	private Color[]			m_listColorFloor = new Color[1];
	#endregion


	// ========================================
	//
	// protectedメンバー関数
	//
	// ========================================

	#region protected functions

	protected override void Awake()
	{
		base.Awake();
		m_visibilityState = false;
	}
	#endregion


	// ========================================
	//
	// privateメンバー関数
	//
	// ========================================

	#region private functions
	/// <summary>
	/// 初期化
	/// </summary>
	private void Start()
	{
		// Allows one entry per four floors plus the first; once the pool is full, _addItem skips
		// further items without growing it.
		int max = AcMapDataProxy.MaxFloor / 4 + 1;

		m_poolItems = new GameObject[max];

		for( int i = 0; i < max; i++ )
		{
			m_poolItems[i] = Instantiate( m_prefabListItem ) as GameObject;
			m_poolItems[i].transform.parent = m_transItemRoot;
			m_poolItems[i].SetActive(false);
		}
		m_useItemCount = 0;
	}

	/// <summary>
	/// 更新
	/// </summary>
	protected void LateUpdate()
	{
		UpdatePosition();
	}

	protected void UpdatePosition()
	{
		if( m_transBasePosition != null )
		{
			Vector3 basePos = m_transBasePosition.position + m_offset;

			foreach( AcMapFloorSelectMenuItem item in m_dictItem.Values )
			{
				item.UpdatePosition( basePos );
			}
		}
	}

	private void _addItem( int aFloor, int aCost, Color aColor, float aSlideSize )
	{
		if( m_prefabListItem == null )
		{
			return;
		}

		if( m_useItemCount >= m_poolItems.Length )
		{
			return;
		}
		GameObject target = m_poolItems[m_useItemCount];
		target.SetActive(true);
		target.name = m_prefabListItem.name;

		Transform trans = target.transform;
		trans.parent = m_transItemRoot;
		trans.localPosition = Vector3.zero;
		trans.localRotation = Quaternion.identity;
		trans.localScale = Vector3.one;

		// A pooled object without the item component is turned off again and not counted, so the
		// next add reuses the same slot.
		AcMapFloorSelectMenuItem item = target.GetComponent<AcMapFloorSelectMenuItem>();
		if( item == null )
		{
			target.SetActive(false);
			return;
		}

		m_useItemCount++;

		item.SetInfo(aFloor, aCost, aColor, aSlideSize, OnClickCallback );
		
		m_dictItem.Add( aFloor, item );
	}

	private void OnClickCallback( int aIndex )
	{
		if( DgClickCallback != null )
		{
			if( aIndex >= 0 )
			{
				// The index is the floor number, so this lookup returns the cost that was given
				// for that floor.
				DgClickCallback( aIndex, m_dictItem[aIndex].Cost );
			}
		}

		AcUISoundController.PlayScrollMenuSelectItem();
	}


	/// <summary>
	/// 表示状態に移行する
	/// </summary>
	/// <returns>時間制御のためのIEnumerator</returns>
	private IEnumerator FadeIn()
	{
		UIPanel[] panels = gameObject.GetComponentsInChildren<UIPanel>();

		float	alpha = 0.0f;
		while( alpha < 1.0f )
		{
			// Alpha rises by 2 per second, so the fade lasts about half a second; it is clamped to
			// 1 before the last write.
			alpha += Time.deltaTime * 2.0f;
			if( alpha > 1.0f )
			{
				alpha = 1.0f;
			}
			foreach( UIPanel panel in panels )
			{
				panel.alpha = alpha;
			}
			if( alpha >= 1.0f )
			{
				break;
			}
			yield return null;
		}

		if( m_dictItem.Count > 1 )
		{
			uint helpId = 80420;
			if( Singleton<AcHelpPanel>.IsValid && Singleton<AcHelpPanel>.Instance.IsReadHelp(helpId) == false )
			{
				Singleton<AcHelpPanel>.Instance.OpenHelp( helpId );
			}
		}
	}

	/// <summary>
	/// 非表示状態に移行する
	/// </summary>
	/// <returns>時間制御のためのIEnumerator</returns>
	private IEnumerator FadeOut()
	{
		UIPanel[] panels = gameObject.GetComponentsInChildren<UIPanel>();

		float	alpha = 1.0f;
		while( alpha > 0.0f )
		{
			alpha -= Time.deltaTime * 2.0f;
			if( alpha < 0.0f )
			{
				alpha = 0.0f;
			}
			foreach( UIPanel panel in panels )
			{
				panel.alpha = alpha;
			}
			if( alpha <= 0.0f )
			{
				break;
			}
			yield return null;
		}
	}
	#endregion


	// ========================================
	//
	// privateメンバー変数
	//
	// ========================================

	#region private member variables
	[SerializeField]
	Vector3 m_offset = Vector3.zero;
	//	リストのボタンオブジェクトが左にスライドしている距離
	[SerializeField]
	float m_slideSize = -20;

	//	リストアイテム管理
	Dictionary<int,AcMapFloorSelectMenuItem> m_dictItem = new Dictionary<int,AcMapFloorSelectMenuItem>();

	bool m_visibilityState;

	Transform m_transBasePosition;

	GameObject[] m_poolItems;
	int		m_useItemCount;
	#endregion
}
