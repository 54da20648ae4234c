/*
 * Shows eight arrows in a ring around the floor hero on the UI layer, only while the game
 * controller reports the hero's action turn, the touch manager allows camera movement and the
 * process state is PROCESSING. Start fills the ring once, after Awake has hidden the root and
 * created the list. Update checks the three conditions every frame. When they fail it hides the
 * root and stops the fade. When they hold it fades the root in and moves it to the hero's
 * position, converted from the main camera's view to the UI camera's.
 */
using System.Collections.Generic;
using UnityEngine;

public class AcDgGuiHeroSelectableNavigation : Singleton<AcDgGuiHeroSelectableNavigation>
{
  [SerializeField]
  private GameObject  m_goRoot;
  [SerializeField]
  private TweenAlpha  m_twAlpha;
  [SerializeField]
  private UIPanel     m_pnlRoot;
  [SerializeField]
  private UISprite    m_spArrow;
  [SerializeField]
  private Camera      m_cameraMain;
  [SerializeField]
  private Camera      m_cameraUi;
  [SerializeField]
  private float       m_offsetFromCenter = 30.0f;

  private List<GameObject>  m_goArrowList;

  
  // ----------------------------------------
  // 処理

  public static void
  DestroyGameObject()
  {
    if( !IsValid ){
      return;
    }

    Destroy( Instance.gameObject );
  }



  private void
  OnDestroy()
  {
    // The list holds the serialized arrow sprite at index 0 as well as its seven clones, so the
    // original is destroyed here too.
    for( int i=m_goArrowList.Count-1; i>=0; i-- ){
      GameObject    tmpGo = m_goArrowList[ i ];
      m_goArrowList.RemoveAt( i );
      Destroy( tmpGo );
    }

    m_goArrowList.Clear();
  }



  protected override void
  Awake()
  {
    base.Awake();

    m_goRoot.SetActive( false );

    m_goArrowList = new List<GameObject>();
  }



  private void
  Start()
  {
    m_goArrowList.Add( m_spArrow.gameObject );


    // Seven clones plus the original sprite make eight arrows, one for every 45 degrees of the
    // ring.
    const int     ARROW_NUM   = 8-1;

    for( int i=0; i<ARROW_NUM; i++ ){
      GameObject    tmpGo = Instantiate( m_spArrow.gameObject ) as GameObject;
      LcUtility.SetTransformParent( tmpGo.transform, m_spArrow.transform.parent );
      m_goArrowList.Add( tmpGo );
    }

    for( int i=0; i<m_goArrowList.Count; i++ ){
      // Example: i=2 gives 90 degrees, so with the default offset of 30 the arrow sits at (0, 30)
      // and is rotated 90 degrees about z to point outward.
      float         angle = i*45.0f;
      float         rad   = angle*Mathf.Deg2Rad;

      GameObject    go    = m_goArrowList[ i ];
      go.transform.localPosition = new Vector3( Mathf.Cos( rad )*m_offsetFromCenter, Mathf.Sin( rad ) * m_offsetFromCenter, 0.0f );
      go.transform.localRotation = Quaternion.Euler( new Vector3( 0.0f, 0.0f, angle ) );
    }
  }



  private void
  Update()
  {
    if( AcDgGameController.Instance.IsActionTurnHero() == false ||
        AcDgTouchManager.IsCameraMovable() == false ||
        AcDgGameController.Instance.GetProcessState() != EDgProcessState.PROCESSING
    ){
      if( m_goRoot.activeSelf == true ){
        m_twAlpha.enabled = false;
        m_goRoot.SetActive( false );
      }
      return;
    }

    if( m_goRoot.activeSelf == false ){
      // The panel alpha is set to the tween's start value before the root is shown, so the fade
      // begins from that value rather than from an earlier alpha.
      m_pnlRoot.alpha = m_twAlpha.from;
      m_twAlpha.enabled = true;
      m_twAlpha.PlayForward();
      m_twAlpha.Reset();
      m_goRoot.SetActive( true );
    }



    // With no floor hero the root stays visible at its last position.
    var   floorHero = AcDgHero.FloorHero;
    if( floorHero == null ){
      return;
    }

    // 座標計算
    {
      var localPos = LcUtility.ConvertOtherCameraPositionView( floorHero.transform.position, m_cameraMain, m_cameraUi );
      // Z is zeroed so the root lies on the UI plane whatever depth the conversion returns.
      localPos.z = 0.0f;
      m_goRoot.transform.position = localPos;
    }
  }
}
