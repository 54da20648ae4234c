/*
 * Slides the top GUI in and out through AcDgGuiBaseBottom.Slide, which plays the shared position
 * tween forward to hide and in reverse to show.
 */
using UnityEngine;

/// <summary>
/// 画面上の GUI (階, 所持金など). 演出の間は画面外へ滑らせて隠す.
/// </summary>
public class AcDgGuiBaseTop : Singleton<AcDgGuiBaseTop>
{
	[SerializeField]	private TweenPosition	m_twSlide;

	public static void SlideIn()
	{
		if( IsValid ) {
			// false plays the tween backward, from its to point to its from point, bringing the
			// panel on screen.
			AcDgGuiBaseBottom.Slide( Instance.m_twSlide, false );
		}
	}

	public static void SlideOut()
	{
		if( IsValid ) {
			AcDgGuiBaseBottom.Slide( Instance.m_twSlide, true );
		}
	}
}
