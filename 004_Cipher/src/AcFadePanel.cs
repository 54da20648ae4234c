/*
 * Fades the screen by setting the alpha of one serialized UISprite and hiding it at alpha 0.
 * FadeIn and FadeOut start coroutines that step alpha by frame time, so a full fade takes about
 * one second, and then call the optional callback.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// wrapper class. using UISprite.
/// </summary>
public class AcFadePanel : Singleton< AcFadePanel >
{
	[SerializeField]
	private UISprite	m_sprite;

	public float	Alpha
	{
		get { return GetAlpha(); }
		set { SetAlpha( value ); }
	}

	public Color	FadeColor {
		get { return GetColor(); }
		set { SetColor( value ); }
	}

	public void SetAlpha( float aAlpha )
	{
		if( m_sprite == null ) {
			return;
		}
		m_sprite.alpha = Mathf.Clamp01( aAlpha );

		// Tested on the unclamped value, so any negative alpha also hides the sprite.
		m_sprite.enabled = ( aAlpha > 0f );
	}
	
	public float GetAlpha()
	{
		if( m_sprite == null ) {
			return 0f;
		}
		return m_sprite.alpha;
	}
	
	public void SetColor( Color aColor )
	{
		if( m_sprite == null ) {
			return;
		}
		m_sprite.color = aColor;
	}
	
	public Color GetColor()
	{
		if( m_sprite == null ) {
			// Without a sprite this returns the default Color, with every component 0.
			return new Color();
		}
		return m_sprite.color;
	}

	/// <summary>
	/// alpha 1 ==> alpha 0.
	/// </summary>
	public void FadeIn( Action aCallback=null )
	{
		StartCoroutine( ExecFadeIn( aCallback ) );
	}

	/// <summary>
	/// alpha 0 ==> alpha 1.
	/// </summary>
	public void FadeOut( Action aCallback=null )
	{
		StartCoroutine( ExecFadeOut( aCallback ) );
	}

	public void SetIsEnable( bool aIsEnable )
	{
		if( m_sprite == null ) {
			return;
		}
		
		m_sprite.enabled = aIsEnable;
	}

	protected override void Awake()
	{
		base.Awake();
		
		// Starts fully transparent and hidden.
		SetAlpha( 0f );
	}

	void Start ()
	{
	}

	void Update ()
	{
	}

	IEnumerator ExecFadeIn( Action aCallback )
	{
		float alpha = GetAlpha();

		while( alpha > 0f ) {
			yield return 0;
			alpha -= Time.deltaTime;
			SetAlpha( alpha );
		}
		if( aCallback != null ) {
			aCallback();
		}
	}

	IEnumerator ExecFadeOut( Action aCallback )
	{
		float alpha = GetAlpha();
		
		while( alpha < 1f ) {
			yield return 0;
			alpha += Time.deltaTime;
			SetAlpha( alpha );
		}
		
		if( aCallback != null ) {
			aCallback();
		}
	}
}
