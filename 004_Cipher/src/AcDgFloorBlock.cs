/*
 * Board block whose colour number drives matching, while its material colour shows a display mode.
 * Mode changes ease the material colour in a coroutine; loading, temporary recolouring and
 * UpdateColorForce set it at once. Nothing is coloured until the model resource arrives, and the
 * load callback then applies the current mode.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 盤面のブロック. 色 (ColorType) ごとに繋げて壊す. 色の見え方 (通常, 明るい, 灰色, 連鎖の強調...) は
/// AcDgBlockColorDefine の設定へ iTween で移る.
/// </summary>
public class AcDgFloorBlock : AcDgFloorObject
{
	private const string COLOR_PROP_NAME = "_Color";

	private int									m_colorTypeDefault;
	private EDgBlockColorMode					m_blockColorMode	= EDgBlockColorMode.DEFAULT;
	private AcDgFloorObjectResourceBase			m_resource;
	private int									m_tweenNo;

	public override int ColorType
	{
		get { return base.ColorType; }
		set {
			base.ColorType = value;
			// Setting ColorType also records the default. SetColorTypeTemporary writes only the
			// base value, so the default survives skill recolouring.
			m_colorTypeDefault = value;
		}
	}

	/// <summary>
	/// 生成時の色 (モデルの名前に使う).
	/// </summary>
	public int GetBlockColorDefault()
	{
		return m_colorTypeDefault;
	}

	/// <summary>
	/// スキルで一時的に色を変える. モデルは元の色のまま, 色番号と表示色だけが変わる.
	/// </summary>
	public void SetColorTypeTemporary( int aColorType )
	{
		base.ColorType = aColorType;
		UpdateColorForce();
	}

	public void LoadResourceAsync( string aPrefabName )
	{
		AcDgFloorBlockFactory.LoadResourceAsync( aPrefabName, this, _callbackResourceLoad );
	}

	/// <summary>
	/// 色の見え方を変える. aIsForce なら同じ見え方でもやり直す.
	/// </summary>
	public void SetBlockColorMode( EDgBlockColorMode aMode, bool aIsForce = false )
	{
		if( m_blockColorMode == aMode && !aIsForce ) {
			return;
		}
		m_blockColorMode = aMode;
		_applyColor( true );
	}

	/// <summary>
	/// 今の見え方の色をすぐに当てる.
	/// </summary>
	public void UpdateColorForce()
	{
		_applyColor( false );
	}

	private void _callbackResourceLoad( AcDgFloorObjectResourceBase aResource )
	{
		m_resource = aResource;
		UpdateColorForce();
	}

	private void _applyColor( bool aIsTween )
	{
		if( m_resource == null || m_resource.MaterialLink == null || !Singleton<AcDgBlockColorDefine>.IsValid ) {
			return;
		}
		Color color = Singleton<AcDgBlockColorDefine>.Instance.GetBlockColor( ColorType );
		AcDgFloorBlockColorTweenInfo info = Singleton<AcDgBlockColorDefine>.Instance.GetBlockTweenInfo( m_blockColorMode );
		float time = 0.0f;
		if( info != null ) {
			// The mode scales RGB and replaces alpha: ColorRaio 0.5 and Alpha 1 turn (0.8, 0.4,
			// 0.2) into (0.4, 0.2, 0.1, 1).
			color = new Color( color.r * info.ColorRaio, color.g * info.ColorRaio, color.b * info.ColorRaio, info.Alpha );
			time = aIsTween ? info.TweenTime : 0.0f;
		}
		Material material = m_resource.MaterialLink;
		if( time <= 0.0f ) {
			material.SetColor( COLOR_PROP_NAME, color );
			return;
		}
		// Each tween takes a new number from m_tweenNo; an older coroutine sees the newer number
		// and quits, so the latest mode change wins. The tween starts from the material's current
		// colour, so an interrupted tween carries on smoothly.
		StartCoroutine( _tweenColor( ++m_tweenNo, material, material.GetColor( COLOR_PROP_NAME ), color, time ) );
	}

	/// <summary>
	/// 後から始まった色変化があれば, こちらは止まる.
	/// </summary>
	private IEnumerator _tweenColor( int aTweenNo, Material aMaterial, Color aFrom, Color aTo, float aTime )
	{
		for( float t = 0.0f; t < aTime; t += Time.deltaTime ) {
			if( aTweenNo != m_tweenNo ) {
				yield break;
			}
			aMaterial.SetColor( COLOR_PROP_NAME, Color.Lerp( aFrom, aTo, t / aTime ) );
			yield return null;
		}
		// The final set lands exactly on the target colour after the time-based steps.
		aMaterial.SetColor( COLOR_PROP_NAME, aTo );
	}
}
