/*
 * Sets a label's text from the text master data once that data reports ready. It tries in Awake,
 * again from a Start coroutine that waits frame by frame, and again in every Update. With
 * m_isAutoDeath set, the first successful set removes the component, so the later attempts stop.
 */
using UnityEngine;
using System.Collections;

// 任意の単体テキストのローカライズ用.
public class AcLocalizer : MonoBehaviour {
	[SerializeField] private	UILabel	m_lbText		= null;
	[SerializeField] private	string	m_textKey		= null;
	[SerializeField] private	bool	m_isAutoDeath	= true;		//!< 2度と動かない場合true.
	//----------------------------------------------------------------------------

	// 強制だと落ちるので回避策.
	void Awake() { if( Singleton<AcMasterDataText>.Instance.IsReady() ) _setText(); }
	IEnumerator Start() { while( !Singleton<AcMasterDataText>.Instance.IsReady() ) yield return 0; _setText(); }
	void Update() { if( Singleton<AcMasterDataText>.Instance.IsReady() ) _setText(); }	// SingletonMonoBehaviour<AcMasterDataText>記事事故起こしたので念のためのやつ.
	//----------------------------------------------------------------------------
	//	private.
	//----------------------------------------------------------------------------
	private void _setText() {
		m_lbText.text = AcGameUtility.ConvertText(m_textKey);
		// Destroy removes only this component and takes effect after the current frame, so a
		// second set in that same frame is harmless.
		if( m_isAutoDeath ) Destroy(this);
	}
}
