/*
 * Sizes a widget to the screen in the UIRoot's own units by scaling the screen pixels with the
 * root's adjustment.
 */
using UnityEngine;

/// <summary>
/// スプライトを画面いっぱいの大きさにする (UIRoot の縮尺で画面の画素数を換算する).
/// </summary>
public class AcNguiSpriteResizer : MonoBehaviour
{
	[SerializeField]	private UIWidget	m_widget;

	/// <summary>
	/// aIsCover なら画面を覆う大きさ (縦横の大きい方に合わせる), そうでなければ画面そのままの大きさにする.
	/// </summary>
	public void Resize( UIRoot aUiRoot, bool aIsCover )
	{
		UIWidget widget = m_widget != null ? m_widget : GetComponent<UIWidget>();
		if( widget == null || aUiRoot == null ) {
			return;
		}
		float adjustment = UIRoot.GetPixelSizeAdjustment( aUiRoot.gameObject );
		float width = Screen.width * adjustment;
		float height = Screen.height * adjustment;
		if( aIsCover ) {
			// In cover mode both sides take the longer side, so 1920×1080 becomes 1920×1920.
			float size = Mathf.Max( width, height );
			width = size;
			height = size;
		}
		widget.width = Mathf.CeilToInt( width );
		widget.height = Mathf.CeilToInt( height );
	}
}
