/*
 * Plays the stamina effects for the slot that AcHomeStatusMenu has placed this object over. Vanish
 * shows an LWF player and hides it again once the player's end callback clears m_isPlaying. Appear
 * pops this object's own sprite in from zero scale with an overshoot, then hides it and gives the
 * target slot its new sprite name.
 */
using UnityEngine;
using System.Collections;

[RequireComponent( typeof( UISprite ) )]
public class AcHomeStatusMenuStaminaAnimation : MonoBehaviour
{
	[SerializeField]
	AcLwfPlayer m_lwf;

	UISprite m_sprite;

	private bool m_isPlaying = false;

	
	public void Appear( UISprite aTargetSprite, string aSpriteName )
	{
		StartCoroutine( StateAppear( aTargetSprite, aSpriteName ) );
	}

	public void Vanish()
	{
		StartCoroutine( StateVanish() );
	}

	void Awake()
	{
		m_sprite = GetComponent<UISprite>();
	}

	void Start()
	{
		// The sprite stays invisible until Appear shows it.
		m_sprite.alpha = 0.0f;
	}

	void OnDestroy()
	{}

	IEnumerator StateVanish()
	{
		m_isPlaying = true;

		m_lwf.gameObject.SetActive( true );
		m_lwf.Play( false, OnEndLwfPlay );

		// Waits for OnEndLwfPlay, which was passed to Play as its end callback.
		while( m_isPlaying )
		{ yield return null; }

		m_lwf.gameObject.SetActive( false );
	}

	void OnEndLwfPlay()
	{
		m_isPlaying = false;
	}

	IEnumerator StateAppear( UISprite aTargetSprite, string aSpriteName )
	{
		const float target_scale	= 1.0f;

		float scale			= 0.0f;
		float scale_speed	= 0.1f;
		float scale_accel	= 100.0f;
		
		transform.localScale = Vector3.zero;
		m_sprite.alpha = 1.0f;

		// Speed grows by 100 per second until scale passes 0.6, then it shrinks. The third loop
		// runs only if scale overshot 1; the by-then negative speed pulls it back before the final
		// snap to 1.
		while( scale < target_scale * 0.6f )
		{
			float dt = Time.deltaTime;

			scale_speed += dt * scale_accel;
			scale += dt * scale_speed;

			transform.localScale = new Vector3( scale, scale, 1.0f );

			yield return null;
		}

		while( scale < target_scale )
		{
			float dt = Time.deltaTime;

			scale_speed -= dt * scale_accel;
			if( scale_speed < 0.0f )
			{ break; }
			
			scale += dt * scale_speed;

			transform.localScale = new Vector3( scale, scale, 1.0f );

			yield return null;
		}

		while( scale > target_scale )
		{
			float dt = Time.deltaTime;

			scale_speed -= dt * scale_accel;

			scale += dt * scale_speed;

			transform.localScale = new Vector3( scale, scale, 1.0f );

			yield return null;
		}

		transform.localScale = new Vector3( target_scale, target_scale, 1.0f );
		m_sprite.alpha = 0.0f;
		aTargetSprite.spriteName = aSpriteName;
	}
}
