/*
 * Keeps a dungeon floor as a two-dimensional array of grid cells and, separately, a dictionary of
 * registered floor objects keyed by an ID that a counter issues; static methods query and change
 * both. Each public static method first checks that the singleton exists, then works on
 * Singleton<AcDgGridManager>.Instance; most report ERR_NOT_INSTANCED and return a neutral value
 * when it does not. InitializeGridList must run before cell lookups mean anything, because both
 * line counts stay 0 until then and IsValidGrid rejects every coordinate. The array is indexed
 * [row, column], that is [gridY, gridX], and row 0 gets the largest local y. Cell membership comes
 * from SetGridCoord or MoveGrid and registration from AddManagedFloorObject, so the two stores are
 * updated by different calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ダンジョン用ゲーム　グリッド制御マネージャー
/// </summary>
public class AcDgGridManager : Singleton<AcDgGridManager>
{
#pragma warning disable

	/// <summary>
	/// グリッド　prefab
	/// </summary>
	[SerializeField]
	private GameObject m_prefabGrid;

	/// <summary>
	/// マップ　親 transform
	/// </summary>
	[SerializeField]
	private Transform m_transParent;

	/// <summary>
	/// 横ラインの数
	/// </summary>
	private int m_numOfTipsX;
	
	/// <summary>
	/// 縦ラインの数
	/// </summary>
	private int m_numOfTipsY;

	/// <summary>
	/// グリッドリスト
	/// </summary>
	private AcDgGrid[,] m_gridList;

	/// <summary>
	/// 管理している マップオブジェクト リスト
	/// </summary>
	private Dictionary<int, AcDgFloorObject> m_floorObjectList;

	/// <summary>
	/// オブジェクト　ID　カウンター
	/// </summary>
	private int m_objectIndexCounter;

	/// <summary>
	/// ブロック色種
	/// </summary>
	private int m_colorType;

#pragma warning restore

	/// <summary>
	/// マップオブジェクト 全削除する
	/// </summary>
	public static void DestroyAll()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return;
		}

		// Registered objects are destroyed and the dictionary emptied before the cells are torn
		// down. The ID counter is left as it is, so IDs keep rising across rebuilds.
		AcDgGridManager.DestryManagedFloorObjectAll();

		Singleton<AcDgGridManager>.Instance._destroyGridListAll();
	}

	/// <summary>
	/// グリッドリスト 全削除する
	/// </summary>
	public static void DestroyGridListAll()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return;
		}

		Singleton<AcDgGridManager>.Instance._destroyGridListAll();
	}

	/// <summary>
	/// 対象のグリッドを削除する
	/// </summary>
	/// <param name="aObjectId">オブジェクト　ID</param>
	/// <param name="aGridX">グリッド座標　横</param>
	/// <param name="aGridY">グリッド座標　縦</param>
	public static bool RemoveGridObject(int aObjectId, int aGridX, int aGridY)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return false;
		}

		//無効グリッド:チェック
		if (!AcDgGridManager.IsValidGrid(aGridX, aGridY))
		{
			//無効であることはよくあるのでここでのログ出しは不要
			return false;
		}

		// The array is indexed [y, x]. Swapping the arguments would address another cell, or run
		// out of range on a board that is not square.
		AcDgGrid grid = Singleton<AcDgGridManager>.Instance.m_gridList[aGridY, aGridX];
		//対象グリッドが無い:チェック
		if (grid == null)
		{
			//存在していないケースがよくあるのでここでのログ出しは不要
			return false;
		}
		
		// Only the object with aObjectId leaves this cell. True means the cell existed, not that
		// the ID was found in it.
		grid.RemoveObject(aObjectId, false, false);
		return true;
	}
	
	/// <summary>
	/// 対象のグリッドを削除する
	/// </summary>
	/// <param name="aGridX">グリッド座標　横</param>
	/// <param name="aGridY">グリッド座標　縦</param>
	public static bool RemoveGridObject(int aGridX, int aGridY)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return false;
		}

		//無効グリッド:チェック
		if (!AcDgGridManager.IsValidGrid(aGridX, aGridY))
		{
			//無効であることはよくあるのでここでのログ出しは不要
			return false;
		}

		// Empties the whole cell. True only reports that the coordinates were on the board.
		Singleton<AcDgGridManager>.Instance.m_gridList[aGridY, aGridX].RemoveObjectAll();
		return true;
	}

	/// <summary>
	/// グリッド 初期化
	/// </summary>
	/// <param name="aLineMaxX">横 ライン数</param>
	/// <param name="aLineMaxY">縦 ライン数</param>
	public static bool InitializeGridList(uint aLineMaxX, uint aLineMaxY)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return false;
		}

		// The counts arrive as uint and are cast to int before validation, so values above
		// int.MaxValue turn negative and fail the minimum of 3.
		return Singleton<AcDgGridManager>.Instance._initializeGridList(aLineMaxX, aLineMaxY);
	}

	/// <summary>
	/// agridX aGridX グリッド座標を設定する
	/// </summary>
	/// <param name="aFieldObject">設定するマップ　オブジェクト</param>
	/// <param name="aGridX">グリッド座標　横</param>
	/// <param name="aGridY">グリッド座標　縦</param>
	public static EResultCodeGame SetGridCoord(AcDgFloorObject aFieldObject, int aGridX, int aGridY)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
		}

		//オブジェクトが無効
		if (aFieldObject == null)
		{
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_INVALID_ARGS);
		}

		//無効なグリッド座標
		if (!IsValidGrid(aGridX, aGridY))
		{
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_DG_INVALID_GRID);
		}

		// The object's own coordinates are written before it joins the cell. Its previous cell is
		// not touched here; MoveGrid removes the object from the old cell before calling this.
		aFieldObject.SetGrid(aGridX, aGridY);

		Singleton<AcDgGridManager>.Instance.m_gridList[aGridY, aGridX].AddFloorObject(aFieldObject);

		return EResultCodeGame.SUCCESS;
	}

	/// <summary>
	/// マップ　オブジェクト を管理に追加する
	/// </summary>
	/// <param name="aFloorObject">追加するフィールド　オブジェクト</param>
	public static EResultCodeGame AddManagedFloorObject(AcDgFloorObject aFloorObject)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
		}

		//オブジェクトが無効
		if (aFloorObject == null)
		{
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_INVALID_ARGS);
		}

		//インデックス　カウンター　カウントアップ
		aFloorObject.ObjectId = ++(Singleton<AcDgGridManager>.Instance.m_objectIndexCounter);

		// Dictionary.Add throws on an existing key. The ID was just issued and only Awake sets the
		// counter, so a clash can only come from a key added directly to the dictionary returned
		// by GetManagedFloorObjectList.
		Singleton<AcDgGridManager>.Instance.m_floorObjectList.Add(aFloorObject.ObjectId, aFloorObject);


		return EResultCodeGame.SUCCESS;
	}

	/// <summary>
	/// マップ　オブジェクト を管理から削除する
	/// </summary>
	/// <param name="aObjectId"> 削除するオブジェクト　ID </param>
	public static void DeleteManagedFloorObject(int aObjectId)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return;
		}

		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.Instance.m_floorObjectList.ContainsKey(aObjectId))
		{
			// An unknown ID is ignored without logging. Only the dictionary entry goes; the
			// object's gameObject and its place in a grid cell stay as they are.
			return;
		}

		Singleton<AcDgGridManager>.Instance.m_floorObjectList.Remove(aObjectId);
	}


	/// <summary>
	/// マップ　オブジェクト 全て　管理から削除する
	/// </summary>
	public static void DestryManagedFloorObjectAll()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return;
		}

		// The null test uses Unity's overloaded equality, so entries whose object is already
		// destroyed are skipped. Destroy is deferred to the end of the frame, while the dictionary
		// is emptied at once.
		foreach (AcDgFloorObject floorObject in Singleton<AcDgGridManager>.Instance.m_floorObjectList.Values)
		{
			if (floorObject != null)
			{
				UnityEngine.Object.Destroy(floorObject.gameObject);
			}
		}

		Singleton<AcDgGridManager>.Instance.m_floorObjectList.Clear();
	}
	
	/// <summary>
	/// 有効　グリッド 判定
	/// </summary>
	/// <param name="aGridX">グリッド座標　横</param>
	/// <param name="aGridY">グリッド座標　縦</param>
	public static bool IsValidGrid(int aGridX, int aGridY)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return false;
		}

		//無効グリッド横
		if ((aGridX < 0) || (Singleton<AcDgGridManager>.Instance.m_numOfTipsX <= aGridX))
		{
			return false;
		}
		//無効グリッド縦
		if ((aGridY < 0) || (Singleton<AcDgGridManager>.Instance.m_numOfTipsY <= aGridY))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// 右半分判定
	/// </summary>
	/// <param name="aGridX">グリッド座標　横</param>
	public static bool IsRight(int aGridX)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return false;
		}

		// Uses integer division. With 5 columns the split is 2, so columns 2 to 4 count as right
		// and the middle column falls on the right side; with 6 columns, columns 3 to 5 count.
		return (Singleton<AcDgGridManager>.Instance.m_numOfTipsX / 2) <= aGridX;
	}

	/// <summary>
	/// マップオブジェクト　タイプ存在判定
	/// </summary>
	/// <param name="aFlrObjectType">判定するマップ　オブジェクト　タイプ</param>
	public static bool IsExistsFloorObjectType
		(EFloorObjectType aFlrObjectType)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return false;
		}

		// Scans the cells in row-major order and stops at the first cell that reports the type. It
		// needs m_gridList, which is null before InitializeGridList and after the grid is
		// destroyed.
		return Singleton<AcDgGridManager>.Instance
			.m_gridList.Cast<AcDgGrid>().Any(x => x.HasType(aFlrObjectType));
	}

	/// <summary>
	/// 管理リストから 取得する
	/// </summary>
	/// <param name="aObjectId"> マップ オブジェクト　ID </param>
	public static AcDgFloorObject GetFloorObject(int aObjectId)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		// The dictionary indexer throws KeyNotFoundException for an unregistered ID;
		// GetManagedFloorObject returns null in that case instead.
		return Singleton<AcDgGridManager>.Instance.m_floorObjectList[aObjectId];
	}

	/// <summary>
	/// 管理リストから全て取得する
	/// </summary>
	public static AcDgFloorObject[] GetFloorObjectAll()
	{
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			// Returns null without reporting an error code, unlike the other accessors.
			return null;
		}

		// ToArray copies the values, so the caller may change the dictionary while walking the
		// result. The order is the dictionary's enumeration order, not ID order.
		return Singleton<AcDgGridManager>.Instance.m_floorObjectList.Values.ToArray();
	}

	/// <summary>
	/// グリッド座標をゲーム上の座標に変換し返す
	/// </summary>
	/// <param name="aGridX">グリッド座標　横</param>
	/// <param name="aGridY">グリッド座標　縦</param>
	public static Vector3 GridToCoord(int aGridX, int aGridY)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return Vector3.zero;
		}

		//初期化されていない
		if (!Singleton<AcDgGridManager>.Instance._isInitialized())
		{
			UnityEngine.Debug.LogError("Grid manager not InitializeGridList().");
			return Vector3.zero;
		}

		AcDgGrid grid = AcDgGridManager.GetGrid(aGridX, aGridY);
		if (grid == null)
		{
			return Vector3.zero;
		}

		// Returns the cell's position relative to the map parent. Vector3.zero is also returned on
		// every failure, so a failure looks the same as a cell placed at the origin.
		return grid.transform.localPosition;
	}

	/// <summary>
	/// グリッドリスト全部を取得する
	/// </summary>
	public static AcDgGrid[,] GetGridList()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		// Returns the live array, indexed [y, x], so changes made through it change the manager.
		// The array is null before initialization.
		return Singleton<AcDgGridManager>.Instance.m_gridList;
	}
	
	/// <summary>
	/// グリッドを取得する
	/// </summary>
	/// <param name="aGridX">グリッド座標　横</param>
	/// <param name="aGridY">グリッド座標　縦</param>
	public static AcDgGrid GetGrid(int aGridX, int aGridY)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		//無効グリッド
		if (!AcDgGridManager.IsValidGrid(aGridX, aGridY))
		{
			return null;
		}

		return Singleton<AcDgGridManager>.Instance.m_gridList[aGridY, aGridX];
	}

	/// <summary>
	/// 対象のグリッドにあるマップオブジェクトリストを取得する
	/// </summary>
	/// <param name="aGridX">グリッド座標　横</param>
	/// <param name="aGridY">グリッド座標　縦</param>
	public static AcDgFloorObject[] GetGridObjectList(int aGridX, int aGridY)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		//無効グリッド
		if (!AcDgGridManager.IsValidGrid(aGridX, aGridY))
		{
			return null;
		}

		// ToArray takes a snapshot, so the caller can move objects out of the cell while walking
		// the result.
		return Singleton<AcDgGridManager>.Instance.m_gridList[aGridY, aGridX].ObjectList.ToArray();
	}
	
	/// <summary>
	/// 管理リストから 取得する
	/// </summary>
	/// <param name="aObjectId"> マップ オブジェクト　ID </param>
	public static AcDgFloorObject GetManagedFloorObject(int aObjectId)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.Instance.m_floorObjectList.ContainsKey(aObjectId))
		{
			// An unknown ID yields null here instead of the exception GetFloorObject raises.
			return null;
		}
		
		return Singleton<AcDgGridManager>.Instance.m_floorObjectList[aObjectId];
	}
	
	/// <summary>
	/// 管理リストから指定した種類のオブジェクトを全て取得する
	/// </summary>
	/// <param name="aFloorObjectType"> マップ オブジェクトの種類 </param>
	public static AcDgFloorObject[] GetFloorObjectListByType( EFloorObjectType aFloorObjectType)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		// Filters on FloorObjectType alone, in the dictionary's enumeration order.
		return Singleton<AcDgGridManager>.Instance.m_floorObjectList.Values
			.Where( x=> x.FloorObjectType == aFloorObjectType).ToArray();
	}


	/// <summary>
	/// 管理下のブロックリスト　取得する
	/// </summary>
	public static List<AcDgFloorBlock> GetFloorBlockList()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		// Keeps the entries whose IsBlock() is true; OfType then drops any that are not
		// AcDgFloorBlock, so the list can be shorter than the count of block entries.
		return Singleton<AcDgGridManager>.Instance.m_floorObjectList.Values
			.Where(x=>x.IsBlock()).OfType<AcDgFloorBlock>().ToList();
	}

	/// <summary>
	/// 管理下のアイテムリスト　取得する
	/// </summary>
	public static List<AcDgFloorItem> GetFloorItemList()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		// An entry must have the ITEM type and also be an AcDgFloorItem to appear.
		return Singleton<AcDgGridManager>.Instance.m_floorObjectList.Values
			.Where(x=>x.FloorObjectType == EFloorObjectType.ITEM)
			.OfType<AcDgFloorItem>().ToList();
	}

	/// <summary>
	/// 管理下の敵リスト　取得する
	/// </summary>
	public static List<AcDgFloorEnemy> GetFloorEnemyList()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		// An entry must have the ENEMY type and also be an AcDgFloorEnemy to appear.
		return Singleton<AcDgGridManager>.Instance.m_floorObjectList.Values
			.Where(x=>x.FloorObjectType == EFloorObjectType.ENEMY)
			.OfType<AcDgFloorEnemy>().ToList();
	}

	/// <summary>
	/// 管理下の敵リスト　IDを取得する
	/// </summary>
	public static int[] GetFloorEnemyIdList()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		List<AcDgFloorEnemy> enemyList = AcDgGridManager.GetFloorEnemyList();
	
		// With no enemies this gives an empty array; GetSortedFloorEnemyIdList returns null in
		// that case instead.
		int[] result = new int[enemyList.Count];
		
		//設定
		for (int i = 0; i < enemyList.Count; i++)
		{
			// The IDs follow the dictionary's enumeration order, not board position.
			result[i] = enemyList[i].ObjectId;
		}
		
		return result;
	}

	/// <summary>
	/// 管理下のすべての敵IDをVec2順に並べて取得する
	/// </summary>
	public static int[] GetSortedFloorEnemyIdList()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		var enemyList = AcDgGridManager.GetFloorEnemyList();
		// An empty enemy list yields null here, not an empty array.
		if (LcUtility.IsNullOrEmptyList(enemyList))
		{
			return null;
		}

		// The sort is not stable, so enemies that share a cell keep no defined order.
		enemyList.Sort(delegate(AcDgFloorEnemy lhs, AcDgFloorEnemy rhs)
		{
			// Orders by row first, then by column. Enemies at (x3,y1), (x0,y2) and (x1,y1) come
			// out as (x1,y1), (x3,y1), (x0,y2).
			if (lhs.GridY != rhs.GridY)
			{
				return lhs.GridY.CompareTo(rhs.GridY);
			}
			return lhs.GridX.CompareTo(rhs.GridX);
		});

		return enemyList.Select(elm => elm.ObjectId).ToArray();
	}
	
	/// <summary>
	/// 管理下のミミック　＆　ウエポンミミック　ディクショナリ　取得する
	/// </summary>
	public static List<AcDgFloorObject> GetFloorEnemyMimicryList()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		// No OfType step is applied here, so the elements keep the AcDgFloorObject type.
		return Singleton<AcDgGridManager>.Instance.m_floorObjectList.Values
			.Where(x=>x.FloorObjectType == EFloorObjectType.ENEMY_MIMICRY)
			.ToList();
	}
	
	/// <summary>
	/// 管理下のギミックリスト　取得する
	/// </summary>
	public static List<AcDgFloorGimmick> GetFloorGimmickList()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		// Keeps the entries whose IsGimmick() is true that are also AcDgFloorGimmick instances.
		return Singleton<AcDgGridManager>.Instance.m_floorObjectList.Values
			.Where(x=>x.IsGimmick()).OfType<AcDgFloorGimmick>().ToList();
	}
	
	/// <summary>
	/// 管理下のギミック　IDを取得する
	/// </summary>
	public static int[] GetFloorGimmickIdList()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		List<AcDgFloorGimmick> gimmickList = AcDgGridManager.GetFloorGimmickList();
	
		// With no gimmicks the result is an empty array.
		int[] result = new int[gimmickList.Count];
		
		//設定
		for (int i = 0; i < gimmickList.Count; i++)
		{
			result[i] = gimmickList[i].ObjectId;
		}

		return result;
	}

	/// <summary>
	/// 管理下のすべてのギミックIDをVec2順に並べて取得する
	/// </summary>
	public static int[] GetSortedFloorGimmickIdList()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		var gimmickList = AcDgGridManager.GetFloorGimmickList();
		
		// Sorts in the same row-then-column order as the enemy version. There is no empty check
		// first, so an empty board gives an empty array rather than null.
		gimmickList.Sort(delegate(AcDgFloorGimmick lhs, AcDgFloorGimmick rhs)
		{
			if (lhs.GridY != rhs.GridY)
			{
				return lhs.GridY.CompareTo(rhs.GridY);
			}
			return lhs.GridX.CompareTo(rhs.GridX);
		});

		return gimmickList.Select(elm => elm.ObjectId).ToArray();
	}
	
	/// <summary>
	/// 管理下の全て　マップ オブジェクト　ディクショナリ 取得する
	/// </summary>
	public static Dictionary<int, AcDgFloorObject> GetManagedFloorObjectList()
	{
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		// Returns the live dictionary itself. Adding or removing through it bypasses the ID
		// issuing in AddManagedFloorObject.
		return Singleton<AcDgGridManager>.Instance.m_floorObjectList;
	}
	
	/// <summary>
	/// 指定した座標から一番近いブロックがないグリッドを取得する
	/// </summary>
	/// <param name="aFloorObject"> 指定した座標 </param>
	public static Point FindBlackGridNear(AcDgFloorObject aFloorObject)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		if (aFloorObject == null)
		{
			// A null object yields null without reporting an error code.
			return null;
		}
		
		//縦から探る
		for (int y = 0; y < Singleton<AcDgGridManager>.Instance.m_numOfTipsY; y++)
		{
			//横も調べる
			for (int x = 0; x < Singleton<AcDgGridManager>.Instance.m_numOfTipsX; x++)
			{
				//検索 : グリッド(+x,+y)
				AcDgGrid grid = AcDgGridManager.GetGrid(aFloorObject.GridX + x, aFloorObject.GridY + y);
				// A cell counts as free only when its ObjectList is empty, so any object, not just
				// a block, occupies it. The row offset y is the outer loop: the whole row at
				// larger y is tried, nearest column first, then the row at smaller y, before y
				// grows. For an object at (2,3) the order starts (2,3), (3,3), (1,3), (4,3),
				// (0,3), then (2,4), (3,4), (1,4), and later (2,2). A far cell in the same row
				// therefore wins over an adjacent cell one row away.
				if (grid != null && grid.ObjectList.Count == 0)
				{
					// GetGrid returns null for off-board coordinates and those are passed over,
					// which is why the offsets may run past the edges.
					return new Point(grid.GridX, grid.GridY);
				}

				//検索 : グリッド(-x,+y)
				grid = AcDgGridManager.GetGrid(aFloorObject.GridX - x, aFloorObject.GridY + y);
				if (grid != null && grid.ObjectList.Count == 0)
				{
					return new Point(grid.GridX, grid.GridY);
				}
			}

			//上側の横も調べる
			for (int x = 0; x < Singleton<AcDgGridManager>.Instance.m_numOfTipsX; x++)
			{
				//検索 : グリッド(+x,-y)
				AcDgGrid grid = AcDgGridManager.GetGrid(aFloorObject.GridX + x, aFloorObject.GridY - y);
				// When y is 0, this second pass revisits the cells of the object's own row that
				// the first pass already checked.
				if (grid != null && grid.ObjectList.Count == 0)
				{
					return new Point(grid.GridX, grid.GridY);
				}

				//検索 : グリッド(-x,-y)
				grid = AcDgGridManager.GetGrid(aFloorObject.GridX - x, aFloorObject.GridY - y);
				if (grid != null && grid.ObjectList.Count == 0)
				{
					return new Point(grid.GridX, grid.GridY);
				}
			}
		}
		
		//見つからなかった場合はnullを返す
		return null;
	}



	/// <summary>
	/// グリッド横の最大値を取得する
	/// </summary>
	public static int GetGridMaxX()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return 0;
		}
		
		// Returns 0 before InitializeGridList and after the grid is destroyed.
		return Singleton<AcDgGridManager>.Instance.m_numOfTipsX;
	}

	/// <summary>
	/// グリッド縦の最大値を取得する
	/// </summary>
	public static int GetGridMaxY()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return 0;
		}
		
		return Singleton<AcDgGridManager>.Instance.m_numOfTipsY;
	}

	/// <summary>
	/// Exit door grid x.
	/// </summary>
	public static int GetExitDoorGridX()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return 0;
		}

		// Takes the first EXIT_DOOR in the dictionary's enumeration order.
		AcDgFloorObject exitDoor = Singleton<AcDgGridManager>.Instance.m_floorObjectList.Values.FirstOrDefault(
			x => x.FloorObjectType == EFloorObjectType.EXIT_DOOR);

		if (exitDoor == null)
		{
			LcLogger.Debug("not found exit door.");
			// 0 is also a valid column, so the return value cannot tell a missing door from a door
			// in column 0.
			return 0;
		}
		
		return exitDoor.GridX;
	}

	/// <summary>
	/// 複数種類指定したマスのリストを取得する
	/// </summary>
	/// <param name="aFlrObjectTypeList"> マップオブジェクト と一致するフィルター　タイプ </param>
	public static AcDgGrid[] GetGridListByObjectTypeList(params EFloorObjectType[] aFlrObjectTypeList)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		// Scans every cell in row-major order; AcDgGrid.HasTypeList decides what counts as a match
		// for several types.
		return Singleton<AcDgGridManager>.Instance.m_gridList
			.Cast<AcDgGrid>().Where(x => x.HasTypeList(aFlrObjectTypeList)).ToArray();
	}

	/// <summary>
	/// 指定した種類のマスのリストを取得する
	/// </summary>
	/// <param name="aFlrObjectType"> マップオブジェクト と一致するフィルター　タイプ </param>
	public static AcDgGrid[] GetGridListByObjectType(EFloorObjectType aFlrObjectType)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		return Singleton<AcDgGridManager>.Instance.m_gridList
			.Cast<AcDgGrid>().Where(x => x.HasType(aFlrObjectType)).ToArray();
	}
	
	/// <summary>
	/// 指定マス中心から、4方向の指定マス数内にあたるグリッドを返す
	/// </summary>
	/// <returns> 対象グリッド一覧 </returns>
	/// <param name="aGridX"> グリッド横座標 </param>
	/// <param name="aGridY"> グリッド縦座標 </param>
	/// <param name="aRange"> 範囲マス数 </param>
	/// <param name="aIsIncludeCenter"> 中央グリッドを含む場合はtrue </param>
	public static List<AcDgGrid> GetGridSide(int aGridX, int aGridY, int aRange, bool aIsIncludeCenter = false)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		List<AcDgGrid> gridList = new List<AcDgGrid>();

		if (aIsIncludeCenter)
		{
			// The centre goes in first through _addTargetGrid, which drops it when it is off the
			// board.
			_addTargetGrid(aGridX, aGridY, ref gridList);
		}

		//左右に伸ばす
		for (int preRow = 1; preRow <= aRange; preRow++)
		{
			// 左
			AcDgGrid findGrid = AcDgGridManager.GetGrid(aGridX - preRow,  aGridY);
			// Cells come out by distance, left before right. With range 2 and centre column 4 the
			// order is 3, 5, 2, 6, after 4 when the centre is included. Columns off the board are
			// skipped, and a range of 0 or less adds nothing beyond the centre.
			if (findGrid != null)
			{
				gridList.Add(findGrid);
			}

			// 右
			findGrid = AcDgGridManager.GetGrid(aGridX + preRow, aGridY);
			if (findGrid != null)
			{
				gridList.Add(findGrid);
			}
		}
	
		//結果を返す
		return gridList;
	}
	
	/// <summary>
	/// 指定マス中心上下左右にあたるグリッドを返す
	/// </summary>
	/// <returns>対象グリッド一覧</returns>
	/// <param name="aGridX">グリッド横座標</param> 
	/// <param name="aGridY">グリッド縦座標</param> 
	/// <param name="aRange">範囲幅</param> 
	public static List<AcDgGrid> GetGridCross(int aGridX, int aGridY, int aRange)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		// Starts from the horizontal arm without the centre, so the centre cell is never in the
		// result. Vertical cells are appended after all horizontal ones.
		List<AcDgGrid> gridList = AcDgGridManager.GetGridSide(aGridX, aGridY, aRange);
		
		//上下に伸ばす
		for (int preRow = 1; preRow <= aRange; preRow++)
		{
			//上
			var findGrid = AcDgGridManager.GetGrid(aGridX, aGridY - preRow);
			// Up means y - 1, toward row 0.
			if (findGrid != null)
			{
				gridList.Add( findGrid );
			}
	
			//下
			findGrid = AcDgGridManager.GetGrid(aGridX, aGridY + preRow);
			if( findGrid != null )
			{
				gridList.Add( findGrid );
			}
		}
	
		//結果返す
		return gridList;
	}
	
	/// <summary>
	/// 指定マスから、8方向の指定マス数内にあたるグリッドを返す
	/// </summary>
	/// <returns>対象グリッド一覧</returns>
	/// <param name="aGridX">グリッド横座標</param> 
	/// <param name="aGridY">グリッド縦座標</param> 
	/// <param name="aRange">範囲マス数</param> 
	public static List<AcDgGrid> GetGrid8Way(int aGridX, int aGridY, int aRange = 1)
	{
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		// Builds on the cross, so range 1 gives up to 8 cells: the four orthogonal neighbours,
		// then the four diagonals. The centre is not included.
		List<AcDgGrid> gridList = AcDgGridManager.GetGridCross(aGridX, aGridY, aRange);
		
		//斜めマス
		for (int preRow = 1; preRow <= aRange; preRow++)
		{
			// 左上
			var findGrid = AcDgGridManager.GetGrid(aGridX -preRow,
				aGridY - preRow);
			// At each distance the diagonals are added upper-left, lower-left, upper-right,
			// lower-right, where upper means smaller y.
			if (findGrid != null)
			{
				gridList.Add(findGrid);
			}
			
			// 左下
			findGrid = AcDgGridManager.GetGrid(aGridX -preRow,
				aGridY + preRow);
			if (findGrid != null)
			{
				gridList.Add( findGrid );
			}
			
			// 右上
			findGrid = AcDgGridManager.GetGrid(aGridX + preRow,
				aGridY - preRow);
			if (findGrid != null)
			{
				gridList.Add( findGrid );
			}
			
			// 右下
			findGrid = AcDgGridManager.GetGrid(aGridX + preRow,
				aGridY + preRow);
			if (findGrid != null)
			{
				gridList.Add( findGrid );
			}
		}
		
		//結果を返す
		return gridList;
	}
	

	/// <summary>
	/// 指定したマスから、周囲に指定マス数内にあたる四角状になったグリッドを返す
	/// </summary>
	/// <returns> 対象グリッド一覧 </returns>
	/// <param name="aGridX"> グリッド横座標 </param>
	/// <param name="aGridY"> グリッド縦座標 </param>
	/// <param name="aRange"> 範囲マス数 </param>
	/// <param name="aIsSkipInter"> ブロックの中心を無視する </param>
	public static List<AcDgGrid> GetGridArea(int aGridX, int aGridY, int aRange, bool aIsSkipInter = false)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		List<AcDgGrid> gridList = new List<AcDgGrid>();

		// ブロックの中心を無視する
		if (aIsSkipInter == true)
		{
			// Ring mode keeps only the cells where one offset equals aRange exactly. Range 1 gives
			// the 8 cells around the centre, range 2 the 16 border cells of a 5-by-5 square, and
			// range 0 only the centre, since both offsets are then 0.
			for (int vertical = -aRange; vertical <= aRange; ++vertical)
			{
				for (int horizont = -aRange; horizont <= aRange; ++horizont)
				{
					// xとyどちらかの絶対値がaRangeになっていれば、四角状として認識できる
					if ((System.Math.Abs(vertical) == aRange) || (System.Math.Abs(horizont) == aRange))
					{
						AcDgGridManager._addGrid(aGridX + horizont, aGridY + vertical, ref gridList);
					}
				}
			}
		}
		// ブロックの中心を含む
		else
		{
			// Filled mode adds the whole square of side 2 * aRange + 1, row by row from smaller y
			// and left to right; range 2 gives up to 25 cells. A negative range leaves both loops
			// empty.
			for (int vertical = -aRange; vertical <= aRange; ++vertical)
			{
				for (int horizont = -aRange; horizont <= aRange; ++horizont)
				{
					// 範囲内のマスを格納する
					AcDgGridManager._addGrid(aGridX + horizont, aGridY + vertical, ref gridList);
				}
			}
		}

		//結果を返す
		return gridList;
	}
	
	/// <summary>
	/// 右下一マス指定時に、指定したマスから、aRangeマス四角状の
	/// グリッドを返す
	/// </summary>
	/// <returns> 対象グリッド一覧 </returns>
	/// <param name="aGridX"> グリッド横座標 </param> 
	/// <param name="aGridY"> グリッド縦座標 </param> 
	/// <param name="aRange"> 範囲マス数 </param> 
	public static List<AcDgGrid> GetGridAreaPivotLeftTop(int aGridX, int aGridY, int aRange)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		List<AcDgGrid> gridList = new List<AcDgGrid>();

		// The given cell is the corner with the smallest x and y, and the block grows toward
		// larger x and y. Range 2 at (4,1) gives (4,1), (5,1), (4,2), (5,2); a range of 0 or less
		// gives an empty list.
		for (int vertical = 0; vertical < aRange; ++vertical)
		{
			for (int horizont = 0; horizont < aRange; ++horizont)
			{
				//範囲内のマスを格納する
				AcDgGridManager._addGrid(aGridX + horizont, aGridY + vertical, ref gridList);
			}
		}
		
		//結果を返す
		return gridList;
	}
	
	/// <summary>
	/// 指定マス中心から、ひし形状の指定マス数内にあたるグリッドを返す
	/// </summary>
	/// <returns> 対象グリッド一覧 </returns>
	/// <param name="aGridX"> グリッド横座標 </param> 
	/// <param name="aGridY"> グリッド縦座標 </param> 
	/// <param name="aRange"> 範囲マス数 </param> 
	public static List<AcDgGrid> GetGridDia(int aGridX, int aGridY, int aRange)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		List<AcDgGrid> gridList = new List<AcDgGrid>();

		for (int vertical = -aRange; vertical <= aRange; ++vertical)
		{
			// Inside the range this equals aRange - |vertical|, so each row is one cell narrower
			// on each side as it moves away from the centre. Range 2 gives rows of 1, 3, 5, 3 and
			// 1 cells, 13 in all: every cell within Manhattan distance 2.
			int horizonRange = System.Math.Abs(System.Math.Abs(vertical) - aRange);
			for (int horizont = -horizonRange; horizont <= horizonRange; ++horizont)
			{
				//範囲内のマスを格納する
				AcDgGridManager._addGrid(aGridX + horizont, aGridY + vertical, ref gridList);
			}
		}
		//結果を返す
		return gridList;
	}
	
	/// <summary>
	/// 指定グリッド Y が含まれる、指定マス数前後横ラインにあたるグリッドを全て返す
	/// </summary>
	/// <returns>対象グリッド一覧</returns>
	/// <param name="aGridY">グリッド縦座標</param>
	/// <param name="aIsIncludeTargetGridY">対象グリッドYを含む判定</param>		
	/// <param name="aRangeTop">　検索ライン範囲 - 上</param>		
	/// <param name="aRangeBottom">　検索ライン範囲 - 下</param>		
	public static List<AcDgGrid> GetGridHorizon(int aGridY, bool aIsIncludeTargetGridY = true, int aRangeTop = 0, int aRangeBottom = 0)
	{
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		List<AcDgGrid> gridList = new List<AcDgGrid>();

		//指定ラインGrid Y を追加
		if (aIsIncludeTargetGridY)
		{
			// Adds the whole row; a row outside the board adds nothing because _addGrid drops null
			// cells.
			for (int gridX = 0; gridX < AcDgGridManager.GetGridMaxX(); ++gridX)
			{
				AcDgGridManager._addGrid(gridX, aGridY, ref gridList);
			}
		}

		// The upper rows run from aGridY - 1 to aGridY - aRangeTop, nearest first; zero or a
		// negative range adds none.
		if (0 < aRangeTop)
		{
			//指定した上部ライン数分ループする
			for (int row = 1; row <= aRangeTop; ++row)
			{
				//指定ラインGrid Ｙを中心に上部近隣グリッド全てを追加
				for (int gridX = 0; gridX < AcDgGridManager.GetGridMaxX(); ++gridX)
				{
					AcDgGridManager._addGrid(gridX, aGridY - row, ref gridList);
				}
			}
		}

		// The lower rows run from aGridY + 1 to aGridY + aRangeBottom, nearest first.
		if (0 < aRangeBottom)
		{
			//指定した下部ライン数分ループする
			for (int row = 1; row <= aRangeBottom; ++row)
			{
				//指定ラインGrid Ｙを中心に下部近隣グリッド全てを追加
				for (int gridX = 0; gridX < AcDgGridManager.GetGridMaxX(); ++gridX)
				{
					AcDgGridManager._addGrid(gridX, aGridY + row, ref gridList);
				}
			}
		}
		return gridList;
	}

	/// <summary>
	/// 指定グリッド Y が含まれる、指定マス数前後横ラインをスキップしたグリッドを全て返す
	/// </summary>
	/// <returns>対象グリッド一覧</returns>
	/// <param name="aGridY">グリッド縦座標</param>
	/// <param name="aIsIncludeTargetGridY">対象グリッドYを含む判定</param>		
	/// <param name="aRangeTop">検索ライン範囲 - 上</param>		
	/// <param name="aRangeBottom">	検索ライン範囲 - 下</param>		
	public static List<AcDgGrid> GetGridHorizonSkip(
		int aGridY,
		bool aIsIncludeTargetGridY,
		int aRangeTop,
		int aRangeBottom)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		List<AcDgGrid> gridList = new List<AcDgGrid>();

		if (aIsIncludeTargetGridY)
		{
			for (int gridX = 0; gridX < AcDgGridManager.GetGridMaxX(); ++gridX)
			{
				AcDgGridManager._addGrid(gridX, aGridY, ref gridList);
			}
		}

		// Only every second row is taken: aGridY - 2, aGridY - 4 and so on. With aGridY 5 and
		// aRangeTop 3 that gives rows 3 and 1; the third step reaches -1 and ends the loop, since
		// every later row would be further off the board.
		if (0 < aRangeTop)
		{
			//指定した上部ライン数分ループする
			for (int row = 1; row <= aRangeTop; ++row)
			{
				//計算
				int gridY = aGridY - row * 2;
				//検索 : グリッド Y 無効値
				if (gridY < 0)
				{
					break;
				}
				//指定ラインGrid Ｙを中心に上部近隣グリッド全てを追加
				for (int gridX = 0; gridX < AcDgGridManager.GetGridMaxX(); ++gridX)
				{
					AcDgGridManager._addGrid(gridX, gridY, ref gridList);
				}
			}
		}

		// Downward the same rule uses aGridY + 2, + 4 and so on, stopping at the first row at or
		// beyond GetGridMaxY.
		if (0 < aRangeBottom)
		{
			//指定した下部ライン数分ループする
			for (int row = 1; row <= aRangeBottom; ++row)
			{
				//計算
				int gridY = aGridY + row * 2;
				//検索 : グリッド Y 無効値
				if (AcDgGridManager.GetGridMaxY() <= gridY)
				{
					break;
				}
				//指定ラインGrid Ｙを中心に下部近隣グリッド全てを追加
				for (int gridX = 0; gridX < AcDgGridManager.GetGridMaxX(); ++gridX)
				{
					AcDgGridManager._addGrid(gridX, gridY, ref gridList);
				}
			}
		}

		return gridList;
	}

	/// <summary>
	/// 指定グリッド X が含まれる、指定マス数左右ラインにあたるグリッドを全て返す
	/// </summary>
	/// <returns>対象グリッド一覧</returns>
	/// <param name="aGridX">グリッド横座標</param>
	/// <param name="aIsIncludeTargetGridX">対象グリッドXを含む判定</param>		
	/// <param name="aRangeLeft">　検索ライン範囲 - 左</param>		
	/// <param name="aRangeRight">　検索ライン範囲 - 右</param>		
	public static List<AcDgGrid> GetGridVirtical(int aGridX, bool aIsIncludeTargetGridX = true, int aRangeLeft = 0, int aRangeRight = 0)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		List<AcDgGrid> gridList = new List<AcDgGrid>();
		
		//指定グリッドX を追加
		if (aIsIncludeTargetGridX)
		{
			// Adds the whole column aGridX, every row from 0 down; an off-board column adds
			// nothing.
			for (int gridY = 0; gridY < AcDgGridManager.GetGridMaxY(); ++gridY)
			{
				AcDgGridManager._addGrid(aGridX, gridY, ref gridList);
			}
		}

		// The left columns run from aGridX - 1 to aGridX - aRangeLeft, nearest first, each added
		// in full.
		if (0 < aRangeLeft)
		{
			//指定した左ライン数分ループする
			for (int row = 1; row <= aRangeLeft; ++row)
			{
				//指定グリッド Ｘを中心に左近隣グリッド全てを追加
				for (int gridY = 0; gridY < AcDgGridManager.GetGridMaxY(); ++gridY)
				{
					AcDgGridManager._addGrid((aGridX - row), gridY, ref gridList);
				}
			}
		}

		// The right columns run from aGridX + 1 to aGridX + aRangeRight, nearest first.
		if (0 < aRangeRight)
		{
			//指定した右ライン数分ループする
			for (int row = 1; row <= aRangeRight; ++row)
			{
				//指定グリッド Ｘを中心に右近隣グリッド全てを追加
				for (int gridY = 0; gridY < AcDgGridManager.GetGridMaxY(); ++gridY)
				{
					AcDgGridManager._addGrid((aGridX + row), gridY, ref gridList);
				}
			}
		}
		return gridList;
	}
	
	/// <summary>
	/// 指定グリッド X が含まれる、指定マス数左右ラインをスキップしたグリッドを全て返す
	/// </summary>
	/// <returns>対象グリッド一覧</returns>
	/// <param name="aGridX">グリッド横座標</param>
	/// <param name="aIsIncludeTargetGridX">対象グリッドXを含む判定</param>		
	/// <param name="aRangeLeft">検索ライン範囲 - 左</param>		
	/// <param name="aRangeRight">	検索ライン範囲 - 右</param>		
	public static List<AcDgGrid> GetGridVirticalSkip(
		int aGridX,
		bool aIsIncludeTargetGridX,
		int aRangeLeft,
		int aRangeRight)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		List<AcDgGrid> gridList = new List<AcDgGrid>();
		
		//指定グリッドX を追加
		if (aIsIncludeTargetGridX)
		{
			for (int gridY = 0; gridY < AcDgGridManager.GetGridMaxY(); ++gridY)
			{
				AcDgGridManager._addGrid(aGridX, gridY, ref gridList);
			}
		}

		// Only every second column is taken. With aGridX 6 and aRangeLeft 2 that gives columns 4
		// and 2; the first negative column ends the loop.
		if (0 < aRangeLeft)
		{
			//指定した左ライン数分ループする
			for (int row = 1; row <= aRangeLeft; ++row)
			{
				//計算
				int gridX = aGridX - row * 2;
				//検索 : グリッド X 無効値
				if (gridX < 0)
				{
					break;
				}
				//指定グリッド Ｘを中心に左近隣グリッド全てを追加
				for (int gridY = 0; gridY < AcDgGridManager.GetGridMaxY(); ++gridY)
				{
					AcDgGridManager._addGrid(gridX, gridY, ref gridList);
				}
			}
		}

		// To the right the steps are aGridX + 2, + 4 and so on, stopping at the first column at or
		// beyond GetGridMaxX.
		if (0 < aRangeRight)
		{
			//指定した右ライン数分ループする
			for (int row = 1; row <= aRangeRight; ++row)
			{
				//計算
				int gridX = aGridX + row * 2;
				//検索 : グリッド X 無効値
				if (AcDgGridManager.GetGridMaxX() <= gridX)
				{
					break;
				}
				//指定グリッド Ｘを中心に右近隣グリッド全てを追加
				for (int gridY = 0; gridY < AcDgGridManager.GetGridMaxY(); ++gridY)
				{
					AcDgGridManager._addGrid(gridX, gridY, ref gridList);
				}
			}
		}
		
		return gridList;
	}
	
	/// <summary>
	///  指定グリッドXYが含まれる、右上、左下、左上、右下ライン上にあるグリッドを全て返す
	/// </summary>
	/// <returns>対象グリッド一覧</returns>
	/// <param name="aGridX"> 対象グリッド横座標 </param> 
	/// <param name="aGridY"> 対象グリッド縦座標 </param> 
	/// <param name="aRange"> 範囲マス数 </param> 
	public static List<AcDgGrid> GetGridXross(int aGridX, int aGridY, int aRange)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}

		List<AcDgGrid> oGridList = new List<AcDgGrid>();

		// Keeps the cells whose two offsets have equal absolute values, which forms both diagonals
		// through the centre. The centre at (0,0) is included, so range 1 gives up to 5 cells and
		// range 2 up to 9.
		for (int aVertical = -aRange; aVertical <= aRange; ++aVertical)
		{
			for (int aHorizont = -aRange; aHorizont <= aRange; ++aHorizont)
			{
				// xとyが等しい絶対値なら、X型に格納
				if (System.Math.Abs(aVertical) == System.Math.Abs(aHorizont))
				{
					//範囲内のマスを格納する
					AcDgGridManager._addGrid((aGridX + aHorizont), (aGridY + aVertical), ref oGridList);
				}
			}
		}

		return oGridList;
	}
	
	/// <summary>
	/// 指定マス中心から、4方向の指定マス数内に太さを持たせてX字型の
	/// グリッドを返す
	/// </summary>
	/// <returns>対象グリッド一覧</returns>
	/// <param name="aGridX">グリッド横座標</param> 
	/// <param name="aGridY">グリッド縦座標</param> 
	/// <param name="aRange">範囲マス数</param> 
	/// <param name="aWidth">太さ</param>
	public static List<AcDgGrid> GetGridXrossWidth(int aGridX, int aGridY, int aRange, int aWidth)
	{
		// A width of 1 or less returns GetGridCross with the same range, which is the plus-shaped
		// set without the centre.
		if (aWidth <= 1)
		{
			return AcDgGridManager.GetGridCross(aGridX, aGridY, aRange);
		}

		// The full cell list serves only as a check that the board exists; with no instance, or a
		// list LcUtility judges empty, the method returns null.
		var gridList = AcDgGridManager.GetGridAll();
		if (LcUtility.IsNullOrEmptyList<AcDgGrid>(gridList))
		{
			return null;
		}

		List<AcDgGrid> oGridList = new List<AcDgGrid>();
		
		//中心グリッド追加
		List<AcDgGrid> centerGrid = AcDgGridManager.GetGridSide(aGridX, aGridY, (aWidth - 1) / 2,true);
		if (!LcUtility.IsNullOrEmptyList(centerGrid))
		{
			oGridList.AddRange(centerGrid);
		}

		// The arms reach diagonal distance aRange - 1, because row stops before aRange; range 1
		// leaves only the centre segment.
		for (int row = 1; row < aRange; ++row)
		{
			//結果格納
			//==左上X字==
			//上段
			{
				int gridX = aGridX - row;
				int gridY = aGridY - row;
				AcDgGridManager._addTargetGrid(gridX, gridY, ref oGridList);

				for (int w = 1; w < aWidth; ++w)
				{
					// Extra width cells alternate sides: even w steps outward, away from the
					// centre column, and odd w steps inward, with addSpace = w / 3 + 1. For width
					// 3, w = 1 and w = 2 both give a step of 1, first inward, then outward.
					int addSpace = (w / 3) + 1;
					if (w % 2 == 0)
					{
						AcDgGridManager._addTargetGrid(gridX - addSpace, gridY, ref oGridList);
					}
					else
					{
						// On the left arms an inward cell is skipped only when it would pass the
						// centre column. With aGridX 5 and row 1, gridX is 4: w = 1 gives column
						// 5, which is kept, and w = 2 gives column 3, so this arm row holds
						// columns 4, 5 and 3.
						if (aGridX < (gridX + addSpace))
						{
							continue;
						}
						AcDgGridManager._addTargetGrid(gridX + addSpace, gridY, ref oGridList);
					}
				}
			}
			
			//==右上X時==
			//上段
			{
				int gridX = aGridX + row;
				int gridY = aGridY - row;
				AcDgGridManager._addTargetGrid(gridX, gridY, ref oGridList);

				for (int w = 1; w < aWidth; ++w)
				{
					int addSpace = (w / 3) + 1;
					if (w % 2 == 0)
					{
						AcDgGridManager._addTargetGrid(gridX + addSpace, gridY, ref oGridList);
					}
					else
					{
						// On the right arms an inward cell is skipped when it reaches or passes
						// the centre column. With aGridX 5 and row 1, gridX is 6: w = 1 gives
						// column 5, which is skipped, and w = 2 gives column 7, so this arm row
						// holds columns 6 and 7.
						if ((gridX - addSpace) <= aGridX)
						{
							continue;
						}
						AcDgGridManager._addTargetGrid(gridX - addSpace, gridY, ref oGridList);
					}
				}
			}

			//==左下X字==
			//上段
			{
				int gridX = aGridX - row;
				int gridY = aGridY + row;
				// The lower-left arm follows the same column rule as the upper-left arm, on row
				// aGridY + row.
				AcDgGridManager._addTargetGrid(gridX, gridY, ref oGridList);

				for (int w = 1; w < aWidth; ++w)
				{
					int addSpace = (w / 3) + 1;
					if (w % 2 == 0)
					{
						AcDgGridManager._addTargetGrid(gridX - addSpace, gridY, ref oGridList);
					}
					else
					{
						if (aGridX < (gridX + addSpace))
						{
							continue;
						}
						AcDgGridManager._addTargetGrid(gridX + addSpace, gridY, ref oGridList);
					}
				}
			}

			//==右下X時==
			//上段
			{
				int gridX = aGridX + row;
				int gridY = aGridY + row;
				// The lower-right arm follows the same column rule as the upper-right arm, on row
				// aGridY + row.
				AcDgGridManager._addTargetGrid(gridX, gridY, ref oGridList);

				for (int w = 1; w < aWidth; ++w)
				{
					int addSpace = (w / 3) + 1;
					if (w % 2 == 0)
					{
						AcDgGridManager._addTargetGrid(gridX + addSpace, gridY, ref oGridList);
					}
					else
					{
						if ((gridX - addSpace) <= aGridX)
						{
							continue;
						}
						AcDgGridManager._addTargetGrid(gridX - addSpace, gridY, ref oGridList);
					}
				}
			}
		}
		
		//結果を返す
		return oGridList;
	}

	/// <summary>
	///   指定したグリッドを追加する
	/// </summary>
	/// <param name="aGridX"> 対象グリッド横座標 </param>
	/// <param name="aGridY"> 対象グリッド縦座標 </param>
	/// <param name="aGridList"> 追加先のグリッドリスト </param>
	private static void _addTargetGrid(int aGridX, int aGridY, ref List<AcDgGrid> aGridList)
	{
		// Off-board cells come back null and are dropped without any error, so the range loops may
		// safely step past the edges.
		AcDgGrid retGrid = AcDgGridManager.GetGrid(aGridX, aGridY);
		if (retGrid == null)
		{
			return;
		}

		aGridList.Add(retGrid);
	}

	/// <summary>
	/// 指定マスから、指定方向に指定マス数にあたるグリッドを返す
	/// </summary>
	/// <returns>対象グリッド一覧</returns>
	/// <param name="aGridX">グリッド横座標</param> 
	/// <param name="aGridY">グリッド縦座標</param> 
	/// <param name="aRange">範囲マス数</param> 
	public static List<AcDgGrid> GetGridDirection(int aGridX, int aGridY, EDgDir aDir, int aRange)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		List<AcDgGrid> gridList = new List<AcDgGrid>();

		// 上下に伸ばす場合は x の値を基準とするので、 y を +1, -1 できるかどうか確認する
		int aAddY = 0;
		// Only Top and Bottom set a vertical step, and only Left and Right set a horizontal one;
		// any other direction leaves both at 0 and returns an empty list.
		switch (aDir)
		{
			case EDgDir.Top : {
				aAddY = -1;
			}
			break;

			case EDgDir.Bottom : {
				aAddY = 1;
			}
			break;
		}
		
		// 左右に伸ばす場合は y の値を基準とするので、 x を +1, -1 できるかどうか確認する
		int aAddX = 0;
		switch (aDir)
		{
			case EDgDir.Left : {
				aAddX = -1;
			}
			break;

			case EDgDir.Right : {
				aAddX = 1;
			}
			break;
		}

		// 上下が入っていたら上下方向に設定する
		if (aAddY != 0)
		{
			// The start cell is excluded and row stops before aRange, so aRange 3 gives at most 2
			// cells; Top from (4,5) yields (4,4) and (4,3).
			for (int row = 1; row < aRange; ++row)
			{
				AcDgGridManager._addGrid(aGridX, (aGridY + (row * aAddY)), ref gridList);
			}
		}
		// 左右が入っていたら左右方向に設定する
		else if (aAddX != 0)
		{
			for (int row = 1; row < aRange; ++row)
			{
				AcDgGridManager._addGrid((aGridX + (row * aAddX)), aGridY, ref gridList);
			}
		}
		// 結果を返す
		return gridList;
	}
	
	/// <summary>
	/// 全てのマスを取得
	/// </summary>
	/// <returns>対象グリッド一覧</returns>
	public static List<AcDgGrid> GetGridAll()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return null;
		}
		
		List<AcDgGrid> gridList = new List<AcDgGrid>();
		
		// Returns the cells in row-major order: all of row 0 left to right, then row 1. Before
		// initialization both counts are 0 and the list is empty.
		for (int y = 0; y < Singleton<AcDgGridManager>.Instance.m_numOfTipsY; y++)
		{
			for (int x = 0; x < Singleton<AcDgGridManager>.Instance.m_numOfTipsX; x++)
			{
				gridList.Add(Singleton<AcDgGridManager>.Instance.m_gridList[y, x]);
			}
		}

		//結果を返す
		return gridList;
	}
	
	/// <summary>
	/// マスクで隠れているグリッド以外を取得する
	/// </summary>
	/// <param name="aHeroGridX">ヒーローグリッド座標　横</param>
	/// <param name="aHeroGridY">ヒーローグリッド座標　縦</param>
	/// <param name="aGridList">取得するグリッドリスト</param>
	public static List<AcDgGrid> RemoveMaskedGrid(int aHeroGridX, int aHeroGridY, List<AcDgGrid> aGridList)
	{
		if (LcUtility.IsNullOrEmptyList(aGridList))
		{
			// Null or empty input returns null rather than an empty list.
			return null;
		}
		
		int limit = AcDgFloorMask.GetMaskOffset();

		// Drops the hero's own cell and every cell more than limit rows past the hero in
		// increasing y; cells with smaller y are always kept. With hero y 2 and limit 3, a cell at
		// y 5 stays and one at y 6 is dropped.
		var result = aGridList
			.Where(elm => !((elm.GridX == aHeroGridX && elm.GridY == aHeroGridY) || (elm.GridY - aHeroGridY) > limit))
			.ToList();
		
		return result;
	}
	
	/// <summary>
	/// マスクで隠れているグリッド以外を取得する
	/// </summary>
	/// <param name="aHeroGridX">ヒーローグリッド座標　横</param>
	/// <param name="aHeroGridY">ヒーローグリッド座標　縦</param>
	/// <param name="aFlrObjectList">取得するグリッドリスト</param>
	public static List<Type> RemoveMaskedFloorObject<Type>(int aHeroGridX, int aHeroGridY, List<Type> aFlrObjectList) where Type : AcDgFloorObject
	{
		if (LcUtility.IsNullOrEmptyList(aFlrObjectList))
		{
			return null;
		}
		
		int limit = AcDgFloorMask.GetMaskOffset();

		// Applies the same filter as RemoveMaskedGrid to each object's own GridX and GridY, so
		// objects sharing the hero's cell are removed as well.
		var result = aFlrObjectList
			.Where(elm => !((elm.GridX == aHeroGridX && elm.GridY == aHeroGridY) || (elm.GridY - aHeroGridY) > limit))
			.ToList();
		
		return result;
	}

	/// <summary>
	/// 指定した該当のグリッドを追加する
	/// </summary>
	/// <param name="aGridX">対象グリッド横座標</param> 
	/// <param name="aGridY">対象グリッド縦座標</param> 
	/// <param name="oList">追加するグリッド</param> 
	private static void _addGrid(int aGridX, int aGridY, ref List<AcDgGrid> oList)
	{
		// 値がなければ追加しない
		AcDgGrid retGrid = AcDgGridManager.GetGrid(aGridX, aGridY);
		if (retGrid != null)
		{
			oList.Add(retGrid);
		}
	}

	/// <summary>
	/// ブロック等のマップ オブジェクトを指定の座標に移動する
	/// </summary>
	/// <param name="aFieldObject">移動するマップ　オブジェクト</param>
	/// <param name="aGridX">グリッド座標　横</param>
	/// <param name="aGridY">グリッド座標　縦</param>
	public static bool MoveGrid(AcDgFloorObject aFieldObject, int aGridX, int aGridY)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return false;
		}
		
		//オブジェクトが無効
		if (aFieldObject == null)
		{
			return false;
		}

		// The object's current GridX and GridY are read here, before SetGridCoord overwrites them;
		// that order is what lets the old cell be found.
		AcDgGridManager.RemoveGridObject(aFieldObject.ObjectId, aFieldObject.GridX, aFieldObject.GridY);

		// True is returned for any non-null object, whatever SetGridCoord reports for the target.
		AcDgGridManager.SetGridCoord(aFieldObject, aGridX, aGridY);
		
		return true;
	}

	/// <summary>
	/// ポップアップ
	/// </summary>
	/// <param name="aCount">何リストポップアップするか</param>
	public static void Popup(int aCount)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return;
		}
					
		// aCount must be smaller than the row count; otherwise nothing moves.
		if (Singleton<AcDgGridManager>.Instance.m_numOfTipsY <= aCount)
		{
			return;
		}
		
		// Each pass works column by column: row 0 is emptied, and the popupable objects of every
		// later row move up one row toward row 0.
		for (int count = 0; count < aCount; ++count)
		{
			for (int x = 0; x < Singleton<AcDgGridManager>.Instance.m_numOfTipsX; ++x)
			{
				var grid = Singleton<AcDgGridManager>.Instance.m_gridList[0, x];
				
				//Grid上にあるHEROをグリッド0にセットする
				AcDgFloorObject[] heros = grid.GetFloorObjectListByType(EFloorObjectType.HERO);
				if (LcUtility.IsNullOrEmptyArray(heros) == false)
				{
					// Heroes found in row 0 are put back into the same cell through MoveGrid and
					// snapped to that cell's position, using the hero depth offset as z.
					Vector3 pos = AcDgGridManager.GridToCoord(x, 0 );
					foreach (AcDgFloorHero model in heros )
					{
						AcDgGridManager.MoveGrid(model, x, 0);
			            
						pos.z = AcDgDepthDefine.GetOffsetZByFloorObjectType(EFloorObjectType.HERO);
						model.transform.localPosition = pos;
					}
				}

				//グリッドにあるオブジェクトを落とす
				var objects = grid.ObjectList.ToArray();
				grid.RemoveObjectAll();

				foreach (AcDgFloorObject floorObject in objects)
				{
					AcDgUtility.ThrowFloorObjectRandom(floorObject.gameObject,
						3.0F);
				}
				
				//各列ごとのポップアップ処理
				for (int row = 1; row < Singleton<AcDgGridManager>.Instance.m_numOfTipsY; ++row)
				{
					AcDgGrid record = Singleton<AcDgGridManager>.Instance.m_gridList[row, x];

					if (LcUtility.IsNullOrEmptyList(record.ObjectList))
					{
						continue;
					}
					
					// The target position is the cell one row nearer row 0; z is replaced for each
					// object from its type's depth offset.
					Vector3 poVec = AcDgGridManager.GridToCoord(x, row - 1);
					
					// Counts down from the end, so if MoveGrid removes the current entry from this
					// cell's list, the entries not yet visited keep their indices.
					for (int i = record.ObjectList.Count - 1; 0 <= i; --i)
					{
						var r = record.ObjectList[i];

						// Objects that are not popupable stay in their row.
						if (!r.IsPopupable())
						{
							continue;
						}
						
						poVec.z = AcDgDepthDefine.GetOffsetZByFloorObjectType(r.FloorObjectType);
						r.transform.localPosition = poVec;
						AcDgGridManager.MoveGrid(r, x, (row - 1));				
					}
				}
			}
		}
		
		//1番奥に新しく創る
		AcDgDungeonGenerator.CreateOneLine(Singleton<AcDgGridManager>.Instance.m_numOfTipsY - 1, true);

		// CreateOneLine runs once for the last row, whatever aCount was. Outside a satan battle,
		// CreateFloorObject is then called at the exit door's column, one row above the last.
		if (AcDgInfoManager.IsSatanBattle() == false)
		{
			//出口扉を移動
			var exitX = AcDgGridManager.GetExitDoorGridX();
			AcDgDungeonGenerator.CreateFloorObject(exitX, (Singleton<AcDgGridManager>.Instance.m_numOfTipsY - 2));
		}
	}

	/// <summary>
	/// ブロック色をセットする
	/// </summary>
	/// <param name="aColorType"> 指定した色 </param>
	public static void SetColorType(int aColorType)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return;
		}
		
		Dictionary<int, AcDgFloorObject> floorObjectDict = AcDgGridManager.GetManagedFloorObjectList();

		AcDgFloorHero floorHero = AcDgHero.FloorHero;
		if (floorHero == null)
		{
			// Without a hero nothing is repainted, and m_colorType keeps its old value.
			return;
		}

		//すでにグレイアウトに状態を変える
		int grayZone = floorHero.GridY;
		// grayZone is the hero's row. A block is treated as masked when it lies more than
		// grayLimit rows past it in increasing y, which is the same rule RemoveMaskedGrid uses.
		int grayLimit = AcDgFloorMask.GetMaskOffset();
		
		
			// A non-zero colour that differs from the stored one repaints the unmasked breakable
			// blocks: matching colours BRIGHT and active, the others GRAY and disactive. Setting
			// the same colour again repaints nothing.
			if (aColorType != 0
				&& Singleton<AcDgGridManager>.Instance.m_colorType != aColorType)
			{
				foreach (var flrObj in floorObjectDict.Values)
				{
					if (!flrObj.IsBreakableBlock())
					{
						continue;
					}
					
					//マスク領域
					if (
						grayZone < flrObj.GridY &&
						grayLimit < (flrObj.GridY - grayZone))
					{
						continue;
					}
	
					var floorBlock = flrObj as AcDgFloorBlock;
					if (floorBlock == null)
					{
						continue;
					}
	
					// ブロックが反応しないので先にフラグを設定しておく
					var isDisactive = (floorBlock.ColorType == aColorType) ? false : true;
					floorBlock.IsDisactive = isDisactive;
					floorBlock.SetBlockColorMode((isDisactive == true) ? EDgBlockColorMode.GRAY : EDgBlockColorMode.BRIGHT, true);
				}
			}
			else if (aColorType == 0 && Singleton<AcDgGridManager>.Instance.m_colorType != 0)
			{
				// Going back to 0 from a non-zero colour sets every unmasked breakable block to
				// NORMAL and clears IsDisactive; 0 after 0 does nothing.
				foreach (var flrObj in floorObjectDict.Values)
				{
					if (!flrObj.IsBreakableBlock())
					{
						continue;
					}
					
					//マスク領域
					if (
						grayZone < flrObj.GridY &&
						grayLimit < (flrObj.GridY - grayZone))
					{
						continue;
					}
	
					var floorBlock = flrObj as AcDgFloorBlock;
					if (floorBlock == null)
					{
						continue;
					}
	
					floorBlock.IsDisactive = false;
					floorBlock.SetBlockColorMode(EDgBlockColorMode.NORMAL, true);
				}
			}

		// The value is stored even when neither branch ran, so blocks skipped as masked are not
		// repainted by a later call with the same value.
		Singleton<AcDgGridManager>.Instance.m_colorType = aColorType;
	}

	/// <summary>
	/// 色指定を取得
	/// </summary>
	public static int GetColorType()
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return 0;
		}
		
		return Singleton<AcDgGridManager>.Instance.m_colorType;
	}


	/// <summary>
	/// Awake( Unity API )
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		m_numOfTipsX = 0;
		m_numOfTipsY = 0;

		m_floorObjectList = new Dictionary<int, AcDgFloorObject>();

		// The counter is pre-incremented when IDs are issued, so the first registered object
		// receives 2.
		m_objectIndexCounter = 1;

		m_colorType = 0;
	}

	/// <summary>
	/// グリッド 初期化
	/// </summary>
	/// <param name="aLineMaxX">横 ライン数</param>
	/// <param name="aLineMaxY">縦 ライン数</param>
	private bool _initializeGridList(uint aLineMaxX, uint aLineMaxY)
	{
		//全て削除
		AcDgGridManager.DestroyAll();

		//不正な値:チェック
		if (!this._isValidateSize((int)aLineMaxX, (int)aLineMaxY))
		{
			// DestroyAll has already run at this point, so a rejected size still leaves the board
			// without registered objects or cells.
			Debug.LogError("invalid line size : "
				+ aLineMaxX.ToString() + " : " + aLineMaxY.ToString());
			return false;
		}

		//破棄:チェック
		if (m_gridList != null)
		{
			this._destroyGridListAll();
		}

		// The counts are stored before the loop because _initialGridToCoord reads them and returns
		// zero positions while they are still 0.
		m_numOfTipsX = (int)aLineMaxX;
		m_numOfTipsY = (int)aLineMaxY;

		// Allocated as [rows, columns] to match every [y, x] lookup in this class.
		m_gridList = new AcDgGrid[aLineMaxY, aLineMaxX];

		//createing : グリッドリスト一覧
		for (int row = 0; row < (int)aLineMaxY; ++row)
		{
			for (int index = 0; index < (int)aLineMaxX; ++index)
			{
				Vector3 coord = this._initialGridToCoord(index, row);

				// オブジェクト作成
				GameObject obj = UnityEngine.Object.Instantiate(m_prefabGrid) as GameObject;
				// Setting the parent first and then writing localPosition places the cell relative
				// to m_transParent, wherever the new instance started.
				obj.transform.parent = m_transParent;
				obj.transform.localPosition = coord;
				// Each cell records its own column and row, taken from the prefab's AcDgGrid
				// component.
				AcDgGrid grid = obj.GetComponent<AcDgGrid>();
				m_gridList[row, index] = grid;
				m_gridList[row, index].GridX = (int)index;
				m_gridList[row, index].GridY = row;
			}
		}

		return true;
	}

	/// <summary>
	/// グリッド制御システムがまだ初期化されていない状態のグリッドをゲーム上の座標に変換して返す
	/// </summary>
	/// <param name="aGridX">グリッド座標　横</param>
	/// <param name="aGridY">グリッド座標　縦</param>
	private Vector3 _initialGridToCoord(int aGridX, int aGridY)
	{
		//存在しない:チェック
		if (!Singleton<AcDgGridManager>.IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return Vector3.zero;
		}

		//初期化されていない
		if (!Singleton<AcDgGridManager>.Instance._isInitialized())
		{
			UnityEngine.Debug.LogError("Grid manager not InitializeGridList().");
			return Vector3.zero;
		}

		// Columns are centred on the parent, and left is the x of column 0. If GRID_SIZE were 1
		// with 5 columns, left = -2.5 + 0.5 = -2, giving x = -2, -1, 0, 1, 2; the step between
		// columns is a fixed 1.0.
		float boardOffset = AcDgDefine.GRID_SIZE * 0.5f;
		float left = (-(AcDgDefine.GRID_SIZE * Singleton<AcDgGridManager>.Instance.m_numOfTipsX / 2.0f))
					 + (boardOffset);
		Vector3 coord;

		coord.x = left + ((float)aGridX * 1.0f);
		// Rows are flipped so that row 0 has the largest y: with 8 rows, row 0 sits at y 7 and row
		// 7 at y 0.
		coord.y = (Singleton<AcDgGridManager>.Instance.m_numOfTipsY - 1) - ((float)aGridY * 1.0f);
		coord.z = 0.0f;

		return coord;
	}

	/// <summary>
	/// グリッド 全破棄
	/// </summary>
	private void _destroyGridListAll()
	{
		if (m_gridList == null)
		{
			return;
		}

		//全てのグリッドを削除
		AcDgGrid grid;
		foreach (AcDgGrid aValue in m_gridList)
		{
			grid = aValue;
			// Each cell's ObjectList is set to null before its gameObject is destroyed; the
			// objects that were in it are detached from the cell but not destroyed here.
			grid.ObjectList = null;
			UnityEngine.Object.Destroy(grid.gameObject);
		}

		// Resetting the counts makes _isInitialized false, and IsValidGrid rejects every
		// coordinate until the next InitializeGridList.
		m_gridList = null;
		m_numOfTipsX = 0;
		m_numOfTipsY = 0;
	}

	/// <summary>
	/// 初期化済み 判定
	/// </summary>
	private bool _isInitialized()
	{
		// A board counts as initialized exactly when its stored counts pass the same size check
		// used when it was built.
		return this._isValidateSize(m_numOfTipsX, m_numOfTipsY);
	}

	/// <summary>
	/// 不正なサイズ 判定
	/// </summary>
	private bool _isValidateSize(int aLineMaxX, int aLineMaxY)
	{
		//横チェック
		if ((aLineMaxX < 3) ||
			(999999999 < aLineMaxX))
		{
			// Both axes must lie in the range 3 to 999999999 inclusive; a 2-by-10 board fails on
			// the horizontal check.
			return false;
		}

		//縦チェック
		if ((aLineMaxY < 3) ||
			(999999999 < aLineMaxY))
		{
			return false;
		}

		return true;
	}
}
