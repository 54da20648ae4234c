/*
 * Loads the model, material and texture set for floor objects, keyed by prefab name, and hands
 * them back through a callback. Requests are queued by _loadResourceAsync and run one at a time:
 * Update starts the next one while m_loadState is Requested, and _crtnLoadResourceMain runs the
 * model, material and texture stages in order. Each stage coroutine writes the shared
 * m_resourceLoadState, which the main coroutine polls every frame to move on or stop. Results are
 * cached per prefab name, so repeat requests skip asset loading. Subclasses supply the paths and
 * property names and finish the object in _setupModel.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class AcDgFloorObjectFactoryBase<T> : Singleton<T> where T : MonoBehaviour
{
	// Members ----------------------
	[SerializeField] protected Material m_pfbMaterial;

	/// <summary>
	/// Cached prefabs, deactivated on load; each request gets its own Instantiate copy.
	/// </summary>
	protected Dictionary<string, GameObject> m_dictModel; // 3D모델 프리팹 링크.
	protected Dictionary<string, Material> m_dictMaterial; // 전장 오브젝트 타입마다 하나씩 가지고 있어야 하는 머터리얼.
	protected Dictionary<string, AcDgFloorObjectTexture> m_dictTexture; // 전장 오브젝트 타입마다 하나씩 가지고 있어야 하는 텍스쳐.

	/// <summary>
	/// Each cache dictionary has its own lock object, and the request queue has another.
	/// </summary>
	protected object m_lockModel;
	protected object m_lockMaterial;
	protected object m_lockTexture;

	/// <summary>
	/// Pending requests, consumed in FIFO order by _loadStart.
	/// </summary>
	protected Queue<AcDgLoadResourceRequestItem> m_loadRequestQueue;
	protected object m_lockLoadRequest;

	/// <summary>
	/// Cycle is None to Requested on enqueue, Requested to Loading when a request starts, back to
	/// Requested when it ends, and None once the queue is found empty.
	/// </summary>
	protected ELoadState m_loadState;
	/// <summary>
	/// Written by the stage coroutines and read by _crtnLoadResourceMain; it is shared, so only one
	/// request may be running at a time.
	/// </summary>
	protected EResourceLoadState m_resourceLoadState;


	protected enum ELoadState
	{
		None = 0,
		Requested,
		Loading,
	}

	protected enum EResourceLoadState
	{
		None = 0,
		// 모델.
		LoadingModel,
		CompleteModel,
		ErrorModel,
		// 머터리얼.
		LoadingMaterial,
		CompleteMaterial,
		ErrorMaterial,
		// 텍스쳐.
		LoadingTexture,
		CompleteTexture,
		ErrorTexture,
	}

	protected class AcDgLoadResourceRequestItem
	{
		public string PrefabName;
		public AcDgFloorObject FloorObject;
		public Action<AcDgFloorObjectResourceBase> Callback;

		public AcDgLoadResourceRequestItem(string aPrefabname, AcDgFloorObject aFloorObject, Action<AcDgFloorObjectResourceBase> aCallback)
		{
			PrefabName = aPrefabname;
			FloorObject = aFloorObject;
			Callback = aCallback;
		}

		/// <summary>
		/// Runs the callback at most once, then drops the object and callback references so the
		/// queued item no longer holds them.
		/// </summary>
		public void OnLoadComplete(AcDgFloorObjectResourceBase aResource)
		{
			if (null != Callback) {
				Callback(aResource);
			}
			Clear();
		}

		public void Clear()
		{
			FloorObject = null;
			Callback = null;
		}
	}


	// Functions --------------------
	public virtual bool IsLoading()
	{
		// True from the first enqueue until _loadStart finds the queue empty, including while a
		// request is between stages.
		return ELoadState.None != m_loadState;
	}

	/// <summary>
	/// The base returns empty strings; subclasses override these to give asset paths and shader
	/// property names.
	/// </summary>
	protected virtual string RESOURCE_PATH
	{
		get
		{
			return string.Empty;
		}
	}

	protected virtual string RESOURCE_PATH_TEXTURE
	{
		get
		{
			return string.Empty;
		}
	}

	protected virtual string NAME_MODEL_BODY
	{
		get
		{
			return string.Empty;
		}
	}

	protected virtual string DIFFUSE_PROP_NAME
	{
		get
		{
			return string.Empty;
		}
	}

	protected virtual string NORMAL_PROP_NAME
	{
		get
		{
			return string.Empty;
		}
	}

	protected virtual string HEIGHT_PROP_NAME
	{
		get
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Only textures are destroyed here; materials and prefabs are just removed from the caches.
	/// </summary>
	protected void _clear()
	{
		m_dictMaterial.Clear();
		foreach (string key in m_dictTexture.Keys) {
			AcDgFloorObjectTexture textureInfo = m_dictTexture[key];
			textureInfo.Destroy();
		}
		m_dictTexture.Clear();
		m_dictModel.Clear();
	}

	protected override void Awake()
	{
		base.Awake();

		m_dictModel = new Dictionary<string, GameObject>();
		m_dictMaterial = new Dictionary<string, Material>();
		m_dictTexture = new Dictionary<string, AcDgFloorObjectTexture>();

		m_lockModel = new object();
		m_lockMaterial = new object();
		m_lockTexture = new object();

		m_loadRequestQueue = new Queue<AcDgLoadResourceRequestItem>();
		m_lockLoadRequest = new object();

		m_loadState = ELoadState.None;
		m_resourceLoadState = EResourceLoadState.None;
	}

	/// <summary>
	/// Does nothing unless a request is waiting to start, so at most one load coroutine runs at a
	/// time.
	/// </summary>
	private void Update()
	{
		if (ELoadState.Requested != m_loadState) {
			return;
		}
		_loadStart();
	}

	protected void _loadStart()
	{
		lock (m_lockLoadRequest) {
			// An empty queue ends the cycle and disables the component so Update stops polling;
			// the next enqueue turns it back on.
			if (0 >= m_loadRequestQueue.Count) {
				m_loadState = ELoadState.None;
				enabled = false;
				return;
			}
			m_loadState = ELoadState.Loading;
			StartCoroutine(_crtnLoadResourceMain(m_loadRequestQueue.Dequeue()));
		}
	}

	public EResultCodeGame _loadResourceAsync(string aModelName, AcDgFloorObject aFloorObject, Action<AcDgFloorObjectResourceBase> aCallback)
	{
		lock (m_lockLoadRequest) {
			m_loadRequestQueue.Enqueue(new AcDgLoadResourceRequestItem(aModelName, aFloorObject, aCallback));
			// Only a None state is moved to Requested, so enqueuing during a load just waits in
			// the queue until the running request sets Requested again.
			if (ELoadState.None == m_loadState) {
				enabled = true;
				m_loadState = ELoadState.Requested;
			}
		}

		// Always returns SUCCESS; load failures are reported only by passing null to the callback.
		return EResultCodeGame.SUCCESS;
	}

	/// <summary>
	/// Each stage starts its coroutine and then yields every frame until the state leaves that
	/// stage's Loading value. An Error value stops the chain with a null callback. After any
	/// outcome, m_loadState returns to Requested so Update picks up the next queued request.
	/// </summary>
	protected virtual IEnumerator _crtnLoadResourceMain(AcDgLoadResourceRequestItem aRequest)
	{
		AcDgFloorObjectResourceBase model = new AcDgFloorObjectResourceBase();

		// 3D 모델 로드 대기.
		m_resourceLoadState = EResourceLoadState.LoadingModel;
		StartCoroutine(_crtnLoadModel(aRequest, model));
		while (EResourceLoadState.LoadingModel == m_resourceLoadState) {
			yield return 0;
		}
		if (EResourceLoadState.ErrorModel == m_resourceLoadState) {
			aRequest.OnLoadComplete(null);
			m_loadState = ELoadState.Requested;
			yield break;
		}

		// 3D 모델 머터리얼 로드 대기.
		m_resourceLoadState = EResourceLoadState.LoadingMaterial;
		StartCoroutine(_crtnLoadMaterial(aRequest, model));
		while (EResourceLoadState.LoadingMaterial == m_resourceLoadState) {
			yield return 0;
		}
		if (EResourceLoadState.ErrorMaterial == m_resourceLoadState) {
			aRequest.OnLoadComplete(null);
			m_loadState = ELoadState.Requested;
			yield break;
		}

		// 3D 모델 텍스처 로드 대기.
		m_resourceLoadState = EResourceLoadState.LoadingTexture;
		StartCoroutine(_crtnLoadTexture(aRequest, model));
		while (EResourceLoadState.LoadingTexture == m_resourceLoadState) {
			yield return 0;
		}
		if (EResourceLoadState.ErrorTexture == m_resourceLoadState) {
			aRequest.OnLoadComplete(null);
			m_loadState = ELoadState.Requested;
			yield break;
		}

		// _setupModel runs only after all three stages succeed, before the callback sees the
		// finished resource.
		_setupModel(aRequest.FloorObject, model);
		aRequest.OnLoadComplete(model);
		m_loadState = ELoadState.Requested;
	}

	protected virtual IEnumerator _crtnLoadModel(AcDgLoadResourceRequestItem aRequest, AcDgFloorObjectResourceBase aResource)
	{
		// The first yield defers the work by one frame after StartCoroutine.
		yield return 0;

		lock (m_lockModel) {
			if (m_dictModel.ContainsKey(aRequest.PrefabName)) {
				m_resourceLoadState = _onCompleteLoadModel(aRequest, aResource);
				yield break;
			}

			// Asset 모델 Load 및 대기.
			bool isLoading = true;
			GameObject pfbModel = null;
			// The loader reports through a callback, so isLoading is polled each frame until the
			// callback clears it.
			LcAssetBundleLoader.Instance.Load(RESOURCE_PATH + aRequest.PrefabName, (UnityEngine.Object aObj) =>
			{
				pfbModel = aObj as GameObject;
				isLoading = false;
				return;
			}, false);
			while (isLoading) {
				yield return 0;
			}
			
			// Exception.
			if (null == pfbModel) {
				m_resourceLoadState = EResourceLoadState.ErrorModel;
				yield break;
			}
			
			// The cached prefab is deactivated before it is stored, so Instantiate copies made
			// from it start inactive.
			pfbModel.SetActive(false);
			m_dictModel.Add(aRequest.PrefabName, pfbModel);
			m_resourceLoadState = _onCompleteLoadModel(aRequest, aResource);
		}
	}

	protected virtual EResourceLoadState _onCompleteLoadModel(AcDgLoadResourceRequestItem aRequest, AcDgFloorObjectResourceBase aResource)
	{
		// 3D모델.
		aResource.ModelLink = Instantiate(m_dictModel[aRequest.PrefabName]) as GameObject;
		return null != aResource.ModelLink ? EResourceLoadState.CompleteModel : EResourceLoadState.ErrorModel;
	}

	protected virtual IEnumerator _crtnLoadMaterial(AcDgLoadResourceRequestItem aRequest, AcDgFloorObjectResourceBase aResource)
	{
		yield return 0;

		lock (m_lockMaterial) {
			if (m_dictMaterial.ContainsKey(aRequest.PrefabName)) {
				m_resourceLoadState = _onCompleteLoadMaterial(aRequest, aResource);
				yield break;
			}

			// 머터리얼 생성.
			Material matModel = Instantiate(m_pfbMaterial) as Material;
			if (null == matModel) {
				m_resourceLoadState = EResourceLoadState.ErrorMaterial;
				yield break;
			}

			m_dictMaterial.Add(aRequest.PrefabName, matModel);
			m_resourceLoadState = _onCompleteLoadMaterial(aRequest, aResource);
		}
	}

	protected virtual EResourceLoadState _onCompleteLoadMaterial(AcDgLoadResourceRequestItem aRequest, AcDgFloorObjectResourceBase aResource)
	{
		// 머터리얼.
		aResource.MaterialLink = m_dictMaterial[aRequest.PrefabName];
		return (null != aResource.MaterialLink ? EResourceLoadState.CompleteMaterial : EResourceLoadState.ErrorMaterial);
	}

	protected virtual IEnumerator _crtnLoadTexture(AcDgLoadResourceRequestItem aRequest, AcDgFloorObjectResourceBase aResource)
	{
		yield return 0;

		lock (m_lockTexture) {
			if (m_dictTexture.ContainsKey(aRequest.PrefabName)) {
				m_resourceLoadState = _onCompleteLoadTexture(aRequest, aResource);
				yield break;
			}

			// Asset 텍스쳐 Load 및 대기.
			Texture texDiffuse = null;
			Texture texNormal = null;
			Texture texHeight = null;

			bool isLoading = true;
			// The three textures load in sequence from the same base name, e.g. a texture path
			// "Tex/" and prefab "Rock" give "Tex/Rock_d", "Tex/Rock_n" and "Tex/Rock_h" for the
			// diffuse, normal and height slots.
			LcAssetBundleLoader.Instance.Load(RESOURCE_PATH_TEXTURE + aRequest.PrefabName + "_d", (UnityEngine.Object aObj) =>
			{
				texDiffuse = aObj as Texture;
				isLoading = false;
				return;
			}, false);
			while (isLoading) {
				yield return 0;
			}
			isLoading = true;
			LcAssetBundleLoader.Instance.Load(RESOURCE_PATH_TEXTURE + aRequest.PrefabName + "_n", (UnityEngine.Object aObj) =>
			{
				texNormal = aObj as Texture;
				isLoading = false;
				return;
			}, false);
			while (isLoading) {
				yield return 0;
			}
			isLoading = true;
			LcAssetBundleLoader.Instance.Load(RESOURCE_PATH_TEXTURE + aRequest.PrefabName + "_h", (UnityEngine.Object aObj) =>
			{
				texHeight = aObj as Texture;
				isLoading = false;
				return;
			}, false);
			while (isLoading) {
				yield return 0;
			}
			
			// Exception.
			AcDgFloorObjectTexture flrEnemyTexture = new AcDgFloorObjectTexture(texDiffuse, texNormal, texHeight);
			// When the set is not valid, it is destroyed and not cached, so a later request for
			// the same name loads it again.
			if (false == flrEnemyTexture.IsValid()) {
				flrEnemyTexture.Destroy();
				m_resourceLoadState = EResourceLoadState.ErrorTexture;
				yield break;
			}

			m_dictTexture.Add(aRequest.PrefabName, flrEnemyTexture);
			m_resourceLoadState = _onCompleteLoadTexture(aRequest, aResource);
		}
	}

	protected virtual EResourceLoadState _onCompleteLoadTexture(AcDgLoadResourceRequestItem aRequest, AcDgFloorObjectResourceBase aResource)
	{
		// 텍스쳐.
		aResource.TextureInfo = m_dictTexture[aRequest.PrefabName];
		return (null != aResource.TextureInfo ? EResourceLoadState.CompleteTexture : EResourceLoadState.ErrorTexture);
	}

	/// <summary>
	/// Hook for subclasses; it is called with the request's floor object and the fully loaded
	/// resource, and its return value is ignored.
	/// </summary>
	protected virtual EResultCodeGame _setupModel(AcDgFloorObject aFloorObject, AcDgFloorObjectResourceBase aResource)
	{
		return EResultCodeGame.SUCCESS;
	}
}
