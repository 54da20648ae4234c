/*
 * Keeps a GUI arrow over the floor's exit door. Each frame, Update hides the root unless the hero
 * has the action turn, the camera is movable and the process state is PROCESSING, and shows it
 * otherwise. The first exit door found on the grid is cached, and its world position is projected
 * from the main camera into the UI camera.
 */
using UnityEngine;

/// <summary>
/// 出口ナビ
/// </summary>
public class AcDgGuiExitNavigation : Singleton<AcDgGuiExitNavigation>
{
	// メンバ変数---------------------------------------------
	[SerializeField]
	private GameObject m_goRoot;		// ルート
	[SerializeField]
	private UIPanel m_pnlRoot;
	[SerializeField]
	private UISprite m_spArrow;			// 矢印
	[SerializeField]
	private Camera m_cameraMain;		// 表示カメラ
	[SerializeField]
	private Camera m_cameraUi;			// UIカメラ

	private AcDgFloorExitDoor m_flrExitDoorLink;

	[SerializeField]
	private float m_offsetFromCenter = 30.0f;   // y方向に30fずらす

	// 外部破棄の必要がある場合はSingletonゲームオブジェクトをそのまま破棄してください
	/// <summary>
	/// ゲームオブジェクトの破棄
	/// </summary>
	public static void DestroyGameObject()
	{
		if (!IsValid)
		{
			return;
		}

		Destroy(Singleton<AcDgGuiExitNavigation>.Instance.gameObject);
	}

    // MonoBehavioutMethod
    private void OnDestroy()
    {

    }

	protected override void Awake()
	{
		base.Awake();
		m_goRoot.SetActive(false);
	}

	// Use this for initialization
	private void Start () 
	{
    
	}
	
	// Update is called once per frame
	private void Update () 
	{
		// とりあえず操作権がある時だけ
		if( !Singleton<AcDgGameController>.Instance.IsActionTurnHero() ||
			!AcDgTouchManager.IsCameraMovable() ||
			Singleton<AcDgGameController>.Instance.GetProcessState() != EDgProcessState.PROCESSING ){
			if( m_goRoot.activeSelf ){
				m_goRoot.SetActive( false );
			}
			return;
		}else{
			if( !m_goRoot.activeSelf ){
				m_goRoot.SetActive( true );
			}
		}

		if( m_flrExitDoorLink == null ){
			// 出口検索
			AcDgFloorObject[] floorObjectList = AcDgGridManager.GetFloorObjectListByType( EFloorObjectType.EXIT_DOOR );
			if (LcUtility.IsNullOrEmptyArray<AcDgFloorObject>(floorObjectList))
			{
				return;
			}
			// Only the first exit door is linked; if it is not an AcDgFloorExitDoor, the search
			// repeats next frame.
			m_flrExitDoorLink = floorObjectList[0] as AcDgFloorExitDoor;
			if( m_flrExitDoorLink == null ){
				return;
			}
		}

		// Main->Gui変換
		Vector3 pos = LcUtility.ConvertOtherCameraPositionView( m_flrExitDoorLink.transform.position, m_cameraMain, m_cameraUi );
		pos.z = 0.0f;
		// 設定
		m_goRoot.transform.position = pos;

		// クランプ
        pos = m_goRoot.transform.localPosition;
        // The clamp applies before the offset: with the default 30, a local y of 500 becomes 410
        // and -500 becomes -350.
        pos.y = LcUtility.ClampValue<float>(pos.y, -380.0f, 380.0f) + m_offsetFromCenter;

        // position
        m_goRoot.transform.localPosition = pos;
	}
}
