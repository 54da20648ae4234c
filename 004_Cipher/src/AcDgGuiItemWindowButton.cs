/*
 * Drives the bag button that opens the item window and shows the number of items owned against the
 * maximum. BindData stores a floor hero and an inventory. Update then polls the count and the max
 * each frame and rewrites the labels only when either one changes. The static wrappers do nothing
 * when no instance exists. A click passes several game-state checks before it opens the item
 * window and switches the camera to GUI mode.
 */
using UnityEngine;



public class AcDgGuiItemWindowButton : Singleton< AcDgGuiItemWindowButton >
{
  [SerializeField]
  private Collider              m_collider;
  [SerializeField]
  private UIButton              m_btnOpen;
  [SerializeField]
  private UILabel               m_lbItemCountMax;
  [SerializeField]
  private UILabel               m_lbItemCountCurrent;
  [SerializeField]
  private UISprite              m_spBg;
  [SerializeField]
  private AcDgGuiLabelAttach    m_lblAttach;

  [SerializeField]
  private AcNguiMultiTween      m_multiTweenItemGet;
  [SerializeField]
  private GameObject            m_goButtonTweenTarget;

  [SerializeField]
  private UIPanel               m_uiPanelRoot;
  [SerializeField]
  private TweenAlpha            m_twAlphaRoot;

  private AcItemInventory       m_dbindItemInventory;
  private AcDgFloorHero         m_dbindFloorHero;
  private int                   m_currentItemCount;
  private int                   m_maxItemCount;



  public static void
  BindData( AcDgFloorHero aFloorHero, AcItemInventory aItemInventory )
  {
    if( !IsValid ){
      return;
    }

    Singleton< AcDgGuiItemWindowButton >.Instance._bindData( aFloorHero, aItemInventory );
  }

  public static void
  SetEnable( bool aIsEnable )
  {
    if( !IsValid ){
      return;
    }

    Singleton< AcDgGuiItemWindowButton >.Instance._setColliderEnable( aIsEnable );
  }

  public static void
  PlayItemGet()
  {
    if( !IsValid ){
      return;
    }

    Singleton< AcDgGuiItemWindowButton >.Instance._playItemGet();
  }

  public static void
  ToHalfAlpha( bool aIsForward )
  {
    if( !IsValid ){
      return;
    }

    Singleton< AcDgGuiItemWindowButton >.Instance._toHalfAlpha( aIsForward );
  }


  
  private void
  OnDestroy()
  {
    m_dbindFloorHero     = null;
    m_dbindItemInventory = null;
  }



  protected override void
  Awake()
  {
    base.Awake();

    m_currentItemCount = 0;
    m_maxItemCount     = 0;
    // The labels read 0/0 until a hero and inventory are bound.
    _setItemCount( 0,0 );

    // The item-get effect starts disabled; PlayItemGet enables it and OnTweenEndItemGet disables
    // it again.
    m_multiTweenItemGet.SetIsEnabled( false, false );
  }



  private void
  Start()
  {
    // The bag background sprite is set once, from the user's bag level at start, and is not
    // refreshed later.
    m_spBg.spriteName    = AcGameUtility.GetBagIconNameFromBagLevel( DataHolderNew.Instance.UserData.BagLevel );
  }

  private void
  Update()
  {
    _observeParam();
  }



  private void
  _bindData( AcDgFloorHero aFloorHero, AcItemInventory aItemInventory )
  {
    m_dbindFloorHero     = aFloorHero;
    m_dbindItemInventory = aItemInventory;

    _observeParam();
  }

  private void
  _observeParam()
  {
    // Polling does nothing until a floor hero with a hero record and an inventory are both bound.
    if( m_dbindFloorHero == null || m_dbindFloorHero.HeroRecordLink == null ||
        m_dbindItemInventory == null
    ){
      return;
    }

    _observeParamItemCount();
  }

  private void
  _observeParamItemCount()
  {
    // The max comes from AcDgUtility each frame rather than from the inventory, so a change in the
    // allowed max also redraws the labels.
    int   currentMax   = AcDgUtility.GetMaxOwnItemCount();
    int   currentCount = m_dbindItemInventory.GetItemOwnCount();
    
    if( currentMax != m_maxItemCount || currentCount != m_currentItemCount ){
      m_maxItemCount     = currentMax;
      m_currentItemCount = currentCount;
      _setItemCount( m_currentItemCount, m_maxItemCount );
    }
  }

  private void
  _setItemCount( int aCurrentCount, int aMaxCount )
  {
    m_lbItemCountCurrent.text = aCurrentCount.ToString();
    m_lbItemCountMax.text     = "/"+aMaxCount.ToString();
    // Re-aligns the label's attached pieces after the count text changes width.
    m_lblAttach.Reset();
  }


  private void
  _setColliderEnable( bool aIsEnable )
  {
    m_collider.enabled = aIsEnable;
  }



  private void
  _playItemGet()
  {
    m_multiTweenItemGet.Play( true,true,true );
  }



  public void
  OnButtonClick()
  {
    // Each guard returns silently: GUI clicks must be allowed, the Item operation must be enabled,
    // and no skill may be running.
    if( !AcDgUtility.IsGuiButtonClickable() ){
      return;
    }
    if( !AcDgDefinedDungeonOperation.IsEnableAction( EDgOperationType.Item ) ){
      return;
    }

    if( AcDgSkill.IsSkillRunning() ){
      return;
    }

    Singleton< AcDgGuiWindowItemNew >.Instance.OnButtonOpen();

    // The camera is put in GUI mode right after the window opens.
    Singleton< AcDgCamera >.Instance.SetIsGuiMode( true );
  }

  public void
  OnTweenEndItemGet()
  {
    // Turning the effect off does not restore the button's scale, so it is reset here to one.
    m_multiTweenItemGet.SetIsEnabled( false,false );

    if( m_goButtonTweenTarget != null ){
      m_goButtonTweenTarget.transform.localScale = Vector3.one;
    }
  }

  private void
  _toHalfAlpha( bool aIsForward )
  {
    AcDgUtility.ToHalfAlphaGridSelecting( aIsForward, m_uiPanelRoot, m_twAlphaRoot );
  }
}
