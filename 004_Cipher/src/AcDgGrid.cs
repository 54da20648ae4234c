/*
 * Holds the floor objects standing on one grid cell and answers questions about them for movement,
 * attack, damage, item placement and lifting. Callers add objects with AddFloorObject and take
 * them out with RemoveObject or RemoveObjectAll, which can also delete each removed id from
 * AcDgGridManager's records. Most queries scan ObjectList and combine per-object answers in one of
 * two ways: "any object says yes", which gives false on an empty cell, or "no object says no",
 * which gives true on an empty cell. The collider shape is chosen through SetColliderSize, and
 * Awake starts the cell in sphere mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AcDgGrid : MonoBehaviour {
	// ----------------------------------------------------------
	// public props.
	// ----------------------------------------------------------

	[SerializeField]
	private SphereCollider	m_colliderSphere;
	[SerializeField]
	private BoxCollider	m_colliderBox;

	/// <summary>
	/// The cell's own coordinates, read by IsEqual and IsInRange; SetGrid changes the objects'
	/// coordinates, not these.
	/// </summary>
	public	int				GridX;
	public	int				GridY;
	/// <summary>
	/// Only RemoveObject and GetFloorObjectByType skip null entries; the other scans call members
	/// on each entry directly.
	/// </summary>
	public	List<AcDgFloorObject>	ObjectList	= new List<AcDgFloorObject>();
	
	// ----------------------------------------------------------
	// public methods.
	// ----------------------------------------------------------
	public bool IsSelected {
		get {
			// True if any object is selected, false on an empty cell; the setter writes the same
			// flag to every object and does nothing when the list is empty.
			return this.ObjectList.Any( x => x.IsSelected );
		}
		set {
			foreach ( var floorObj in this.ObjectList ) {
				floorObj.IsSelected = value;
			}
		}
	}

	public void	AddFloorObject		( AcDgFloorObject aFlrObj )
	{
		ObjectList.Add( aFlrObj );
	}

	public void	RemoveObject		( int aObjectId, bool aIsDestroyGameObject=false, bool aIsRemoveFromGridManager=true )
	{
		// Walks backwards so RemoveAt does not shift entries not yet visited; a null entry is
		// skipped.
		for ( int i=ObjectList.Count-1; 0<=i; i-- ) {
			AcDgFloorObject	floorObj	= ObjectList[i];
			if ( floorObj==null || floorObj.ObjectId!=aObjectId ) {
				continue;
			}
			// Only the first match found from the end is removed; because of the break, other
			// entries with the same id stay in the list.
			ObjectList.RemoveAt( i );
			if ( aIsDestroyGameObject ) {
				UnityEngine.Object.Destroy( floorObj.gameObject );
			}
			break;
		}
		// The manager deletion runs even when no entry matched, unless the caller passes false.
		if ( aIsRemoveFromGridManager ) {
			AcDgGridManager.DeleteManagedFloorObject( aObjectId );
		}
	}

	public	void	RemoveObjectAll( bool aIsDestroyGameObject=false, int[] aIgnoreObjectIdList=null )
	{
		// A null or empty ignore array means every object is removed.
		bool	isIgnore	= !LcUtility.IsNullOrEmptyArray( aIgnoreObjectIdList );

		// ObjectManagerで管理されているFloorObjectを削除する場合にはReverseで行う.
		for ( int i=ObjectList.Count-1; 0<=i; i-- ) {
			AcDgFloorObject		obj					= ObjectList[i];
			// An ignored object stays both in the list and in the manager.
			if ( isIgnore && aIgnoreObjectIdList.Any( elm => elm == obj.ObjectId ) ) {
				continue;
			}
			ObjectList.RemoveAt( i );
			// Unlike RemoveObject, the manager deletion is unconditional here and runs once per
			// removed object.
			AcDgGridManager.DeleteManagedFloorObject( obj.ObjectId );
			if ( aIsDestroyGameObject ) {
				// DestroyImmediate removes the game object at once, while RemoveObject uses
				// Destroy, which waits until the end of the frame.
				UnityEngine.Object.DestroyImmediate( obj.gameObject );
			}
		}

		// Without an ignore list the loop has already removed every entry, so Clear only confirms
		// the list is empty; with an ignore list it is skipped so the ignored objects remain.
		if ( !isIgnore ) {
			ObjectList.Clear( );
		}
	}

	public	AcDgFloorObject	GetFloorObjectByTypeList( params EFloorObjectType[] aTypeList )
	{
		// Returns the first object whose type AcDgUtility matches against any entry in aTypeList,
		// or null if none matches.
		return ObjectList.FirstOrDefault( elm => AcDgUtility.IsContaintsFloorObjectType( elm.FloorObjectType, aTypeList ) );
	}

	public	AcDgFloorObject	GetFloorObjectByType( EFloorObjectType aType )
	{
		// A null or empty list returns null before the scan.
		if ( LcUtility.IsNullOrEmptyList(ObjectList) )
			return null;

		for ( int i = 0; i < ObjectList.Count; i++ )
		{
			if ( ObjectList[i] == null )
				continue;

			if ( ObjectList[i].FloorObjectType != aType )
				continue;
			
			return ( ObjectList[i] );
		}

		return ( null );
	}

	public	AcDgFloorObject[]	GetFloorObjectListByTypeList( params EFloorObjectType[] aTypeList )
	{
		return	ObjectList.Where( elm => AcDgUtility.IsContaintsFloorObjectType( elm.FloorObjectType, aTypeList ) ).ToArray();
	}

	public	AcDgFloorObject[]	GetFloorObjectListByType( EFloorObjectType aType )
	{
		// Returns an empty array, not null, when no object has the type.
		return	ObjectList.Where( elm => elm.FloorObjectType == aType ).ToArray();
	}

	public AcDgFloorObject	GetActiveGimmick()
	{
		return ObjectList.FirstOrDefault( elm => elm.IsActiveGimmick() );
	}

	public	int	GetBreakableBlockColor()
	{
		AcDgFloorObject	floorObj	= ObjectList.FirstOrDefault( elm => elm.IsBreakableBlock() );
		
		if ( null==floorObj ) {
			// An empty cell and a cell with no breakable block both give 0; otherwise the result
			// is the color of the first breakable block found.
			return 0;
		}
		
		return floorObj.ColorType;
	}

	public int GetEnemyLife()
	{
		// Uses the first ENEMY object only; 0 when there is none.
		AcDgFloorObject	floorObj	= GetFloorObjectByType( EFloorObjectType.ENEMY );
		if ( null == floorObj ) {
			return 0;
		}

		return floorObj.Life;
	}

	public	void	SetDamage( int aDamage, float aDelay, EDamagedBy aDamagedBy, string aAttackerName, AcMasterDataMonsterRecord aAttackerMonsterRecord = null, int aAttackerObjectId = 0, int aDamageChainCount = 0 )
	{
		// Hero damage reaches only objects the player can attack; damage from any other source
		// reaches objects that report IsDamageable. All arguments are passed through unchanged.
		if ( AcDgUtility.IsDamagedByHero(aDamagedBy) ) {
			foreach ( AcDgFloorObject floorObj in ObjectList.Where( obj => obj.IsPlayerCanAttack() ) ) {
				floorObj.SetDamage( aDamage, aDelay, aDamagedBy, aAttackerName, aAttackerMonsterRecord, aAttackerObjectId, aDamageChainCount );
			}
		}
		else {
			foreach ( AcDgFloorObject floorObj in ObjectList.Where( obj => obj.IsDamageable() ) ) {
				floorObj.SetDamage( aDamage, aDelay, aDamagedBy, aAttackerName, aAttackerMonsterRecord, aAttackerObjectId, aDamageChainCount );
			}
		}
	}

	public	void	SetDamageFallCeiling( int aDamage, float aDelay, EDamagedBy aDamagedBy, string aAttackerName, AcMasterDataMonsterRecord aAttackerMonsterRecord, int aAttackerObjectId, int aDamageChainCount )
	{
		// Same forwarding as SetDamage, but filtered by IsDamageableFallCeiling, and every
		// argument must be supplied.
		foreach ( AcDgFloorObject floorObj in ObjectList.Where( obj => obj.IsDamageableFallCeiling() ) ) {
			floorObj.SetDamage( aDamage, aDelay, aDamagedBy, aAttackerName, aAttackerMonsterRecord, aAttackerObjectId, aDamageChainCount );
		}
	}

	/// <summary>
	/// AcDgFloorObjectのList集合の中にFloorObjectType型型をMaskで1つでも含まれているかをチェック
	/// </summary>
	/// <returns>
	/// True:一つでも型が含まれているならばTrue, 一つも含まれていないならばFalse
	/// </returns>
	public bool HasTypeList( params EFloorObjectType[] aTypeList )
	{
		if ( LcUtility.IsNullOrEmptyList( ObjectList ) )
			return ( false );
		
		foreach ( AcDgFloorObject obj in ObjectList )
        {
			EFloorObjectType	type	= obj.FloorObjectType;
			
			// Returns at the first object whose type matches any entry in the list.
			if ( AcDgUtility.IsContaintsFloorObjectType( type, aTypeList ) ) {
				return ( true );
			}
        }

		return false;
	}

	public bool HasType( EFloorObjectType aType )
	{
		if ( LcUtility.IsNullOrEmptyList( ObjectList ) )
			return ( false );
		
		foreach ( AcDgFloorObject obj in ObjectList )
        {
			if ( obj.FloorObjectType == aType ) {
				return ( true );
			}
        }

		return false;
	}

	public	bool	HasBreakableBlock()
	{
		return ObjectList.Any( elm => elm.IsBreakableBlock() );
	}

	/// <summary>
	/// Drgを持つFloorObjectの有無の判定
	/// </summary>
	public bool	HasDamageable()
	{
		// Objects with an active gimmick also count, even when they are not damageable.
		return ObjectList.Any( x => x.IsDamageable() || x.IsActiveGimmick() );
	}

	public	bool	HasInfomationable()
	{
		return ObjectList.Any( elm => elm.IsInfomationable() );
	}

	public bool HasTresure()
	{
		// The cast to AcDgFloorItem is reached only after the ITEM type check succeeds, because &&
		// short-circuits.
		return ObjectList.Any( x => x.FloorObjectType == EFloorObjectType.ITEM && ((AcDgFloorItem)x).TresureKeyId != 0 );
	}

	public	bool	HasGimmick()
	{
		return ObjectList.Any( elm => elm.IsGimmick() );
	}

	public bool HasActiveGimmick()
	{
		return ObjectList.Any( elm => elm.IsActiveGimmick() );
	}

	public	bool	HasLiftable()
	{
		// An empty cell counts as liftable, whereas HasStopThrow returns false on an empty cell.
		if ( LcUtility.IsNullOrEmptyList(ObjectList) )
			return true;

		return ObjectList.Any( elm => elm.IsLiftable() );
	}

	public bool HasStopThrow()
	{
		if ( LcUtility.IsNullOrEmptyList(ObjectList) )
			return ( false );

		return ObjectList.Any( elm => elm.IsStopThrow() );
	}

	public	bool	IsOnlyTemporaryThrough()
	{
		// True when every object is temporarily fall-through, and also true on an empty cell.
		return !ObjectList.Any( elm => !elm.IsTemporaryFallThrough );
	}

	/// <summary>
	/// エンティティがこのグリッドに入れるかどうかの判定処理、指定グリッドの座標、色、オブジェクトの種類から判定する
	/// </summary>
	/// <returns>
	/// True:入れる, False:入れない
	/// </returns>
	public bool	IsPlayerCanEnter()
	{
		// An empty cell can be entered; a single refusing object blocks entry.
		if ( 0 >= ObjectList.Count )
			return ( true );

		for ( int i = 0; i < ObjectList.Count; i++ ) {
			if ( false == ObjectList[i].IsPlayerCanEnter() ) {
				return ( false );
			}
		}

		return ( true );
	}

	/// <summary>
	/// プレイヤーがここに攻撃できるかの判定
	/// </summary>
	public	bool	IsPlayerCanAttack()
	{
		// An empty cell gives nothing to attack; one attackable object is enough.
		if ( 0 >= ObjectList.Count )
			return ( false );

		for ( int i = 0; i < ObjectList.Count; i++ ) {
			if ( ObjectList[i].IsPlayerCanAttack() ) {
				return ( true );
			}
		}

		return ( false );
	}
	
	public	bool	IsPlayerCanPutItem()
	{
		// True on an empty cell; any one object refusing blocks placing an item.
		return !ObjectList.Any( x => !x.IsPlayerCanPutItem() );
	}

	/// <summary>
	/// 指定グリッドに「勇者」が入れるかどうかの判定処理(敵用)
	/// </summary>
	/// <returns>
	/// True:入れるまたは倒せる対象がある, False:入れない
	/// </returns>
    public bool IsEnemyCanEnter()
    {
		// True on an empty cell, false as soon as one object refuses.
		return !ObjectList.Any( x => !x.IsEnemyCanEnter() );
    }

	/// <summary>
	/// エンティティが足場になる物質かどうかの判定処理、指定グリッドの座標、色、オブジェクトの種類から判定する
	/// </summary>
	/// <returns>
	/// True:足場になる, False:足場にならない
	/// </returns>
	public bool	IsGround()
	{
		// An empty cell is not ground; one ground object makes the whole cell ground.
		if ( 0 >= ObjectList.Count )
			return ( false );

		for ( int i = 0; i < ObjectList.Count; i++ ) {
			if ( ObjectList[i].IsGround() ) {
				return ( true );
			}
		}

		return ( false );
	}

	/// <summary>
	/// エンティティがギミック強制移動Mapに入れるかどうかの判定処理、指定グリッド
	/// </summary>
	public bool	IsGimmickLiftCanEnter()
	{
		// An empty cell accepts a gimmick lift; any refusing object blocks it.
		if ( 0 >= ObjectList.Count )
			return ( true );

		for ( int i = 0; i < ObjectList.Count; i++ ) {
			if ( !ObjectList[i].IsGimmickLiftCanEnter() ) {
				return ( false );
			}
		}

		return ( true );
	}

	public bool	IsOnlyFallThrough()
	{
		// True when all objects are fall-through, including when there are none.
		return !ObjectList.Any( x => !x.IsFallThrough() );
	}

	public	bool	IsEmpty()
	{
		return LcUtility.IsNullOrEmptyList(ObjectList);
	}

	public	bool	HasGimmickFixDamageable()
	{
		return ObjectList.Any( elm=> elm.IsGimmickFixDamageable() );
	}

	/// <summary>
	/// オブジェクトを移動させます
	/// </summary>
	public	void	MoveObject( Vector3 aCoord )
	{
		foreach ( AcDgFloorObject obj in ObjectList ) {
			// Every object gets the same local position, so stacked objects end up overlapping.
			obj.transform.localPosition	= aCoord;
		}
	}

	/// <summary>
	/// このエンティティのグリッドの座標を変更する
	/// </summary>
	public	void	SetGrid( int aGridX, int aGridY )
	{
		// Only the objects' coordinates change; the cell's own GridX and GridY keep their values.
		foreach ( AcDgFloorObject obj in ObjectList ) {
			obj.GridX	= aGridX;
			obj.GridY	= aGridY;
		}
	}

	/// <summary>
	/// Colliderのサイズ設定処理。　幅・高さ・Zの値　+ 球体として表示のを判断する
	/// swから指示するためパブリックにしておく
	/// </summary>
	public void	SetColliderSize( float aSizeW, float aSizeH, float aSizeZ, bool aIsSphere )
	{
		_setColliderSize( aSizeW, aSizeH, aSizeZ, aIsSphere );
	}

	public	bool	IsEqual( int aGridX, int aGridY )
	{
		return ( GridX == aGridX && GridY == aGridY );
	}

	/// <summary>
	/// 自分の位置を返す
	/// </summary>
	public Vector3	GetPositionLocal()
	{
		return ( transform.localPosition );
	}

	public Vector3	GetPositionGlobal()
	{
		return ( transform.position );
	}

	/// <summary>
	/// 指定したグリッド座標範囲内に指定したグリッドがあるかどうか
	/// </summary>
	/// <returns>
	/// True:指定したグリッド範囲内, FALSE:入っていない
	/// </returns>
	public	bool	IsInRange( int aGridX, int aGridY, int aRange )
	{
		// Checks a square, not a circle: for a cell at (5,5) with range 1, (6,4) is in range and
		// (7,5) is not.
		return	( Math.Abs( GridX - aGridX ) <= aRange ) &&
				( Math.Abs( GridY - aGridY ) <= aRange );
	}

	public	int		GetObjectCount()
	{
		if ( null == ObjectList ) {
			return 0;
		}
		return ObjectList.Count;
	}

	// ----------------------------------------------------------
	// unity methods.
	// ----------------------------------------------------------
	private	void	Awake()
	{
		// @attn : AcDgFloorObject.Awake()より先に呼ばれることがあるので念のため初期化しておく.
		if ( null != m_colliderBox ) {
			// Leaves the cell in sphere mode, the same state SetColliderSize produces when
			// aIsSphere is true.
			m_colliderBox.enabled	= false;
		}
		if ( null != m_colliderSphere ) {
			m_colliderSphere.enabled	= true;
		}
	}

	// ----------------------------------------------------------
	// private methods.
	// ----------------------------------------------------------

	/// <summary>
	/// Colliderのサイズ設定処理。　幅・高さ・Zの値　+ 球体として表示のを判断する
	/// </summary>
	private	void	_setColliderSize( float aSizeW, float aSizeH, float aSizeZ, bool aIsSphere )
	{
		// 球状にコライダーを設定するかしないか
		if ( aIsSphere ) {
			// Boxを無効にする
			if ( null != m_colliderBox ) {
				m_colliderBox.enabled	= false;
			}
		
			// Sphereを初期設定する
			if ( null != m_colliderSphere ) {
				m_colliderSphere.enabled	= true;
				// Only the width is used: a width of 1.0 gives a radius of 0.5, and the height and
				// Z values are ignored.
				float	t_radius	= ( aSizeW / 2.0f );
				m_colliderSphere.radius		= t_radius;
			}
		}
		else {
			// Sphereを無効にする
			if ( null != m_colliderSphere ) {
				m_colliderSphere.enabled	= false;
			}

			// Boxを初期設定する
			if ( null != m_colliderBox ) {
				// The box is sized before it is enabled, so it never becomes active with its old
				// size.
				m_colliderBox.size			= new Vector3( aSizeW, aSizeH, aSizeZ );
				m_colliderBox.enabled		= true;
			}
		}
	}

	private void OnDrawGizmos ()
	{
		// collider is the component's collider property, a Collider on this game object; the wire
		// shape drawn below follows that collider's type.
		if ( null == collider )
		{
			return;
		}

		// A cell with no objects is drawn in black.
		if ( null == ObjectList || 0 == ObjectList.Count )
		{
			Gizmos.color	= Color.black;
		}
		else
		{
			// The color comes from the first object only; any type not listed keeps whatever
			// Gizmos.color was already set.
			AcDgFloorObject obj = ObjectList[0];
			if ( null != obj )
			{
				switch ( obj.FloorObjectType )
				{
					case EFloorObjectType.BLANK:	Gizmos.color = Color.white;	break;
					case EFloorObjectType.HERO:		Gizmos.color = Color.red;	break;
					case EFloorObjectType.ENEMY:	Gizmos.color = Color.yellow;break;
					case EFloorObjectType.ITEM:		Gizmos.color = Color.green;	break;
					case EFloorObjectType.EXIT_DOOR:Gizmos.color = Color.gray;	break;
					case EFloorObjectType.BLOCK:	Gizmos.color = Color.cyan;	break;
					case EFloorObjectType.GM_FIX:	Gizmos.color = Color.grey;	break;
				}
			}
		}

		if ( collider is BoxCollider )
		{
			BoxCollider boxCollider = collider as BoxCollider;
			Gizmos.DrawWireCube( transform.position, boxCollider.size );
		}
		else if ( collider is SphereCollider )
		{
			SphereCollider sphereCollider = collider as SphereCollider;
			Gizmos.DrawWireSphere( transform.position, sphereCollider.radius );
		}

		// A fixed 0.9-unit cube is drawn in addition to the collider outline, even when the
		// collider is neither a box nor a sphere.
		Gizmos.DrawWireCube(transform.position, new Vector3(0.9f, 0.9f, 0.9f));
    }
}
