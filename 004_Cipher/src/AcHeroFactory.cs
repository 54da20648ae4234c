/*
 * Builds hero avatars from asset-bundle resources, and swaps their body or equipment later. Public
 * calls only validate arguments and queue a request. Update drains the queues each frame into
 * coroutines, which report back through DgOnFinishCreate. All loads go through StateLoadResource,
 * which shares one Item per path in m_ResourceMap and counts its users. Each built avatar carries
 * an AcHeroResourceDestroy that records the names it holds; those names are compared to detect
 * equip failures and are handed back to ReleaseAvatar and ReleaseEquip when it is destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcHeroFactory : SingletonDontDestroyGameObject<AcHeroFactory>
{
	/// <summary>
	/// Text keys, not paths: AcMasterDataText.GetText turns each into a prefix, and an avatar or
	/// equipment name is appended to it to form the cache and load path.
	/// </summary>
	private const string RESOURCE_PATH = "PATH_D_HERO";
	private const string PREFAB_PATH = "PATH_D_HERO_PREFAB";
	private const string EQUIP_PATH = "PATH_D_HERO_EQUIP";

	private const string DIFFUSE_PROP_NAME = "_MainTex";
	private const string NORMAL_PROP_NAME = "_BumpMap";

	/// <summary>
	/// Base avatar, loaded once into m_prefabHero; its Animation component is the source of every
	/// clip copied onto new avatars.
	/// </summary>
	private const string PREFAB_NAME = "hr_avatar";
	/// <summary>
	/// The "no equipment" names are loaded and applied like real equipment; StateEquip compares
	/// against the shield and mask defaults to keep those two slots exclusive.
	/// </summary>
	private const string DEFAULT_WEAPON = "hr_no_weapon";
	private const string DEFAULT_SHIELD = "hr_no_shield";
	private const string DEFAULT_MASK = "hr_no_mask";
	/// <summary>
	/// Fragments matched with Contains against renderer material names, so a renderer material only
	/// needs to include the fragment in its name.
	/// </summary>
	private const string BODY_MATERIAL_NAME = "avatar__uvpos_png";
	private const string WEAPON_MATERIAL_NAME = "weapon__uvpos_png";
	private const string SHIELD_MATERIAL_NAME = "shield__uvpos_png";
	private const string MASK_MATERIAL_NAME = "mask__uvpos_png";

	/// <summary>
	/// One cache entry per resource path, shared by every coroutine that requests that path; status
	/// stays LOADING until the loader calls onLoadFinish.
	/// </summary>
	private class Item : LcRefCounter
	{
		public enum STATUS
		{
			NONE = 0,
			LOADING,
			LOADED,
			ERROR
		}
		
		public STATUS	status;
		public Object	obj;

		/// <summary>
		/// A null result marks the entry ERROR and any object marks it LOADED, which ends the wait
		/// loop in StateLoadResource.
		/// </summary>
		public void
		onLoadFinish(Object aObject)
		{
			if (aObject == null) {	status = STATUS.ERROR;	} else {	status = STATUS.LOADED;	}
			obj = aObject;
		}
	}

	private class RequestInfo
	{
		public uint jobId;
		public Protocol.GenderType sex;
		public int colorId;
		public string weponName;
		public string shieldName;
		public string maskName;
		public DgOnFinishCreate onFinishCreate;
	}

	private class BodyInfo
	{
		public GameObject target;
		public string avatarName;
		public DgOnFinishCreate onFinishCreate;
	}

	private class EquipInfo
	{
		public enum TYPE
		{
			WEAPON =0,
			SHIELD,
			MASK,
		}
		public TYPE type;
		public GameObject target;
		public string name;
		public DgOnFinishCreate onFinishCreate;
	}

	/// <summary>
	/// On a successful create, go is the new dummy root; failures mostly pass null, though some
	/// equip failures pass the target.
	/// </summary>
	public delegate void DgOnFinishCreate(EResultCodeLibrary result, GameObject go);
	 
	/// <summary>
	/// Assigned only by StateCreateHero and cleared by Release; StateBody reads its Animation, so a
	/// body change needs a hero to have been created first.
	/// </summary>
	private GameObject m_prefabHero;

	/// <summary>
	/// Keyed by full path; an entry is added when its load starts and removed when Release's Dec
	/// reports true.
	/// </summary>
	private Dictionary<string, Item> m_ResourceMap = new Dictionary<string, Item>();
	/// <summary>
	/// Filled by the public methods and emptied by Update on the next frame, so callbacks never
	/// fire inside the public call.
	/// </summary>
	private List<RequestInfo> m_CreateRequestQue = new List<RequestInfo>();
	private List<BodyInfo> m_BodyRequestQue = new List<BodyInfo>();
	private List<EquipInfo> m_EquipRequestQue = new List<EquipInfo>();

	//========================================================================
	// Public Method
	//========================================================================
	public bool Create(uint aJobId, Protocol.GenderType aSex, int aColorId, DgOnFinishCreate aCallback)
	{
		// Job 0 stands for the first job record; any other id must exist or nothing is queued and
		// false is returned.
		if (aJobId == 0) {
			AcMasterDataHeroJobRecord record = AcMasterDataHeroJob.GetRecordByIndex (0);
			aJobId = record.Id;
		}

		if (AcMasterDataHeroJob.GetRecord(aJobId) == null) {
			LcLogger.Error("Cant find Job ID[ " + aJobId + " ]");
			return false;
		}
		
		RequestInfo info = new RequestInfo();
		info.jobId  = aJobId;
		info.sex = aSex;
		info.colorId = aColorId;
		info.weponName = AcHeroFactory.DEFAULT_WEAPON;
		info.shieldName = AcHeroFactory.DEFAULT_SHIELD;
		info.maskName = AcHeroFactory.DEFAULT_MASK;
		info.onFinishCreate = aCallback;
		
		// True only means the request was queued; the outcome arrives later through aCallback.
		m_CreateRequestQue.Add(info);
		return true;
	}
	
	/// <summary>
	/// Same as Create, but the weapon and shield are chosen by the caller; a null or empty shield
	/// name skips the shield step in StateCreateHero.
	/// </summary>
	public bool CreateWithWeaponAndShield(uint aJobId, Protocol.GenderType aSex, int aColorId, string aWepName, string aShieldName, DgOnFinishCreate aCallback)
	{
		if (aJobId == 0) {
			AcMasterDataHeroJobRecord record = AcMasterDataHeroJob.GetRecordByIndex (0);
			aJobId = record.Id;
		}

		if (AcMasterDataHeroJob.GetRecord(aJobId) == null) {
			LcLogger.Error("Cant find Avatar ID[ " + aJobId + " ]");
			return false;
		}

		RequestInfo info = new RequestInfo();
		info.jobId  = aJobId;
		info.sex = aSex;
		info.colorId = aColorId;
		info.weponName = aWepName;
		info.shieldName = aShieldName;
		info.maskName = AcHeroFactory.DEFAULT_MASK;
		info.onFinishCreate = aCallback;
		
		m_CreateRequestQue.Add(info);
		return true;
	}

	/// <summary>
	/// Same as Create, but with a chosen weapon and mask; a non-default mask also forces the
	/// default shield in StateEquip.
	/// </summary>
	public bool CreateWithWeaponAndMask(uint aJobId, Protocol.GenderType aSex, int aColorId, string aWepName, string aMaskName, DgOnFinishCreate aCallback)
	{
		if (aJobId == 0) {
			AcMasterDataHeroJobRecord record = AcMasterDataHeroJob.GetRecordByIndex (0);
			aJobId = record.Id;
		}

		if (AcMasterDataHeroJob.GetRecord(aJobId) == null) {
			LcLogger.Error("Cant find Avatar ID[ " + aJobId + " ]");
			return false;
		}

		RequestInfo info = new RequestInfo();
		info.jobId  = aJobId;
		info.sex = aSex;
		info.colorId = aColorId;
		info.weponName = aWepName;
		info.shieldName = AcHeroFactory.DEFAULT_SHIELD;
		info.maskName = aMaskName;
		info.onFinishCreate = aCallback;
		
		m_CreateRequestQue.Add(info);
		return true;
	}

	/// <summary>
	/// aHero must have an AcHeroResourceDestroy below it; the prefab name is resolved now from job,
	/// sex and color, and the swap is done later by StateBody.
	/// </summary>
	public bool ChangeAvatar(GameObject aHero, uint aJobId, Protocol.GenderType aSex, int aColorId, DgOnFinishCreate aCallback)
	{
		AcHeroResourceDestroy comp = aHero.GetComponentInChildren<AcHeroResourceDestroy>();
		if (comp == null) {
			LcLogger.Error("AcHeroFactory : Invalid Arg. aHero is not AcHeroREsourceDestroy.[ " + aHero.name + " ]");
			return false;
		}
		
		AcMasterDataHeroJobRecord job_record = AcMasterDataHeroJob.GetRecord(aJobId);
		if (job_record == null) {
			LcLogger.Error("Cant find Avatar ID[ " + aJobId + " ]");
			return false;
		}
		
		BodyInfo info = new BodyInfo();
		info.target = aHero;
		info.avatarName = job_record.GetPrefabName(aSex, aColorId);
		info.onFinishCreate = aCallback;
		
		m_BodyRequestQue.Add(info);
		return true;
	}
	
	/// <summary>
	/// The three Equip methods differ only in slot type; the swap happens in StateEquip on a later
	/// frame.
	/// </summary>
	public bool EquipWeapon(GameObject aHero, string aWepName, DgOnFinishCreate aCallback)
	{
		AcHeroResourceDestroy comp = aHero.GetComponentInChildren<AcHeroResourceDestroy>();
		if (comp == null) {
			LcLogger.Error("AcHeroFactory : Invalid Arg. aHero is not AcHeroREsourceDestroy.[ " + aHero.name + " ]");
			return false;
		}
		
		EquipInfo info = new EquipInfo();
		info.name = aWepName;
		info.target = aHero;
		info.type = EquipInfo.TYPE.WEAPON;
		info.onFinishCreate = aCallback;
		
		m_EquipRequestQue.Add(info);
		return true;
	}

	public bool EquipShield(GameObject aHero, string aShieldName, DgOnFinishCreate aCallback)
	{
		AcHeroResourceDestroy comp = aHero.GetComponentInChildren<AcHeroResourceDestroy>();
		if (comp == null) {
			LcLogger.Error("AcHeroFactory : Invalid Arg. aHero is not AcHeroREsourceDestroy.[ " + aHero.name + " ]");
			return false;
		}
		
		EquipInfo info = new EquipInfo();
		info.name = aShieldName;
		info.target = aHero;
		info.type = EquipInfo.TYPE.SHIELD;
		info.onFinishCreate = aCallback;
		
		m_EquipRequestQue.Add(info);
		return true;
	}

	public bool EquipMask(GameObject aHero, string aMaskName, DgOnFinishCreate aCallback)
	{
		AcHeroResourceDestroy comp = aHero.GetComponentInChildren<AcHeroResourceDestroy>();
		if (comp == null) {
			LcLogger.Error("AcHeroFactory : Invalid Arg. aHero is not AcHeroREsourceDestroy.[ " + aHero.name + " ]");
			return false;
		}
		
		EquipInfo info = new EquipInfo();
		info.name = aMaskName;
		info.target = aHero;
		info.type = EquipInfo.TYPE.MASK;
		info.onFinishCreate = aCallback;
		
		m_EquipRequestQue.Add(info);
		return true;
	}

	/*========================================================================
	 * @name: ReleaseAvatar 
	 * @param: string aAvatarName !
	 * @return: nothing 
	 *========================================================================*/
	public void
	ReleaseAvatar(string aAvatarName)
	{
		// Builds the same prefix-plus-name path used when loading, so the release matches the
		// cache entry.
		if(aAvatarName == null){	return;	}
		
		string path = AcMasterDataText.GetText(AcHeroFactory.PREFAB_PATH) + aAvatarName;
		this.Release(path);
	}

	/*========================================================================
	 * @name: ReleaseEquip 
	 * @param: string aEquipName !
	 * @return: nothing 
	 *========================================================================*/
	public void
	ReleaseEquip(string aEquipName)
	{
		// Equipment shares one path prefix across weapon, shield and mask.
		if(aEquipName == null){	return;	}
		
		string path = AcMasterDataText.GetText(AcHeroFactory.EQUIP_PATH) + aEquipName;
		this.Release(path);
	}

	//========================================================================
	// Private Member
	//========================================================================
	private void Start()
	{
	}

	/// <summary>
	/// Starts one coroutine per queued request, in the order create, equip, body; requests queued
	/// in the same frame run side by side.
	/// </summary>
	private void Update()
	{
		if (m_CreateRequestQue.Count > 0) {
			foreach(RequestInfo info in m_CreateRequestQue) {
				StartCoroutine(StateCreateHero(info));
			}
			
			m_CreateRequestQue.Clear();
		}

		if (m_EquipRequestQue.Count > 0) {
			foreach(EquipInfo info in m_EquipRequestQue) {
				StartCoroutine(StateEquip(info));
			}
			
			m_EquipRequestQue.Clear();
		}

		if (m_BodyRequestQue.Count > 0) {
			foreach(BodyInfo info in m_BodyRequestQue) {
				StartCoroutine(StateBody(info));
			}
			
			m_BodyRequestQue.Clear();
		}

	}

	/// <summary>
	/// Loads the base prefab if needed, then the job's avatar prefab, instantiates it, copies
	/// animations and equips weapon, shield and mask in that order. It finally wraps the avatar in
	/// a new dummy root with AcHeroAnim.
	/// </summary>
	private IEnumerator StateCreateHero(RequestInfo aInfo)
	{
		if (m_prefabHero == null) {
			string path = AcMasterDataText.GetText(AcHeroFactory.RESOURCE_PATH) + AcHeroFactory.PREFAB_NAME;
			yield return StartCoroutine(StateLoadResource(path));
			
			// The entry exists here because StateLoadResource added it before waiting.
			Item item = m_ResourceMap[path];
			if (item.status != Item.STATUS.LOADED) {
				aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
				yield break;
			}
			
			m_prefabHero = item.obj as GameObject;
		}

		AcMasterDataHeroJobRecord job_record = AcMasterDataHeroJob.GetRecord(aInfo.jobId);
		if (job_record == null){
			LcLogger.Error("Load prefab failed[ " + aInfo.jobId + " ]");
			aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
			yield break;
		}

		GameObject goHero = null;
		// Each user of a path adds one count through StateLoadResource, which
		// AcHeroResourceDestroy gives back when the avatar is destroyed.
		string avatarName = job_record.GetPrefabName(aInfo.sex, aInfo.colorId);
		string avatarPath = AcMasterDataText.GetText(AcHeroFactory.PREFAB_PATH) + avatarName;
		yield return StartCoroutine(StateLoadResource(avatarPath));
		
		{
			Item item = m_ResourceMap[avatarPath];
			if (item.status != Item.STATUS.LOADED) {
				if(aInfo.onFinishCreate != null)
				{
					aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
				}
				yield break;
			}
			
			// Spawned at y = -10000 and only placed at the origin of its dummy parent once every
			// equip step has passed.
			goHero = Instantiate(item.obj, new Vector3(0, -10000, 0), Quaternion.identity) as GameObject;
		}
		if (goHero == null) {
			LcLogger.Error("Create failed[ " + m_prefabHero.name + " ]");
			aInfo.onFinishCreate(EResultCodeLibrary.ERR_NOT_INSTANCED, null);
			yield break;
		}
		// Clip names come from the new avatar's AcHeroAnimType, and the clips themselves from the
		// base prefab's Animation.
		AcHeroAnimType anim_type = goHero.GetComponent<AcHeroAnimType>();
		Animation anim_con = m_prefabHero.GetComponent<Animation>();
		Animation anim_list = goHero.AddComponent<Animation>();
		foreach(AcHeroAnimItem item in anim_type.AnimationNameList)
		{
			anim_list.AddClip(anim_con.GetClip(item.Name), item.Name);
		}

		// The slot names start empty, so the first weapon equip cannot be taken for one that is
		// already in place.
		AcHeroResourceDestroy comp = goHero.AddComponent<AcHeroResourceDestroy>();
		comp.m_avaterName = avatarName;
		comp.m_weaponName = string.Empty;
		comp.m_shieldName = string.Empty;
		comp.m_maskName = string.Empty;
		comp.m_factory = this;
		
		{
			// The nested equip has no callback, so success is read back from comp.m_weaponName. An
			// empty weapon name counts as already equipped, leaves the name empty and fails the
			// creation below.
			EquipInfo info = new EquipInfo();
			info.name = aInfo.weponName;
			info.target = goHero;
			info.type = EquipInfo.TYPE.WEAPON;
			info.onFinishCreate = null;
			yield return StartCoroutine(StateEquip(info));
		}

		if (comp.m_weaponName == string.Empty) {
			GameObject.Destroy(goHero);
			aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
			yield break;
		}
		
		// Example: if the shield is "X", StateEquip first sets the mask slot to DEFAULT_MASK and
		// then loads X. The mask step then finds DEFAULT_MASK already in place and succeeds
		// without loading.
		if (string.IsNullOrEmpty(aInfo.shieldName) == false)
		{
			EquipInfo info = new EquipInfo();
			info.name = aInfo.shieldName;
			info.target = goHero;
			info.type = EquipInfo.TYPE.SHIELD;
			info.onFinishCreate = null;
			yield return StartCoroutine(StateEquip(info));
			if (comp.m_shieldName == string.Empty) {
				GameObject.Destroy(goHero);
				aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
				yield break;
			}
		}

		if (string.IsNullOrEmpty(aInfo.maskName) == false)
		{
			EquipInfo info = new EquipInfo();
			info.name = aInfo.maskName;
			info.target = goHero;
			info.type = EquipInfo.TYPE.MASK;
			info.onFinishCreate = null;
			yield return StartCoroutine(StateEquip(info));
			if (comp.m_maskName == string.Empty) {
				GameObject.Destroy(goHero);
				aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
				yield break;
			}
		}

		// The dummy takes the avatar's name; callers receive the dummy, and the avatar sits under
		// it with identity local transform.
		GameObject goDummy = new GameObject(goHero.name);
		Transform transHero = goHero.transform;
		transHero.parent = goDummy.transform;
		transHero.localPosition = Vector3.zero;
		transHero.localRotation = Quaternion.identity;
		transHero.localScale = Vector3.one;
		
		goDummy.AddComponent<AcHeroAnim>();
		
		aInfo.onFinishCreate(EResultCodeLibrary.SUCCESS, goDummy);
	}

	/// <summary>
	/// Swaps the avatar under aInfo.target, the dummy root, and keeps its equipment. It re-equips
	/// the old names on the new body and puts the old body back if any of them fails.
	/// </summary>
	private IEnumerator StateBody(BodyInfo aInfo)
	{
		AcHeroResourceDestroy comp = aInfo.target.GetComponentInChildren<AcHeroResourceDestroy>();
		
		string avatar_name = aInfo.avatarName;
		if (avatar_name == null) {
			if(aInfo.onFinishCreate != null)
			{
				aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
			}
			yield break;
		}

		// On a load error the old avatar stays untouched; only the callback reports it.
		string path = AcMasterDataText.GetText(AcHeroFactory.PREFAB_PATH) + avatar_name;
		yield return StartCoroutine(StateLoadResource(path));
		{
			Item item = m_ResourceMap[path];
			if (item.status != Item.STATUS.LOADED) {
				if(aInfo.onFinishCreate != null)
				{
					aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
				}
				yield break;
			}
			 
			// The new avatar gets its own AcHeroResourceDestroy with empty slots, so each re-equip
			// below loads afresh and adds its own counts.
			GameObject newAvatar = Instantiate(item.obj) as GameObject;
			if (newAvatar == null) {
				LcLogger.Error("AcHeroFactory : Cant Instantiate prefab[ " + avatar_name + " ]");
				if(aInfo.onFinishCreate != null)
				{
					aInfo.onFinishCreate(EResultCodeLibrary.ERR_NOT_INSTANCED, aInfo.target);
				}
				yield break;
			}


			AcHeroResourceDestroy newComp = newAvatar.AddComponent<AcHeroResourceDestroy>();
			newComp.m_factory = this;
			newComp.m_avaterName = avatar_name;
			newComp.m_shieldName = string.Empty;
			newComp.m_weaponName = string.Empty;
			newComp.m_maskName = string.Empty;

			GameObject parent = aInfo.target; 
			Transform transParent = parent.transform; 
			// The old avatar is taken as the dummy's first child; the new one copies its local
			// transform.
			Transform transOldAvatar = transParent.GetChild(0);
			Transform transNewAvatar = newAvatar.transform;
			transNewAvatar.parent = transParent;
			if(transOldAvatar != null)
			{
				transNewAvatar.localPosition = transOldAvatar.localPosition;
				transNewAvatar.localRotation = transOldAvatar.localRotation;
				transNewAvatar.localScale = transOldAvatar.localScale;
			}
			else
			{
				transNewAvatar.localPosition = Vector3.zero;
				transNewAvatar.localRotation = Quaternion.identity;
				transNewAvatar.localScale = Vector3.one;
			}

			// Uses m_prefabHero's clips, as in StateCreateHero.
			AcHeroAnimType anim_type = newAvatar.GetComponent<AcHeroAnimType>();
			Animation anim_con = m_prefabHero.GetComponent<Animation>();
			Animation anim_list = newAvatar.AddComponent<Animation>();
			foreach(AcHeroAnimItem i in anim_type.AnimationNameList)
			{
				anim_list.AddClip(anim_con.GetClip(i.Name), i.Name);
			}

			// The old avatar stays attached for one more frame before it is detached and
			// AcHeroAnim is reset.
			yield return null;
			
			transOldAvatar.parent = null;
			AcHeroAnim heroAnim = parent.GetComponent<AcHeroAnim>();
			heroAnim.Reset();
			
			{
				// Slots are copied from the old component; success means the new component ends up
				// with the same name.
				EquipInfo info = new EquipInfo();
				info.name = comp.m_weaponName;
				info.target = newAvatar;
				info.type = EquipInfo.TYPE.WEAPON;
				info.onFinishCreate = null;
				yield return StartCoroutine(StateEquip(info));
			}
			// On a mismatch the old body is reattached and the new one destroyed; its
			// AcHeroResourceDestroy then releases what it had loaded.
			if (newComp.m_weaponName != comp.m_weaponName) {
				RestoreBody(transParent, transOldAvatar, transNewAvatar, heroAnim);
				GameObject.Destroy(newAvatar);
				aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
				yield break;
			}
			{
				EquipInfo info = new EquipInfo();
				info.name = comp.m_shieldName;
				info.target = newAvatar;
				info.type = EquipInfo.TYPE.SHIELD;
				info.onFinishCreate = null;
				yield return StartCoroutine(StateEquip(info));
			}
			if (newComp.m_shieldName != comp.m_shieldName) {
				RestoreBody(transParent, transOldAvatar, transNewAvatar, heroAnim);
				GameObject.Destroy(newAvatar);
				aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
				yield break;
			}
			{
				EquipInfo info = new EquipInfo();
				info.name = comp.m_maskName;
				info.target = newAvatar;
				info.type = EquipInfo.TYPE.MASK;
				info.onFinishCreate = null;
				yield return StartCoroutine(StateEquip(info));
			}
			if(newComp.m_maskName != comp.m_maskName){
				RestoreBody(transParent, transOldAvatar, transNewAvatar, heroAnim);
				GameObject.Destroy(newAvatar);
				aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
				yield break;
			}

			// Destroying the old avatar releases its resources through its own
			// AcHeroResourceDestroy.
			if(transOldAvatar != null)
			{
				GameObject.Destroy(transOldAvatar.gameObject);
			}
		}
		
		if(aInfo.onFinishCreate != null)
		{
			aInfo.onFinishCreate(EResultCodeLibrary.SUCCESS, aInfo.target);
		}
	}
	
	/// <summary>
	/// aNew holds the transform copied from aOld, so copying it back restores the old placement.
	/// </summary>
	private void RestoreBody(Transform aParent, Transform aOld, Transform aNew, AcHeroAnim aAnim)
	{
		aOld.parent = aParent;
		aOld.localPosition = aNew.localPosition;
		aOld.localRotation = aNew.localRotation;
		aOld.localScale = aNew.localScale;
		aNew.parent = null;
		aAnim.Reset();
	}

	/// <summary>
	/// Puts a named equipment material into one slot on aInfo.target. It does nothing if that name
	/// is already there, and otherwise copies the loaded material onto the first matching renderer
	/// material and records the new name.
	/// </summary>
	private IEnumerator StateEquip(EquipInfo aInfo)
	{
		AcHeroResourceDestroy comp = aInfo.target.GetComponentInChildren<AcHeroResourceDestroy>();
		
		// The already-equipped check loads nothing and adds no count.
		bool isAlready = false;
		switch(aInfo.type){
		case EquipInfo.TYPE.WEAPON:	if(comp.m_weaponName== aInfo.name){	isAlready = true;	}	break;
		case EquipInfo.TYPE.SHIELD:	if(comp.m_shieldName== aInfo.name){	isAlready = true;	}	break;
		case EquipInfo.TYPE.MASK:	if(comp.m_maskName== aInfo.name){	isAlready = true;	}	break;
		}
		if (isAlready) {
			if(aInfo.onFinishCreate != null)
			{
				aInfo.onFinishCreate(EResultCodeLibrary.SUCCESS, aInfo.target);
			}
			yield break;
		}

		// A non-default shield first forces the default mask, and a non-default mask forces the
		// default shield. The nested call uses a default name, so it does not recurse again.
		if(aInfo.type == EquipInfo.TYPE.SHIELD)
		{
			if(aInfo.name != DEFAULT_SHIELD)
			{
				EquipInfo info = new EquipInfo();
				info.name = DEFAULT_MASK;
				info.target = aInfo.target;
				info.type = EquipInfo.TYPE.MASK;
				info.onFinishCreate = null;
				yield return StartCoroutine(StateEquip(info));
				if (comp.m_maskName != DEFAULT_MASK) {
					if(aInfo.onFinishCreate != null)
					{
						aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
					}
					yield break;
				}
			}
		}
		else if(aInfo.type == EquipInfo.TYPE.MASK)
		{
			if(aInfo.name != DEFAULT_MASK)
			{
				EquipInfo info = new EquipInfo();
				info.name = DEFAULT_SHIELD;
				info.target = aInfo.target;
				info.type = EquipInfo.TYPE.SHIELD;
				info.onFinishCreate = null;
				yield return StartCoroutine(StateEquip(info));
				if (comp.m_shieldName != DEFAULT_SHIELD) {
					if(aInfo.onFinishCreate != null)
					{
						aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, null);
					}
					yield break;
				}
			}
		}

		// Loads on every path that gets here, even if no matching material is found later.
		string path = AcMasterDataText.GetText(AcHeroFactory.EQUIP_PATH) + aInfo.name;
		yield return StartCoroutine(StateLoadResource(path));
		
		Item item = m_ResourceMap[path];
		if (item.status != Item.STATUS.LOADED) {
			if(aInfo.onFinishCreate != null)
			{
				aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, aInfo.target);
			}
			yield break;
		}
		
		// The loaded asset must be a Material; any other asset type fails with ERR_FILE_READ.
		Material equip_mat = item.obj as Material;
		if (equip_mat == null) {
			if(aInfo.onFinishCreate != null)
			{
				aInfo.onFinishCreate(EResultCodeLibrary.ERR_FILE_READ, aInfo.target);
			}		
			yield break;
		}
		
		string target_material = string.Empty;
		switch (aInfo.type) {
		case EquipInfo.TYPE.WEAPON:	target_material = AcHeroFactory.WEAPON_MATERIAL_NAME;	break;
		case EquipInfo.TYPE.SHIELD:	target_material = AcHeroFactory.SHIELD_MATERIAL_NAME;	break;
		case EquipInfo.TYPE.MASK:	target_material = AcHeroFactory.MASK_MATERIAL_NAME;		break;
		}
		
		// Only the first material whose name contains the slot fragment is changed; later matches
		// are left alone.
		Renderer[] rs = aInfo.target.GetComponentsInChildren<Renderer>();
		foreach (Renderer r in rs) {
			for (int n = 0; n < r.materials.Length ; n++) {
				if (r.materials[n].name.Contains(target_material)){			
					r.materials[n].CopyPropertiesFromMaterial (equip_mat);
					switch (aInfo.type) {
					// The previous name's resource is released before the slot name is replaced,
					// so each slot holds one count at a time.
					case EquipInfo.TYPE.WEAPON:	ReleaseEquip(comp.m_weaponName);	comp.m_weaponName = aInfo.name;	break;
					case EquipInfo.TYPE.SHIELD:	ReleaseEquip(comp.m_shieldName);	comp.m_shieldName = aInfo.name;	break;
					case EquipInfo.TYPE.MASK:	ReleaseEquip(comp.m_maskName);		comp.m_maskName = aInfo.name;	break;
					}		
					if(aInfo.onFinishCreate != null)
					{
						aInfo.onFinishCreate(EResultCodeLibrary.SUCCESS, aInfo.target);
					}
					yield break;
				}
			}
		}
		
		// Reached when no renderer material name contains the slot fragment.
		LcLogger.Error("AcHeroFactory : Material is not found[ " + target_material + " ]");
		if(aInfo.onFinishCreate != null)
		{
			aInfo.onFinishCreate(EResultCodeLibrary.ERR_NOT_INSTANCED, aInfo.target);
		}
	}
	
	/// <summary>
	/// The load is started only for a path that is not cached yet; later callers for the same path
	/// wait on the same Item. Every call increments its count, even if it finds the entry already
	/// loaded or in error.
	/// </summary>
	private IEnumerator StateLoadResource(string aPath)
	{
		Item item = null;
		if (m_ResourceMap.TryGetValue(aPath, out item) == false) {
			item = new Item();
			item.status = Item.STATUS.LOADING;
			LcAssetBundleLoader.Instance.Load(aPath, item.onLoadFinish, false);
			
			// Added right after Load is called; callers read m_ResourceMap[path] after this
			// coroutine ends.
			m_ResourceMap.Add(aPath, item);
		}
		
		item.Inc();
		
		// Polls once per frame until onLoadFinish sets LOADED or ERROR.
		while (item.status == Item.STATUS.LOADING) {
			yield return null;
		}
	}

	/// <summary>
	/// Paths that are not cached, such as names never loaded, are ignored.
	/// </summary>
	private void Release(string aPath)
	{
		Item item = null;
		if(m_ResourceMap.TryGetValue(aPath, out item)){
			// The entry is removed only when Dec returns true.
			if(item.Dec(false))
			{
				m_ResourceMap.Remove(aPath); 
				// When at most one entry is left after a removal, the base-prefab reference and
				// the whole map are dropped, so the next create loads the base prefab again.
				if(m_ResourceMap.Count <= 1)
				{
					m_prefabHero = null;
					m_ResourceMap.Clear();
				}
			}
		}
	}
}
