/*
 * Owns the single hero object and the steps that build it and put it on the board.
 * InitializeFloorHero creates or reuses it and links user data, and LoadAvatarAsync builds its
 * look and equips it through a callback, tracked by a flag. ApearFloor registers and places it at
 * floor start, and SetPostionByGrid moves it during play. The other methods read its grid cell,
 * life and bread.
 */
using UnityEngine;

/// <summary>
/// ダンジョンのヒーロー (AcDgFloorHero) を作り, 盤面に置く.
/// </summary>
public class AcDgHero : Singleton<AcDgHero>
{
	private AcDgFloorHero	m_floorHero;
	private bool			m_isLoadingAvatar;

	/// <summary>
	/// null when the manager does not exist; other classes reach the hero through this.
	/// </summary>
	public static AcDgFloorHero FloorHero { get { return IsValid ? Instance.m_floorHero : null; } }

	/// <summary>
	/// ヒーローを (無ければ) 作り, ユーザーデータを結び付ける.
	/// </summary>
	public static void InitializeFloorHero( AcUserData aUserData )
	{
		// The hero is created once and reused on later floors; only its type and user data are set
		// again.
		if( Instance.m_floorHero == null ) {
			GameObject go = new GameObject( "FloorHero" );
			go.transform.parent = Instance.transform;
			Instance.m_floorHero = go.AddComponent<AcDgFloorHero>();
			// Gives the new hero the fall animation curve used by dungeon generation.
			AcDgDungeonGenerator.SetTweenPositionFallAnimationCurve( Instance.m_floorHero );
		}
		Instance.m_floorHero.FloorObjectType = EFloorObjectType.HERO;
		Instance.m_floorHero.SetUserDataLink( aUserData );
	}

	/// <summary>
	/// 職業, 性別, 色, 装備からアバターを作る. 終わりは IsCompleteLoadAvatarAsync で見る.
	/// </summary>
	public static void LoadAvatarAsync( uint aJobId, Protocol.GenderType aSex, int aColorId, AcItemOwn aWeapon, AcItemOwn aShield )
	{
		Instance.m_isLoadingAvatar = true;
		// Fallback names are used when nothing is equipped.
		string weaponName = ( aWeapon != null ) ? aWeapon.ItemRecordLink.AvatarFileName : "hr_no_weapon";
		string shieldName = ( aShield != null ) ? aShield.ItemRecordLink.AvatarFileName : "hr_no_shield";
		bool isRequested = SingletonDontDestroyGameObject<AcHeroFactory>.Instance.CreateWithWeaponAndShield( aJobId, aSex, aColorId, weaponName, shieldName, ( aResult, aGo ) => {
			// The hero may be gone when the factory answers, so the avatar and gear are applied
			// only if it still exists.
			if( Instance.m_floorHero != null ) {
				Instance.m_floorHero.SetAvatar( aGo );
				// 持ってきた装備をヒーローに付ける (攻撃力, 盾の効果)
				Instance.m_floorHero.EquipWeapon( aWeapon );
				Instance.m_floorHero.EquipShield( aShield );
			}
			// Cleared in the callback, whatever the outcome, so IsCompleteLoadAvatarAsync reports
			// done.
			Instance.m_isLoadingAvatar = false;
		} );
		// If the factory did not accept the request, the flag is cleared here so waiting callers
		// see it as complete.
		if( !isRequested ) {
			Instance.m_isLoadingAvatar = false;
		}
	}

	public static bool IsCompleteLoadAvatarAsync()
	{
		// Also true before any load has started.
		return !Instance.m_isLoadingAvatar;
	}

	/// <summary>
	/// 階の始めにヒーローをグリッドに置く.
	/// </summary>
	public static void ApearFloor( int aGridX, int aGridY )
	{
		AcDgFloorHero hero = FloorHero;
		// The hero is registered when it has no id yet or the grid manager no longer knows that
		// id, so it is never added twice.
		if( hero.ObjectId == 0 || AcDgGridManager.GetManagedFloorObject( hero.ObjectId ) == null ) {
			AcDgGridManager.AddManagedFloorObject( hero );
		}
		// The logical cell is set first, then the transform is moved to match it.
		AcDgGridManager.SetGridCoord( hero, aGridX, aGridY );
		_setPosition( hero, aGridX, aGridY );
		hero.gameObject.SetActive( true );
		// Called after activation so the first-turn setup runs on an active object.
		hero.InitializeFirstTurnFloor();
	}

	/// <summary>
	/// 盤面上のヒーローを別のグリッドへ移す.
	/// </summary>
	public static void SetPostionByGrid( int aGridX, int aGridY )
	{
		AcDgFloorHero hero = FloorHero;
		// MoveGrid is used here instead of SetGridCoord because the hero already occupies a cell
		// on this floor.
		AcDgGridManager.MoveGrid( hero, aGridX, aGridY );
		_setPosition( hero, aGridX, aGridY );
	}

	public static AcDgGrid GetCurrentGrid()
	{
		AcDgFloorHero hero = FloorHero;
		return hero == null ? null : AcDgGridManager.GetGrid( hero.GridX, hero.GridY );
	}

	public static Point GetCurrentGridXY()
	{
		AcDgFloorHero hero = FloorHero;
		return hero == null ? Point.zero : new Point( hero.GridX, hero.GridY );
	}

	/// <summary>
	/// 瀕死か.
	/// </summary>
	public static bool IsDying()
	{
		AcDgFloorHero hero = FloorHero;
		return hero != null && AcDgUtility.IsDying( hero.Life, hero.LifeMax );
	}

	/// <summary>
	/// もうすぐ空腹 (パンが上限の 2 割以下, まだ 0 ではない).
	/// </summary>
	public static bool IsPreHungry()
	{
		AcDgFloorHero hero = FloorHero;
		// BreadMax 100: Bread 20 gives 100 <= 100, true; 21 gives 105, false; 0 is excluded.
		return hero != null && 0 < hero.Bread && hero.Bread * 5 <= hero.BreadMax;
	}

	public static void Revival()
	{
		FloorHero.Revival();
	}

	public static void RevivalAll()
	{
		FloorHero.RevivalAll();
	}

	private static void _setPosition( AcDgFloorHero aHero, int aGridX, int aGridY )
	{
		Vector3 coord = AcDgGridManager.GridToCoord( aGridX, aGridY );
		// z comes from the hero's depth layer, not from the grid conversion.
		coord.z = AcDgDepthDefine.GetOffsetZ( EDgDepthType.Hero );
		aHero.transform.localPosition = coord;
	}
}
