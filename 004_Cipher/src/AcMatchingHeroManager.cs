/*
 * Chooses which other players appear as matched heroes on the map and builds their models.
 * RequestMatching runs StateRequestMatching, which waits for friend info when slots are free.
 * StateCreateMatchingHero then mixes recently active friends with the matching user list, skips
 * users already shown and creates a model for each pick asynchronously. m_matchingList and
 * m_goHeroList are kept in step by index, one entry per created hero, and IsReady reports END once
 * a round has finished. The manager also loads and plays the join jingle and the leave sound for
 * AcMatchingHero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcMatchingHeroManager : Singleton<AcMatchingHeroManager>
{
	const string SOUND_PATH = "Sound/";
	const string SE_PATH = "Sound/SE/";
	const string JINGLE_PATH = "Sound/JINGLE/";

	// SE名一覧
	const string SE_NAME_LEAVE = "se_system_floor00";

	// ジングル名一覧
	const string JINGLE_NAME_JOIN = "jingle_hero_itemget00";

	// 列挙型
	enum STATE
	{
		NONE = 0,

		REQUEST,
		CREATE,
		END,
	}



	// プレハブ
	[SerializeField]
	GameObject m_prefabMatchingHero = null;

	// UIContainer
	[SerializeField]
	Transform m_UIContainer = null;

	// カメラ
	[SerializeField]
	Camera m_Camera3D = null;
	[SerializeField]
	Camera m_Camera2D = null;

	// 最大表示数
	[SerializeField]
	int m_requestNum = 3;

	// フレンドキャラクターの最大表示数
	[SerializeField]
	int m_friendNum = 2;

	/// <summary>
	/// Index i matches m_goHeroList[i], because both are appended together and removed at the same
	/// index.
	/// </summary>
	List<Protocol.UserSimpleInfo> m_matchingList = new List<Protocol.UserSimpleInfo>();

	List<GameObject> m_goHeroList = new List<GameObject>();


	// SE、ジングル関連
	AudioClip				m_seLeaveClip		= null;
	AudioClip				m_jingleJoinClip	= null;

	STATE					m_state				= STATE.NONE;

	public Transform UIContainer { get { return m_UIContainer; } }

	public Camera Camera3D { get { return m_Camera3D; } }
	public Camera Camera2D { get { return m_Camera2D; } }



	public bool IsReady()
	{
		return m_state == STATE.END;
	}

	public int GetMatchingHeroNum()
	{
		return m_goHeroList.Count;
	}

	public GameObject GetMatchingHeroObject(int aIndex)
	{
		// No bounds check is made; aIndex must be below GetMatchingHeroNum().
		return m_goHeroList[ aIndex ];
	}

	public void RemoveMatchingHero(Protocol.UserSimpleInfo aInfo)
	{
		//キャラ残っていると再度リクエストしてしまうので処理移動
		int index = 0;
		// Removes the first entry with that user_id and stops iterating at once, so the foreach
		// never continues over a changed list; if nothing matches, index ends at Count and the
		// object list is left alone.
		foreach(Protocol.UserSimpleInfo info in m_matchingList)
		{
			if (info.user_id == aInfo.user_id)
			{
				m_matchingList.Remove(info);
				break;
			}
			++index;
		}

		if (index < m_goHeroList.Count)
		{
			// The object is only dropped from the list here, not destroyed.
			m_goHeroList.RemoveAt(index);
		}
	}

	//消す
	public void DestroyMatchingHero(long aUserId)
	{
		//キャラ残っていると再度リクエストしてしまうので処理移動
		int index = 0;
		foreach(Protocol.UserSimpleInfo info in m_matchingList)
		{
			if (info.user_id == aUserId)
			{
				m_matchingList.Remove(info);
				break;
			}
			++index;
		}
		
		// Unlike RemoveMatchingHero, this also destroys the hero object.
		if (index < m_goHeroList.Count)
		{
			GameObject go = m_goHeroList[index];
			Destroy(go);

			m_goHeroList.RemoveAt(index);
		}
	}

	public void PlayLeaveSE()
	{
		if(m_seLeaveClip != null) {
			Singleton<SoundManager>.Instance.PlayAsSE(m_seLeaveClip);
		}
	}

	public void PlayJoinSE()
	{
		if(m_jingleJoinClip != null) {
			Singleton<SoundManager>.Instance.PlayAsJingle(m_jingleJoinClip);
		}
	}

	public void RequestMatching()
	{
		// Ignored while a request or creation is running; a new round starts only from NONE or
		// END.
		if(m_state != STATE.NONE && m_state != STATE.END) {
			return;
		}

		StartCoroutine(StateRequestMatching());
	}



	IEnumerator StateRequestMatching()
	{
		m_state = STATE.REQUEST;

		// Friend info is awaited only when fewer than m_requestNum heroes are shown; with 3 slots
		// and 3 heroes shown, creation starts at once.
		int request_num = m_requestNum - m_matchingList.Count;
		if (request_num > 0)
		{
			while(AcMapFriendManager.Instance.IsEndFriendInfoRequest() == false) {
				yield return null;
			}
		}

		StartCoroutine(StateCreateMatchingHero());
	}

	IEnumerator StateCreateMatchingHero()
	{
		m_state = STATE.CREATE;

		//ローカルにあるキャラクター
		List<Protocol.UserSimpleInfo> check_list = new List<Protocol.UserSimpleInfo>(m_matchingList);

		//リクエストフレンドキャラクター(過去一緒に戦ったキャラ含む)
		List<Protocol.UserSimpleInfo> list = AcMapFriendManager.Instance.GetMatchingUserList();

		//フレンドのキャラクター
		List<Protocol.LinkUserInfo> friends = null;
		if(AcMapFriendManager.Instance.LinkUserList != null) {
			// Copied so that pruning stale friends leaves the friend manager's list unchanged.
			friends = new List<Protocol.LinkUserInfo>(AcMapFriendManager.Instance.LinkUserList);
		} else {
			friends = new List<Protocol.LinkUserInfo>();
		}

		//指定日時より過去にログインした人は除く
		int count = 0;
		// Walks backwards so RemoveAt keeps the indices still to be visited valid, drops friends
		// whose last login is more than 7 days before server time, and yields a frame after every
		// 5 entries.
		for (int i = friends.Count - 1; i >= 0; i--)
		{
			System.TimeSpan span = AcMapDataProxy.ServerTime - AcGameUtility.ConvertServerTime(friends[i].user_simple_info.last_login_date);
			
			if (span.TotalDays > 7)
			{
				friends.RemoveAt(i);
			}

			++count;

			if (count >= 5)
			{
				yield return null;
				count = 0;
			}
		}

		if (m_matchingList.Count > 0)
		{
			//もう写ってるリクエストキャラは表示しない
			for (int i = 0; i < list.Count; ++i)
			{
				for (int j = 0; j < check_list.Count; ++j)
				{
					// On a match both entries are removed and i steps back, so the element shifted
					// into slot i is checked too; each shown user cancels at most one candidate.
					if (list[i].user_id == check_list[j].user_id)
					{
						list.Remove(list[i]);
						check_list.Remove(check_list[j]);
						i--;
						break;
					}
				}
			}

			//もう写ってるフレンドは表示しない
			for (int i = 0; i < friends.Count; ++i)
			{
				// Uses whatever is left in check_list after the request pass.
				for (int j = 0; j < check_list.Count; ++j)
				{
					if (friends[i].user_simple_info.user_id == check_list[j].user_id)
					{
						friends.Remove(friends[i]);
						check_list.Remove(check_list[j]);
						i--;
						break;
					}
				}
			}
		}

		//表示するリスト
		List<Protocol.UserSimpleInfo> create_list = new List<Protocol.UserSimpleInfo>();

		// フレンドキャラクターの最大表示数を超えない数だけ先に表示
		int friend_num = Mathf.Min(friends.Count, m_friendNum);

		// Friends are picked at random without repeats, and only while fewer heroes are shown than
		// friend_num; for example, m_friendNum 2 with 3 friends and none shown picks 2.
		if (m_matchingList.Count < friend_num)
		{
			for (int i = 0; i < friend_num; ++i)
			{
				int index = Random.Range(0, friends.Count);
				create_list.Add(friends[index].user_simple_info);
				friends.RemoveAt(index);
			}
		}

		// 最大表示数を超えない数だけ表示、みんなの勇者を表示しきれなかった場合、入れ替える
		int request_num = Mathf.Min(list.Count, m_requestNum + (m_friendNum - friend_num));

		request_num -= m_matchingList.Count;

		for (int i = 0; i < request_num; ++i)
		{
			int index = Random.Range(0, list.Count);
			create_list.Add(list[index]);
			list.RemoveAt(index);
		}

		//実際に表示するキャラは作成するリストから選ぶ
		for (int i = 0; i < create_list.Count; ++i) 
		{
			// ユーザー情報取得
			Protocol.UserSimpleInfo info = create_list[i];

			Protocol.JobInfo job_info = info.job_info;

			// 武器
			string wep_name = "hr_no_weapon";
			string shd_name = "hr_no_shield";
			bool isMask = false;
			if( info.weapon_info != null ) {
				// With no weapon info or no item record, the hr_no_weapon default stays.
				AcMasterDataItemRecord item_record = AcMasterDataItem.GetRecord((uint)info.weapon_info.item_id);
				if (item_record != null) wep_name = AcMasterDataFileId.GetFileName(item_record.AvatarFileId);
			}

			// 盾
			if( info.shield_info != null ) {
				AcMasterDataItemRecord item_record = AcMasterDataItem.GetRecord((uint)info.shield_info.item_id);
				if (item_record != null) {
					shd_name = AcMasterDataFileId.GetFileName(item_record.AvatarFileId);
					// A shield item of category 10 switches creation to the mask variant.
					if(item_record.Category == 10) {
						isMask = true;
					}
				}
			}

			GameObject goHero = null;
			bool isEnd = false;
			if(isMask) {
				// キャラクター作成(マスク版)
				SingletonDontDestroyGameObject<AcHeroFactory>.Instance.CreateWithWeaponAndMask(
					(uint)job_info.job_id, job_info.gender_type, job_info.color_no,
					wep_name, shd_name,
					(EResultCodeLibrary result, GameObject obj) =>
					{
						if(result == EResultCodeLibrary.SUCCESS)
						{
							goHero = obj;
						}
						
						isEnd = true;
					}
				);
			}
			else {
				// キャラクター作成
				SingletonDontDestroyGameObject<AcHeroFactory>.Instance.CreateWithWeaponAndShield(
					(uint)job_info.job_id, job_info.gender_type, job_info.color_no,
					wep_name, shd_name,
					(EResultCodeLibrary result, GameObject obj) =>
					{
						if(result == EResultCodeLibrary.SUCCESS)
						{
							goHero = obj;
						}
						
						isEnd = true;
					}
				);
			}

			// キャラクター作成の完了待ち
			while(isEnd == false) {
				yield return null;
			}

			if(goHero != null) {
				GameObject go = Instantiate(m_prefabMatchingHero) as GameObject;
				Transform trans = go.transform;

				goHero.transform.parent = trans;
				goHero.transform.localPosition = Vector3.zero;

				AcMatchingHero mh = go.GetComponent<AcMatchingHero>();
				if(mh != null) {
					mh.SetInfo(info);
				}

				// The hero is created inactive and nothing here activates it.
				go.SetActive(false);

				m_matchingList.Add(info);

				m_goHeroList.Add(go);
			}
		}

		m_state = STATE.END;
	}



	void Start()
	{
		// SE
		LcAssetBundleLoader.Instance.Load(SE_PATH + SE_NAME_LEAVE	, delegate (UnityEngine.Object aObject) { m_seLeaveClip		= aObject as AudioClip; } , false);
		LcAssetBundleLoader.Instance.Load(JINGLE_PATH + JINGLE_NAME_JOIN	, delegate (UnityEngine.Object aObject) { m_jingleJoinClip		= aObject as AudioClip; } , false);

	}

	void Update()
	{
	}

	void OnDestroy()
	{
	}
}
