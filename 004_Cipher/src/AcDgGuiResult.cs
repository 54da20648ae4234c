/*
 * Shows the end-of-dungeon screen and sends the player back to the map when it closes. Open fills
 * the labels from the exit reason, AcDgFloorNoManager and AcDgRecorder. Closing, like the fallback
 * taken when the screen is absent, goes through ClearDungeonAfterTransitionMap, which hides the
 * screen, deletes saved progress and changes scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// ダンジョンの結果画面: 出た理由と状況, 階数, 得た金と経験値, 持ち帰ったアイテムを出し, 閉じるとマップへ戻る.
/// </summary>
public class AcDgGuiResult : Singleton<AcDgGuiResult>
{
	[SerializeField]	private GameObject	m_goRoot;
	[SerializeField]	private UILabel		m_lbExitReason;
	[SerializeField]	private UILabel		m_lbFloor;
	[SerializeField]	private UILabel		m_lbGold;
	[SerializeField]	private UILabel		m_lbItem;
	[SerializeField]	private UIButton	m_btnClose;

	private bool	m_isOpen;

	public static bool IsOpen()
	{
		return IsValid && Instance.m_isOpen;
	}

	/// <summary>
	/// 結果画面を開く. aBringingItemList は持ち帰ったアイテム.
	/// </summary>
	public static void Open( Protocol.ResultDungeon aExitReason, List<AcItemOwn> aBringingItemList )
	{
		if( !IsValid ) {
			// Without the screen, cleanup and the scene change still happen, so the player is not
			// left in the dungeon.
			ClearDungeonAfterTransitionMap( false );
			return;
		}
		Instance._open( aExitReason, aBringingItemList );
	}

	/// <summary>
	/// ダンジョンの後片付けをしてマップへ移る. aIsTutorial はチュートリアルの直後 (結果画面を出さない).
	/// </summary>
	public static void ClearDungeonAfterTransitionMap( bool aIsTutorial )
	{
		if( IsValid ) {
			Instance.m_isOpen = false;
			if( Instance.m_goRoot != null ) {
				Instance.m_goRoot.SetActive( false );
			}
		}
		// Saved progress is removed before the scene change so the ended run is not resumed.
		AcDgSaveData.DeleteProgress();
		Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition( "Map" );
	}

	/// <summary>
	/// 閉じるボタン.
	/// </summary>
	public void OnClickClose()
	{
		ClearDungeonAfterTransitionMap( false );
	}

	private void _open( Protocol.ResultDungeon aExitReason, List<AcItemOwn> aBringingItemList )
	{
		m_isOpen = true;
		if( m_goRoot != null ) {
			m_goRoot.SetActive( true );
		}
		// The killed monster id is passed along with the reason; the text helper decides how to
		// use it.
		_setText( m_lbExitReason, AcGameUtility.GetExitReasonText( aExitReason, (int)AcDgRecorder.GetKilledMonsterId() ) );
		_setText( m_lbFloor, AcDgFloorNoManager.GetCurrentFloorNo().ToString() );
		_setText( m_lbGold, AcDgRecorder.GetGainGoldTotal().ToString() );
		// Items without a record link are skipped; the rest are listed one name per line, or empty
		// for a null list.
		_setText( m_lbItem, aBringingItemList == null ? string.Empty : string.Join( "\n", aBringingItemList.Where( elm => elm.ItemRecordLink != null ).Select( elm => elm.ItemRecordLink.ItemName ).ToArray() ) );
	}

	protected override void Awake()
	{
		base.Awake();
		if( m_btnClose != null ) {
			// The close button is wired at startup, and the screen starts hidden until Open is
			// called.
			m_btnClose.onClick.Add( new EventDelegate( OnClickClose ) );
		}
		if( m_goRoot != null ) {
			m_goRoot.SetActive( false );
		}
	}

	private static void _setText( UILabel aLabel, string aText )
	{
		if( aLabel != null ) {
			aLabel.text = aText;
		}
	}
}
