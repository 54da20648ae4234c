/*
 * On each tween update, sets every child UIWidget, inactive ones included, to the lerped alpha.
 * Children are searched again on each call.
 */
using UnityEngine;

/// <summary>
/// 子のウィジェット全部の透明度を一緒に動かす TweenAlpha.
/// </summary>
public class TweenAlphaList : TweenAlpha
{
	protected override void OnUpdate( float aFactor )
	{
		base.OnUpdate( aFactor );
		float value = Mathf.Lerp( from, to, aFactor );
		foreach( UIWidget widget in GetComponentsInChildren<UIWidget>( true ) ) {
			widget.alpha = value;
		}
	}
}
