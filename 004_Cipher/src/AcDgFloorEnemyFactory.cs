/*
 * Singleton factory that loads monster models from the monster resource paths and prepares them
 * for AcDgFloorEnemy objects. The static methods forward to the one instance; LoadResourceAsync
 * passes the prefab name, target object and callback to the base loading code. The _setupModel
 * override parents the model under the floor object, puts the diffuse, normal and height textures
 * on its material, and links the "body" renderer and the Animation into the resource. It also
 * gives out the shared 3D UI panel that enemy labels are drawn on.
 */
using UnityEngine;

public class AcDgFloorEnemyFactory : AcDgFloorObjectFactoryBase<AcDgFloorEnemyFactory> {

	//-------------------------------------------
	// The below codes are the normal things.
	
	// private child memvers.
	[SerializeField] private UIPanel m_3dUiPanelRoot;
	
	//--------------------------------------------------------------------------
	// functions.

	public static void Clear() {
		Singleton<AcDgFloorEnemyFactory>.Instance._clear();
	}
	
	public static EResultCodeGame LoadResourceAsync(string aPrefabName, AcDgFloorObject aFloorOabject, System.Action<AcDgFloorObjectResourceBase> aCallback) {
		// An empty or null prefab name returns ERR_INVALID_ARGS without starting a load.
		if (string.IsNullOrEmpty(aPrefabName)) {
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_INVALID_ARGS);
		}

		return Singleton<AcDgFloorEnemyFactory>.Instance._loadResourceAsync(aPrefabName, aFloorOabject, aCallback);
	}

	
	public static UIPanel Get3DUiPanelRoot() {
		return Singleton<AcDgFloorEnemyFactory>.Instance.m_3dUiPanelRoot;
	}
	
	//-------------------------------------------
	// abstract.
	
	protected override string RESOURCE_PATH {
		get { return AcResourcePathList.GetReourcePath(EResourcePathKey.PATH_D_DG_MONSTER); }
	}
	
	protected override string RESOURCE_PATH_TEXTURE {
		get { return AcResourcePathList.GetReourcePath(EResourcePathKey.PATH_D_DG_MONSTER_TEXTURE); }
	}

	protected override string NAME_MODEL_BODY {
		get { return "body"; }
	}

	protected override string DIFFUSE_PROP_NAME {
		get { return "_MainTex"; }
	}

	protected override string NORMAL_PROP_NAME {
		get { return "_BaseNormal"; }
	}

	protected override string HEIGHT_PROP_NAME {
		get { return "_Depth_Tex"; }
	}

	//-------------------------------------------
	
	protected override EResultCodeGame _setupModel(AcDgFloorObject aFloorObject, AcDgFloorObjectResourceBase aResource) {
		if (!aResource.IsValid()) {
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_DG_FLR_ENEMY_MODEL_RESOURCE_INVALID);
		}
		// With no floor object to attach to, the loaded resource is released and the call still
		// reports success.
		if (aFloorObject == null) {
			aResource.Clear();
			return EResultCodeGame.SUCCESS;
		}
		// The model is placed half a unit lower than the object and turned 180 degrees around Y.
		LcUtility.SetTransformParent(aResource.ModelLink.transform, aFloorObject.transform, new Vector3(0, -0.5f, 0), Vector3.one, Quaternion.Euler(0, 180, 0));

		aResource.MaterialLink.SetTexture(DIFFUSE_PROP_NAME, aResource.TextureInfo.Diffuse);
		aResource.MaterialLink.SetTexture(NORMAL_PROP_NAME, aResource.TextureInfo.Normal);
		aResource.MaterialLink.SetTexture(HEIGHT_PROP_NAME, aResource.TextureInfo.Height);

		// The body child must exist and carry a Renderer; otherwise an error code is returned and
		// the model is not activated.
		Transform wkBody = LcUtility.GetGameObjectTransform(aResource.ModelLink.transform, NAME_MODEL_BODY);
		if (wkBody == null) {
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_DG_FLR_ENEMY_MODEL_RESOURCE_INVALID_TF_BODY);
		}
		Renderer wkRenderer = wkBody.GetComponent<Renderer>();
		if (wkRenderer == null) {
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_DG_FLR_ENEMY_MODEL_RESOURCE_INVALID_MR_BODY);
		}
		wkRenderer.sharedMaterial = aResource.MaterialLink;
		wkRenderer.sharedMaterials = new Material[]{aResource.MaterialLink};
		aResource.ModelRenderer = wkRenderer;
		aResource.AnimationLink = aResource.ModelLink.animation;

		// Tween target(body).
		AcDgFloorEnemyResource wkFloorEnemy = aResource as AcDgFloorEnemyResource;
		if (wkFloorEnemy != null) {
			wkFloorEnemy.AlphaTweenGameObject = wkBody.gameObject;
		}

		aResource.ModelLink.SetActive(true);
		return EResultCodeGame.SUCCESS;
	}
}
