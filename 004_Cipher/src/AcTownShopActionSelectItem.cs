/*
 * Drives one clickable row of an action menu, either a plain text row or a banner row that also
 * shows a cost label, a cost-type sprite and a texture. SetInfo stores the row's id and callback.
 * Awake binds the button to OnClickButton, which hands that id to the callback and plays a click
 * sound. SetLock and SetUnlock tint every visual and show or hide the lock sprite. SetUnlock
 * restores the label color that Awake captured, so Awake must have run first. CreateBadge places a
 * badge prefab instance under the badge root.
 */
using UnityEngine;
using System;

/// <summary>
/// アクションメニュー項目.
/// </summary>
public class AcTownShopActionSelectItem : MonoBehaviour
{
	[SerializeField]
	UIButton m_button;
	[SerializeField]
	UILabel m_label;
	[SerializeField]
	UILabel m_labelCost;
	[SerializeField]
	UISprite m_sprite;
	[SerializeField]
	UITexture m_texture;
	[SerializeField]
	UISprite m_spriteLock;
	[SerializeField]
	Transform m_transBadgeRoot;

	/// <summary>
	/// Id passed back to the callback on click; both SetInfo overloads overwrite it.
	/// </summary>
	int m_id;
	Action<int> m_callback;

	/// <summary>
	/// Label color captured in Awake and put back on the labels by SetUnlock; white when neither
	/// label is assigned.
	/// </summary>
	Color m_colorLabelNormal;

//==============================================================================
// メソッド(Public)
//==============================================================================

	/// <summary>
	/// 情報の設定.
	/// </summary>
	public void SetInfo( int aId, string aText, Action<int> aCallback )
	{
		m_id = aId;

		// m_label is used without a null check here, so it must be assigned even though other
		// methods test it.
		m_label.text = aText;

		if( m_labelCost != null ) {
			m_labelCost.enabled = false;
		}

		if( m_sprite != null ) {
			m_sprite.enabled = false;
		}
		
		if( m_texture != null ) {
			m_texture.enabled = false;
		}
		
		m_callback = aCallback;
	}
	
	/// <summary>
	/// 情報の設定.
	/// </summary>
	public void SetInfo( int aId, string aName, string aCost, string aCostTypeSpriteName, Texture aTexture, Action<int> aCallback )
	{
		m_id = aId;

		m_label.text = aName;

		if( m_labelCost != null ) {
			m_labelCost.enabled = true;
			m_labelCost.text = aCost;
		}
		
		// A null or empty sprite name hides the cost-type sprite; any other name shows it with
		// that sprite.
		if( string.IsNullOrEmpty(aCostTypeSpriteName) ) {
			m_sprite.enabled = false;
		} else {
			m_sprite.enabled = true;
			m_sprite.spriteName = aCostTypeSpriteName;
		}
		
		if( m_texture != null ) {
			m_texture.enabled = true;
			m_texture.mainTexture = aTexture;
		}
		
		m_callback = aCallback;
	}

	/// <summary>
	/// ロック状態にする.
	/// </summary>
	public void SetLock()
	{
		// The button component is switched off, and every present visual takes the button's
		// disabled color so the row reads as locked.
		m_button.enabled = false;
		
		if( m_label != null ) {
			m_label.color = m_button.disabledColor;
		}
		
		if( m_labelCost != null ) {
			m_labelCost.color = m_button.disabledColor;
		}
		
		if( m_sprite != null ) {
			m_sprite.color = m_button.disabledColor;
		}
		
		if( m_texture != null ) {
			m_texture.color = m_button.disabledColor;
		}

		// m_spriteLock has no null check, so both lock methods require it.
		m_spriteLock.gameObject.SetActive( true );
	}

	/// <summary>
	/// ロック解除.
	/// </summary>
	public void SetUnlock()
	{
		m_button.enabled = true;
		
		if( m_label != null ) {
			// Labels go back to the captured color, while the sprite and texture go back to the
			// button's default color.
			m_label.color = m_colorLabelNormal;
		}
		
		if( m_labelCost != null ) {
			m_labelCost.color = m_colorLabelNormal;
		}
		
		if( m_sprite != null ) {
			m_sprite.color = m_button.defaultColor;
		}
		
		if( m_texture != null ) {
			m_texture.color = m_button.defaultColor;
		}

		m_spriteLock.gameObject.SetActive( false );
	}

	/// <summary>
	/// ＮＥＷバッジの作成.
	/// </summary>
	public GameObject CreateBadge( GameObject aPrefab )
	{
		// The "as" cast yields null for a non-GameObject result, and the method then returns null.
		GameObject o = GameObject.Instantiate( aPrefab ) as GameObject;

		if( o == null ) {
			return null;
		}

		Transform t = o.transform;
		// The badge is reparented, then its local transform is reset so it sits at the badge
		// root's origin with unit scale.
		t.parent = m_transBadgeRoot;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;

		return o;
	}

//==============================================================================
// メソッド(Unityイベント関数)
//==============================================================================

	/// <summary>
	/// 初期化.
	/// </summary>
	void Awake()
	{
		// ボタンイベントの設定
		EventDelegate e = new EventDelegate();
		// The delegate finds the handler by method name, so renaming OnClickButton silently breaks
		// the click binding.
		e.target     = this;
		e.methodName = "OnClickButton";
		m_button.onClick.Add( e );

		// The normal color comes from the name label if present, otherwise the cost label,
		// otherwise white.
		if( m_label != null ) {
			m_colorLabelNormal = m_label.color;
		} else if( m_labelCost != null ) {
			m_colorLabelNormal = m_labelCost.color;
		} else {
			m_colorLabelNormal = Color.white;
		}
	}

//==============================================================================
// メソッド(privateイベント関数)
//==============================================================================

	/// <summary>
	/// ボタンを押したら.
	/// </summary>
	void OnClickButton()
	{
		// The callback is null until SetInfo runs; the click sound plays either way.
		if( m_callback != null ) {
			m_callback( m_id );
		}

		AcUISoundController.PlayClick();
	}
}
