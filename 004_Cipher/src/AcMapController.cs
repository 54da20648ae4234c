/*
 * Scene-wide singleton that holds the map scene's hero, cameras, UI roots, menu systems and
 * managers so other scripts reach them through AcMapController.Instance. Most methods forward to
 * m_MenuSystem or m_MissionManager. The movement methods point the main camera, set its drag
 * flags, start the matching BGM, give the hero its target node and adjust the menus. The A* list
 * and home are supplied at runtime through SetAStar and SetHome. Clear nulls several references
 * before teardown, so any later call that uses them fails.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AcMapController : Singleton<AcMapController>
{
	[SerializeField] private AcMapHero m_Hero;
	[SerializeField] private AcMapCamera m_MainCamera;        // メインカメラ
	[SerializeField] private AcMapTownCamera m_TownCamera;    // タウンカメラ
	[SerializeField] private UIRoot m_UIRoot;
	[SerializeField] private Transform m_ObjectRoot;    // 配置オブジェクトの親
	[SerializeField] private Transform m_TownRoot;      // タウンオブジェクトの親
	private GameObject m_BottomMenu;    // 下側メニュー
	[SerializeField] private AcMapMenuSystem m_MenuSystem;
	[SerializeField] private AcMapTownMenuSystem m_TownMenuSystem;
	[SerializeField] private AcMapManager m_Manager;
	/// <summary>
	/// Not serialized; it is assigned only through SetAStar and cleared by Clear.
	/// </summary>
	private AStarLinkList m_Astar;
	[SerializeField] private AcMapSoundManager m_SoundManager;

	private AcMapHome m_Home;

	[SerializeField]
	private AcMapTitleManager m_TitleManager;

	[SerializeField]
	private AcMapFriendManager m_FriendManager;

	#region プロパティ

	// 主人公
	public AcMapHero Hero
	{
		get { return m_Hero; }
	}

	// カメラ
	public AcMapCamera Camera
	{
		get { return m_MainCamera; }
	}
	// タウンカメラ
	public AcMapTownCamera TownCamera
	{
		get { return m_TownCamera; }
	}

	public Camera UICamera
	{
		// Reads a field of the menu system, so it needs m_MenuSystem to be assigned.
		get { return m_MenuSystem.m_uiCamera; }
	}

	public UIRoot UIRoot
	{
		get { return m_UIRoot; }
	}

	// 同じカメラを向けるべき物
	public Quaternion BillboardRot { get; set; }
	public Quaternion TownBillboardRot { get; set; }

	// 配置オブジェクトの親取得
	public Transform ObjectRoot { get { return m_ObjectRoot; } }

	// タウンオブジェクトの親
	public Transform TownRoot { get { return m_TownRoot; } }

	// 下側メニュー
	public GameObject BottomMenu { get { return m_BottomMenu; } }

	// メニューシステムのプロパティ
	public AcMapMenuSystem Menu { get { return m_MenuSystem; } }
	public AcMapTownMenuSystem TownMenu { get { return m_TownMenuSystem; } }

	// 各種マネージャ
	public AcMapManager Manager { get { return m_Manager; } }
	public AStarLinkList AStar { get { return m_Astar; } }
	/// <summary>
	/// Calls GetComponent on each access, looking on the A* list's own GameObject, and returns null
	/// until SetAStar has run.
	/// </summary>
	public AcMapStageManager StageManager { get { return m_Astar != null ? m_Astar.gameObject.GetComponent<AcMapStageManager>() : null; } }
	// サウンドマネージャ
	public AcMapSoundManager Sound { get { return m_SoundManager; } }

	// HomeCtrl
	public AcMapHome Home
	{
		get { return m_Home; }
	}

	public AcMapTitleManager TitleManager
	{
		get { return m_TitleManager; }
		set { m_TitleManager = value; }
	}

	public AcMapFriendManager FriendManager
	{
		get { return m_FriendManager; }
	}

	[SerializeField]
	private AcMapHeroNameContainer	m_HeroNameContainer = null;
	public AcMapHeroNameContainer HeroNameContainer
	{
		get { return m_HeroNameContainer; }
	}

	#endregion


	public void SetAStar(AStarLinkList astar) { m_Astar = astar; }

	public void SetHome(AcMapHome home)
	{
		m_Home = home;
	}

	// 各クラスの参照を解除し、クラス削除に備える
	public void Clear()
	{
		m_Hero = null;
		m_MainCamera = null;
		m_UIRoot = null;

		m_Manager = null;
		m_Astar = null;
	}

	// ステージ選択モードか
	public bool IsStageSelectMode()
	{
		// Needs m_Manager, which Clear sets to null.
		return m_Manager.IsStageSelectMode();
	}

	// 中央にあるアイテムをIDで指定して切り替える
	public void SetCenterdItemById(int aId)
	{
		// Selects by item ID; SetCenterdItemByIndex below selects by position in the list order.
		m_MenuSystem.SetSelectedItem(aId);
	}
	// 中央にあるアイテムをID(並び順)で指定して切り替える
	public void SetCenterdItemByIndex(int aIndex)
	{
		m_MenuSystem.SetSelectedItemByIndex(aIndex);
	}

	public void RegistMenuCallback(Action<int> aClickFunc, Action<int> aCenterdFunc)
	{
		m_MenuSystem.RegistMenuCallback(aClickFunc, aCenterdFunc);
	}
	public void RegistTownMenuCallback(Action<int> aTownMenuButtonDelegate)
	{
		m_MenuSystem.RegistTownMenuCallback(aTownMenuButtonDelegate);
	}
	public void RegistEventBannerCallback(Action<AcMasterDataInfomationRecord> aDelegate)
	{
		m_MenuSystem.RegistEventBannerCallback(aDelegate);
	}

	public void RegistBackCallback(EventDelegate aBackButtonDelegate)
	{
		m_MenuSystem.RegistBackCallback(aBackButtonDelegate);
	}

	public void UnregistMenuCallback()
	{
		m_MenuSystem.UnregistMenuCallback();
	}

	public void UnregistTownMenuCallback(Action<int> aTownMenuButtonDelegate)
	{
		m_MenuSystem.UnregistTownMenuCallback(aTownMenuButtonDelegate);
	}

	public void UnregistBackCallback(EventDelegate aBackButtonDelegate)
	{
		m_MenuSystem.UnregistBackCallback(aBackButtonDelegate);
	}

	// メニューの表示切り替え(aIsStatusMenu:外を叩いた時とかに閉じるか判定するかどうか)
	public void SetMenuActive(bool aActive, bool aIsStatusMenu = true)
	{
		if(aActive)
		{
			m_MenuSystem.EndHideMenuBriefly();
		}
		else
		{
			m_MenuSystem.HideMenuBriefly(aIsStatusMenu);
		}
	}

	//ステージ情報ダイアログオープン
	public void OpenStageInfoWindow(uint aMapId, uint aStageId, uint aDungeonId, int aFloor, int aCost)
	{
		m_MenuSystem.OpenStageInfoWindow(aMapId, aStageId, aDungeonId, aFloor, aCost);
	}

	public void OpenEventStageInfoWindow(uint aEventId)
	{
		m_MenuSystem.OpenEventStageInfoWindow(aEventId);
	}

	//クローズ
	public void CloseStageInfoWindow()
	{
		m_MenuSystem.CloseStageInfoWindow();
	}

	//友達誘いダイアログオープン
	public bool OpenFriendInviteWindow(Protocol.UserSimpleInfo aInfo, Action<bool> aCallback)
	{
		return m_MenuSystem.OpenFriendInviteWindow(aInfo, aCallback);
	}

	// 経験値・アイテム獲得結果表示を単発
	public void RequestDailyResult(Protocol.DailyMissionInfo aMission)
	{
		// Each result is queued in the mission manager, which shows them one by one as display
		// slots free up.
		m_MissionManager.RequestDailyResult(aMission);
	}

	// 経験値・アイテム獲得結果表示を複数
	public void RequestDailyResult(List<Protocol.DailyMissionInfo> aMissionList)
	{
		int max = aMissionList.Count;
		// Results are queued in list order, so they appear in that order.
		for( int i = 0; i < max; ++i )
		{
			m_MissionManager.RequestDailyResult(aMissionList[ i ]);
		}
	}
	
	/// <summary>
	/// Serialized reference used by both RequestDailyResult overloads above.
	/// </summary>
	[SerializeField]
	private AcMapDailyMissionManager m_MissionManager;
	// 経験値・アイテム獲得結果ダイアログ生成
	public AcMapDailyMissionResultDialog CreateDailyMissionResultDialog(Vector3 aPos)
	{
		return m_MenuSystem.CreateDailyMissionDialog(aPos);
	}

	/// <summary>
	/// The camera frames home_node while the hero flies to node, and the middle menu, floor select
	/// menu and the floor, ranking and treasure views are all hidden.
	/// </summary>
	public void SetInitialSelect(AcMapStageNode node, AcMapStageNode home_node)
	{
		// 初期フライト
		m_MainCamera.SetLookInitial(home_node);
		m_Hero.SetTarget(node.StarNode);

		m_MenuSystem.HideMiddleMenu();
		m_MenuSystem.CloseFloorSelectMenu();

		Singleton<AcMapFloorNumberView>.Instance.SetVisibilityState(false);
		Singleton<AcMapRankingView>.Instance.SetVisibilityState(false);
		Singleton<AcMapTreasureView>.Instance.SetVisibilityState(false);
	}

	// 街連続移動先の決定
	public void SetPlayerMoveTown(AcMapTownNode node)
	{
		if (node == null) { return; }

		m_Hero.SetTarget(node.StarNode);
	}

	// ステージから街に戻った時の移動決定
	public void ReturnPlayerMoveMap(AcMapStageNode node)
	{
		// node is dereferenced directly, so it must not be null.
		m_Hero.SetTarget(node.StarNode);
	}

	// ステージ・ダンジョン連続移動先の決定
	public void SetPlayerMoveStage(AcMapStageNode node, bool isDungeon, float aScrollY = 0)
	{
		if (node == null) { return; }

		// Dungeons get vertical drag and the map BGM with the given scroll offset; otherwise
		// vertical drag is locked and the home BGM plays.
		if (isDungeon)
		{
			m_MainCamera.SetLookStage(node.transform, aScrollY, node);
			// Instance.Camera returns m_MainCamera, the same camera pointed just above.
			AcMapController.Instance.Camera.CanDrag = true;
			AcMapController.Instance.Camera.CanDragY = true;

			Sound.PlayBGMMap(true);
		}
		else
		{
			m_MainCamera.SetLookHome(node);
			AcMapController.Instance.Camera.CanDrag = true;
			AcMapController.Instance.Camera.CanDragY = false;

			Sound.PlayBGMHome(true);
		}
		m_Hero.SetTarget(node.StarNode);

		m_MenuSystem.CloseFloorSelectMenu();
		// The menu is restored from any brief hide before the bottom town menu is shown.
		SetMenuActive(true, true);
		m_MenuSystem.ShowBottomTownMenu();
	}
	/// <summary>
	/// Event variant: the scroll offset is fixed at 0, dragging is disabled entirely and the menu
	/// is hidden briefly rather than shown.
	/// </summary>
	public void SetPlayerMoveStageEvent(AcMapStageNode node, bool isDungeon)
	{
		if (node == null) { return; }

		if (isDungeon)
		{
			m_MainCamera.SetLookStageEvent(node.transform, 0, node);
			Sound.PlayBGMMap(true);
		}
		else
		{
			m_MainCamera.SetLookHomeEvent(node);
			Sound.PlayBGMHome(true);
		}
		AcMapController.Instance.Camera.CanDrag = false;
		m_Hero.SetTarget(node.StarNode);
		m_MenuSystem.ShowBottomTownMenu();
		m_MenuSystem.CloseFloorSelectMenu();
		SetMenuActive(false, true);
	}

	public void SetLevelSelect(AcMapStageNode node, int aBestFloor, bool isDungeon)
	{
		if(node == null) { return; }
		
		AcMapController.Instance.Camera.CanDrag = true;

        float height = AcMapDataProxy.SpaceHeightFloorUI;
		// The scroll offset starts nine floors below the best floor. For example, aBestFloor 12
		// gives bestIndex 3 and an offset of -3 * height, while any aBestFloor up to 9 gives 0.
		int bestIndex = Mathf.Max(0, aBestFloor - 9);
        m_MainCamera.SetLookLevel(node.transform, -bestIndex * height, node);

		m_Hero.SetTarget(node.StarNode);
		// Hides the menu without the status-menu handling of outside taps.
		SetMenuActive(false, /* ステータス画面かどうかの判定 */ false);
		m_MenuSystem.ShowBottomMenu();
		// The back button label comes from a text key with no format arguments.
		m_MenuSystem.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MAP_STATUS1000", new object[] {}));
	}

}
