/*
 * Shows a boss's name, a "current/max" life label, a life bar, and a trailing "middle" gauge that
 * shrinks toward the front gauge after a delay. Callers go through the static wrappers, which do
 * nothing unless the singleton is valid. SetInfo must come before UpdateLife, because UpdateLife
 * divides by the stored maximum. _updateLife starts the delayed shrink, and Update carries it out
 * one pixel per frame. Open and Close only toggle the root object and record a widget state.
 */
using UnityEngine;


public class AcDgGuiSatanStatus : Singleton<AcDgGuiSatanStatus>
{
    /////////////////////////////////////////////////////////////////////////////
    // member
    /////////////////////////////////////////////////////////////////////////////
    [SerializeField]
    private GameObject  m_root             = null;
    [SerializeField]
    private UILabel     m_labelName        = null;
    [SerializeField]
    private UILabel     m_labelLife        = null;
    [SerializeField]
    private ProgressBar m_pbarLife         = null;
    [SerializeField]
    private UISprite    m_spLifeGaugeFront = null;
    [SerializeField]
    private UISprite    m_spLifeGaugeMiddle = null;

    /// <summary>
    /// Seconds the middle gauge waits after a life drop before it starts shrinking toward the front
    /// gauge.
    /// </summary>
    [SerializeField]
    private float                       m_delayLifeMiddleDecrement = 2.0f;
    /// <summary>
    /// Stored by _setInfo; while it is 0, the bar and gauges are left untouched.
    /// </summary>
    private int                         m_maxLife;
    /// <summary>
    /// Running while the middle gauge still has to shrink; Update does nothing when this is None.
    /// </summary>
    private ELifeUpdateState            m_lifeUpdateState;
    private LcWaitTimer                 m_waitTimer;
    
    [SerializeField]
    private UISprite                    m_pbarLifeBackGroud  = null;
    [SerializeField]
    private Transform                   m_tfSeparateRoot     = null;
    [SerializeField]
    private GameObject                  m_pfbSatanLifeSeparate  = null;
	 private enum ELifeUpdateState
    {
        None,
        Running,
    }

    private EWidgetState                m_widgetState;

    /////////////////////////////////////////////////////////////////////////////
    // method
    /////////////////////////////////////////////////////////////////////////////
    public static void SetInfo(string aName,int aCurrentLife,int aMaxLife)
    {
        if(!Singleton<AcDgGuiSatanStatus>.IsValid){
            return;
        }
        Singleton<AcDgGuiSatanStatus>.Instance._setInfo(aName,aCurrentLife,aMaxLife);
    }

    public static void Open()
    {
        if(!Singleton<AcDgGuiSatanStatus>.IsValid){
            return;
        }
        Singleton<AcDgGuiSatanStatus>.Instance._open();
    }
    
    public static void Close()
    {
        if(!Singleton<AcDgGuiSatanStatus>.IsValid){
            return;
        }
        Singleton<AcDgGuiSatanStatus>.Instance._close();
    }

    public static void UpdateLife(int aCurrentLife)
    {
        if(!Singleton<AcDgGuiSatanStatus>.IsValid){
            return;
        }
         Singleton<AcDgGuiSatanStatus>.Instance._updateLife(aCurrentLife);
    }

    public static void SetLifeAreaBorderSeparater( float[] aLifeAreaBorderRatioList )
    {
        if(!Singleton<AcDgGuiSatanStatus>.IsValid){
            return;
        }
        Singleton<AcDgGuiSatanStatus>.Instance._setLifeAreaBorderSeparater(aLifeAreaBorderRatioList);
    }



    /// <summary>
    /// 起動時
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        // Starts hidden until Open is called.
        m_root.SetActive(false);
        m_maxLife          = 0;
        m_lifeUpdateState  = ELifeUpdateState.None;
        m_waitTimer        = new LcWaitTimer();

        m_widgetState      = EWidgetState.Hide;
    }




    private void Update()
    {
        if(m_lifeUpdateState == ELifeUpdateState.None){
            return;
        }
        // The shrink step runs only on frames where the timer, advanced by frame time, reports
        // true.
        if(m_waitTimer.Update(Time.deltaTime) == false){
            return;
        }
        // Shrinks the middle gauge by one pixel per frame until it is no wider than the front,
        // then snaps it to the front and stops. Example: middle 200 and front 150 give 50 frames
        // of decrement.
        if(m_spLifeGaugeMiddle.width <= m_spLifeGaugeFront.width){
            m_spLifeGaugeMiddle.width = m_spLifeGaugeFront.width;
            m_lifeUpdateState         = ELifeUpdateState.None;
        }else{
            m_spLifeGaugeMiddle.width--;
        }
     }


    private void _setInfo(string aName, int aCurrentLife, int aMaxLife)
    {
        m_labelName.text    = aName;
        // Must be set before _updateLife, which reads it for both the label and the ratio.
        m_maxLife           = aMaxLife; 
        _updateLife(aCurrentLife);
        
    }


    private void _updateLife(int aCurrentLife)
    {        
        // The label is written even when the maximum is 0, for example "30/0".
        m_labelLife.text    = aCurrentLife.ToString()+"/"+m_maxLife.ToString();
        
        if(m_maxLife!=0){
            // Both operands are cast so the ratio isn't integer division. Example: 30 of 120 gives
            // 0.25.
            m_pbarLife.value    = (float)aCurrentLife / ((float)m_maxLife);

          // A middle gauge not wider than the front means life went up or stayed the same, so it
          // is snapped with no trailing effect. A wider middle gauge means life dropped, which
          // arms the delay timer.
          if(m_spLifeGaugeMiddle.width <= m_spLifeGaugeFront.width){
                m_spLifeGaugeMiddle.width = m_spLifeGaugeFront.width;
            }else if(m_lifeUpdateState == ELifeUpdateState.None ){
                m_waitTimer.SetTime(m_delayLifeMiddleDecrement);
                m_lifeUpdateState = ELifeUpdateState.Running;
            }
        }

       
    }


    /// <summary>
    /// Places one separator prefab instance per ratio along the bar background. Each call adds new
    /// instances, and none are removed here.
    /// </summary>
    private void _setLifeAreaBorderSeparater( float[] aLifeBorderList)
    {
        if (LcUtility.IsNullOrEmptyArray<float>( aLifeBorderList ) == true)
        {
            return;
        }
        if( aLifeBorderList.Length <= 0)
        {
            return;
        }
        float w = m_pbarLifeBackGroud.width;

        for(int i=0;i<aLifeBorderList.Length;i++)
        {
            GameObject yobi = (GameObject)Instantiate(m_pfbSatanLifeSeparate) as GameObject;
            // A ratio is a fraction of the background width. Example: width 400 and ratio 0.5 put
            // the separator at local x 200 under m_tfSeparateRoot.
            LcUtility.SetTransformParent(yobi.transform,m_tfSeparateRoot,new Vector3(w*aLifeBorderList[i],0.0f,0.0f),Vector3.one, Quaternion.identity);
        }
    }

    private void _open()
    {
        m_root.SetActive(true);
        m_widgetState = EWidgetState.Opening;
    }


    private void _close()
    {
        m_root.SetActive(false);
        m_widgetState = EWidgetState.Hide;
    }
    
    /// <summary>
    /// Advances the widget state when a tween finishes: Opening becomes Show, and Closing hides the
    /// root and becomes Hide.
    /// </summary>
    public void OnTweenEnd()
    {
        if (m_widgetState == EWidgetState.Opening)
        {
            m_widgetState = EWidgetState.Show;
        }
        else if (m_widgetState == EWidgetState.Closing)
        {
            m_root.SetActive(false);
            m_widgetState = EWidgetState.Hide;
        }
    }
}
