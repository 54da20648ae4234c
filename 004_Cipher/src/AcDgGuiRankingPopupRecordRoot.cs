/*
 * Holds one ranking row: it spawns the row prefab as its child, keeps the StageRanking, Index, own
 * flag and current floor, and redraws the row from them. The popup changes Index and calls
 * PlayTweenPositionDown to move rows. UpdateRank then fades the rank widgets, rewrites the row
 * from the new Index and fades them back in.
 */
using System.Collections;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

public class AcDgGuiRankingPopupRecordRoot : LcMonoBehaviour {

#region variable

	// レコードのPrefab
	[SerializeField]	private	GameObject					m_pfbRankRecord		= null;
	// 移動量Yのトゥイーン
	[SerializeField]	private TweenPosition				m_twPositionDown	= null;

	private	GameObject							m_goRankRecord		= null;
	private AcDgGuiRankingPopupRecord			m_rankingRecordLink	= null;
	private bool								m_isOwn				= false;
	private int									m_currentFloorNo	= 0;
	private StageRanking						m_stageRankingLink	= null;

#endregion variable

#region property

	public int Index { get; set; }

#endregion property

#region public

	public AcDgGuiRankingPopupRecordRoot() {}
	
	// ランキング情報セット.
	public EResultCodeGame SetRankingInfo(StageRanking aStageRanking, int aIndex, bool aIsOwn) {
		// The row prefab is instantiated only on the first call, so later calls reuse it. It is
		// created even when the ranking argument turns out to be null.
		if(m_goRankRecord == null) {
			m_goRankRecord = Instantiate(m_pfbRankRecord) as GameObject;
			LcUtility.SetTransformParent(m_goRankRecord.transform, this.transform);
			m_rankingRecordLink = m_goRankRecord.GetComponent<AcDgGuiRankingPopupRecord>();
		}
		if(aStageRanking == null)					{ return(AcResultCodeGame.ReturnError(EResultCodeGame.ERR_INVALID_ARGS)); }
		if(m_rankingRecordLink == null)				{ return(AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED)); }
		
		// The shown rank is aIndex + 1. When job_info is absent, job id 100, male and colour 0 are
		// used, the same fallback as in Refresh and _crtnUpdateRank.
		m_rankingRecordLink.SetValue(
			aStageRanking.name, aIndex + 1, aStageRanking.value,
			(aStageRanking.job_info == null)	? 100u	: (uint)aStageRanking.job_info.job_id,
			(aStageRanking.job_info == null)	? GenderType.GENDER_TYPE_MALE			: aStageRanking.job_info.gender_type,
			(aStageRanking.job_info == null)	? 0						: aStageRanking.job_info.color_no,
			aIsOwn);

		m_isOwn	= aIsOwn;
		Index	= aIndex;
		
		m_currentFloorNo	= aStageRanking.value;
		m_stageRankingLink	= aStageRanking;
		
		return(EResultCodeGame.SUCCESS);
	}

	public bool IsOwn() { return(m_isOwn); }
	
	// 下に動くトゥイーン
	public void PlayTweenPositionDown(float aMoveLengthY) {
		// Moves from the current local position to Y minus the given length. From Y 0, a length of
		// 192 ends at -192 and a length of -96 ends at 96.
		Vector3	vFrom		= transform.localPosition;
		m_twPositionDown.from	= vFrom;
		
		vFrom.y		-= aMoveLengthY;
		m_twPositionDown.to		= vFrom;
		
		// Playing forward, resetting to the start and then enabling restarts the tween even if it
		// has played before.
		m_twPositionDown.PlayForward();
		m_twPositionDown.Reset();
		m_twPositionDown.enabled = true;
	}
	
	// Y設定
	public void SetPositionY(float aPosY) {
		Vector3 position = this.transform.localPosition;
		position.y = aPosY;
		this.transform.localPosition = position;
	}
	
	// Y加算
	public void AddPositionY(float aPosY) {
		Vector3	position	= transform.localPosition;
		position.y			+= aPosY;
		
		transform.localPosition	= position;
	}
	
	// 現在階数セット
	public void SetCurrentFloorNo(int aFloorNo) {
		// Only the floor and its label change here; Refresh rewrites the rest.
		m_currentFloorNo = aFloorNo;
		m_rankingRecordLink.SetFloorNo(aFloorNo);
	}
	
	// 現在階数取得
	public int GetCurrentFloorNo() { return(m_currentFloorNo); }
	
	// 順位アップ
	public void UpdateRank(System.Action aCallback) {
		StartCoroutine(_crtnUpdateRank(aCallback));
	}
	
	public Vector3 GetFloorNoPosition() { return(m_rankingRecordLink.GetFloorNoPosition()); }

	public void Refresh() {
		m_rankingRecordLink.SetValue(
			m_stageRankingLink.name, Index + 1, m_currentFloorNo,
			(m_stageRankingLink.job_info == null)	? 100u	: (uint)m_stageRankingLink.job_info.job_id,
			(m_stageRankingLink.job_info == null)	? GenderType.GENDER_TYPE_MALE			: m_stageRankingLink.job_info.gender_type,
			(m_stageRankingLink.job_info == null)	? 0						: m_stageRankingLink.job_info.color_no,
			m_isOwn);	
	}

	protected override void _onAwake() {
		base._onAwake();
		_construct();
	}
	
#endregion public

#region private

	/// <summary>
	/// The movement tween stays off until PlayTweenPositionDown starts it.
	/// </summary>
	private void _construct() {
		m_isOwn				= false;
		m_twPositionDown.enabled	= false;
	}

	protected override void _onStart() {
		base._onStart();
	}
	
	// 順位アップ
	private IEnumerator _crtnUpdateRank(System.Action aCallback) {
		UIWidget[]	rankWidgetListLink	= m_rankingRecordLink.GetRankWidgetList();
		// With no rank widgets there is no animation, and the callback is not called.
		if(LcUtility.IsNullOrEmptyArray(rankWidgetListLink))	{ yield break; }

		// 順位削除
		List<TweenAlpha>	twAlphaList	= new List<TweenAlpha>();
		for(int i = 0; i < rankWidgetListLink.Length; ++i) {
			UIWidget	widget	= rankWidgetListLink[i];
			
			// A fresh alpha tween is added to each widget, fading from 1 to 0 over 0.3 s.
			TweenAlpha twAlpha	= widget.gameObject.AddComponent<TweenAlpha>();
			twAlpha.from		= 1.0f;
			twAlpha.to			= 0.0f;
			twAlpha.duration	= 0.3f;
			twAlpha.PlayForward();
			twAlpha.Reset();
			
			twAlphaList.Add(twAlpha);
		}
		
		yield return new WaitForSeconds(0.5f);
		// After the 0.5 s wait, the row is redrawn from the current Index and floor while it is
		// faded out.
		m_rankingRecordLink.SetValue(
			m_stageRankingLink.name, Index + 1, m_currentFloorNo,
			(m_stageRankingLink.job_info == null)	? 100u			: (uint)m_stageRankingLink.job_info.job_id,
			(m_stageRankingLink.job_info == null)	? GenderType.GENDER_TYPE_MALE					: m_stageRankingLink.job_info.gender_type,
			(m_stageRankingLink.job_info == null)	? 0								: m_stageRankingLink.job_info.color_no,
			m_isOwn);
		
		// 順位描画
		for(int i = 0; i < twAlphaList.Count; ++i) {
			TweenAlpha	twAlpha	= twAlphaList[i];
			// Playing the same tweens in reverse fades the new rank back in.
			twAlpha.PlayReverse();
			twAlpha.Reset();
		}
		
		yield return new WaitForSeconds(0.5f);
		if(aCallback != null)	{ aCallback(); }

		// The added tweens are destroyed so repeated rank updates do not pile up components on the
		// widgets.
		for(int i = twAlphaList.Count - 1; 0 <= i; --i) {
			TweenAlpha	twAlpha	= twAlphaList[i];
			Destroy(twAlpha);
		}
		
		twAlphaList.Clear();
	}

#endregion private
}
