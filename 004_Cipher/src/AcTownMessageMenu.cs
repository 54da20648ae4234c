/*
 * Keeps a typed list of message items in step with the item objects held by the base list menu,
 * and shows an empty-state object while that list has no items. Adding, removing and clearing each
 * update both lists, then set the empty-state object's visibility from the result.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// メッセージメニュー用コンポーネント
/// </summary>
public class AcTownMessageMenu : AcListMenu
{
	#region MemberVariable

	/// <summary>
	/// メッセージを全て受け取るボタン
	/// </summary>
	[SerializeField]
	private UIButton		m_buttonReceiveAll	= null;

	/// <summary>
	/// Shown only while m_listItem is empty; AddItem hides it, ClearAllItem shows it and RemoveItem
	/// sets it from the remaining count.
	/// </summary>
	[SerializeField]
	private GameObject		m_EmptyRoot			= null;

	[SerializeField]
	private UILabel			m_labelTitle		= null;

	/// <summary>
	/// メッセージ項目のリスト
	/// </summary>
	private List<AcTownMessageMenuItem>	m_listItem	= new List<AcTownMessageMenuItem>();

	#endregion

	#region Properties

	/// <summary>
	/// メッセージを全て受け取るボタンを返す
	/// </summary>
	public UIButton ReceiveAllButton
	{
		get{ return m_buttonReceiveAll; }
	}

	/// <summary>
	/// メッセージ項目のリストを返す
	/// </summary>
	public List<AcTownMessageMenuItem> Items
	{
		get{ return m_listItem; }
	}

	public UILabel LabelTitle
	{
		get { return m_labelTitle; }
	}
	#endregion

	#region PublicMethod

	/// <summary>
	/// 項目を追加する
	/// </summary>
	/// <param name="aItem">項目</param>
	public void AddItem( AcTownMessageMenuItem aItem )
	{
		m_listItem.Add( aItem );
		AddItemObject( aItem.gameObject );

		m_EmptyRoot.SetActive( false );
	}

	/// <summary>
	/// リストから項目を削除する
	/// </summary>
	/// <param name="aItem">対象項目</param>
	/// <param name="aIsDestroy">Destroyするかどうかのフラグ</param>
	public void RemoveItem( AcTownMessageMenuItem aItem, bool aIsDestroy = true )
	{
		m_listItem.Remove( aItem );
		RemoveItemObject( aItem.gameObject, aIsDestroy );

		// The visibility comes from the real count, so removing an item that was never in the list
		// changes nothing.
		m_EmptyRoot.SetActive( m_listItem.Count == 0 );
	}

	/// <summary>
	/// 全項目をリストから削除する
	/// </summary>
	/// <param name="aIsDestroy">Destroyするかどうかのフラグ</param>
	public void ClearAllItem( bool aIsDestroy = true )
	{
		m_listItem.Clear();
		ClearAllItemObject( aIsDestroy );

		m_EmptyRoot.SetActive( true );
	}
	#endregion
}
