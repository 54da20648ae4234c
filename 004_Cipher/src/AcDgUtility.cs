/*
 * Gathers helpers the dungeon code calls from many places. They cover damage-source and
 * progress-status checks and life-ratio tests, plus gold and bag limits on the user data. Further
 * helpers set the hero's idle animation and level-up healing, and do direction maths on the grid.
 * Others remove or throw away floor objects and handle panel alpha and camera position conversion.
 * Apart from the constants, the class holds no state; the helpers read and write shared singletons
 * such as DataHolderNew, AcDgHero.FloorHero, AcDgGridManager and master data. Several return false
 * or do nothing when the hero or a needed singleton is missing.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Protocol;

/// <summary>
/// ダンジョンの共通処理.
/// </summary>
public static class AcDgUtility
{
	private const float DYING_LIFE_RATIO	= 0.25f;	// 瀕死: 体力が上限のこの割合以下.
	private const float LOW_LIFE_RATIO		= 0.5f;		// 体力が少ない: 体力が上限のこの割合以下.
	private const float HALF_ALPHA			= 0.5f;		// グリッド選択中の半透明.

	//--------------------------------------------------------------------------
	// 判定.

	public static bool IsBuffDebuff( EDgBuffDebuffFlag aBuffDebuff, EDgBuffDebuffFlag aFlag )
	{
		// True when the two share any bit, so a combined aFlag asks whether any one of those flags
		// is set.
		return ( aBuffDebuff & aFlag ) != 0;
	}

	public static bool IsContaintsFloorObjectType( EFloorObjectType aType, EFloorObjectType[] aTypeList )
	{
		// A null type list gives false.
		return aTypeList != null && aTypeList.Contains( aType );
	}

	/// <summary>
	/// ヒーロー (爆弾, 毒, スキルを含む) が与えたダメージか.
	/// </summary>
	public static bool IsDamagedByHero( EDamagedBy aDamagedBy )
	{
		switch( aDamagedBy ) {
		case EDamagedBy.Hero:
		case EDamagedBy.HeroCritical:
		case EDamagedBy.HeroPoison:
		case EDamagedBy.HeroBomb:
		case EDamagedBy.HeroSkill:
		case EDamagedBy.HeroSkillDeath:
		case EDamagedBy.GimmickBombHero:
			return true;
		}
		return false;
	}

	/// <summary>
	/// 倒された時に進化できる倒され方か (ヒーロー自身の攻撃で倒された時).
	/// </summary>
	public static bool IsEvolutionableKilledBy( EDamagedBy aKilledBy )
	{
		return aKilledBy == EDamagedBy.Hero || aKilledBy == EDamagedBy.HeroCritical;
	}

	public static bool IsDying( int aLife, int aLifeMax )
	{
		// Life 0 never counts as dying. With a max of 100, life 1 to 25 is dying and 26 is not.
		return 0 < aLife && aLife <= aLifeMax * DYING_LIFE_RATIO;
	}

	public static bool IsLowLife( int aLife, int aLifeMax )
	{
		// Unlike IsDying, life 0 or below also counts as low. With a max of 100, 50 is low and 51
		// is not.
		return aLife <= aLifeMax * LOW_LIFE_RATIO;
	}

	public static bool IsRandomHit( float aRatio )
	{
		// A ratio of 0 or below never hits; 0.3 hits on about 30% of calls.
		return Random.value < aRatio;
	}

	/// <summary>
	/// ヒーローの周り 8 マスにいる敵が aCount 体以上か.
	/// </summary>
	public static bool IsAroundMonsterOverCount( int aGridX, int aGridY, int aCount )
	{
		int count = 0;
		// Counts grids, not monsters, so a grid holding both enemy types adds only 1.
		foreach( AcDgGrid grid in AcDgGridManager.GetGrid8Way( aGridX, aGridY, 1 ) ) {
			if( grid.HasType( EFloorObjectType.ENEMY ) || grid.HasType( EFloorObjectType.ENEMY_MIMICRY ) ) {
				count++;
			}
		}
		// The threshold is inclusive: aCount 2 is met by exactly 2 enemies.
		return aCount <= count;
	}

	/// <summary>
	/// ヒーローから見て敵やギミックが動ける範囲 (暗幕より手前) の行か.
	/// </summary>
	public static bool IsDungeonActiveRangeFromHero( int aGridY )
	{
		AcDgFloorHero hero = AcDgHero.FloorHero;
		if( hero == null ) {
			return false;
		}
		// Only rows below the hero are limited. With the hero on row 3 and an offset of 4, row 7
		// is in range and row 8 is not.
		return aGridY - hero.GridY <= AcDgFloorMask.GetMaskOffset();
	}

	/// <summary>
	/// 魔王の体力段階が変わったか.
	/// </summary>
	public static bool IsSatanLifeAreaIndexChange()
	{
		return AcDgInfoManager.IsSatanBattle() && AcDgTurnSatanNew.IsLifeAreaIndexChange();
	}

	/// <summary>
	/// GUI のボタンを押せるか: ヒーローの操作待ちで, 邪魔をするウィンドウもスキルの実行も無い時.
	/// </summary>
	public static bool IsGuiButtonClickable()
	{
		if( !Singleton<AcDgGameController>.IsValid ) {
			return false;
		}
		AcDgGameController controller = Singleton<AcDgGameController>.Instance;
		// Every condition must hold: controller ready, hero's action turn, waiting for input, 3D
		// scene active and no skill running.
		return controller.IsReady()
			&& controller.IsActionTurnHero()
			&& controller.IsProcessState( EDgProcessState.PROCESSING )
			&& controller.IsActive3dScene()
			&& !AcDgSkill.IsSkillRunning();
	}

	//--------------------------------------------------------------------------
	// 進行状況.

	/// <summary>
	/// ダンジョンが終わる (次の階へ進まない) 進行状況か.
	/// </summary>
	public static bool IsEndDungeon( GameProgressStatusType aType )
	{
		switch( aType ) {
		case GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_FORCE_END:
		case GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_END:
		case GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RETIRE_END:
		case GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_DEATH_END:
		case GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_RESTART_END:
			return true;
		}
		return false;
	}

	/// <summary>
	/// 生きて帰った (持ち物を失わない) 終わり方か.
	/// </summary>
	public static bool IsBackAliveClearState( GameProgressStatusType aType )
	{
		// The alive ends are END plus the three MOVE types. FORCE_END, RETIRE_END, DEATH_END and
		// RESTART_END end the dungeon without counting as alive.
		return aType == GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_END
			|| aType == GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_NORMAL_MOVE
			|| aType == GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_WARP_MOVE
			|| aType == GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_PAY_MOVE;
	}

	public static GameProgressStatusType GetGameProgressStatusTypeEnd()
	{
		return GameProgressStatusType.GAME_PROGRESS_STATUS_TYPE_END;
	}

	/// <summary>
	/// 古すぎて再開できなかった中断データの失敗情報.
	/// </summary>
	public static FailedData GetFailDataProgressDataTooOld( int aFlrHeroGridX, int aFlrHeroGridY )
	{
		FailedData failData = new FailedData();
		// Marks the data as an invalid period, using the hero's grid as the recorded position.
		failData.result_dungeon						= ResultDungeon.INVALID_PERIOD;
		failData.result_dungeon_param				= 0;
		failData.death_position_x					= aFlrHeroGridX;
		failData.death_position_y					= aFlrHeroGridY;
		failData.result_dungeon_situation			= ResultDungeonSituation.NORMAL;
		failData.result_dungeon_situation_param		= 0;
		return failData;
	}

	/// <summary>
	/// 倒した敵の一覧 (ダンジョンが終わる時だけ送る).
	/// </summary>
	public static List<MonsterAttackData> GetMonsterAttackDataList( bool aIsEnd )
	{
		// Returns an empty list rather than null when the floor isn't the end or there is no
		// recorder.
		if( !aIsEnd || !Singleton<AcDgRecorder>.IsValid ) {
			return new List<MonsterAttackData>();
		}
		return AcDgRecorder.GetDefeatMonsterToSv();
	}

	public static DungeonDailyMissionRecord GetDungeonDailyMissionRecord( int aAbilityEmitCount, int aOpenTresureCount, int aReviveCount, int[] aDefeatMonsterCountList, int[] aDefeatSatanCountList, int[] aUseSkillCountList, int[] aBreakBlockCountList )
	{
		DungeonDailyMissionRecord record = new DungeonDailyMissionRecord();
		record.ability_emit_count	= aAbilityEmitCount;
		record.open_treasure_count	= aOpenTresureCount;
		record.revive_count			= aReviveCount;
		// A null array leaves the matching list in the record empty.
		if( aDefeatMonsterCountList != null )	{ record.defeat_monster_count.AddRange( aDefeatMonsterCountList ); }
		if( aDefeatSatanCountList != null )		{ record.defeat_satan_count.AddRange( aDefeatSatanCountList ); }
		if( aUseSkillCountList != null )		{ record.use_skill_count.AddRange( aUseSkillCountList ); }
		if( aBreakBlockCountList != null )		{ record.break_block_count.AddRange( aBreakBlockCountList ); }
		return record;
	}

	//--------------------------------------------------------------------------
	// ユーザーデータ.

	public static void AddGold( int aGold )
	{
		// Goes through SetGold, so the cap applies and a negative amount can't take gold below 0.
		SetGold( DataHolderNew.Instance.UserData.Gold + aGold );
	}

	/// <summary>
	/// 所持金を 0 から上限 (All: GOLD_MAX) の間にする.
	/// </summary>
	public static void SetGold( int aGold )
	{
		int goldMax = Singleton<AcMasterDataAll>.Instance.GetValue( EMasterDataAllKey.GOLD_MAX.ToString() );
		// A GOLD_MAX of 0 or less means no cap. With a max of 9999, 9990 plus 20 becomes 9999.
		if( goldMax <= 0 ) {
			goldMax = int.MaxValue;
		}
		DataHolderNew.Instance.UserData.Gold = Mathf.Clamp( aGold, 0, goldMax );
	}

	/// <summary>
	/// 今までに進んだ階の合計に足す.
	/// </summary>
	public static void AddTotalFloor( int aCount )
	{
		DataHolderNew.Instance.UserData.TotalFloorCount += aCount;
	}

	/// <summary>
	/// 持てるアイテムの数 (鞄の大きさ).
	/// </summary>
	public static int GetMaxOwnItemCount()
	{
		return AcGameUtility.GetBagSizeFromBagLevel( DataHolderNew.Instance.UserData.BagLevel );
	}

	/// <summary>
	/// aCount 個増やすと持てる数を超えるか.
	/// </summary>
	public static bool IsItemCountOver( int aCount )
	{
		// Over only when the bag is exceeded: with a bag of 20 and 18 owned, adding 2 fits and
		// adding 3 is over.
		return GetMaxOwnItemCount() < DataHolderNew.Instance.ItemInventory.GetItemOwnCount() + aCount;
	}

	/// <summary>
	/// 今の階に出るアイテムか.
	/// </summary>
	public static bool IsPopableItemId( uint aItemId )
	{
		AcDgGeneratedDungeonInfo info = AcDgInfoManager.GetCurrentDungeonFloorInfo();
		// A missing floor info or item list gives false.
		return info != null && info.ItemRecordList != null && info.ItemRecordList.Any( elm => elm.Id == aItemId );
	}

	//--------------------------------------------------------------------------
	// ヒーロー.

	/// <summary>
	/// 待機アニメーション: 眠っていれば眠り, 瀕死なら瀕死の待機.
	/// </summary>
	public static EHeroAnim GetWaitAnimation()
	{
		AcDgFloorHero hero = AcDgHero.FloorHero;
		// Sleep takes priority over the dying idle.
		if( hero != null && hero.IsSleep() ) {
			return EHeroAnim.SLEEP;
		}
		if( AcDgHero.IsDying() ) {
			return EHeroAnim.WAIT01;
		}
		return EHeroAnim.WAIT00;
	}

	/// <summary>
	/// 攻撃力の表示を今の装備と特性に合わせる.
	/// </summary>
	public static void UpdateAttackPowInfo()
	{
		AcDgFloorHero hero = AcDgHero.FloorHero;
		if( hero == null ) {
			return;
		}
		AcDgGuiAttack.SetBaseAttackPow( (uint)hero.GetNowTotalAttackPower() );
		// The best attack power is recorded each time the display is refreshed.
		AcDgRecorder.SetBestAttackPower( hero.GetNowTotalAttackPower() );
	}

	/// <summary>
	/// レベルアップ: 新しいレベルの能力にして体力とパンを少し回復する.
	/// </summary>
	public static void UpdateLevelUp()
	{
		AcDgFloorHero hero = AcDgHero.FloorHero;
		if( hero == null ) {
			return;
		}
		// The life lost is kept before SetLevel raises LifeMax, and then half of it, by integer
		// division, is charged. With max 100 and life 40, 60 is lost; a new max of 120 gives 120 -
		// 30 = 90. The clamp keeps life between 1 and the max.
		int lifeLost = hero.LifeMax - hero.Life;
		hero.SetLevel( (uint)DataHolderNew.Instance.UserData.Level );
		hero.Life = Mathf.Clamp( hero.LifeMax - lifeLost / 2, 1, hero.LifeMax );
		UpdateAttackPowInfo();
	}

	//--------------------------------------------------------------------------
	// 向き.

	/// <summary>
	/// aSrc から aTarget への向き (8 方向, 同じマスなら Center).
	/// </summary>
	public static EDgDir GetDirectionByGrid( int aSrcX, int aSrcY, int aTargetX, int aTargetY )
	{
		// Only the signs are used, so distance doesn't matter: from (2,5) to (7,1), dx is 1 and dy
		// is -1, giving TopRight. Rows decrease upward.
		int dx = System.Math.Sign( aTargetX - aSrcX );
		int dy = System.Math.Sign( aTargetY - aSrcY );
		if( dy < 0 ) {
			return dx < 0 ? EDgDir.TopLeft : ( 0 < dx ? EDgDir.TopRight : EDgDir.Top );
		}
		if( 0 < dy ) {
			return dx < 0 ? EDgDir.BottomLeft : ( 0 < dx ? EDgDir.BottomRight : EDgDir.Bottom );
		}
		return dx < 0 ? EDgDir.Left : ( 0 < dx ? EDgDir.Right : EDgDir.Center );
	}

	/// <summary>
	/// 向きの 1 マス分のずれ (行は下が +).
	/// </summary>
	public static Point GetDirectionNorm( EDgDir aDir )
	{
		switch( aDir ) {
		case EDgDir.Top:			return new Point(  0, -1 );
		case EDgDir.Bottom:			return new Point(  0,  1 );
		case EDgDir.Left:			return new Point( -1,  0 );
		case EDgDir.Right:			return new Point(  1,  0 );
		case EDgDir.TopLeft:		return new Point( -1, -1 );
		case EDgDir.TopRight:		return new Point(  1, -1 );
		case EDgDir.BottomLeft:		return new Point( -1,  1 );
		case EDgDir.BottomRight:	return new Point(  1,  1 );
		}
		// Center, None and any other value give no offset.
		return Point.zero;
	}

	/// <summary>
	/// リフトの向きを上下左右から選ぶ.
	/// </summary>
	public static EDgDir GetLiftDirRandom()
	{
		EDgDir[] dirList = { EDgDir.Top, EDgDir.Bottom, EDgDir.Left, EDgDir.Right };
		// The int Random.Range excludes its max, so each of the four directions is equally likely.
		return dirList[Random.Range( 0, dirList.Length )];
	}

	/// <summary>
	/// 置くギミックの向き: 大砲は盤の中央を向き (中央の列では左右を抽選), リフトは抽選, 他は向き無し.
	/// </summary>
	public static EDgDir GetGimmickDir( uint aGimmickId, int aGridX )
	{
		// These two ids face the board's centre column. At width 7 (half 3), columns 0 to 2 face
		// Right and 3 to 6 face Left. At width 6, column 3 is chosen at random, columns 0 to 2
		// face Right and 4 to 5 face Left.
		if( aGimmickId == 300u || aGimmickId == 5300u ) {
			int floorWidth = (int)AcDgInfoManager.GetFloorWidth();
			int half = floorWidth / 2;
			if( floorWidth % 2 == 0 && aGridX == half ) {
				return Random.Range( 0, 2 ) == 0 ? EDgDir.Left : EDgDir.Right;
			}
			return aGridX < half ? EDgDir.Right : EDgDir.Left;
		}
		AcMasterDataGimmickRecord record = AcMasterDataGimmick.GetRecordById( aGimmickId );
		// Other gimmicks get a random direction when their record is a lift, and None when they
		// aren't or the record is missing.
		if( record != null && record.IsLiftGimmick() ) {
			return GetLiftDirRandom();
		}
		return EDgDir.None;
	}

	//--------------------------------------------------------------------------
	// 床オブジェクト.

	/// <summary>
	/// グリッドと管理から外してゲームオブジェクトを消す.
	/// </summary>
	public static void RemoveGridAndDestroyGameObject( AcDgFloorObject aFlrObj )
	{
		// Looks up the grid at the object's own position and removes it without delay.
		RemoveGridAndDestroyGameObject( AcDgGridManager.GetGrid( aFlrObj.GridX, aFlrObj.GridY ), aFlrObj, 0.0f );
	}

	public static void RemoveGridAndDestroyGameObject( AcDgGrid aGrid, AcDgFloorObject aFlrObj, float aDelay )
	{
		if( aFlrObj == null ) {
			return;
		}
		// Without a grid, the object is still dropped from management and destroyed.
		if( aGrid != null ) {
			AcDgGridManager.RemoveGridObject( aFlrObj.ObjectId, aGrid.GridX, aGrid.GridY );
		}
		AcDgGridManager.DeleteManagedFloorObject( aFlrObj.ObjectId );
		// The delay lets the object vanish later, for example after the hero's step tween when
		// _stepMove picks up gold.
		Object.Destroy( aFlrObj.gameObject, aDelay );
	}

	/// <summary>
	/// 魔王戦: そのマスの物を魔王の弱点の敵に変える.
	/// </summary>
	public static void ChangeToSatanWeakPoint( int aGridX, int aGridY )
	{
		AcDgGeneratedDungeonInfo info = AcDgInfoManager.GetCurrentDungeonFloorInfo();
		if( info == null || info.MonsterRecordList == null ) {
			return;
		}
		// Takes the first monster in the floor's list whose master data marks it as the satan weak
		// point.
		AcMasterDataDungeonRecordMonster weakPoint = info.MonsterRecordList.FirstOrDefault( elm => {
			AcMasterDataMonsterRecord monster = AcMasterDataMonster.GetMonsterData( elm.Id );
			return monster != null && monster.IsSatanWeakPoint();
		} );
		if( weakPoint == null ) {
			return;
		}
		AcDgGrid grid = AcDgGridManager.GetGrid( aGridX, aGridY );
		// The hero's grid is never replaced, and a missing grid does nothing.
		if( grid == null || grid.HasType( EFloorObjectType.HERO ) ) {
			return;
		}
		// Clears everything on the grid, then places the weak point with full Hp from its master
		// data.
		grid.RemoveObjectAll( true );
		AcMasterDataMonsterRecord monster = AcMasterDataMonster.GetMonsterData( weakPoint.Id );
		AcDgDungeonGenerator.CreateFieldEnemy( weakPoint.Id, aGridX, aGridY, false, (int)monster.Hp, EDgBuffDebuffFlag.NONE, false );
	}

	/// <summary>
	/// 床オブジェクトを画面外へ放り投げて消す (左右どちらかへ).
	/// </summary>
	public static void ThrowFloorObjectRandom( GameObject aGo, float aTime )
	{
		// Picks left or right, then offsets 3 to 6 units sideways and 2 to 5 units up.
		float side = Random.Range( 0, 2 ) == 0 ? -1.0f : 1.0f;
		_throw( aGo, new Vector3( side * Random.Range( 3.0f, 6.0f ), Random.Range( 2.0f, 5.0f ), 0.0f ), aTime );
	}

	/// <summary>
	/// 床オブジェクトを手前へ放り投げて消す.
	/// </summary>
	public static void ThrowFrontFloorObjectRandom( GameObject aGo, float aTime )
	{
		// Offsets toward negative z by 4 to 8 units, with a small sideways and upward drift.
		_throw( aGo, new Vector3( Random.Range( -2.0f, 2.0f ), Random.Range( 1.0f, 3.0f ), -Random.Range( 4.0f, 8.0f ) ), aTime );
	}

	private static void _throw( GameObject aGo, Vector3 aOffset, float aTime )
	{
		if( aGo == null ) {
			return;
		}
		iTween.MoveTo( aGo, iTween.Hash( "position", aGo.transform.localPosition + aOffset, "islocal", true, "time", aTime ) );
		// The object is destroyed at the moment the tween ends.
		Object.Destroy( aGo, aTime );
	}

	//--------------------------------------------------------------------------
	// GUI.

	/// <summary>
	/// メインカメラで見た位置を GUI カメラの位置に直す.
	/// </summary>
	public static Vector3 ConvertPositionMainToGui( Vector3 aPosition )
	{
		// Falls back to Camera.main when AcDgCamera is missing, and uses the main camera as the
		// GUI camera when no UI camera is current. If neither camera exists, the position is
		// returned unchanged.
		Camera mainCamera = Singleton<AcDgCamera>.IsValid ? Singleton<AcDgCamera>.Instance.MainCamera : Camera.main;
		Camera guiCamera = UICamera.currentCamera != null ? UICamera.currentCamera : mainCamera;
		if( mainCamera == null || guiCamera == null ) {
			return aPosition;
		}
		// Main world to screen, then screen to GUI world, with z flattened to 0.
		Vector3 pos = guiCamera.ScreenToWorldPoint( mainCamera.WorldToScreenPoint( aPosition ) );
		pos.z = 0.0f;
		return pos;
	}

	/// <summary>
	/// パネルの透明度の設定 (Opaque: 不透明, Translucent: 半透明) へ, パネルの TweenAlpha で移る.
	/// </summary>
	public static void SetAlphaTweenerConfiguration( UIPanel aPanel, EDgAlphaTweenerMode aMode )
	{
		if( aPanel == null ) {
			return;
		}
		// Translucent means half alpha; any other mode means fully opaque.
		float to = ( aMode == EDgAlphaTweenerMode.Translucent ) ? HALF_ALPHA : 1.0f;
		TweenAlpha tween = aPanel.GetComponent<TweenAlpha>();
		if( tween == null ) {
			aPanel.alpha = to;
			return;
		}
		// The tween starts from the current alpha, so a change mid-fade doesn't jump.
		tween.from = aPanel.alpha;
		tween.to = to;
		tween.Play( true );
	}

	/// <summary>
	/// グリッド選択中はボタンを半透明にし, 終われば戻す.
	/// </summary>
	public static void ToHalfAlphaGridSelecting( bool aIsForward, UIPanel aPanel, TweenAlpha aTween )
	{
		if( aTween != null ) {
			// The tween is fixed at 1 to half alpha: playing forward fades down, playing in
			// reverse fades back to 1.
			aTween.from = 1.0f;
			aTween.to = HALF_ALPHA;
			aTween.Play( aIsForward );
			return;
		}
		if( aPanel != null ) {
			aPanel.alpha = aIsForward ? HALF_ALPHA : 1.0f;
		}
	}

	/// <summary>
	/// 階に棺があれば棺のヘルプを出す.
	/// </summary>
	public static void InvokeHelpCoffin()
	{
		// Help is shown only when at least one coffin grid exists on the floor.
		if( AcDgGridManager.GetGridListByObjectType( EFloorObjectType.COFFIN ).Length == 0 ) {
			return;
		}
		AcDgHelp.InvokeHelpCoffin();
	}
}
