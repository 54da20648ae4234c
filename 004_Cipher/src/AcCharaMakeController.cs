/*
 * Runs the character-creation screen as a scene singleton. It holds the inspector-assigned start,
 * naming and job-and-birthday panels, the sprite manager and the character field. The menu moves
 * start → name → end and back again, and each step ends one panel and starts the next. Message and
 * yes/no dialogs are reached through their own singletons, so each one must exist when its wrapper
 * is called.
 */
using UnityEngine;
using System;

public class AcCharaMakeController : Singleton<AcCharaMakeController> 
{
	// 開始
	[SerializeField]
	AcCharaMakePanelBase	m_PanelStart;

	// 名付け
	[SerializeField]
	AcCharaMakePanelBase	m_PanelName;

	// ジョブ＆誕生日
	[SerializeField]
	AcCharaMakePanelBase	m_PanelEnd;

	// キャラクタースプライト管理
	[SerializeField]
	AcCharaMakeManager		m_Manager;

	// キャラクター表示フィールド
	[SerializeField]
	AcCharaMakeCharacterField	m_CharacterField;

	// 開始メニュー取得
	public AcCharaMakePanelBase		PanelStart{ get{ return m_PanelStart; } }
	// 名付けメニュー取得
	public AcCharaMakePanelBase		PanelName{ get{ return m_PanelName; } }
	// 付加情報メニュー取得
	public AcCharaMakePanelBase		PanelEtc{ get{ return m_PanelEnd; } }
	// キャラクタースプライト管理取得
	public AcCharaMakeManager		Manager{ get{ return m_Manager; } }
	// 名前取得
	public string		HeroName { get{ return m_CharacterField.HeroName; } }
	// メッセージウィンドウ
	public AcMessageWindow	MessageWindow{ get{ return Singleton<AcMessageWindow>.Instance; } }
	// YN
	public AcYesNoWindow	YesNoWindow{ get{ return Singleton<AcYesNoWindow>.Instance; } }

	//=========================================================================
	// 名前取得
	public string	GetHeroName()
	{
		// If the character field is not assigned, an empty string comes back, so the HeroName
		// property is never read from a null field.
		if( m_CharacterField == null ){ return string.Empty; }
		// The name comes from the character field through the controller singleton's HeroName
		// property.
		string	_name = Singleton<AcCharaMakeController>.Instance.HeroName;
		return _name;
	}

	//=========================================================================
	// キャラクター取得中
	public bool	IsMappingRunning()
	{
		// There is no null check here, so m_Manager must be assigned before this is called.
		return m_Manager.IsMappingRunning;
	}

	//=========================================================================
	// メニュー有効無効設定
	public void	SetAllMenuActive( bool aActive )
	{
		// All three panels get the same flag, whichever panel is the current step of the flow.
		m_PanelStart.SetActive(aActive);
		m_PanelName.SetActive(aActive);
		m_PanelEnd.SetActive(aActive);
	}

	//=========================================================================
	// _/_/_/_/_/_/_/_/ メニュー遷移 _/_/_/_/_/_/_/_/

	//-----------------------------------------------
	// ゲーム開始メニュー
	public void	StartMenu()
	{
		// Only the start panel is started. Callers reach the other panels through the paired
		// transitions below.
		m_PanelStart.StartMenu();
	}

	//-----------------------------------------------
	// 開始メニューから名付けメニューに
	public void 	ChangeNameMenuFromStart()
	{
		// Each transition ends the panel being left before it starts the next one, and it touches
		// only those two panels.
		m_PanelStart.EndMenu();
		m_PanelName.StartMenu();
	}

	//-----------------------------------------------
	// 名付けメニューから開始メニューに
	public void 	ChangeStartMenuMenuFromName()
	{
		m_PanelName.EndMenu();
		m_PanelStart.StartMenu();
	}

	//-----------------------------------------------
	// 名付けメニューから最終メニューに
	public void		ChangeEndMenuFromName()
	{
		m_PanelName.EndMenu();
		m_PanelEnd.StartMenu();
	}

	//-----------------------------------------------
	// 最終メニューから名付けメニューに
	public void 	ChangeNameMenuFromEnd()
	{
		m_PanelEnd.EndMenu();
		m_PanelName.StartMenu();
	}

	//-----------------------------------------------
	// メッセージウィンドウ表示
	public void		OpenMessageWindow( string aText, bool aDispArrow, GameObject aReceiver )
	{
		// The receiver is set before the message is shown, so the window already has its target
		// when SetMessage runs. SetMessage always gets null as its third argument.
		MessageWindow.EventReceiver = aReceiver;
		MessageWindow.SetMessage( aText, aDispArrow, null );
	}
	//-----------------------------------------------
	// メッセージウィンドウを閉じる
	public void		CloseMessageWindow()
	{
		MessageWindow.WindowClose();
	}
	//-----------------------------------------------
	// YNメッセージウィンドウを開く
	public void		OpenYesNoMessageWindow( string aTitle, string aText, Action<bool> aCallback)
	{
		// The player's answer is passed to aCallback as a bool. This wrapper returns straight away
		// and does not wait for it.
		YesNoWindow.OpenYesNo( aTitle, aText, aCallback );
	}

	//=========================================================================
	void	Start ()
	{
	}
	//-----------------------------------------------
	void	Update ()
	{
	}
}
