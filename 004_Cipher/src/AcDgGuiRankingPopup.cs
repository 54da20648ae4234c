/*
 * Pops up the floor ranking when the player moves up. InitializeRanking builds one row per entry
 * of the previous stage ranking and remembers the player's row. CheckRankup stores how many places
 * the next floor gains, and Play refreshes the player's floor and opens the window only when that
 * count is positive. When the open tweens finish, OnFinishedTween starts the animation that
 * reorders the rows, scrolls the list and closes the window after a delay.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;

public class AcDgGuiRankingPopup : AcWindowBaseMultiTween<AcDgGuiRankingPopup> {
	
#region variables

	[SerializeField]						private UnityEngine.Transform				m_tfRankingParent	= null;
	[SerializeField]						private GameObject							m_pfbRankRecord		= null;
	[SerializeField]						private GameObject							m_pfbRankupEffect	= null;
	[SerializeField]						private float								m_rankRecordSizeY	= 96.0f;
	[SerializeField]						private TweenPosition						m_twPosRankingBase	= null;
	
	private List<AcDgGuiRankingPopupRecordRoot>	m_rankingRecordList	= null;
	private AcDgGuiRankingPopupRecordRoot		m_ownRankRecord		= null;
	private GameObject							m_goRankupEffect	= null;
	private int									m_rankupCount		= 0;
	
	// 待つ時間
	[SerializeField]						private float								m_delayWindowClose	= 2.5f;

#endregion variables

#region public functions

	// ランキング初期化
	public static void InitializeRanking() {
		if(!Singleton<AcDgGuiRankingPopup>.IsValid)	{ return; }
		
		Singleton<AcDgGuiRankingPopup>.Instance._initializeRanking();
	}
	
	// ランクアップ確認
	public bool CheckRankup(int aNextFloorNo) {
		if(!Singleton<AcDgGuiRankingPopup>.IsValid)	{ return (false); }
		
		return Singleton<AcDgGuiRankingPopup>.Instance._checkRankup(aNextFloorNo);
	}

	// 発動
	public static void Play(int aNextFloorNo) {
		if(!Singleton<AcDgGuiRankingPopup>.IsValid)	{ return; }
		
		Singleton<AcDgGuiRankingPopup>.Instance._play(aNextFloorNo);
	}

	protected override void Awake() {
		base.Awake();

		m_rankingRecordList	= new List<AcDgGuiRankingPopupRecordRoot>();
	    m_rankupCount		= 0;
		
		m_twPosRankingBase.enabled	= false;
	}
	
#endregion public functions

#region private functions

	// ランクアップ確認
	private bool _checkRankup(int aNextFloorNo) {
		m_rankupCount	= AcDgRankingManager.GetRankupCount(aNextFloorNo);
		return(0 < m_rankupCount);
	}
	
	// 発動
	private void _play(int aNextFloorNo) {
		// Play depends on an earlier CheckRankup call, since only that call sets the count.
		if(m_rankupCount <= 0)	{ return; }
		
		m_ownRankRecord.SetCurrentFloorNo(aNextFloorNo);
		m_ownRankRecord.Refresh();
		
		WindowOpen();
	}
	
	// 初期化
	private void _initializeRanking() {
		List<StageRanking> rankingList	= AcDgRankingManager.GetBeforeStageRanking();
		if(LcUtility.IsNullOrEmptyList(rankingList))	{ return; }
		
		var userData	= SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData;
		long userId	= userData.UserId;

		for(int i = 0; i < rankingList.Count; ++i) {

			// Entries are taken from the end. The last entry gets Y 0 and each earlier one sits a
			// row lower, while Index keeps its position in the list. With five entries and 96-unit
			// rows, entry 0, shown as rank 1, lands at Y -384.
			StageRanking rankRecord	= rankingList[rankingList.Count - i - 1];	// 逆順

			// 生成
			GameObject goRankRecord	= Instantiate(m_pfbRankRecord) as GameObject;
			// A failed instantiation or missing component stops building with the rows made so far
			// and leaves the base position unchanged.
			if(goRankRecord == null)	{ return; }
			LcUtility.SetTransformParent(goRankRecord.transform, m_tfRankingParent);
			
			AcDgGuiRankingPopupRecordRoot rankRecordLink	= goRankRecord.GetComponent<AcDgGuiRankingPopupRecordRoot>();
			if(rankRecordLink == null)	{ return; }
			
			rankRecordLink.SetRankingInfo(rankRecord, rankingList.Count - i - 1, rankRecord.user_id == userId);
			// 自分
			if(rankRecord.user_id == userId) { m_ownRankRecord = rankRecordLink; }

			// 座標設定
			rankRecordLink.SetPositionY(i * -m_rankRecordSizeY);

			m_rankingRecordList.Add(rankRecordLink);
		}

		Vector3	posBase	= _getRankingBasePosition();
		m_tfRankingParent.transform.localPosition	= posBase;
	}
	
	// ランキングベースの座標取得
	private Vector3 _getRankingBasePosition() {
		// Three or fewer rows, or the player on the last index, need no scrolling. Otherwise, with
		// ten rows and the player at Index 5, Y is 96 × (10 − 5 − 2) = 288.
		if(m_rankingRecordList.Count <= 3)		{ return(Vector3.zero); }
		if(m_ownRankRecord.Index == (m_rankingRecordList.Count - 1))				{ return(Vector3.zero); }
		return(new Vector3(0, m_rankRecordSizeY * (m_rankingRecordList.Count - m_ownRankRecord.Index - 2), 0));
	}
	
	// ランキング更新アニメーション
	private IEnumerator _crtnRankupAnimation(int aRankupCount) {
		
		// No rank gained, so the window closes without animating.
		if(aRankupCount == 0)	{ WindowClose(); yield break; }
		
		yield return new WaitForSeconds(0.5f);
		AcDgSoundManager.PlayJingle(EJingle.jingle_rankup00);

		// 自分上部の記録トゥイーン再生
		int	targetIndexStart	= m_ownRankRecord.Index - 1;
		int	targetIndexEnd		= m_ownRankRecord.Index - aRankupCount;
		for(int i = 0; i < m_rankingRecordList.Count; ++i) {
			AcDgGuiRankingPopupRecordRoot	rankRecord	= m_rankingRecordList[i];
			
			if(rankRecord.IsOwn())										{ continue; }
			if((targetIndexStart < rankRecord.Index) || (rankRecord.Index < targetIndexEnd))	{ continue; }
			
			rankRecord.Index++;
			rankRecord.PlayTweenPositionDown(-m_rankRecordSizeY);			
		}
		
		// 自分の順位を変えて再生
		m_ownRankRecord.Index	-= aRankupCount;
		m_ownRankRecord.PlayTweenPositionDown(m_rankRecordSizeY * aRankupCount);
		
		// ランキングベース
		m_twPosRankingBase.enabled	= false;
		m_twPosRankingBase.from	= m_twPosRankingBase.transform.localPosition;
		m_twPosRankingBase.to	= _getRankingBasePosition();
		m_twPosRankingBase.PlayForward();
		m_twPosRankingBase.Reset();
		m_twPosRankingBase.enabled  = true;
		
		yield return new WaitForSeconds(0.5f);

		// 全部の順位数値を書き換え
		for(int i = 0; i < m_rankingRecordList.Count; ++i) {
			// Each row then redraws its rank number from its updated Index.
			m_rankingRecordList[i].UpdateRank(null);
		}
		
		yield return new WaitForSeconds(m_delayWindowClose);
		WindowClose();
	}

	private void _callbackUpdateRank() {
	}

	// 終了時
	protected override void OnFinishedTween() {
		if(m_sequence == ESequence.Hide) {
			m_multiTweenClose.SetIsEnabled(false, false);
		}
		else if(m_sequence == ESequence.Show) {
			m_multiTweenOpen.SetIsEnabled(false, false);
			
			// The rank-up animation only starts once the open tweens are done.
			StartCoroutine(_crtnRankupAnimation(m_rankupCount));
		}
	}

#endregion private functions
}
