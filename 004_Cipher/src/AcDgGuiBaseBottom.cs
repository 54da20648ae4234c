using UnityEngine;

/// <summary>
/// 画面下の GUI (スキル, アイテムのボタン). 演出の間は画面外へ滑らせて隠す.
/// </summary>
public class AcDgGuiBaseBottom : Singleton<AcDgGuiBaseBottom>
{
	[SerializeField]	private TweenPosition	m_twSlide;

	public static void SlideIn()
	{
		if( IsValid ) {
			Slide( Instance.m_twSlide, false );
		}
	}

	public static void SlideOut()
	{
		if( IsValid ) {
			Slide( Instance.m_twSlide, true );
		}
	}

	/// <summary>
	/// 隠す (aIsOut) は from から to へ, 出すはその逆に動かす.
	/// </summary>
	public static void Slide( TweenPosition aTween, bool aIsOut )
	{
		if( aTween == null ) {
			return;
		}
		aTween.Play( aIsOut );
	}
}
