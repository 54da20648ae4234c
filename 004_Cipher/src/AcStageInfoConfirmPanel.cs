using UnityEngine;
using System.Collections;

public class AcStageInfoConfirmPanel : MonoBehaviour {

	public enum ESequence {
		Hide,

		Open,
		Show,

		Close,
	}

	[SerializeField]
	private UILabel m_labelDungeon			= null;
	[SerializeField]
	private UILabel m_labelCostParam		= null;
	[SerializeField]
	private AcUserAvatarIcon m_avaterUser	= null;
	[SerializeField]
	private UILabel m_labelName				= null;
	[SerializeField]
	private UILabel m_labelJob				= null;
	
	[SerializeField]
	private UISprite[] m_spriteJobRareList	= null;
	[SerializeField]
	private UILabel m_labelJobLevel			= null;
	
	[SerializeField]
	private AcStageInfoSkillInfo m_skillWeapon			= null;
	[SerializeField]
	private AcStageInfoSkillInfo m_skillShield			= null;
	
	[SerializeField]
	private UILabel m_labelAttack	= null;
	[SerializeField]
	private UILabel m_labelHP		= null;
	[SerializeField]
	private UILabel m_labelStomack	= null;

	[SerializeField]
	private AcUserAvatarIcon m_avaterFriend		= null;
	[SerializeField]
	private UILabel m_labelFriendName			= null;
	[SerializeField]
	private AcStageInfoSkillInfo m_skillFriend	= null;

	[SerializeField]
	private UIToggle m_toggleRec			= null;
	[SerializeField]
	private UIToggle m_toggleMic			= null;
	[SerializeField]
	private UIButton m_buttonRec			= null;
	[SerializeField]
	private UIButton m_buttonMic			= null;
	[SerializeField]
	private UILabel m_labelRec				= null;
	[SerializeField]
	private UILabel m_labelMic				= null;

	[SerializeField]
	private GameObject m_prefabJobInfo		= null;
	[SerializeField]
	private Transform m_transJobInfoRoot	= null;

	private UITweener[] m_listTweener		= null;
	
	private AcTownJobInfo m_jobInfo		= null;
	private ESequence m_sequence		= ESequence.Hide;

	public bool IsOpenComplete {
		get {
			return (m_sequence == ESequence.Show);
		}
	}
	public bool IsOpen {
		get {
			return (m_sequence != ESequence.Hide);
		}
	}

	public bool IsRecON {
		get {
			return m_toggleRec.value;
		}
	}

	public bool IsMicON {
		get {
			return m_toggleMic.value;
		}
	}

	/// <summary>
	/// 情報設定.
	/// </summary>
	public void SetInfo(int aStageId, Protocol.UserSimpleInfo aFriend, int aFloor, int aCost) {
		{
			AcMasterDataStageRecord stageRecord = Singleton<AcMasterDataStage>.Instance.GetRecord(aStageId);

			string key = "TX_MAP_DUNGEON_NAME";
			string name = AcGameUtility.ConvertText(stageRecord.NameKey);
			if( m_labelDungeon != null ) {
				m_labelDungeon.text = AcGameUtility.ConvertText(key, new object[]{"dungeon", name, "floor", aFloor.ToString()});
			}

			if( m_labelCostParam != null ) {
				m_labelCostParam.text = aCost.ToString();
			}
		}

		// プレイヤー情報.
		if( m_avaterUser != null ) {
			m_avaterUser.SetInfo(AcMapDataProxy.JobId, AcMapDataProxy.Sex, AcMapDataProxy.ColorId, 0L);
		}

		if( m_labelName != null ) {
			m_labelName.text = AcMapDataProxy.UserName;
		}

		AcItemOwn weaponOwn = AcMapDataProxy.EquipWeapon;
		if( weaponOwn!=null && weaponOwn.ItemRecordLink != null ) {
			m_skillWeapon.SetInfo(weaponOwn.ItemRecordLink.SkillId, 1000U);
		} else {
			m_skillWeapon.SetInfo(0, 1000U);
		}

		AcItemOwn shieldOwn = AcMapDataProxy.EquipShield;
		if( shieldOwn!=null && shieldOwn.ItemRecordLink != null ) {
			m_skillShield.SetInfo(shieldOwn.ItemRecordLink.SkillId, 2000U);
		} else {
			m_skillShield.SetInfo(0, 2000U);
		}
		
		AcMasterDataHeroJobRecord jobRecord = AcMasterDataHeroJob.GetRecord(AcMapDataProxy.JobId);
		m_jobInfo.SetInfoFromStageInfo(jobRecord, AcMapDataProxy.Sex, null);

		AcMasterDataHeroRecord heroRecord = AcMasterDataHero.GetRecord(1U);

		if( m_labelAttack != null ) {
			int attack = (int)heroRecord.AttackPow;
			if( weaponOwn!=null ) {
				AcMasterDataItemRecord itemRecord = AcMasterDataItem.GetRecord(weaponOwn.ItemId);
				int value = 0;
				int.TryParse(itemRecord.Arg0, out value);
				attack += value;
			}
			string key = "攻撃力丂: #value";
			m_labelAttack.text = AcGameUtility.ConvertText(key, new object[]{"value", attack.ToString()});
		}

		if( m_labelHP != null ) {
			int hp = (int)heroRecord.MaxLife;
			if( shieldOwn!=null ) {
				AcMasterDataItemRecord itemRecord = AcMasterDataItem.GetRecord(shieldOwn.ItemId);
				int value = 0;
				int.TryParse(itemRecord.Arg0, out value);
				hp += value;
			}
			string key = "HP丩: #value";
			m_labelHP.text = AcGameUtility.ConvertText(key, new object[]{"value", hp.ToString()});
		}
		if( m_labelStomack != null ) {
			string key = "おなか丮: #value";
			m_labelStomack.text = AcGameUtility.ConvertText(key, new object[]{"value", heroRecord.MaxBread.ToString()});
		}

		// フレンド情報.
		if( aFriend != null ) {
			// ヘルパー.
			if( m_avaterFriend != null ) {
				m_avaterFriend.gameObject.SetActive(true);
				m_avaterFriend.SetInfo((uint)aFriend.job_info.job_id, aFriend.job_info.gender_type, aFriend.job_info.color_no, (long)aFriend.facebook_id);
			}

			if( m_labelFriendName != null ) {
				m_labelFriendName.gameObject.SetActive(true);
				m_labelFriendName.text = aFriend.name;
			}
			
			Protocol.ItemInfo weaponInfo = aFriend.weapon_info;
			AcMasterDataItemRecord nItemRecord = null;
			if( weaponInfo != null ) {
				nItemRecord = AcMasterDataItem.GetRecord((uint)weaponInfo.item_id);
			}
			m_skillFriend.gameObject.SetActive(true);
			m_skillFriend.SetInfo(nItemRecord!=null ? nItemRecord.SkillId : 0, 0);

		} else {
			// フレンドならず.
			if( m_avaterFriend != null ) {
				m_avaterFriend.gameObject.SetActive(false);
			}
			
			if( m_labelFriendName != null ) {
				m_labelFriendName.gameObject.SetActive(false);
			}
			
			m_skillFriend.gameObject.SetActive(true);
			m_skillFriend.SetInfo(0, 0);
		}
		
		// ちょっと待って設定し直す.
		StartCoroutine(StateDelaySetRecState());
	}

	// 見えるまちょっと遅らせる.
	private IEnumerator StateDelaySetRecState() {
		yield return null;

		if( m_buttonRec != null ) {
			m_buttonRec.gameObject.SetActive(false);
		}
		if( m_buttonMic != null ) {
			m_buttonMic.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// おーぷん.
	/// </summary>
	public void Open() {
		if( m_sequence == ESequence.Open || m_sequence == ESequence.Show ) {
			// オープン済み＆オープン中なら抜ける.
			return ;
		}

		m_sequence = ESequence.Open;

		foreach( UITweener tween in m_listTweener ) {
			tween.enabled = true;
			tween.PlayForward();
		}

		StopCoroutine("StateClose");
		StartCoroutine("StateOpen");
	}

	private IEnumerator StateOpen() {

		// 開き終わるまで待つ.
		foreach( UITweener tween in m_listTweener ) {
			while( tween.tweenFactor < 0.99 ) {
				yield return null;
			}
		}

		m_sequence = ESequence.Show;
	}

	/// <summary>
	/// 閉じる.
	/// </summary>
	public void Close() {
		if( m_sequence == ESequence.Close || m_sequence == ESequence.Hide ) {
			// 閉じてる or 閉じ中なら抜ける.
			return ;
		}
		
		m_sequence = ESequence.Close;

		foreach( UITweener tween in m_listTweener ) {
			tween.enabled = true;
			tween.PlayReverse();
		}

		OnToggleRec();
		OnToggleMic();
		
		StopCoroutine("StateOpen");
		StartCoroutine("StateClose");
	}

	private IEnumerator StateClose() {
		
		// 閉じ終わるまで待つ.
		foreach( UITweener tween in m_listTweener ) {
			while( tween.tweenFactor > 0.01 ) {
				yield return null;
			}
		}
		
		m_sequence = ESequence.Hide;
	}

	public void LockMenu() {
		m_toggleRec.enabled = false;
		m_toggleMic.enabled = false;
	}

	public void UnlockMenu() {
		m_toggleRec.enabled = true;
		m_toggleMic.enabled = m_toggleRec.value;
	}

	private void Awake() {
		m_listTweener = GetComponentsInChildren<UITweener>();

#if true
		// 録画の有無.
		m_toggleRec.onChange.Add(new EventDelegate(OnToggleRec));
		m_toggleMic.onChange.Add(new EventDelegate(OnToggleMic));
#endif
	
		// ジョブ詳細情報.
		GameObject jobInfoGo = Instantiate(m_prefabJobInfo) as GameObject;
		if( jobInfoGo != null ) {
			Transform jobInfoTrans = jobInfoGo.transform;
			jobInfoTrans.parent = m_transJobInfoRoot;
			jobInfoTrans.localPosition = Vector3.zero;
			jobInfoTrans.localRotation = Quaternion.identity;
			jobInfoTrans.localScale = Vector3.one;

			m_jobInfo = jobInfoGo.GetComponent<AcTownJobInfo>();
			if( m_jobInfo == null ) {
				GameObject.Destroy(jobInfoGo);
			}
		}
	}

	private void OnToggleRec() {
		m_labelRec.color = (m_toggleRec.value) ? Color.white : Color.gray;
		m_labelRec.text = AcGameUtility.ConvertText(m_toggleRec.value ? "TX_MAP_TOGGLE_REC_ON" : "TX_MAP_TOGGLE_REC_OFF");

		if( !m_toggleRec.value ) {
			m_toggleMic.value = false;
			m_toggleMic.enabled = false;
		} else {
			m_toggleMic.enabled = true;
		}
		
		// データ保持.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.IsRec = m_toggleRec.value;
	}

	private void OnToggleMic() {
		m_labelMic.color = (m_toggleMic.value) ? Color.white : Color.gray;
		m_labelMic.text = AcGameUtility.ConvertText(m_toggleMic.value ? "TX_MAP_TOGGLE_MIC_ON" : "TX_MAP_TOGGLE_MIC_OFF");
		
		// データ保持.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.IsMic = m_toggleMic.value;
	}

}
