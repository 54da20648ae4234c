/*
 * One row of the floor bonus panel. SetSuccess fills its text and gold and configures its slide
 * tween, and PlayTween starts the slide. When the slide ends, the tween calls OnTweenEnd by name,
 * which passes the row's gold to the stored callback.
 */
using UnityEngine;



/// <summary>
/// フロア成績演出記録クラス.
/// </summary>
public class AcDgGuiFloorResultRecord : MonoBehaviour
{
	[SerializeField]
	public		UILabel			m_lbText			= null;	//!< 文字列.
	[SerializeField]
	public		UILabel			m_lbGold			= null;	//!< ゴールド数.
	[SerializeField]
	public		TweenPosition	m_twPosition		= null;	//!< 座標Tween.
	
	int					m_gold;	//!< 取得ゴールド数.
	System.Action<int>	m_callback;	//!< コールバック.


	/// <summary>
	/// 成功表示を設定する.
	/// </summary>
	public void SetSuccess( string aText, int aGold,
		float aTweenDelay, Vector3 aFromPos, Vector3 aToPos,
		System.Action<int> aCallback )
	{
		this.m_lbText.text				= aText;
		// Gold is shown with a G suffix, so 50 becomes "50G".
		this.m_lbGold.text	= aGold.ToString() + "G";

		// The tween is kept off while it is configured; PlayTween later starts it from the
		// beginning.
		this.m_twPosition.enabled		= false;
		this.m_twPosition.from			= aFromPos;
		this.m_twPosition.to			= aToPos;
		this.m_twPosition.delay			= aTweenDelay;
		this.m_twPosition.eventReceiver	= this.gameObject;
		// This method name string must match OnTweenEnd below, or the callback never fires.
		this.m_twPosition.callWhenFinished	= "OnTweenEnd";
		this.m_gold				= aGold;
		this.m_callback			= aCallback;
	}

	/// <summary>
	/// アニメーションを再生する.
	/// </summary>
	public void PlayTween()
	{
		//! 表示させる.
		AcGameUtility.PlayTweenBeginning( this.m_twPosition, true );
	}

// callback.

	/// <summary>
	/// アニメーション終了時処理.
	/// </summary>
	public void OnTweenEnd()
	{
		if( this.m_callback != null ) {
			this.m_callback( this.m_gold );
		}
	}
}
