/*
 * Loads block models through the shared floor-object factory base, taking models and textures from
 * the PATH_D_DG_BLOCK folder. Each loaded model is parented under its block, given its own
 * material carrying the diffuse, normal and height textures, and activated. IsComplete lets
 * callers wait until a request has been made and the base reports no loading.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// ブロックのモデルを読む工場. ブロックのテクスチャはモデルと同じ場所 (PATH_D_DG_BLOCK) にある.
/// </summary>
public class AcDgFloorBlockFactory : AcDgFloorObjectFactoryBase<AcDgFloorBlockFactory>
{
	private bool	m_isRequested;

	public static void Clear()
	{
		Instance._clear();
		Instance.m_isRequested = false;
	}

	public static EResultCodeGame LoadResourceAsync( string aPrefabName, AcDgFloorObject aFloorObject, System.Action<AcDgFloorObjectResourceBase> aCallback )
	{
		if( string.IsNullOrEmpty( aPrefabName ) ) {
			// An empty prefab name fails before the request flag is set, so it cannot make
			// IsComplete true.
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_INVALID_ARGS );
		}
		Instance.m_isRequested = true;
		return Instance._loadResourceAsync( aPrefabName, aFloorObject, aCallback );
	}

	/// <summary>
	/// 頼まれたブロックを全部読み終えたか.
	/// </summary>
	public static bool IsComplete()
	{
		// The request flag keeps IsComplete false before any block has been requested, and Clear
		// resets it for the next round of loads.
		return Instance.m_isRequested && !Instance.IsLoading();
	}

	protected override string RESOURCE_PATH			{ get { return AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_BLOCK ); } }
	protected override string RESOURCE_PATH_TEXTURE	{ get { return AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_BLOCK ); } }
	protected override string NAME_MODEL_BODY		{ get { return "body"; } }
	protected override string DIFFUSE_PROP_NAME		{ get { return "_MainTex"; } }
	protected override string NORMAL_PROP_NAME		{ get { return "_BaseNormal"; } }
	protected override string HEIGHT_PROP_NAME		{ get { return "_Depth_Tex"; } }

	protected override EResultCodeGame _setupModel( AcDgFloorObject aFloorObject, AcDgFloorObjectResourceBase aResource )
	{
		if( !aResource.IsValid() ) {
			return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_DG_FLR_ENEMY_MODEL_RESOURCE_INVALID );
		}
		if( aFloorObject == null ) {
			// When no floor object is given, the resource is released instead of attached.
			aResource.Clear();
			return EResultCodeGame.SUCCESS;
		}
		LcUtility.SetTransformParent( aResource.ModelLink.transform, aFloorObject.transform, Vector3.zero, Vector3.one, Quaternion.identity );

		// Copying the material gives each block its own instance, so AcDgFloorBlock's colour
		// changes do not tint other blocks that share the source material.
		Material material = new Material( aResource.MaterialLink );
		material.SetTexture( DIFFUSE_PROP_NAME, aResource.TextureInfo.Diffuse );
		material.SetTexture( NORMAL_PROP_NAME, aResource.TextureInfo.Normal );
		material.SetTexture( HEIGHT_PROP_NAME, aResource.TextureInfo.Height );
		aResource.MaterialLink = material;

		Transform tfBody = LcUtility.GetGameObjectTransform( aResource.ModelLink.transform, NAME_MODEL_BODY );
		// Prefers the renderer on the child named body and falls back to the first renderer found
		// in the model.
		Renderer renderer = ( tfBody != null ) ? tfBody.GetComponent<Renderer>() : aResource.ModelLink.GetComponentInChildren<Renderer>();
		if( renderer != null ) {
			renderer.material = material;
			aResource.ModelRenderer = renderer;
		}
		aResource.ModelLink.SetActive( true );
		return EResultCodeGame.SUCCESS;
	}
}
