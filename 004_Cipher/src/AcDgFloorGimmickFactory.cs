/*
 * Builds gimmick models for floor objects through a singleton Instance. LoadResourceAsync checks
 * the prefab name and hands the request to the inherited _loadResourceAsync. The overrides give
 * resource paths and shader property names. _crtnLoadTexture loads the diffuse texture, then the
 * normal and height textures one at a time, caches them per prefab name in m_dictTexture and
 * reports progress through m_resourceLoadState; newer gimmick types skip the normal and height
 * textures. _setupModel places the model under its floor object, assigns the textures and material
 * to the body renderer, and fills in the ModelRenderer and AnimationLink that AcDgFloorGimmick
 * uses.
 */
using System.Collections;
using UnityEngine;

public class AcDgFloorGimmickFactory : AcDgFloorObjectFactoryBase<AcDgFloorGimmickFactory>
{
    [SerializeField]
    private UIPanel m_3dUiPanelRoot;



    /// <summary>
    /// Forwards to the singleton's inherited _clear.
    /// </summary>
    public static void Clear()
    {
        Instance._clear();
    }

    public static EResultCodeGame LoadResourceAsync( string aPrefabName,
                                                     AcDgFloorObject aFloorOabject,
                                                     System.Action<AcDgFloorObjectResourceBase> aCallback )
    {
        // A null or empty name returns ERR_INVALID_ARGS, and the callback is never invoked.
        if( string.IsNullOrEmpty( aPrefabName ) )
        {
            return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_INVALID_ARGS );
        }


        return Instance._loadResourceAsync( aPrefabName, aFloorOabject, aCallback );
    }

    public static UIPanel Get3DUiPanelRoot()
    {
        return Instance.m_3dUiPanelRoot;
    }










    /// <summary>
    /// Texture files are named path + prefab name + a _d, _n or _h suffix in _crtnLoadTexture.
    /// </summary>
    protected override   string RESOURCE_PATH         { get { return AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_GIMMICK ); } }
    protected override   string RESOURCE_PATH_TEXTURE { get { return AcResourcePathList.GetReourcePath( EResourcePathKey.PATH_D_DG_GIMMICK_TEXTURE ); } }
    protected override   string NAME_MODEL_BODY       { get { return "body"; } }
    protected override   string DIFFUSE_PROP_NAME     { get { return "_MainTex"; } }
    protected override   string NORMAL_PROP_NAME      { get { return "_BaseNormal"; } }
    protected override   string HEIGHT_PROP_NAME      { get { return "_Depth_Tex"; } }

    /// <summary>
    /// Waits one frame, then serves a cached prefab's textures or loads them. Each load clears
    /// isLoading in its callback while this coroutine polls the flag every frame.
    /// </summary>
    protected override IEnumerator _crtnLoadTexture(AcDgLoadResourceRequestItem aRequest, AcDgFloorObjectResourceBase aResource)
    {
        yield return null;

        lock( m_lockTexture )
        {
            // On a cache hit, the request completes with the stored textures and nothing is
            // loaded.
            if( m_dictTexture.ContainsKey( aRequest.PrefabName ) )
            {
                m_resourceLoadState = _onCompleteLoadTexture( aRequest, aResource );
                yield break;
            }


            UnityEngine.Texture texDiffuse = null;
            UnityEngine.Texture texNormal  = null;
            UnityEngine.Texture texHeight  = null;
            bool isLoading = true;


            LcAssetBundleLoader.Instance.Load( RESOURCE_PATH_TEXTURE + aRequest.PrefabName + "_d",
                                               (UnityEngine.Object aObj) =>
                                               {
                                                   texDiffuse = aObj as UnityEngine.Texture;
                                                   isLoading  = false;
                                               },
                                               false );
            while( isLoading )
            {
                yield return null;
            }


            // ギミックタイプが新規だった場合はデプスマッピングを見ない.
            if( _isSkipDepthHeightMap( aRequest ) )
            {
            }
            else
            {
                isLoading = true;
                LcAssetBundleLoader.Instance.Load( RESOURCE_PATH_TEXTURE + aRequest.PrefabName + "_n",
                                                   (UnityEngine.Object aObj) =>
                                                   {
                                                       texNormal = aObj as UnityEngine.Texture;
                                                       isLoading = false;
                                                   },
                                                   false );
                while( isLoading )
                {
                    yield return null;
                }

                isLoading = true;
                LcAssetBundleLoader.Instance.Load( RESOURCE_PATH_TEXTURE + aRequest.PrefabName + "_h",
                                                   (UnityEngine.Object aObj) =>
                                                   {
                                                       texHeight = aObj as UnityEngine.Texture;
                                                       isLoading = false;
                                                   },
                                                   false );
                while( isLoading )
                {
                    yield return null;
                }
            }


            // A texture set that fails IsValid is destroyed and reported as ErrorTexture. It is
            // not cached, so a later request for the same prefab loads it again.
            AcDgFloorObjectTexture flrEnemyTexture = new AcDgFloorObjectTexture( texDiffuse, texNormal, texHeight );
            if( ! flrEnemyTexture.IsValid() )
            {
                flrEnemyTexture.Destroy();
                m_resourceLoadState = EResourceLoadState.ErrorTexture;
                yield break;
            }


            // Cached before completion, so later requests for this prefab take the cache branch
            // above.
            m_dictTexture.Add( aRequest.PrefabName, flrEnemyTexture );


            m_resourceLoadState = _onCompleteLoadTexture( aRequest, aResource );
        }
    }

    /// <summary>
    /// A null request or floor object returns false, so all three textures are loaded.
    /// </summary>
    private bool _isSkipDepthHeightMap( AcDgLoadResourceRequestItem aRequest )
    {
        if( aRequest == null )
        {
            return false;
        }

        if( aRequest.FloorObject == null )
        {
            return false;
        }

        return _isNewGimmick( aRequest.FloorObject.FloorObjectType );
    }

    /// <summary>
    /// These types skip the normal and height maps and are also placed without the vertical offset
    /// in _setupModel.
    /// </summary>
    private bool _isNewGimmick( EFloorObjectType aFlrObjectType )
    {
        switch( aFlrObjectType )
        {
            case EFloorObjectType.GM_FIX_DAMAGE:
            case EFloorObjectType.GM_MELT:
            case EFloorObjectType.GM_NAZO_FIRE:
            case EFloorObjectType.GM_NAZO_PUSH:
            case EFloorObjectType.GM_NAZO_LIFT:
            case EFloorObjectType.GM_NAZO_TIME_BOMB:
            case EFloorObjectType.GM_NAZO_FIX_DAMAGE:
            case EFloorObjectType.GM_NAZO_MELT:
                return true;
        }

        return false;
    }

    protected override EResultCodeGame _setupModel(AcDgFloorObject aFloorObject, AcDgFloorObjectResourceBase aResource)
    {
        // An invalid resource is an error. A null floor object clears the resource but still
        // reports success.
        if( ! aResource.IsValid() )
        {
            return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_DG_FLR_ENEMY_MODEL_RESOURCE_INVALID );
        }

        if( aFloorObject == null )
        {
            aResource.Clear();
            return EResultCodeGame.SUCCESS;
        }

        aResource.ModelLink.transform.parent        = aFloorObject.transform;
        // Every model is turned 180 degrees about Y; AcDgFloorGimmick._setLiftDir also writes
        // localRotation on non-nazo lift models.
        aResource.ModelLink.transform.localRotation = Quaternion.Euler( 0.0f, 180.0f, 0.0f );

        AcDgFloorGimmick gimmickLink  = ( aFloorObject as AcDgFloorGimmick );
        EFloorObjectType floorObjType = gimmickLink.FloorObjectType;
        if( ( floorObjType == EFloorObjectType.EXIT_DOOR ) ||
            ( floorObjType == EFloorObjectType.GM_FIRE ) )
        {
            // Only EXIT_DOOR and GM_FIRE facing Left are mirrored on X; all other cases reset the
            // scale to one.
            if( gimmickLink.Dir == EDgDir.Left )
            {
                aResource.ModelLink.transform.localScale = new Vector3( -1.0f, 1.0f, 1.0f );
            }
            else
            {
                aResource.ModelLink.transform.localScale = Vector3.one;
            }
        }
        else
        {
            aResource.ModelLink.transform.localScale = Vector3.one;
        }

        // Lift, push and newer gimmicks sit at the origin; all others are lowered by 0.5.
        if( gimmickLink.GimmickRecordLink.IsLiftGimmick() ||
            ( floorObjType == EFloorObjectType.GM_PUSH ) )
        {
            aResource.ModelLink.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f );
        }
        else if( _isNewGimmick( floorObjType ) )
        {
            aResource.ModelLink.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f );
        }
        else
        {
            aResource.ModelLink.transform.localPosition = new Vector3( 0.0f, -0.5f, 0.0f );
        }

        // テクスチャの設定.
        aResource.MaterialLink.SetTexture( DIFFUSE_PROP_NAME, aResource.TextureInfo.Diffuse );
        aResource.MaterialLink.SetTexture( NORMAL_PROP_NAME,  aResource.TextureInfo.Normal );
        aResource.MaterialLink.SetTexture( HEIGHT_PROP_NAME,  aResource.TextureInfo.Height );

        // マテリアルの設定.
        Transform tfBody = LcUtility.GetGameObjectTransform( aResource.ModelLink.transform, NAME_MODEL_BODY );
        // The model needs a body child with a Renderer; if either is missing, an error code is
        // returned before the model is activated.
        if( tfBody == null )
        {
            return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_DG_FLR_ENEMY_MODEL_RESOURCE_INVALID_TF_BODY );
        }

        Renderer renderer = tfBody.GetComponent<Renderer>();
        if( renderer == null )
        {
            return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_DG_FLR_ENEMY_MODEL_RESOURCE_INVALID_MR_BODY );
        }
        // The single-entry array replaces every submesh's material with the one shared material.
        renderer.sharedMaterials = new Material[] { aResource.MaterialLink };
        renderer.sharedMaterial  = aResource.MaterialLink;
        aResource.ModelRenderer = renderer;


        // This legacy Animation component is the AnimationLink that the gimmick's play and stop
        // methods use.
        aResource.AnimationLink = aResource.ModelLink.animation;
        aResource.ModelLink.SetActive( true );
        return EResultCodeGame.SUCCESS;
    }
}
