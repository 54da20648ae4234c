/*
 * Drives the hero status panel: level with an experience bar, life and bread, each shown as
 * current/max with a bar. BindData stores the floor hero. From then on Update polls it each frame,
 * compares its values with cached copies and redraws a group only when that group changed. A
 * change in life or bread re-checks the dying state. While the hero is dying, a TweenColor object
 * is active and its color is copied onto every background sprite. A life change also pushes a
 * damage color to AcDgGuiCommon and reports the max life to AcDgRecorder.
 */
using UnityEngine;



public class
AcDgGuiHeroStatus : Singleton< AcDgGuiHeroStatus >
{
  // ----------------------------------------

  [SerializeField]
  private UIPanel           m_panelRoot;
  [SerializeField]
  private UILabel           m_labelLevel;
  [SerializeField]
  private ProgressBar       m_progressExp;
  [SerializeField]
  private AcDgGuiLabelAttach  m_lblAttachLevel;
  [SerializeField]
  private UILabel           m_labelLevelMax;
  [SerializeField]
  private UILabel           m_labelBread;
  [SerializeField]
  private UILabel           m_labelBreadCurrent;
  [SerializeField]
  private ProgressBar       m_progressBread;
  [SerializeField]
  private AcDgGuiLabelAttach  m_lblAttachBread;
  [SerializeField]
  private UILabel           m_labelLife;
  [SerializeField]
  private UILabel           m_labelLifeCurrent;
  [SerializeField]
  private ProgressBar       m_progressLife;
  [SerializeField]
  private AcDgGuiLabelAttach  m_lblAttachLife;

  [SerializeField]
  private TweenColor        m_twColor;
  [SerializeField]
  private UISprite[]        m_spBgList;

  [SerializeField]
  private Color[]           m_textColorList;

  /// <summary>
  /// Holds the first background sprite's color, captured in Start; all background sprites are set
  /// back to it when blinking stops.
  /// </summary>
  private Color             m_colorSpBg;
  private bool              m_isBlinkSpBg = false;

  
  public static void
  Reset()
  {
  }

  public static void
  ChangeUiPanelMode( EDgAlphaTweenerMode aMode )
  {
    AcDgUtility.SetAlphaTweenerConfiguration( Singleton< AcDgGuiHeroStatus >.Instance.m_panelRoot, aMode );
  }



  public static void
  BindData( AcDgFloorHero aFlrHero )
  {
    // Without an instance the call reports ERR_NOT_INSTANCED and binds nothing.
    if( !IsValid ){
      AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED );
      return;
    }

    Singleton< AcDgGuiHeroStatus >.Instance._bindData( aFlrHero );
  }



  private void
  OnDestroy()
  {
    m_dbindTargetFloorHero = null;
  }



  protected override void
  Awake()
  {
    base.Awake();

    m_dbindTargetFloorHero = null;

    // The caches start at zero, so the first poll after binding redraws every group whose hero
    // values are not zero.
    m_level            = 0;
    m_exp              = 0;
    m_maxBread         = 0;
    m_currentBread     = 0;
    m_maxLife          = 0;
    m_currentLife      = 0;

    // Start draws the empty state before any hero is bound; the level-max label stays hidden until
    // the max level is reached.
    m_labelLevelMax.enabled = false;
  }

  private void
  Start()
  {
    m_colorSpBg        = m_spBgList[ 0 ].color;
    m_isBlinkSpBg      = false;
    m_twColor.gameObject.SetActive( false );

    _updateUiLevelExp();
    _updateUiLife();
    _updateUiBread();
  }

  private void
  Update()
  {
    // While blinking, the tween's current color overrides every background sprite on each frame.
    if( m_isBlinkSpBg == true ){
      for( int i=0; i<m_spBgList.Length; i++ ){
        m_spBgList[ i ].color = m_twColor.color;
      }
    }

    _observeParam();
  }



  private Color
  _getLifeTextColor( uint aCurrentLife, uint aMaxLife, ref int aColorIndex )
  {
    // Thresholds use integer division. Example with max 100: life 25 gives index 2, life 50 gives
    // 1 and life 51 gives 0. With max 7, life 1 gives 2 and life 3 gives 1.
    aColorIndex = 0;

    if( aCurrentLife <= aMaxLife/4 ){
      aColorIndex = 2;
    }else if( aCurrentLife <= aMaxLife/2 ){
      aColorIndex = 1;
    }

    return m_textColorList[ aColorIndex ];
  }



  private Color
  _getLifeGaugeColor( uint aCurrentLife, uint aMaxLife )
  {
    // Uses the same quarter and half thresholds as the text color: red at or below a quarter,
    // yellow at or below half, white otherwise.
    Color   rv = Color.white;

    if( aCurrentLife <= aMaxLife/4 ){
      rv = Color.red;
    }else if( aCurrentLife <= aMaxLife/2 ){
      rv = Color.yellow;
    }
    
    return rv;
  }



 
  /////////////////////////////////////

  private AcDgFloorHero   m_dbindTargetFloorHero  = null;

  private int             m_level             = 0;
  private int             m_exp               = 0;
  private int             m_maxBread          = 0;
  private int             m_currentBread      = 0;
  private int             m_maxLife           = 0;
  private int             m_currentLife       = 0;

  private void
  _startTweenAlpha()
  {
    // The active check keeps repeated calls from restarting a blink already in progress.
    if( m_twColor.gameObject.activeSelf == true ){
      return;
    }

    m_twColor.gameObject.SetActive( true );
    m_twColor.PlayForward();
    m_twColor.enabled = true;
  }

  private void
  _stopTweenAlpha()
  {
    if( m_twColor.gameObject.activeSelf == false ){
      return;
    }

    // Once the tween stops, Update no longer writes the sprite colors, so they are set back here
    // to the color captured in Start.
    m_twColor.gameObject.SetActive( false );
    m_twColor.enabled = false;
    m_twColor.Reset();
    for( int i=0; i<m_spBgList.Length; i++ ){
      m_spBgList[ i ].color = m_colorSpBg;
    }
  }



  private void
  _setLabelColor( Color aColor )
  {
    m_labelBread.color   = aColor;
    m_labelLife.color    = aColor;
    m_labelLevel.color   = aColor;
  }


  private void
  _bindData( AcDgFloorHero aFlrHero )
  {
    // Passing null unbinds: polling stops and the labels keep their last values.
    m_dbindTargetFloorHero = aFlrHero;
    if( m_dbindTargetFloorHero == null ){
      return;
    }

    _observeParam();
  }

  private void
  _observeParam()
  {
    if( m_dbindTargetFloorHero == null ){
      return;
    }

    _observeParamLevelExp();

    _observeParamLife();

    _observeParamBread();
  }

  private void
  _observeParamLevelExp()
  {
    if( m_level != m_dbindTargetFloorHero.UserDataLink.Level ||
        m_exp   != m_dbindTargetFloorHero.UserDataLink.Exp
    ){
      m_level = m_dbindTargetFloorHero.UserDataLink.Level;
      m_exp   = m_dbindTargetFloorHero.UserDataLink.Exp;
      _updateUiLevelExp();
    }
  }

  private void
  _updateUiLevelExp()
  {
    m_labelLevel.text  = string.Format( "{0}", m_level );

    // 経験値を更新
    m_progressExp.value = 0;
    if( m_dbindTargetFloorHero == null ){
      return;
    }
    var   heroRecord = m_dbindTargetFloorHero.HeroRecordLink;
    if( heroRecord == null ){
      return;
    }

    // The bar shows progress within the current level, measured from the previous level's
    // LevelUpExp. Example: previous 100, current record 250, exp 175 gives (175-100)/(250-100) =
    // 0.5.
    uint  minExp = 0;
    if( 1 < m_level ){
      var   prevHero = AcMasterDataHero.GetRecord( ( uint )LcUtility.ClampValue( m_level-1, 1, int.MaxValue ) );
      if( prevHero == null ){
        return;
      }
      minExp = prevHero.LevelUpExp;
    }
    
    int maxLv = AcDgJob.GetMaxLevel();
    // At the job's max level the bar is shown full and the max label appears instead of a ratio.
    if( maxLv == m_level ){
      m_progressExp.value   = 1.0f;
      m_labelLevelMax.enabled = true;
    }else{
      // Subtracting as long keeps an exp below minExp negative instead of wrapping around as an
      // unsigned value.
      m_progressExp.value = ( float )( m_exp - ( long )minExp ) / ( float )( heroRecord.LevelUpExp-minExp );
      m_labelLevelMax.enabled = false;
    }

    // The text width has changed, so the attached decorations are moved to the label's new edges.
    m_lblAttachLevel.Reset();
  }

  private void
  _observeParamLife()
  {
    if( m_currentLife != m_dbindTargetFloorHero.Life ||
        m_maxLife     != m_dbindTargetFloorHero.LifeMax
    ){

      // The caches are updated before redrawing; the blink and damage color are then re-evaluated
      // from the new values.
      m_currentLife = m_dbindTargetFloorHero.Life;
      m_maxLife     = m_dbindTargetFloorHero.LifeMax;
      _updateUiLife();
      _updateBgBlink();
      _updateTextColor();

      AcDgRecorder.SetBestHp( m_maxLife );
    }
  }

  private void
  _updateUiLife()
  {
    m_labelLife.text             = string.Format( "/{0}", m_maxLife );
    m_labelLifeCurrent.text      = m_currentLife.ToString();
    // With both values zero, as before the first bind, the float division gives NaN.
    m_progressLife.value         = ( float )m_currentLife / ( float )m_maxLife;

    if( AcDgUtility.IsLowLife(m_currentLife, m_maxLife) ){

    }

    m_lblAttachLife.Reset();
  }
  

  private void
  _observeParamBread()
  {
    if( m_currentBread != m_dbindTargetFloorHero.Bread ||
        m_maxBread     != m_dbindTargetFloorHero.BreadMax
    ){
      m_currentBread = m_dbindTargetFloorHero.Bread;
      m_maxBread     = m_dbindTargetFloorHero.BreadMax;
      _updateUiBread();
      _updateBgBlink();
    }
  }

  private void
  _updateUiBread()
  {
    m_labelBread.text         = string.Format( "/{0}", m_maxBread );;
    m_labelBreadCurrent.text  = m_currentBread.ToString();
    m_progressBread.value     = ( float )m_currentBread / ( float )m_maxBread;

    m_lblAttachBread.Reset();
  }
  
  private void
  _updateBgBlink()
  {
    // The blink follows the static AcDgHero.IsDying() and is re-checked only when life or bread
    // change.
    m_isBlinkSpBg = AcDgHero.IsDying();
    if( m_isBlinkSpBg == true ){
      _startTweenAlpha();

    }else{
      _stopTweenAlpha();
    }
  }

  private void
  _updateTextColor()
  {
    int   colorI      = 0;
    Color colorLife   = _getLifeTextColor( ( uint )m_currentLife, ( uint )m_maxLife, ref colorI );
    // Index 0 (above half life) always sends white; otherwise the yellow- or red-band text color
    // is sent.
    var   damageColor = ( colorI != 0 ) ? colorLife : Color.white;

    _setDamageColor( damageColor );
  }



  private void
  _changeUIPanelMode( EDgAlphaTweenerMode aAlphaTweenerMode )
  {
    AcDgGuiCommon.ChangeUiPanelMode( aAlphaTweenerMode );
  }

  private void
  _setDamageColor( Color aColor)
  {
    AcDgGuiCommon.SetDamageColor( aColor );
  }
}
