/*
 * Info window for a tapped floor grid. WindowOpen and WindowOpenMidBoss fill the name,
 * description, parameter text and a single icon from the grid's floor object, point a position
 * tween from the grid's GUI position to a fixed spot, hide the attack button and open the base
 * window; if the info cannot be filled they stop before opening. For enemies and some gimmicks,
 * cells in range are collected into m_gridList, their blocks recolored and markers emitted;
 * WindowClose reverses both. OnFinishedTween disables the finished tween set and, after a close,
 * broadcasts WINDOW_CLOSE.
 */
using UnityEngine;

using System.Collections.Generic;

/// <summary>
/// オブジェクト情報
/// </summary>
public class AcDgGuiFloorObjectInfomation : AcWindowBaseMultiTween<AcDgGuiFloorObjectInfomation>
{
	// クラスメンバ-------------------------------------------
	/// <summary>アイコンの状態</summary>
	private enum EIconType
	{
		/// <summary>
		/// Values double as indices into m_spIconList; INVISIBLE is 3, so it hides every icon
		/// unless the array has a fourth entry.
		/// </summary>
		ITEM,
		MONSTER,
		GIMMICK,
		INVISIBLE,
	}

	// メンバ変数---------------------------------------------
	[SerializeField]
	private UILabel m_lbName;						// オブジェクト名ラベル
	[SerializeField]
	private UILabel m_lbDescription;				// 説明ラベル
	[SerializeField]
	private UILabel m_lbParam;						// パラメータラベル
	[SerializeField]
	private UISprite[] m_spIconList;				// アイコン一覧
	[SerializeField]
	private TweenPosition m_twPosition;				// 座標
	[SerializeField]
	private GameObject[] m_goEnemyAttackNearList;	// 近攻撃範囲表示一覧
	[SerializeField]
	private GameObject[] m_goEnemyAttackFarList;	// 遠攻撃範囲表示一覧
	[SerializeField]
	private UICamera m_uiCamera;					// UIカメラ

	/// <summary>重い処理を意識して使いまわし</summary>
	private List<AcDgGrid> m_gridList;

	/// <summary>
	/// If the tween's From y is above this, the window slides down to -m_fixPosY; otherwise up to
	/// +m_fixPosY.
	/// </summary>
	[SerializeField]
	private float m_thresholdScreeningTop = 200.0f;		// トゥイーンする位置を変更するスクリーンのしきい値
	[SerializeField]
	private float m_fixPosY = 300.0f;					// 固定座標

	/// <summary>
	/// Mid-boss windows always tween to this local position, ignoring the threshold rule.
	/// </summary>
	[SerializeField]
	private Vector3 m_toPositionMidBoss = new Vector3( 0.0f, -200.0f, 0.0f );	// 中ボス用はTo固定

	/// <summary>
	/// ウィンドウを開く
	/// </summary>
	/// <param name="aGrid">グリッド</param>
	public void WindowOpen( AcDgGrid aGrid )
	{
		// 防具選択画面でクリックした際にここのボタンが動作するためガード
		if (UICamera.hoveredObject != null)     //selectedを使うと何もオブジェクトがない場所を操作しているときでも値がnullになるため
		{
			// Any hovered UI object stops the open, so a tap landing on another widget does not
			// also open this window.
			return;
		}

		if( aGrid == null )
		{
			return;
		}

		// 情報を設定
		if( _setInfomation( aGrid ) == false )
		{
			// Nothing opens when the object could not be read; the attack frames have already been
			// hidden by then.
			return;
		}

		// トゥイーン位置設定
		m_multiTweenClose.SetIsEnabled( false, false );
		// The close tweens are disabled before the position tween is set and played forward from
		// the grid's on-screen position.
		_setTweenPositionFrom( aGrid );
		_playTweenPosition( true );
		// The open counter is raised only after the info was set, so aborted opens are not
		// counted.
		AcDgRecorder.IncFloorObjectInfoWindowOpenCount();

		// フロアオブジェクトを押したときは攻撃範囲ボタンは非表示に
		// 中ボスは表示しない処理へ変更
		AcDgGuiAttack.SetIsVisible( false );

		// オープン
		base.WindowOpen();
	}

    /// <summary>
    /// ウィンドウを閉じる
    /// </summary>
    public override void WindowClose()
	{
		// Opening in reverse: the open tweens are disabled and the position tween plays backward
		// toward the grid.
		m_multiTweenOpen.SetIsEnabled( false, false );
		_playTweenPosition( false );

		// 念のため
		if (!LcUtility.IsNullOrEmptyList<AcDgGrid>(m_gridList))
		{
			// Colors are restored before Clear because the restore walks m_gridList; markers are
			// destroyed in the same step.
			_setEnemyAttackRangeBlockColorMode( false );
			m_gridList.Clear();
			AcDgGridMarkerManager.DestroyMarker();
		}

		// フロアオブジェクトの攻撃ボタンを元に戻す
		AcDgGuiAttack.SetIsVisible( true );

		base.WindowClose();
	}

	/// <summary>
	/// 中ボスのウィンドウを開く
	/// </summary>
	/// <param name="aGrid">グリッド</param>
	public void WindowOpenMidBoss( AcDgGrid aGrid )
	{
		// Unlike WindowOpen there is no hovered-object guard, and true is passed on so the HP uses
		// the mid-boss life ratio even if the enemy does not report IsMidBoss.
		if( aGrid == null )
		{
			return;
		}

		// 情報を設定
		if( _setInfomation( aGrid,true ) == false )
		{
			return;
		}

		// トゥイーン位置設定
		m_multiTweenClose.SetIsEnabled( false, false );
		// The target is the fixed m_toPositionMidBoss rather than the threshold rule.
		_setTweenPositionFromMidBoss( aGrid );
		_playTweenPosition( true );
		AcDgRecorder.IncFloorObjectInfoWindowOpenCount();

		// フロアオブジェクトを押したときは攻撃範囲ボタンは非表示に
		// 中ボスは表示しない処理へ変更
		AcDgGuiAttack.SetIsVisible( false );
		
		// オープン
		base.WindowOpen();
	}

    // MonoBehaviourMethod
    protected override void Awake()
	{
		base.Awake();

		// 攻撃範囲枠
		_setVisibleEnemyAttackAll( false );

        // キャッシュ生成
		m_gridList = new List<AcDgGrid>();

		// 状態
		m_twPosition.enabled = false;
		// The parameter line starts disabled; only enemy info and plain items enable it later.
		m_lbParam.enabled = false;

        // ラベル
        m_lbName.text = string.Empty;
        m_lbDescription.text = string.Empty;

        // アイコン
        _setIcon(EIconType.INVISIBLE, string.Empty);
	}

	// トゥイーン位置設定
	private void _setTweenPositionFrom( AcDgGrid aGrid )
	{
		// 位置設定
		Vector3 pos = AcDgUtility.ConvertPositionMainToGui( aGrid.transform.position );
		// Z is zeroed, the world position set, then the local position read back, so From is in
		// the tween's local space.
		pos.z = 0;
		m_twPosition.transform.position = pos;

		// FROM設定
		m_twPosition.from = m_twPosition.transform.localPosition;

		// 設定は個別の必要がでてきたので個別設定に戻します
		if( m_thresholdScreeningTop < m_twPosition.from.y ){
			// Example with the defaults: a From y of 250 is above 200, so the window tweens to (0,
			// -300, 0); a From y of 150 tweens to (0, 300, 0).
			Vector3 fixPos = Vector3.zero;
			fixPos.y = -m_fixPosY;
			m_twPosition.to = fixPos;
		}else{
			Vector3 fixPos = Vector3.zero;
			fixPos.y = m_fixPosY;
			m_twPosition.to = fixPos;
		}
	}

	// 中ボス用トゥイーン位置設定
	private void _setTweenPositionFromMidBoss( AcDgGrid aGrid )
	{
		// 位置設定
         Vector3 pos = AcDgUtility.ConvertPositionMainToGui( aGrid.transform.position );
		pos.z = 0;
		m_twPosition.transform.position = pos;

		// FROM設定
		m_twPosition.from = m_twPosition.transform.localPosition;

		// 中ボスはTO固定へ変更 ==
		Vector3 fixPos = m_toPositionMidBoss;
		m_twPosition.to = fixPos;

	}

	// トゥイーン再生
	private void _playTweenPosition( bool aIsForward )
	{
		// Shared by open (true) and close (false), so both slide along the same from/to pair in
		// opposite directions.
		m_twPosition.enabled = false;
		m_twPosition.Reset( aIsForward );
		m_twPosition.Play( aIsForward );
	}

    // 情報を設定
    private bool _setInfomation(AcDgGrid aGrid, bool aIsMidBoss = false)
	{
		// All attack frames are hidden first, so each object shows only its own.
		_setVisibleEnemyAttackAll( false );

		// 順番が大切
		if( aGrid.HasType( EFloorObjectType.ENEMY ) )
		{
			// Branch order decides what a mixed grid shows: enemy first, then mimicry, item,
			// coffin and finally gimmicks.
			AcDgFloorEnemy flrEnemy = aGrid.GetFloorObjectByType( EFloorObjectType.ENEMY ) as AcDgFloorEnemy;
			if( flrEnemy == null )
			{
				return false;
			}

            // テキスト
            m_lbName.text = flrEnemy.FloorObjectName;
			m_lbDescription.text = flrEnemy.RecordLink.Info;
            m_lbParam.enabled = true;

            // アイコン
            _setIcon(EIconType.MONSTER, "ui_" + flrEnemy.RecordLink.PrefabName);

			// パラメータ
			int setHp = 0;

			if(aIsMidBoss == true || flrEnemy.IsMidBoss())
			{
				// HP is scaled and truncated: record HP 120 with life ratio 1.5 shows 180, with
				// ratio 0.33 shows 39.
				setHp = (int)( (float)flrEnemy.RecordLink.Hp * flrEnemy.MidBossRecordLink.LifeRatio );
			}
			else
			{
				setHp = (int)flrEnemy.RecordLink.Hp;
			}

			m_lbParam.text = AcGameUtility.ConvertText( "TX_MS_SPEC", "value", flrEnemy.RecordLink.AttackPow, "hp", setHp );
			// The localized text holds literal backslash-n pairs, turned into real line breaks
			// here.
			m_lbParam.text = m_lbParam.text.Replace("\\n", "\n");	// 改行

			// 攻撃範囲
			_setVisibleEnemyAttack( flrEnemy.RecordLink.AttackType );
			// Frames are switched on first, then the matching cells are gathered and colored.
			_selectVisibleEnemyAttack( flrEnemy.RecordLink.AttackType, flrEnemy );
		}
		else if( aGrid.HasType( EFloorObjectType.ENEMY_MIMICRY ) )
		{
			// モンスターの擬態宝箱はオリジナルのデータを入れる
			AcDgFloorObject flrObj = aGrid.GetFloorObjectByType( EFloorObjectType.ENEMY_MIMICRY );
			if( flrObj == null )
			{
				return false;
			}

            // テキスト
            m_lbParam.enabled = false;

			// Only 200u and 210u set any text or icon; for other values the labels and icon keep
			// what the previous object left.
			if( flrObj.MimiclyMonsterBaseAction == 200u ){
				m_lbName.text = AcGameUtility.ConvertText("TX_DG_NAME_BOX00");
				m_lbDescription.text = AcGameUtility.ConvertText("TX_DG_NAVI_BOX00");
                _setIcon(EIconType.ITEM, "ui_it_treasure_box00");
			}
			if( flrObj.MimiclyMonsterBaseAction == 210u ){
				m_lbName.text = AcGameUtility.ConvertText("TX_DG_NAME_COFFIN00");
				m_lbDescription.text = AcGameUtility.ConvertText("TX_DG_NAVI_COFFIN00");
                _setIcon(EIconType.ITEM, "ui_it_coffin");
			}
		}
		else if( aGrid.HasType( EFloorObjectType.ITEM ) )
		{
			AcDgFloorItem flrItem = aGrid.GetFloorObjectByType( EFloorObjectType.ITEM ) as AcDgFloorItem;
			if( flrItem == null )
			{
				return false;
			}
			// A nonzero key id makes the item show as a treasure box with fixed text and no
			// parameter line.
			if( flrItem.TresureKeyId != 0 )
			{
				// 宝箱
				m_lbName.text = AcGameUtility.ConvertText("TX_DG_NAME_BOX00");
				m_lbDescription.text = AcGameUtility.ConvertText("TX_DG_NAVI_BOX00");
                m_lbParam.enabled = false;
                _setIcon(EIconType.ITEM, "ui_it_treasure_box00");
			}
			else
			{
                m_lbName.text = flrItem.FloorObjectName;
                m_lbDescription.text = flrItem.RecordLink.Info;
                m_lbParam.enabled = true;
                m_lbParam.text = AcGameUtility.ConvertItemParamToString(flrItem.RecordLink, flrItem.Level);
                _setIcon(EIconType.ITEM, "ui_" + flrItem.RecordLink.PrefabName);
            }
		}
		else if( aGrid.HasType( EFloorObjectType.COFFIN ) )
		{
			// 普通の棺桶
			m_lbName.text = AcGameUtility.ConvertText("TX_DG_NAME_COFFIN00");
			m_lbDescription.text = AcGameUtility.ConvertText("TX_DG_NAVI_COFFIN00");
            m_lbParam.enabled = false;
            _setIcon(EIconType.ITEM, "ui_it_coffin");
        }
		else
		{
            // ギミック
            AcDgFloorGimmick flrGm = null;
			m_lbParam.enabled = false;
			// Gimmick types are tried in this fixed order and only the first one present on the
			// grid is used.
			if( aGrid.HasType( EFloorObjectType.EXIT_DOOR ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.EXIT_DOOR ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_GOLD ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_GOLD ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_FIX ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_FIX ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_FIRE ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_FIRE ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_PUSH ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_PUSH ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_TIME_BOMB ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_TIME_BOMB ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_WARP ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_WARP ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_LIFT ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_LIFT ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_FIX_DAMAGE ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_FIX_DAMAGE ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_MELT ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_MELT ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_NAZO_FIRE ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_NAZO_FIRE ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_NAZO_PUSH ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_NAZO_PUSH ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_NAZO_LIFT ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_NAZO_LIFT ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_NAZO_TIME_BOMB ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_NAZO_TIME_BOMB ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_NAZO_FIX_DAMAGE ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_NAZO_FIX_DAMAGE ) as AcDgFloorGimmick;
			}else
			if( aGrid.HasType( EFloorObjectType.GM_NAZO_MELT ) ){
				flrGm = aGrid.GetFloorObjectByType( EFloorObjectType.GM_NAZO_MELT ) as AcDgFloorGimmick;
			}

			// Without a matching gimmick or record, labels and icon keep their previous contents,
			// yet true is still returned.
			if( flrGm != null && flrGm.GimmickRecordLink != null ){
				m_lbName.text = flrGm.GimmickRecordLink.GimmickName;
				m_lbDescription.text = flrGm.GimmickRecordLink.Info;
                _setIcon(EIconType.GIMMICK, flrGm.GimmickRecordLink.IconName);
				// ギミック攻撃範囲
				_selectVisibleGimmickAttack( flrGm.FloorObjectType, flrGm );
			}
		}
		
		return true;
	}

    // アイコン変更
    private void _setIcon(EIconType aIconType, string aSpriteName)
    {
        // Only the icon whose index equals the type value is shown and given the sprite name;
        // every other icon is hidden.
        for (int i = 0; i < m_spIconList.Length; ++i)
        {
            if (i == (int)aIconType)
            {
                m_spIconList[i].gameObject.SetActive(true);
                m_spIconList[i].spriteName = aSpriteName;
            }
            else
            {
                m_spIconList[i].gameObject.SetActive(false);
            }
        }
    }

	// 攻撃範囲タイプの全表示変更 非表示
	private void _setVisibleEnemyAttackAll( bool aIsVisible )
	{
		// Used with false in Awake and before every info update.
		foreach( GameObject goRef in m_goEnemyAttackNearList ){
			goRef.SetActive( aIsVisible );
		}
		foreach( GameObject goRef in m_goEnemyAttackFarList ){
			goRef.SetActive( aIsVisible );
		}
	}

	// 攻撃範囲タイプの表示変更
	private void _setVisibleEnemyAttack( uint aAttackType )
	{
		// サーバから来た攻撃タイプを参照して表示を切り替える
		switch( aAttackType )
		{
			// 1マス ==
		case 250:	// ハート8
		case 500:
		case 600:
			{for (int i=0 ; i<8 ; ++i){
				// Near-only cases light indices 0 to 7, 0 to 3 for type 200, or 2 to 3 for type
				// 100; unlisted types light nothing.
				m_goEnemyAttackNearList[ i ].SetActive(true);
			}}
			break;
		case 200:	// ガイコツ4
			{for (int i=0 ; i<4 ; ++i){
				m_goEnemyAttackNearList[ i ].SetActive(true);
			}}
			break;
		case 100:	// 弓兵2
			{for (int i=2 ; i<4 ; ++i){
				m_goEnemyAttackNearList[ i ].SetActive(true);
			}}
			break;

			// 距離 ==
		case 450:	// ハート8
			{for (int i=0 ; i<8 ; ++i){
				// Ranged cases light the same index span in both the near and far arrays, so each
				// array needs at least eight entries.
				m_goEnemyAttackNearList[ i ].SetActive(true);
			}}
			{for (int i=0 ; i<8 ; ++i){
				m_goEnemyAttackFarList[ i ].SetActive(true);
			}}
			break;
		case 460:	// ハート8
			{for (int i=0 ; i<8 ; ++i){
				m_goEnemyAttackNearList[ i ].SetActive(true);
			}}
			{for (int i=0 ; i<8 ; ++i){
				m_goEnemyAttackFarList[ i ].SetActive(true);
			}}
			break;
		case 400:	// ガイコツ
			{for (int i=0 ; i<4 ; ++i){
				m_goEnemyAttackNearList[ i ].SetActive(true);
			}}
			{for (int i=0 ; i<4 ; ++i){
				m_goEnemyAttackFarList[ i ].SetActive(true);
			}}
			break;
		case 300:	// 弓兵
			{for (int i=2 ; i<4 ; ++i){
				m_goEnemyAttackNearList[ i ].SetActive(true);
			}}
			{for (int i=2 ; i<4 ; ++i){
				m_goEnemyAttackFarList[ i ].SetActive(true);
			}}
			break;
		}
	}

	// 攻撃範囲タイプのマス選択
	private void _selectVisibleEnemyAttack( uint aAttackType, AcDgFloorObject aFlrObj )
	{
		switch( aAttackType )
		{
		case 250:	// ハート8
		case 500:
		case 600:
			// Reach is one cell for near types and the floor's maximum length for ranged ones; an
			// unlisted type leaves m_gridList unchanged.
			m_gridList = AcDgGridManager.GetGrid8Way( aFlrObj.GridX, aFlrObj.GridY, 1 );
			break;
		case 200:	// ガイコツ4
			m_gridList = AcDgGridManager.GetGridCross( aFlrObj.GridX, aFlrObj.GridY, 1 );
			break;
		case 100:	// 弓兵2
			m_gridList = AcDgGridManager.GetGridSide( aFlrObj.GridX, aFlrObj.GridY, 1, false );
			break;
			
		case 450:	// ハート8
			m_gridList = AcDgGridManager.GetGrid8Way( aFlrObj.GridX, aFlrObj.GridY, (int)AcDgInfoManager.GetFloorMaxLength() );
			break;
		case 460:	// ハート8
			m_gridList = AcDgGridManager.GetGridXross( aFlrObj.GridX, aFlrObj.GridY, (int)AcDgInfoManager.GetFloorMaxLength() );
			break;
		case 400:	// ガイコツ
			m_gridList = AcDgGridManager.GetGridCross( aFlrObj.GridX, aFlrObj.GridY, (int)AcDgInfoManager.GetFloorMaxLength() );
			break;
		case 300:	// 弓兵
			m_gridList = AcDgGridManager.GetGridSide( aFlrObj.GridX, aFlrObj.GridY, (int)AcDgInfoManager.GetFloorMaxLength(), false );
			break;
		}

		// 攻撃範囲のマスを表示&枠表示
		if (!LcUtility.IsNullOrEmptyList<AcDgGrid>(m_gridList))
		{
			// Blocks are recolored before markers are emitted for the same list.
			_setEnemyAttackRangeBlockColorMode( true );
			AcDgGridMarkerManager.EmitMarker( EDgGridMarkerType.ENEMY_ATTACK, m_gridList );
		}
	}

	// 攻撃範囲ブロック色変更
	private void _setEnemyAttackRangeBlockColorMode( bool aIsVisible )
	{
		if (LcUtility.IsNullOrEmptyList<AcDgGrid>(m_gridList))
		{
			return;
		}

		// true selects RANGE and false restores DEFAULT, so one method both marks and unmarks the
		// range.
		EDgBlockColorMode colorMode = aIsVisible ? EDgBlockColorMode.RANGE : EDgBlockColorMode.DEFAULT;
		foreach (AcDgGrid grid in m_gridList)
		{
			// Only BLOCK objects on each cell are recolored, and cells without blocks are skipped.
			AcDgFloorObject[] flrObjList = grid.GetFloorObjectListByType(EFloorObjectType.BLOCK);
			if (LcUtility.IsNullOrEmptyArray<AcDgFloorObject>(flrObjList))
			{
				continue;
			}
			for (int i = 0; i < flrObjList.Length; ++i)
			{
				( (AcDgFloorBlock)flrObjList[i] ).SetBlockColorMode( colorMode, true );
			}
		}
	}

	private void _selectVisibleGimmickAttack( EFloorObjectType aGimmickType, AcDgFloorGimmick aFlrObj )
	{
		// The list is emptied first, so gimmick types outside the four cases end with no cells and
		// no markers.
		m_gridList.Clear();
		switch( aGimmickType )
		{
		case EFloorObjectType.GM_FIRE:
			// Fire uses the side lines with reach 8, time bomb and fixed damage use GetGridArea
			// with 1, and push marks only its own cell.
			m_gridList = AcDgGridManager.GetGridSide( aFlrObj.GridX, aFlrObj.GridY, 8, false );
			break;
		case EFloorObjectType.GM_TIME_BOMB:
			m_gridList = AcDgGridManager.GetGridArea( aFlrObj.GridX, aFlrObj.GridY, 1, false );
			break;
		case EFloorObjectType.GM_PUSH:
			m_gridList.Add( AcDgGridManager.GetGrid( aFlrObj.GridX, aFlrObj.GridY ) );
			break;
		case EFloorObjectType.GM_FIX_DAMAGE:
			m_gridList = AcDgGridManager.GetGridArea( aFlrObj.GridX, aFlrObj.GridY, 1, false );
			break;
		}

		// 各攻撃範囲のマスを表示
		if (!LcUtility.IsNullOrEmptyList<AcDgGrid>(m_gridList))
		{
			_setEnemyAttackRangeBlockColorMode( true );
			AcDgGridMarkerManager.EmitMarker( EDgGridMarkerType.ENEMY_ATTACK, m_gridList );
        }
    }
	// トゥイーン終了
	protected override void OnFinishedTween()
	{
		// Only after the hide sequence finishes is WINDOW_CLOSE broadcast with this window's id,
		// once the close tweens and position tween are disabled.
		if( m_sequence == ESequence.Hide )
		{
			m_multiTweenClose.SetIsEnabled( false, false );
			m_twPosition.enabled = false;

			// 閉じるのが確定しているので処理を流します
			LcSingleton<LcEventManager<EDgEventId>>.Instance.SendBroadcastEvent( EDgEventId.WINDOW_CLOSE, null, new System.Object[]{ EDgWindowId.FLOOR_OBJECT_INFOMATION }, false );
		}
		else if( m_sequence == ESequence.Show )
		{
			// After a show only the open tweens are disabled; no event is sent.
			m_multiTweenOpen.SetIsEnabled( false, false );
		}
	}

	// スクリーンボタンが押された
	private void OnButtonScreen()
	{
		// A screen tap uses the regular WindowClose path, including the range cleanup.
		WindowClose();
	}
}
