/*
 * Runs one gimmick on a dungeon floor. SetGimmick turns a master record's id into a floor object
 * type, and for active gimmicks it starts a turn countdown shown on a label. PassTurn, AddTurn and
 * ResetWaitTurnCount only record a pending change in m_turnTweenState and start the scale tween;
 * OnTweenEndTurn applies that change when the tween ends. The model arrives later through the
 * factory callback into m_resource, so the animation and renderer methods check for it before
 * using it. Lift gimmicks keep a direction that rotates the model and respawns a
 * direction-specific warning, which is shown only while one turn remains.
 */
using System.Collections;
using UnityEngine;

public class AcDgFloorGimmick : AcDgFloorObject
{
    [SerializeField]
    private GameObject m_goTurnRoot;

    [SerializeField]
    private UILabel    m_lbTurn;

    [SerializeField]
    private UISprite   m_spTurnBg;

    [SerializeField]
    private TweenScale m_twScaleTurn;

    [SerializeField]
    private TweenRotation m_twRotateTurnBg;

    [SerializeField]
    private UISprite m_spLiftDir;




    /// <summary>
    /// Remaining turns, kept inside 0..MAX_ACTIVE_GIMMICK_TURN by the WaitTurnCount setter; only
    /// _onAwake writes the field directly.
    /// </summary>
    protected   int m_waitTurnCount;
    /// <summary>
    /// Stays null until _callbackResourceLoad delivers the loaded model, so every user checks it
    /// first.
    /// </summary>
    protected   AcDgFloorObjectResourceBase m_resource;

    /// <summary>
    /// Records which change OnTweenEndTurn applies when the scale tween finishes; None means no
    /// change is pending.
    /// </summary>
    private ETurnTweenState m_turnTweenState;
    /// <summary>
    /// Warning effect created by an asynchronous spawn callback; it stays null until the spawn
    /// delivers an object.
    /// </summary>
    private GameObject m_goWarning;
    /// <summary>
    /// The last panel passed to SetUiPanelRoot; SetTurnVisible and StartActiveGimmick re-bind the
    /// turn label and sprite to it.
    /// </summary>
    private UIPanel    m_panelRootLink;
    private bool       m_isTemporaryFallThrough;
    private Transform  m_tfNazoMagmaEffectLink;
    /// <summary>
    /// Handle to the running animation-list coroutine, so that a new PlayAnimationList call can
    /// stop the old run.
    /// </summary>
    private IEnumerator m_crtnPlayAnimationList;




    public uint GimmickId { get; private set; }
    public AcMasterDataGimmickRecord GimmickRecordLink { get; private set; }
    public string Arg { get; private set; }

    public int WaitTurnCount
    {
        get { return m_waitTurnCount; }
        set
        {
            // Out-of-range values are clamped rather than rejected: a count of 3 changed by
            // AddTurn(-5) is stored as 0, not -2.
            m_waitTurnCount = LcUtility.ClampValue(value, 0, AcDgDefine.MAX_ACTIVE_GIMMICK_TURN);

            if( IsActiveGimmick() )
            {
                m_lbTurn.text = m_waitTurnCount.ToString();

                // 地震、扉のみ警告を出す
                if( GimmickId == 400 ||
                    FloorObjectType == EFloorObjectType.GM_LIFT )
                {
                    if( m_goWarning != null )
                    {
                        // The warning is visible only at exactly one remaining turn, so it appears
                        // when 2 drops to 1 and hides again at 0.
                        m_goWarning.SetActive( m_waitTurnCount == 1 );
                    }
                }
            }
        }
    }

    public EDgDir Dir { get; set; }

    public bool IsFloorMasked { get; set; }

    public override bool IsTemporaryFallThrough
    {
        get { return m_isTemporaryFallThrough; }
    }

    public EDgDir LiftDir { get; private set; }
    public EDgDir NextLiftDir { get; private set; }
    public EDgActiveGimmickState ActiveGimmickState { get; private set; }

    public EDgFloorObjectGeneratedBy FloorObjectGeneratedBy { get; set; }




    /// <summary>
    /// An unknown id maps to BLANK and returns early, so no turn UI, warning or lift direction is
    /// set up. When aIsResume is true, the stored count is kept instead of being recomputed by
    /// _getWaitTurn, and no reset notification is sent.
    /// </summary>
    public void SetGimmick( AcMasterDataGimmickRecord aGimmickRecord, string aArg, bool aIsResume )
    {
        this.GimmickId         = aGimmickRecord.DefineId;
        this.GimmickRecordLink = aGimmickRecord;
        this.Arg               = aArg;
        this.FloorObjectType   = _getGimmickType( this.GimmickId );

        if( this.FloorObjectType == EFloorObjectType.BLANK )
        {
            return;
        }

        if( this.IsActiveGimmick() )
        {
            m_goTurnRoot.SetActive( true );

            if( !aIsResume )
            {
                // The count is set before the warning spawn below, so the spawn callback's
                // one-turn check sees the new value.
                this.WaitTurnCount = this._getWaitTurn(aGimmickRecord, aArg);
                AcDgTurnGimmick.OnGimmickTurnReset( this );
            }

            ActiveGimmickState = EDgActiveGimmickState.Active;
        }
        else
        {
            if( m_goTurnRoot != null )
            {
                m_goTurnRoot.SetActive( false );
            }
        }

        // Id 400 (GM_PUSH in _getGimmickType) spawns the push-block warning under this transform;
        // the callback keeps it and shows it only if one turn remains.
        if( this.GimmickId == 400 )
        {
            // 警告UIの播生
            AcDgEffect.InvokeEffectByEffectId( EDgEffectId.Effect_Warning_PushBlock,
                                               this.transform,
                                               Vector3.zero,
                                               true,
                                               Quaternion.identity,
                                               0.0f,
                                               (GameObject aGo) =>
                                               {
                                                   if( ( aGo != null ) )
                                                   {
                                                       m_goWarning = aGo;
                                                       m_goWarning.SetActive( m_waitTurnCount == 1 );
                                                   }
                                               });
        }

        // Ids 410–440 and 5410–5440 give a fixed direction; the 450/460 families get a random one
        // from _getLiftDir.
        if( aGimmickRecord.IsLiftGimmick() )
        {
            _setLiftDir( _getLiftDir( aGimmickRecord.DefineId ) );
        }
    }

    /// <summary>
    /// The count is not reset here. The ToReset state makes OnTweenEndTurn recompute it from the
    /// record and Arg once the scale tween ends.
    /// </summary>
    public void ResetWaitTurnCount()
    {
        m_turnTweenState = ETurnTweenState.ToReset;
        AcGameUtility.PlayTweenBeginning( m_twScaleTurn, true );
    }

    /// <summary>
    /// Reports success even when the model is not loaded yet. Unlike PlayAnimationList, the name is
    /// not validated.
    /// </summary>
    public EResultCodeGame PlayAnimation( string aAnimation )
    {
        if( m_resource != null && m_resource.AnimationLink != null )
        {
            m_resource.AnimationLink.Play( aAnimation );
        }


        return EResultCodeGame.SUCCESS;
    }

    /// <summary>
    /// The final name and every list name are checked before anything plays, so one bad name
    /// returns an error and nothing starts. Any earlier run has already been stopped at that point.
    /// </summary>
    public EResultCodeGame PlayAnimationList( string[] aAnimationNameList,
                                              float[]  aTimeList,
                                              string   aFinalizeAnimationName,
                                              System.Action aCallback )
    {
        // The run is stopped through the handle kept when it was started below.
        if( m_crtnPlayAnimationList != null )
        {
            base.StopCoroutine( m_crtnPlayAnimationList );
            m_crtnPlayAnimationList = null;
        }

        if( m_resource.AnimationLink == null )
        {
            return EResultCodeGame.SUCCESS;
        }

        if( !LcUtility.IsExistsAnimation( m_resource.AnimationLink, aFinalizeAnimationName ) )
        {
            return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_ANIM_INVALID_ANIMATION_NAME, aFinalizeAnimationName );
        }

        if( !LcUtility.IsNullOrEmptyArray( aAnimationNameList ) )
        {
            foreach( string animName in aAnimationNameList )
            {
                if( !LcUtility.IsExistsAnimation( m_resource.AnimationLink, animName ) )
                {
                    return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_ANIM_INVALID_ANIMATION_NAME, animName );
                }
            }
        }

        // The coroutine waits one frame before the first clip plays.
        m_crtnPlayAnimationList = this._crtnUpdatePlayAnimationList( aAnimationNameList, aTimeList, aFinalizeAnimationName, aCallback );
        base.StartCoroutine( m_crtnPlayAnimationList );


        return EResultCodeGame.SUCCESS;
    }

    /// <summary>
    /// Needs SetGimmick to have run first (a record and a nonzero id); otherwise it returns
    /// silently. The model arrives through _callbackResourceLoad.
    /// </summary>
    public void LoadResourceAsync()
    {
        if( GimmickRecordLink == null )
        {
            return;
        }

        if( GimmickId == 0 )
        {
            return;
        }

        AcDgFloorGimmickFactory.LoadResourceAsync( GimmickRecordLink.PrefabName, this, _callbackResourceLoad );
    }

    /// <summary>
    /// Same checks as the parameterless overload, but it loads the given prefab instead of the
    /// record's PrefabName.
    /// </summary>
    public void LoadResourceAsync( string aPrefabName )
    {
        if( GimmickRecordLink == null )
        {
            return;
        }

        if( GimmickId == 0 )
        {
            return;
        }

        AcDgFloorGimmickFactory.LoadResourceAsync( aPrefabName, this, _callbackResourceLoad );
    }

    public EResultCodeGame StopAnimation()
    {
        if( m_resource == null )
        {
            return EResultCodeGame.SUCCESS;
        }

        if( m_resource.AnimationLink == null )
        {
            return EResultCodeGame.SUCCESS;
        }


        m_resource.AnimationLink.Stop();


        return EResultCodeGame.SUCCESS;
    }

    /// <summary>
    /// Stopped gimmicks ignore the call. The count drops only when the scale tween ends, in
    /// OnTweenEndTurn. The background turns 45 degrees back from its current angle, e.g. z 90 goes
    /// to 45.
    /// </summary>
    public void PassTurn()
    {
        if( IsActiveGimmickStateStop() )
        {
            return;
        }

        m_turnTweenState = ETurnTweenState.ToPass;
        AcGameUtility.PlayTweenBeginning( m_twScaleTurn, true );

        Vector3 angle = m_twRotateTurnBg.transform.localRotation.eulerAngles;
        m_twRotateTurnBg.from =  angle;
        angle.z              += -45.0f;
        m_twRotateTurnBg.to  =  angle;
        AcGameUtility.PlayTweenBeginning( m_twRotateTurnBg, true );
    }

    /// <summary>
    /// aAdd is applied at once and the state is set to ToPass, so OnTweenEndTurn also subtracts one
    /// when the tween ends. With count 3, AddTurn(2) gives 5 and then 4. The background turns +45
    /// degrees.
    /// </summary>
    public void AddTurn( int aAdd )
    {
        this.WaitTurnCount += aAdd;

        m_turnTweenState = ETurnTweenState.ToPass;
        AcGameUtility.PlayTweenBeginning( m_twScaleTurn, true );

        Vector3 angle = m_twRotateTurnBg.transform.localRotation.eulerAngles;
        m_twRotateTurnBg.from =  angle;
        angle.z              += 45.0f;
        m_twRotateTurnBg.to  =  angle;
        AcGameUtility.PlayTweenBeginning( m_twRotateTurnBg, true );
    }

    /// <summary>
    /// Changes the count without the scale tween or a state change, so no extra decrement follows;
    /// only the background rotation plays.
    /// </summary>
    public void AddTurnImmediate( int aAdd )
    {
        this.WaitTurnCount += aAdd;

        Vector3 angle = m_twRotateTurnBg.transform.localRotation.eulerAngles;
        m_twRotateTurnBg.from =  angle;
        angle.z              += 45.0f;
        m_twRotateTurnBg.to  =  angle;
        AcGameUtility.PlayTweenBeginning( m_twRotateTurnBg, true );
    }

    /// <summary>
    /// Has no effect on non-active or stopped gimmicks. Showing the UI also clears IsFloorMasked
    /// and re-binds the label and sprite to the stored panel.
    /// </summary>
    public void SetTurnVisible( bool aIsVisible )
    {
        if( ! IsActiveGimmick() )
        {
            return;
        }

        if( IsActiveGimmickStateStop() )
        {
            return;
        }

        m_goTurnRoot.SetActive( aIsVisible );

        if( aIsVisible )
        {
            this.IsFloorMasked = false;
            SetUiPanelRoot( m_panelRootLink );
        }
    }

    public void SetRendererEnable( bool aIsEnable )
    {
        if( m_resource == null )
        {
            return;
        }

        if( m_resource.ModelRenderer == null )
        {
            return;
        }

        m_resource.ModelRenderer.enabled = aIsEnable;
    }

    /// <summary>
    /// Keeps the panel so that later re-shows can restore the binding after the UI was hidden.
    /// </summary>
    public void SetUiPanelRoot( UIPanel aPanel )
    {
        m_panelRootLink  = aPanel;


        m_lbTurn.panel   = aPanel;
        m_spTurnBg.panel = aPanel;
    }

    public void SetIsTemporaryFallThrough( bool aIsTemporaryFallThrough )
    {
        m_isTemporaryFallThrough = aIsTemporaryFallThrough;
    }

    public void SetLiftDir( EDgDir aLiftDir )
    {
        _setLiftDir( aLiftDir );
    }

    public void SetNextLiftDir( EDgDir aLiftDir )
    {
        NextLiftDir = aLiftDir;
    }

    /// <summary>
    /// The state always becomes Stop. Only the immediate form hides the warning and turn UI now;
    /// otherwise OnCompleteLeftMove hides them for lift gimmicks.
    /// </summary>
    public void StopActiveGimmick( bool aIsImmediate )
    {
        ActiveGimmickState = EDgActiveGimmickState.Stop;
        if( aIsImmediate )
        {
            if( m_goWarning != null )
            {
                m_goWarning.SetActive( false );
            }
            if( m_goTurnRoot != null )
            {
                m_goTurnRoot.SetActive( false );
            }
        }
    }

    /// <summary>
    /// The UI is restored only when coming from Stop, and the warning is made visible without the
    /// one-turn check.
    /// </summary>
    public void StartActiveGimmick()
    {
        if( IsActiveGimmickStateStop() )
        {
            if( m_goWarning != null )
            {
                m_goWarning.SetActive( true );
            }

            if( m_goTurnRoot != null )
            {
                m_goTurnRoot.SetActive( true );
            }

            SetUiPanelRoot( m_panelRootLink );
        }

        ActiveGimmickState = EDgActiveGimmickState.Active;
    }

    public bool IsActiveGimmickStateStop()
    {
        return ( ActiveGimmickState == EDgActiveGimmickState.Stop );
    }

    public override void SetDamage( int                      aDamage,
                                    float                    aDelay,
                                    EDamagedBy               aDamagedBy,
                                    string                   aAttackerName,
                                    AcMasterDataMonsterRecord aAttackerMonsterRecord = null,
                                    int                      aAttackerObjectId = 0,
                                    int                      aDamageBlockChainCount = 0 )
    {
        // All arguments, defaults included, are passed to the base unchanged.
        base.SetDamage( aDamage,
                        aDelay,
                        aDamagedBy,
                        aAttackerName,
                        aAttackerMonsterRecord,
                        aAttackerObjectId,
                        aDamageBlockChainCount );
    }

    /// <summary>
    /// Zero or negative seconds return at once, and the callback never runs.
    /// </summary>
    public void WaitForSec( float aSec, System.Action aCallback )
    {
        if( aSec <= 0.0f )
        {
            return;
        }

        base.StartCoroutine( _crtnWaitForSec( aSec, aCallback ) );
    }

    /// <summary>
    /// While a pass or reset tween is pending, this reports one less than the stored count: during
    /// a PassTurn tween with 3 stored, it returns 2.
    /// </summary>
    public int GetWaitTurnCount()
    {
        return ( m_turnTweenState != ETurnTweenState.None )
            ? WaitTurnCount - 1
            : WaitTurnCount;
    }

    public void ExecNazoFixDamageEffect()
    {
        if( this.FloorObjectType != EFloorObjectType.GM_NAZO_FIX_DAMAGE )
        {
            return;
        }

        if( m_tfNazoMagmaEffectLink == null )
        {
            return;
        }

        // Start and stop by name, so a repeated call stops the running 2-second display and starts
        // it again.
        base.StopCoroutine( "_crtnExecNazoFixDamageEffect" );
        base.StartCoroutine( "_crtnExecNazoFixDamageEffect" );
    }


    /// <summary>
    /// Drops the effect and record links and clears the loaded resource before the base teardown.
    /// </summary>
    protected override void _onDestroy()
    {
        m_tfNazoMagmaEffectLink = null;

        this.GimmickRecordLink     = null;
        if( m_resource != null )
        {
            m_resource.Clear();
        }
        

        base._onDestroy();
    }

    /// <summary>
    /// The tweens are disabled so nothing plays until a turn method starts them; state and counters
    /// return to their defaults.
    /// </summary>
    protected override void _onAwake()
    {
        base._onAwake();

        m_waitTurnCount = 0;

        m_turnTweenState = ETurnTweenState.None;
        if( m_twScaleTurn != null )
        {
            m_twScaleTurn.enabled = false;
        }
        if( m_twRotateTurnBg != null )
        {
            m_twRotateTurnBg.enabled = false;
        }


        m_isTemporaryFallThrough = false;
        ActiveGimmickState = EDgActiveGimmickState.None;
        FloorObjectGeneratedBy = EDgFloorObjectGeneratedBy.None;
    }

    /// <summary>
    /// Any id not listed logs an error and returns BLANK, which makes SetGimmick stop early.
    /// </summary>
    private EFloorObjectType _getGimmickType( uint aGimmickId )
    {
        switch( aGimmickId )
        {
            case 200: return EFloorObjectType.GM_FIX;
            case 100: return EFloorObjectType.GM_GOLD;
            case 600: return EFloorObjectType.GM_TIME_BOMB;
            case 700: return EFloorObjectType.GM_WARP;
            case 300: return EFloorObjectType.GM_FIRE;
            case 400: return EFloorObjectType.GM_PUSH;
            case 430: return EFloorObjectType.GM_LIFT;
            case 420: return EFloorObjectType.GM_LIFT;
            case 410: return EFloorObjectType.GM_LIFT;
            case 440: return EFloorObjectType.GM_LIFT;
            case 460: return EFloorObjectType.GM_LIFT;
            case 450: return EFloorObjectType.GM_LIFT;
            case 800: return EFloorObjectType.GM_FIX_DAMAGE;
            case 801: return EFloorObjectType.GM_FIX_DAMAGE;
            case 802: return EFloorObjectType.GM_FIX_DAMAGE;
            case 900: return EFloorObjectType.GM_MELT;

            case 5300: return EFloorObjectType.GM_NAZO_FIRE;
            case 5400: return EFloorObjectType.GM_NAZO_PUSH;
            case 5430: return EFloorObjectType.GM_NAZO_LIFT;
            case 5420: return EFloorObjectType.GM_NAZO_LIFT;
            case 5410: return EFloorObjectType.GM_NAZO_LIFT;
            case 5440: return EFloorObjectType.GM_NAZO_LIFT;
            case 5460: return EFloorObjectType.GM_NAZO_LIFT;
            case 5450: return EFloorObjectType.GM_NAZO_LIFT;
            case 5600: return EFloorObjectType.GM_NAZO_TIME_BOMB;
            case 5800: return EFloorObjectType.GM_NAZO_FIX_DAMAGE;
            case 5801: return EFloorObjectType.GM_NAZO_FIX_DAMAGE;
            case 5802: return EFloorObjectType.GM_NAZO_FIX_DAMAGE;
            case 5900: return EFloorObjectType.GM_NAZO_MELT;

            case 9800: return EFloorObjectType.EXIT_DOOR;
            case 9900: return EFloorObjectType.EXIT_DOOR;
        }

        LcLogger.Error( "invalid gimmick id." );
        return EFloorObjectType.BLANK;
    }

    /// <summary>
    /// Each clip runs for the time at its own index in aTimeList, or for its clip length when that
    /// entry is missing. With names [a,b] and times [0.5], a plays 0.5 s and b plays its full clip
    /// length.
    /// </summary>
    private IEnumerator _crtnUpdatePlayAnimationList( string[] aAnimationNameList,
                                                      float[]  aTimeList,
                                                      string   aFinalizeAnimationName,
                                                      System.Action aCallback )
    {
        yield return null;

        if( LcUtility.IsNullOrEmptyArray( aAnimationNameList ) )
        {
            m_resource.AnimationLink.Play( aFinalizeAnimationName );
            if( aCallback != null )
            {
                aCallback();
            }

            yield break;
        }


        int index = 0;
        string animationName = aAnimationNameList[ index ];
        AnimationClip animationClip = m_resource.AnimationLink.GetClip( animationName );
        float time = ( !LcUtility.IsNullOrEmptyArray( aTimeList ) && index < aTimeList.Length )
                      ? aTimeList[ index ] : animationClip.length;


        m_resource.AnimationLink.Play( animationName );
        while( true )
        {
            // 時間を進める.
            time -= Time.deltaTime;


            if( time <= 0.0f )
            {
                // 次のアニメーションを再生.
                index++;
                if( aAnimationNameList.Length <= index )
                {
                    // 再生するアニメーションがなくなったので終了.
                    break;
                }

                animationName = aAnimationNameList[ index ];
                animationClip = m_resource.AnimationLink.GetClip( animationName );
                time = ( !LcUtility.IsNullOrEmptyArray( aTimeList ) && index < aTimeList.Length )
                        ? aTimeList[ index ] : animationClip.length;


                m_resource.AnimationLink.Play( animationName );
            }


            yield return null;
        }


        // The callback runs only after the whole list has played; with an empty list it runs
        // after the final clip starts, above.
        m_resource.AnimationLink.Play( aFinalizeAnimationName );
        if( aCallback != null )
        {
            aCallback();
        }
    }

    /// <summary>
    /// Called by the factory with the loaded resource. It has to run before the methods that use
    /// m_resource can do anything.
    /// </summary>
    private void _callbackResourceLoad( AcDgFloorObjectResourceBase aResource )
    {
        this.m_resource = aResource;

        if( this.GimmickRecordLink == null )
        {
            return;
        }

        if( this.GimmickRecordLink.IsLiftGimmick() )
        {
            // Before loading, _setLiftDir had no model to rotate; passing the current LiftDir
            // leaves isChanged false, so only the rotation is applied and the warning is not
            // respawned.
            _setLiftDir( LiftDir );
        }

        // The fx_magma child is looked up once here, and ExecNazoFixDamageEffect depends on it;
        // active gimmicks start with it hidden.
        m_tfNazoMagmaEffectLink = LcUtility.GetGameObjectTransform( transform, "fx_magma" );
        if( IsActiveGimmick()
            && m_tfNazoMagmaEffectLink != null )
        {
            m_tfNazoMagmaEffectLink.gameObject.SetActive( false );
        }
    }

    /// <summary>
    /// ToPass subtracts one from the count. ToReset recomputes the count and notifies, but only for
    /// active gimmicks. Both replay the scale tween a frame later and clear the state; None does
    /// nothing.
    /// </summary>
    public void OnTweenEndTurn()
    {
        if( m_turnTweenState == ETurnTweenState.ToPass )
        {
            WaitTurnCount--;
            base.StartCoroutine( _crtnPlayTweenBeginning() );
            m_turnTweenState = ETurnTweenState.None;
        }
        else if( m_turnTweenState == ETurnTweenState.ToReset )
        {
            if( IsActiveGimmick() )
            {
                WaitTurnCount = this._getWaitTurn(GimmickRecordLink, Arg);
                AcDgTurnGimmick.OnGimmickTurnReset(this);
            }

            base.StartCoroutine( _crtnPlayTweenBeginning() );
            m_turnTweenState = ETurnTweenState.None;
        }
    }

    /// <summary>
    /// Waits one frame after the end callback, then starts the scale tween again with false as the
    /// second argument.
    /// </summary>
    private IEnumerator _crtnPlayTweenBeginning()
    {
        yield return null;
        AcGameUtility.PlayTweenBeginning( m_twScaleTurn, false );
    }

    /// <summary>
    /// The 450/460 families and any other id fall through to a random direction.
    /// </summary>
    private EDgDir _getLiftDir( uint aGimmickId )
    {
        switch( aGimmickId )
        {
            case 430:
            case 5430:
                return EDgDir.Bottom;

            case 420:
            case 5420:
                return EDgDir.Left;

            case 410:
            case 5410:
                return EDgDir.Right;

            case 440:
            case 5440:
                return EDgDir.Top;

            case 450:
            case 5450:
            case 460:
            case 5460:
            default:
                return AcDgUtility.GetLiftDirRandom();
        }
    }

    /// <summary>
    /// LiftDir is stored before the nazo and unknown-direction early returns, so those cases keep
    /// the value but get no rotation or warning.
    /// </summary>
    private void _setLiftDir( EDgDir aDir )
    {
        bool isChanged = !( LiftDir == aDir );

        LiftDir = aDir;

        if( this.IsNazoGimmick() )
        {
            return;
        }

        Quaternion rotation = Quaternion.identity;
        // Z rotations: Bottom 0, Right 90, Top 180, Left 270; any other direction, such as None,
        // ends the method here.
        switch( aDir )
        {
            case EDgDir.Bottom:
                rotation = Quaternion.Euler( new Vector3( 0.0f, 0.0f, 0.0f ) );
            break;

            case EDgDir.Left:
                rotation = Quaternion.Euler( new Vector3( 0.0f, 0.0f, 270.0f ) );
            break;

            case EDgDir.Right:
                rotation = Quaternion.Euler( new Vector3( 0.0f, 0.0f, 90.0f ) );
            break;

            case EDgDir.Top:
                rotation = Quaternion.Euler( new Vector3( 0.0f, 0.0f, 180.0f ) );
            break;

            default:
            return;
        }

        // Without a loaded model the rotation is skipped; _callbackResourceLoad applies it later.
        if( m_resource != null )
        {
            m_resource.ModelLink.transform.localRotation = rotation;
        }

        // 矢印も向きが逆側を向いていたのが分からなかったので、
        // 向きが変わった際には警告を出しなおすようにした。
        if( isChanged )
        {
            if( m_goWarning != null )
            {
                Object.Destroy( m_goWarning );
                m_goWarning = null;
            }

            // 警告UIの播生
            AcDgEffect.InvokeEffectByEffectId( _getLiftEffectId( aDir ),
                                               this.transform,
                                               Vector3.zero,
                                               true,
                                               Quaternion.identity,
                                               0.0f,
                                               (GameObject aGo) =>
                                               {
                                                   if( aGo != null )
                                                   {
                                                       m_goWarning = aGo;
                                                       m_goWarning.SetActive( m_waitTurnCount == 1 );
                                                   }
                                               });
        }
    }

    /// <summary>
    /// Directions without an arrow of their own fall back to the down warning.
    /// </summary>
    private EDgEffectId _getLiftEffectId( EDgDir aDir )
    {
        switch( aDir )
        {
            case EDgDir.Bottom: return EDgEffectId.fx_gm_push_warn_d;
            case EDgDir.Left:   return EDgEffectId.fx_gm_push_warn_l;
            case EDgDir.Right:  return EDgEffectId.fx_gm_push_warn_r;
            case EDgDir.Top:    return EDgEffectId.fx_gm_push_warn_u;
        }

        return EDgEffectId.fx_gm_push_warn_d;
    }

    /// <summary>
    /// For lift gimmicks only. If stopped, it hides the UI that StopActiveGimmick(false) left
    /// visible. A queued NextLiftDir is applied once and then cleared.
    /// </summary>
    public virtual void OnCompleteLeftMove()
    {
        if( ! this.GimmickRecordLink.IsLiftGimmick() )
        {
            return;
        }

        if( IsActiveGimmickStateStop() )
        {
            if( m_goWarning != null )
            {
                m_goWarning.SetActive( false );
            }

            if( m_goTurnRoot != null )
            {
                m_goTurnRoot.SetActive( false );
            }
        }

        if( NextLiftDir == EDgDir.None )
        {
            return;
        }

        _setLiftDir( NextLiftDir );
        NextLiftDir = EDgDir.None;
    }

    /// <summary>
    /// From WaitForSec only positive values arrive here, so the wait always happens before the
    /// callback.
    /// </summary>
    private IEnumerator _crtnWaitForSec( float aSec, System.Action aCallback )
    {
        if( 0.0f <= aSec )
        {
            yield return new WaitForSeconds( aSec );
        }

        if( aCallback != null )
        {
            aCallback();
        }
    }

    /// <summary>
    /// Adds the job bonus from AcDgJob.OnGimmickTurnPlus. A non-numeric aArg leaves _T at 0, so the
    /// result is the bonus alone.
    /// </summary>
    private int _getWaitTurn( AcMasterDataGimmickRecord aGimmickRecord, string aArg )
    {
        int _Plus = AcDgJob.OnGimmickTurnPlus();

        int _T;
        if (!int.TryParse(aArg, out _T))
        {
            return _T + _Plus;
        }

        if (!this._isWaitTurnRundom(aGimmickRecord) || (_T <= 1))
        {
            return _T + _Plus;
        }

        // The integer RandomRange excludes its maximum, so this picks 1.._T: with arg "3" and
        // bonus 1, the result is 2, 3 or 4.
        return Random.RandomRange(1, _T + 1) + _Plus;
    }

    /// <summary>
    /// True only for ids 900 and 5900; a null record gives false.
    /// </summary>
    private bool _isWaitTurnRundom( AcMasterDataGimmickRecord aGimmickRecord )
    {
        if (aGimmickRecord == null)
        {
            return false;
        }

        switch (aGimmickRecord.DefineId)
        {
            case 900:
            case 5900:
                {
                    return true;
                }
            default:
                {
                    break;
                }
        }

        return false;
    }

    /// <summary>
    /// Turning the effect off and on restarts it for one frame's start; it is hidden again after 2
    /// seconds.
    /// </summary>
    private IEnumerator _crtnExecNazoFixDamageEffect()
    {
        yield return null;
        m_tfNazoMagmaEffectLink.gameObject.SetActive( false );
        m_tfNazoMagmaEffectLink.gameObject.SetActive( true );
        yield return new WaitForSeconds( 2.0f );
        m_tfNazoMagmaEffectLink.gameObject.SetActive( false );
    }








    /// <summary>
    /// None means no pending change; ToPass means subtract one; ToReset means recompute from the
    /// record when the scale tween ends.
    /// </summary>
    private enum ETurnTweenState
    {
        None,
        ToPass,
        ToReset,
    }
}
