/*
 * Builds the background walls around the dungeon grid. A coroutine loads one wall prefab from an
 * asset bundle and places copies along the bottom and along the left and right sides. Copies share
 * materials by name, and their meshes are merged when each side stays under a triangle limit.
 * Finally the whole wall root moves to the "DungeonWall" layer. GenerateWall returns before any of
 * this finishes, and each run starts by clearing the previous walls and combined objects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcDgDungeonGeneratorWall : Singleton<AcDgDungeonGeneratorWall> 
{
	[SerializeField] Transform m_tfWallRoot = null;
	[SerializeField] float m_oneWallSize = 10.0f;
	[SerializeField] float m_posOffsetZ = 5.0f;
	[SerializeField] GameObject m_prTorch = null;
	[SerializeField] float m_intervalTorch = 4.0f;
	[SerializeField] Vector3 m_offsetTorchPos = new Vector3( 1.0f, 3.0f, -4.0f );
	[SerializeField] float m_torchRotateY = 20.0f;
	
	[SerializeField] Transform m_tfWallRootLeft;
	[SerializeField] Transform m_tfWallRootRight;
	[SerializeField] Transform m_tfWallRootBottom;
	
	/// <summary>
	/// Instantiated wall copies. This list is emptied once the meshes are combined, so it is only
	/// populated when combining was skipped.
	/// </summary>
	List<GameObject> m_goList;
	List<GameObject> m_goTorchList;
	/// <summary>
	/// Maps a material name to the first material seen with that name, so later copies reuse that
	/// one instance.
	/// </summary>
	Dictionary<string, Material> m_materialTable;
	/// <summary>
	/// Objects produced by MeshCombineUtility. They are destroyed on the next clear.
	/// </summary>
	List<GameObject> m_goCombineMeshList;
	
	public static EResultCodeGame GenerateWall( string aWallName )
	{
		return Singleton<AcDgDungeonGeneratorWall>.Instance._generateWall( aWallName );
	}
	
	public static void Clear()
	{
		Singleton<AcDgDungeonGeneratorWall>.Instance._clear();
	}
	
	public static void SetVisibleTorch( bool aIsVisible )
	{
		Singleton<AcDgDungeonGeneratorWall>.Instance._setVisibleTorch( aIsVisible );
	}

	/// <summary>
	/// Returns the live list rather than a copy. It is empty after a successful combine.
	/// </summary>
	public static List<GameObject> GetWallList()
	{
		return Singleton<AcDgDungeonGeneratorWall>.Instance.m_goList;
	}


	/// <summary>
	/// The lists exist only from this point on, so the static wrappers must not be used before
	/// Awake runs.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		m_goList = new List<GameObject>();
		m_goTorchList = new List<GameObject>();
		m_materialTable = new Dictionary<string, Material>();
		m_goCombineMeshList = new List<GameObject>();
	}
	
	/// <summary>
	/// Combined objects are destroyed before the material table is cleared. After that, the wall
	/// copies and torches are destroyed.
	/// </summary>
	void _clear()
	{
		_clearGameObjectWallCombine();
		m_materialTable.Clear();
		
		_clearGameObjectWall();
		_clearGameObjectTorch();
	}
	
	void _clearGameObjectWall()
	{
		if( LcUtility.IsNullOrEmptyList<GameObject>(m_goList) ){
			return;
		}
		foreach( GameObject go in m_goList ){
			Destroy( go );
		}
		m_goList.Clear();
	}
	
	void _clearGameObjectWallCombine()
	{
		if( LcUtility.IsNullOrEmptyList<GameObject>(m_goCombineMeshList) ){
			return;
		}
		foreach( GameObject go in m_goCombineMeshList ){
			Destroy( go );
		}
		m_goCombineMeshList.Clear();
	}
	
	void _clearGameObjectTorch()
	{
		if( LcUtility.IsNullOrEmptyList<GameObject>(m_goTorchList) ){
			return;
		}
		foreach( GameObject go in m_goTorchList ){
			Destroy( go );
		}
		m_goTorchList.Clear();
	}
	
	/// <summary>
	/// An empty name returns an error and starts nothing. SUCCESS only means the coroutine has
	/// started.
	/// </summary>
	EResultCodeGame _generateWall( string aWallName )
	{
		if( string.IsNullOrEmpty(aWallName) ){
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_INVALID_ARGS );
		}
		StartCoroutine( _coroutineCreateWall(aWallName) );
		return EResultCodeGame.SUCCESS;
	}
	
	IEnumerator _coroutineCreateWall( string aWallName )
	{
		// Clearing first means a repeated call replaces the earlier walls instead of adding to
		// them.
		_clear();
		
		bool isLoading = true;
		GameObject goWall = null;
		// The callback hides the loaded template so that only the instantiated copies appear. Each
		// copy is activated explicitly.
		LcAssetBundleLoader.Instance.Load( AcResourcePathList.GetReourcePath(EResourcePathKey.PATH_D_DG_BG) + aWallName, delegate(Object aObj){
			goWall = aObj as GameObject;
			goWall.SetActive(false);
			isLoading = false;
		}, false );
		
		// Polls once per frame until the load callback clears the flag.
		while( isLoading ){ yield return(0); }
		
		int maxGridX = AcDgGridManager.GetGridMaxX();
		int maxGridY = AcDgGridManager.GetGridMaxY();
		// With m_oneWallSize 10 this gives a half size of 5. That value is used to offset walls by
		// half their own extent.
		float halfWallSize = m_oneWallSize * 0.5f;
		float halfBlockSize = AcDgDefine.BLOCK_SIZE * 0.5f;
		
		_generateWallBottom( goWall, halfWallSize, halfBlockSize, maxGridX, maxGridY, m_tfWallRootBottom );
		
		_generateWallSide( goWall, halfWallSize, halfBlockSize, maxGridX, maxGridY, m_tfWallRootLeft, false );
		_generateWallSide( goWall, halfWallSize, halfBlockSize, maxGridX, maxGridY, m_tfWallRootRight, true );
		
		// Meshes are combined only when all three roots are under 65535 triangles. The individual
		// copies are then destroyed, so the combined objects stand in for them.
		if( _isCombineable(m_tfWallRootBottom.gameObject) && _isCombineable(m_tfWallRootLeft.gameObject) && _isCombineable(m_tfWallRootRight.gameObject) ){
			MeshCombineUtility.CombineGameObject( m_tfWallRootBottom.gameObject, false, m_goCombineMeshList );
			MeshCombineUtility.CombineGameObject( m_tfWallRootLeft.gameObject, false, m_goCombineMeshList );
			MeshCombineUtility.CombineGameObject( m_tfWallRootRight.gameObject, false, m_goCombineMeshList );
			_clearGameObjectWall();
		}
		
		// Applied last, once every wall copy has been created.
		LcUtility.ChangeLayerRecursivly( m_tfWallRoot.gameObject, LayerMask.NameToLayer("DungeonWall") );
	}

	void _generateWallBottom( GameObject aGoWall, float aHalfWallSize, float aHalfBlockSize, int aMaxGridX, int aMaxGridY, Transform aParent )
	{
		// Example: maxGridX 25 with wall size 10 gives 25/10 = 2.5, truncated to 2, plus 2, so 4
		// walls. lastPosX is 4*10*0.5-5 = 15, so the x positions are -15, -5, 5 and 15, centred on
		// 0.
		int oneQuarterWidth = (int)(aMaxGridX / m_oneWallSize) + 2;
		float lastPosX = oneQuarterWidth * m_oneWallSize * 0.5f - aHalfWallSize;
		// The bottom row sits half a block plus half a wall below the origin.
		Vector3 pos = new Vector3( 0.0f, -aHalfBlockSize - aHalfWallSize, m_posOffsetZ );

		for( int i=0; i<oneQuarterWidth; ++i ){
			GameObject wall = Instantiate( aGoWall ) as GameObject;
			wall.transform.parent = aParent;
			wall.transform.localScale = Vector3.one;
			wall.transform.localRotation = Quaternion.identity;
			pos.x = i * m_oneWallSize - lastPosX;
			wall.transform.localPosition = pos;
			wall.SetActive(true);
			_shareMaterial( wall );
			
			m_goList.Add( wall );
		}
	}
	
	void _generateWallSide( GameObject aGoWall, float aHalfWallSize, float aHalfBlockSize, int aMaxGridX, int aMaxGridY, Transform aParent, bool aIsRight )
	{
		int oneQuarterHeight = (int)(aMaxGridY / m_oneWallSize) + 2;
		// Places the side walls half a wall beyond the floor's half width, with a further 0.1 gap.
		// The right side uses the positive offset and the left side the mirrored negative one.
		float xOffset  = aMaxGridX * AcDgDefine.BLOCK_SIZE * 0.5f + aHalfWallSize + 0.1f;
		float lastPosX = xOffset * (aIsRight? 1.0f : -1.0f);
		Vector3 pos = new Vector3( lastPosX, 0.0f, m_posOffsetZ );

		// Exactly two walls are stacked per side, whatever the grid height. Their y values are
		// halfWall-halfBlock and 10+halfWall-halfBlock for size 10.
		for( int i=0; i<2; ++i ){
			GameObject wall = Instantiate( aGoWall ) as GameObject;
			wall.transform.parent = aParent;
			wall.transform.localScale = Vector3.one;
			wall.transform.localRotation = Quaternion.identity;
			pos.y = i * m_oneWallSize + aHalfWallSize - aHalfBlockSize;
			wall.transform.localPosition = pos;
			wall.SetActive(true);
			_shareMaterial( wall );
			
			m_goList.Add( wall );
		}
	}
	
	void _generateTorch( float aHalfWallSize, float aHalfBlockSize, int aMaxGridX, int aMaxGridY )
	{
		int oneQuarterHeight = (int)(aMaxGridY / m_oneWallSize) + 1;
		int maxCreateCount = (int)(( oneQuarterHeight * m_oneWallSize - m_offsetTorchPos.y ) / m_intervalTorch);
		float lastPosX = aMaxGridX * AcDgDefine.BLOCK_SIZE * 0.5f + m_offsetTorchPos.x;
		Vector3 pos = new Vector3( 0.0f, 0.0f, m_offsetTorchPos.z );
		
		for( int i=0; i<maxCreateCount; ++i ){
			float mult = (i % 2 == 0)? -1.0f : 1.0f;
			GameObject goTorch = Instantiate( m_prTorch ) as GameObject;
			goTorch.transform.parent = m_tfWallRoot;
			goTorch.transform.localScale = Vector3.one;
			goTorch.transform.localRotation = Quaternion.Euler( 0.0f, m_torchRotateY * mult, 0.0f );
			pos.x = lastPosX * mult;
			pos.y = i * m_intervalTorch + m_offsetTorchPos.y;
			goTorch.transform.localPosition = pos;
			goTorch.SetActive(true);
			
			m_goTorchList.Add( goTorch );
		}
	}

	/// <summary>
	/// Switches particle emission and the light on the first matching child component of each
	/// torch.
	/// </summary>
	void _setVisibleTorch( bool aIsVisible )
	{
		if( LcUtility.IsNullOrEmptyList<GameObject>(m_goTorchList) ){
			return;
		}
		foreach( GameObject go in m_goTorchList ){
			ParticleSystem ptc = go.GetComponentInChildren<ParticleSystem>();
			ptc.enableEmission = aIsVisible;
			
			Light light = go.GetComponentInChildren<Light>();
			light.enabled = aIsVisible;
		}
	}
	
	/// <summary>
	/// Reading Renderer.material gives each renderer its own material instance. The first instance
	/// seen for a name is stored, and later renderers with the same name are pointed at it, so all
	/// wall copies share one material per name.
	/// </summary>
	void _shareMaterial( GameObject aGo )
	{
		Renderer[] list = aGo.GetComponentsInChildren<Renderer>();
		if( LcUtility.IsNullOrEmptyArray<Renderer>(list) ){
			return;
		}
		foreach( Renderer rder in list ){
			Material mat = rder.material;
			if( m_materialTable.ContainsKey(mat.name) ){
				rder.material = m_materialTable[mat.name];
			}else{
				m_materialTable.Add( mat.name, mat );
			}
		}
	}
	
	void _combineMesh2( GameObject aGo )
	{
		Matrix4x4 thisMatrix = aGo.transform.worldToLocalMatrix;
		Dictionary<Material, List<CombineInstance>> combineInstanceArrays = new Dictionary<Material, List<CombineInstance>>();
		
		MeshRenderer[] meshRenderers = aGo.GetComponentsInChildren<MeshRenderer>();
		
		foreach( MeshRenderer meshRenderer in meshRenderers ){
			foreach( Material sharedMaterial in meshRenderer.sharedMaterials ){
				if( sharedMaterial != null && !combineInstanceArrays.ContainsKey(sharedMaterial) ){
					combineInstanceArrays.Add( sharedMaterial, new List<CombineInstance>() );
				}
			}
		}
		
		MeshFilter[] meshFilters = aGo.GetComponentsInChildren<MeshFilter>();
		
		foreach( MeshFilter meshFilter in meshFilters ){
			if( meshFilter.sharedMesh == null ){
				continue;
			}
			
			CombineInstance combineInstance = new CombineInstance();
			combineInstance.mesh = meshFilter.sharedMesh;
			combineInstance.transform = thisMatrix * meshFilter.transform.localToWorldMatrix;
			combineInstanceArrays[meshFilter.renderer.sharedMaterial].Add(combineInstance);
			
			meshFilter.renderer.enabled = false;
		}
		
		foreach( Material material in combineInstanceArrays.Keys ){
			GameObject go = new GameObject( "Combined mesh" );
			go.transform.parent = aGo.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			
			MeshFilter meshFilter = (MeshFilter)go.AddComponent( typeof( MeshFilter ) );
			
			meshFilter.mesh.CombineMeshes( combineInstanceArrays[material].ToArray(), true, true );
			MeshRenderer meshRenderer = (MeshRenderer)go.AddComponent( typeof( MeshRenderer ) );
			meshRenderer.material = material;
			
			m_goCombineMeshList.Add( go );
		}
	}
	
	/// <summary>
	/// Sums triangle index counts divided by 3. For example, a mesh with 36 indices adds 12.
	/// </summary>
	uint _getPolygonCount( GameObject aGo )
	{
		MeshFilter[] meshFilters = aGo.GetComponentsInChildren<MeshFilter>();
		if( LcUtility.IsNullOrEmptyArray<MeshFilter>(meshFilters) ){
			return 0u;
		}
		uint count = 0u;
		foreach( MeshFilter mf in meshFilters ){
			count += (uint)(mf.sharedMesh.triangles.Length / 3);
		}
		return count;
	}
	
	/// <summary>
	/// The limit is strict, so a root with exactly 65535 triangles is not combined.
	/// </summary>
	bool _isCombineable( GameObject aGo )
	{
		return (_getPolygonCount(aGo) < 65535u);
	}
	
}
