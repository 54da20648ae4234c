/*
 * Applies two shared settings across the dungeon GUI: a tint colour on every registered widget and
 * an opaque or translucent mode for the panels. UpdateUiPanel picks the mode from the hero's
 * height on the main camera's viewport, and ChangeUiPanelMode forwards it to the hero status and
 * message windows. RefreshAllWidget and ClearOnFloor reapply both stored settings.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ダンジョンの GUI 全体の設定. ヒーローが画面下の GUI に隠れる位置にいる間はパネルを半透明にし,
/// ヒーローの体力に合わせて登録されたウィンドウの枠の色 (ダメージ色) を変える.
/// </summary>
public class AcDgGuiCommon : Singleton<AcDgGuiCommon>
{
	[SerializeField]	private UIRoot	m_uiRoot;
	/// <summary>
	/// Viewport y runs from 0 at the bottom of the screen to 1 at the top.
	/// </summary>
	[SerializeField]	private float	m_translucentViewportY	= 0.3f;	// ヒーローがこれより画面の下にいると半透明.

	/// <summary>
	/// Widgets tinted by the damage colour; the same widget may be added more than once.
	/// </summary>
	private List<UIWidget>		m_widgetList	= new List<UIWidget>();
	private Color				m_damageColor	= Color.white;
	private EDgAlphaTweenerMode	m_panelMode		= EDgAlphaTweenerMode.Opaque;

	public UIRoot DgGuiUiRoot { get { return m_uiRoot; } }

	public static void RegistWidgetList( UIWidget[] aWidgetList )
	{
		if( !IsValid || aWidgetList == null ) {
			return;
		}
		// New widgets take the current colour at once, so ones registered mid-floor match the
		// rest.
		Instance.m_widgetList.AddRange( aWidgetList );
		Instance._applyDamageColor();
	}

	public static void SetDamageColor( Color aColor )
	{
		if( !IsValid ) {
			return;
		}
		Instance.m_damageColor = aColor;
		Instance._applyDamageColor();
	}

	/// <summary>
	/// 登録されたウィジェットに今の設定をかけ直す (消えたウィジェットは外す).
	/// </summary>
	public static void RefreshAllWidget()
	{
		if( !IsValid ) {
			return;
		}
		// Destroyed widgets compare equal to null in Unity and are dropped here.
		Instance.m_widgetList.RemoveAll( elm => elm == null );
		Instance._applyDamageColor();
		// Reapplies the stored mode so windows opened since the last change match it.
		ChangeUiPanelMode( Instance.m_panelMode );
	}

	/// <summary>
	/// 階の始め: 不透明に戻し, ダメージ色を外す.
	/// </summary>
	public static void ClearOnFloor()
	{
		if( !IsValid ) {
			return;
		}
		Instance.m_damageColor = Color.white;
		Instance._applyDamageColor();
		Instance.m_panelMode = EDgAlphaTweenerMode.Opaque;
		ChangeUiPanelMode( EDgAlphaTweenerMode.Opaque );
	}

	public static void ChangeUiPanelMode( EDgAlphaTweenerMode aMode )
	{
		if( IsValid ) {
			// The mode is forwarded even without this object, so the windows still change.
			Instance.m_panelMode = aMode;
		}
		AcDgGuiHeroStatus.ChangeUiPanelMode( aMode );
		AcDgGuiWindowMessage.ChangeUiPanelMode( aMode );
	}

	/// <summary>
	/// ヒーローの画面上の位置でパネルの透明度を決める. 変わった時だけ切り替える.
	/// </summary>
	public static void UpdateUiPanel()
	{
		if( !IsValid ) {
			return;
		}
		AcDgFloorHero hero = AcDgHero.FloorHero;
		Camera camera = Singleton<AcDgCamera>.IsValid ? Singleton<AcDgCamera>.Instance.MainCamera : null;
		if( hero == null || camera == null ) {
			return;
		}
		float viewportY = camera.WorldToViewportPoint( hero.transform.position ).y;
		// Hero at viewport y 0.2 with threshold 0.3 gives Translucent; at 0.5 it gives Opaque.
		EDgAlphaTweenerMode mode = ( viewportY < Instance.m_translucentViewportY ) ? EDgAlphaTweenerMode.Translucent : EDgAlphaTweenerMode.Opaque;
		// Switches only on change, so the windows are not re-tweened every frame.
		if( mode != Instance.m_panelMode ) {
			ChangeUiPanelMode( mode );
		}
	}

	private void _applyDamageColor()
	{
		foreach( UIWidget widget in m_widgetList ) {
			if( widget != null ) {
				widget.color = m_damageColor;
			}
		}
	}
}
