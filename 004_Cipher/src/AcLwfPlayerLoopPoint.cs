using System;
using UnityEngine;

/// <summary>
/// 途中にループ区間を持つ LWF. ループ有りで再生するとループ区間を回り続け, SetHasLoop( false ) で
/// 最後まで再生して終わり (aOnExit) を知らせる.
/// </summary>
public class AcLwfPlayerLoopPoint : AcLwfPlayer
{
	private bool	m_hasLoop;
	private Action	m_onExit;

	/// <summary>
	/// aHasLoop: ループ区間で止まるか. aIsSkipIntro: 頭を飛ばしてループ区間から始めるか.
	/// </summary>
	public void Play( bool aHasLoop, bool aIsSkipIntro, Action aOnExit )
	{
		m_hasLoop	= aHasLoop;
		m_onExit	= aOnExit;
		if( aIsSkipIntro ) {
			Init();
		}
		Play( aHasLoop, aHasLoop ? null : aOnExit );
	}

	/// <summary>
	/// ループの有無を変える. ループを外すと (aIsPlayToEnd なら今から) 最後まで再生して終わる.
	/// </summary>
	public void SetHasLoop( bool aHasLoop, bool aIsPlayToEnd )
	{
		if( m_hasLoop == aHasLoop ) {
			return;
		}
		m_hasLoop = aHasLoop;
		if( !aHasLoop && aIsPlayToEnd ) {
			Play( false, m_onExit );
		}
	}
}
