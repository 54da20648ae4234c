/*
 * Sets an NGUI sprite's image by name, and does nothing when no sprite is assigned.
 */
using UnityEngine;

/// <summary>
/// アトラスから名前で絵を選ぶスプライト (敵の体力の数字など).
/// </summary>
public class AcAtlasSprite : MonoBehaviour
{
	[SerializeField]	private UISprite	m_sprite;

	public void SetSpriteName( string aSpriteName )
	{
		if( m_sprite != null ) {
			m_sprite.spriteName = aSpriteName;
		}
	}
}
