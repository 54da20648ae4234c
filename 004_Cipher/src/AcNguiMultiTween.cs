using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 複数の NGUI トゥイーンをまとめて動かす.
/// </summary>
public class AcNguiMultiTween : MonoBehaviour
{
	[SerializeField]	private List<UITweener>	m_tweenList	= new List<UITweener>();

	public void AddTween( UITweener aTween )
	{
		if( aTween != null && !m_tweenList.Contains( aTween ) ) {
			m_tweenList.Add( aTween );
		}
	}

	/// <summary>
	/// 全部を向きの始めの値に戻す. aIsEnabled が false なら止めておく.
	/// </summary>
	public void Initialize( bool aIsForward, bool aIsEnabled )
	{
		foreach( UITweener tween in m_tweenList ) {
			tween.Reset( aIsForward );
			tween.enabled = aIsEnabled;
		}
	}

	/// <summary>
	/// 全部を動かす. aIsReset なら始めの値から, aIsEnabled が false なら値だけ戻して止めておく.
	/// </summary>
	public void Play( bool aIsForward, bool aIsReset, bool aIsEnabled )
	{
		foreach( UITweener tween in m_tweenList ) {
			if( aIsReset ) {
				tween.Reset( aIsForward );
			}
			if( aIsEnabled ) {
				tween.Play( aIsForward );
			}
		}
	}

	/// <summary>
	/// 全部を動かす/止める. aIsResetToEnd なら止める時に終わりの値にする.
	/// </summary>
	public void SetIsEnabled( bool aIsEnabled, bool aIsResetToEnd = true )
	{
		foreach( UITweener tween in m_tweenList ) {
			if( !aIsEnabled && aIsResetToEnd ) {
				tween.tweenFactor = 1.0f;
			}
			tween.enabled = aIsEnabled;
		}
	}
}
