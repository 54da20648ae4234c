/*
 * Each frame, moves the map camera toward a framing chosen by the current mode, easing the look
 * point, position, field of view and post-effect values by a share of their remaining gap. The
 * SetLook methods pick a SelectParam and a mode, and the first one called after Start snaps
 * everything into place through Initialize. Drags from Gesture change m_scrollX and m_scrollY,
 * which GetTargetLookPos adds to the target, and X springs back to zero once the drag is released.
 * In ANIMATION mode Update stops, and LateUpdate stores an offset so the view blends back when a
 * select mode resumes.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class AcMapCamera : MonoBehaviour
{
	/// <summary>
	/// Chooses which SelectParam Update follows; INITIALIZE and ANIMATION have none, so Update
	/// returns early in both.
	/// </summary>
	public enum MODE
	{
		INITIALIZE,
		INITIAL_SELECT,
		STAGE_SELECT,
		LEVEL_SELECT,
		HOME_SELECT,
		STAGE_EVENT_SELECT,
		HOME_EVENT_SELECT,
		ANIMATION
	}


	[System.Serializable]
	public class PostFxParam
	{
		public float	dof_adapture	= 1f;
		public float	dof_inter		= 5f;
		public float	bloom_strength	= 2f;
		public float	bloom_cutoff	= 0.75f;
		public float	bloom_inter		= 2f;
		public float	colorshift_inter= 2f;
		public float	saturate_inter	= 2f;
		public float	lumine_inter	= 2f;
	}

	/// <summary>
	/// Framing for one mode: target plus offset is the look point, and the camera sits distance
	/// units back along rot_x/rot_y. The *_inter values are per-second easing rates, so 6 closes
	/// about 10% of a gap per frame at 60 fps.
	/// </summary>
	[System.Serializable]
	public class SelectParam
	{
		[HideInInspector]
		public Transform		target;
		[HideInInspector]
		public AcMapStageNode	node;
		public float			rot_y				= 0f;
		public float			distance			= 400.0f;
		public float			inter				= 6.0f;
		public float			look_inter			= 8.0f;
		public float			fov					= 20.0f;
		public float			fov_inter			= 6.0f;
		public float			rot_x				= 40.0f;
		public float			top_rot_x			= 40.0f;
		public Vector3			offset				= new Vector3(0, 0, 0f);
		public float			scroll_inter		= 12f;
		public float			ranking_inter		= 2f;
		public float			swipe_inter			= 12f;
		public float			max_speed			= 50f;
		public float			max_look_speed		= 50f;
		public PostFxParam		post_fx				= new PostFxParam();
	}

	/// <summary>
	/// The axis a drag locks to once its movement passes m_ignoreMoveDist; None until then.
	/// </summary>
	private enum ScrollTo
	{
		None,
		X,
		Y,
	}

	#region exported variables
	[SerializeField] private MODE		m_mode				= MODE.INITIALIZE;
	[SerializeField] private Transform	m_lookTrans			= null;
	[SerializeField] private SelectParam	m_InitialSelect	= new SelectParam();
	[SerializeField] private SelectParam	m_StageSelect	= new SelectParam();
	[SerializeField] private SelectParam	m_StageEventSelect	= new SelectParam();
	[SerializeField] private SelectParam	m_LevelSelect	= new SelectParam();
	[SerializeField] private SelectParam	m_HomeSelect	= new SelectParam();
	[SerializeField] private SelectParam	m_HomeEventSelect	= new SelectParam();
	[SerializeField] private float			m_moveYMagnitudeRatio			= 3f;
	[SerializeField] private float			m_moveXMagnitudeRatio			= 1f;
	/// <summary>
	/// Drag scroll on Y is clamped to the range m_moveScrollMin to m_moveScrollMax, here -28 to 0;
	/// X has no clamp.
	/// </summary>
	[SerializeField] private float			m_moveScrollMax					= 0f;
	[SerializeField] private float			m_moveScrollMin					= -28f;
	[SerializeField] private float			m_ignoreMoveDist				= 5f;
	/// <summary>
	/// m_isTopRotX stays true while m_scrollY is above this value, and in that case top_rot_x
	/// replaces rot_x.
	/// </summary>
	[SerializeField] private float			m_topScrollValue				= -1f;

	[SerializeField] private float			m_autoRankingScrollDelayTime	= 0.4f;
	/// <summary>
	/// In town look mode the look point is pulled toward the camera by this fraction of distance,
	/// so a distance of 400 moves it 200 units.
	/// </summary>
	[SerializeField] private float			m_townLookDistRate				= 0.5f;


	#endregion

	#region private members
	private Camera			m_Camera	= null;
	private Transform		m_myTrans	= null;
	private postFXCollector	m_PostFxCollector = null;
	private float			m_scrollY	= 0f;
	private float			m_scrollX	= 0f;

	private bool			m_isDrag	= false;
	private float			m_targetScrollY	= 0f;
	private float			m_targetScrollX	= 0f;
	private bool			m_isAutoScrollY	= false;
	private bool			m_isAutoScrollX	= false;
	private bool			m_isAutoRankingScroll		= false;
	private float			m_autoRankingScrollTimer	= 0f;
	private float			m_targetRankingScrollY		= 0f;

	private bool			m_isTownLookMode	= false;
	private Vector2			m_scrollTemp		= Vector2.zero;

	private Vector3			m_lookPos			= new Vector3();
	private Vector3			m_lookPosOffset		= Vector3.zero;

	private Animation		m_animation = null;

	private bool			m_canDrag	= true;
	private bool			m_canDragY	= true;

	private bool			m_isTopRotX	= true;

	//ポストエフェクト補間用
	private Color			m_postColorShift= new Color( 0.47f, 0.498f, 0.46f, 0f );
	private float			m_postSaturate	= -0.2f;
	private float			m_postLumine	= 0.35f;

	private ScrollTo		m_scrollTo		= ScrollTo.None;
	#endregion


	#region properties
	public bool CanDrag		{ get { return m_canDrag; } set { m_canDrag = value; } }
	public bool CanDragY	{ get { return m_canDragY; } set { m_canDragY = value; } }
	public float DragWidth	{ get { return m_scrollX; } }

	public bool	IsTownLookMode { set { m_isTownLookMode = value; } get { return m_isTownLookMode; } }

	public Vector3 LookPos { get { return m_lookPos + m_lookPosOffset; } }



	public void SetLookInitial( AcMapStageNode aNode )
	{
		m_InitialSelect.target	= Singleton<AcMapController>.Instance.Home.transform;
		m_InitialSelect.node	= aNode;

		m_scrollY = 0f;
		m_scrollX = 0f;
		m_isAutoScrollY	= false;
		m_isAutoRankingScroll		= false;
		m_autoRankingScrollTimer	= 0f;
		m_targetRankingScrollY		= 0f;

		// Only the first SetLook call after Start snaps the camera. Later calls only switch the
		// mode and let Update ease to the new framing.
		if( m_mode == MODE.INITIALIZE ) Initialize( m_InitialSelect );

		m_mode = MODE.INITIAL_SELECT;
	}

	public void SetLookHome( AcMapStageNode aNode )
	{
		m_HomeSelect.target	= Singleton<AcMapController>.Instance.Home.transform;
		m_HomeSelect.node	= aNode;

		// Y eases back to zero through auto scroll, while X is zeroed at once.
		m_targetScrollY	= 0f;
		m_isAutoScrollY	= true;
		m_scrollX = 0f;

		m_isAutoRankingScroll		= false;
		m_autoRankingScrollTimer	= 0f;
		m_targetRankingScrollY		= 0f;

		if( m_mode == MODE.INITIALIZE ) Initialize( m_HomeSelect );

		m_mode = MODE.HOME_SELECT;
	}

	public void SetLookHomeEvent( AcMapStageNode aNode )
	{
		m_HomeEventSelect.target	= Singleton<AcMapController>.Instance.Home.transform;
		m_HomeEventSelect.node	= aNode;

		m_targetScrollY	= 0f;
		m_isAutoScrollY	= true;

		m_isAutoRankingScroll		= false;
		m_autoRankingScrollTimer	= 0f;
		m_targetRankingScrollY		= 0f;

		if( m_mode == MODE.INITIALIZE ) Initialize( m_HomeEventSelect );

		m_mode = MODE.HOME_EVENT_SELECT;
	}


	public void	SetLookStage( Transform target, AcMapStageNode aNode )
	{
		m_StageSelect.target	= target;
		m_StageSelect.node		= aNode;

		m_scrollX = 0f;

		if( m_mode == MODE.INITIALIZE ) Initialize( m_StageSelect );

		m_mode = MODE.STAGE_SELECT;
	}


	/// <summary>
	/// Eases Y to zero and turns on ranking scroll, which switches Update's Y rate to ranking_inter
	/// once m_autoRankingScrollTimer passes m_autoRankingScrollDelayTime.
	/// </summary>
	public void SetLookStage( Transform target, float aScrollY, AcMapStageNode aNode )
	{
		m_targetScrollY	= 0f;
		m_isAutoScrollY	= true;

		m_isAutoRankingScroll		= true;
		m_autoRankingScrollTimer	= 0f;
		m_targetRankingScrollY		= aScrollY;

		SetLookStage( target, aNode );
	}

	public void SetLookStageEvent( Transform target, AcMapStageNode aNode )
	{
		m_StageEventSelect.target	= target;
		m_StageEventSelect.node		= aNode;

		m_isAutoRankingScroll		= false;
		m_autoRankingScrollTimer	= 0f;
		m_targetRankingScrollY		= 0f;

		if( m_mode == MODE.INITIALIZE ) Initialize( m_StageEventSelect );

		m_mode = MODE.STAGE_EVENT_SELECT;
	}


	/// <summary>
	/// Eases Y toward aScrollY instead of zero; the overload it calls leaves the scroll targets
	/// alone.
	/// </summary>
	public void SetLookStageEvent( Transform target, float aScrollY, AcMapStageNode aNode )
	{
		m_targetScrollY	= aScrollY;
		m_isAutoScrollY	= true;
		SetLookStageEvent( target, aNode );
	}

	public void SetLookLevel( Transform target, AcMapStageNode aNode )
	{
		m_LevelSelect.target	= target;
		m_LevelSelect.node		= aNode;

		m_isAutoRankingScroll		= false;
		m_autoRankingScrollTimer	= 0f;
		m_targetRankingScrollY		= 0f;

		if( m_mode == MODE.INITIALIZE ) Initialize( m_LevelSelect );

		m_mode = MODE.LEVEL_SELECT;
	}


	public void SetLookLevel( Transform target, float aScrollY, AcMapStageNode aNode )
	{
		m_targetScrollY	= aScrollY;
		m_isAutoScrollY	= true;
		SetLookLevel( target, aNode );
	}

	/// <summary>
	/// Gives the transform to the Animation component, and Update stops moving the camera until a
	/// SetLook call changes the mode. PlayQueued starts the second clip when the first one ends.
	/// </summary>
	public void SetTitleAnimation()
	{
		m_mode = MODE.ANIMATION;
		m_animation.Play("AnimTitleCamera");
		m_animation.PlayQueued("AnimTitleCameraLoop");
	}
	public void SetOpeningAnimation()
	{
		m_mode = MODE.ANIMATION;
		m_animation.Play("AnimOpeningCamera");
	}
	public bool IsAnimation()
	{
		return m_animation.isPlaying;
	}
	public void StopAnimation()
	{
		m_animation.Stop();
	}
	#endregion // properties



	#region mono methods
	/// <summary>
	/// Caches components and forces INITIALIZE, so the next SetLook call snaps the camera through
	/// Initialize.
	/// </summary>
	void Start ()
	{
		m_Camera				= GetComponent<Camera>();
		m_myTrans				= transform;
		m_PostFxCollector		= GetComponent<postFXCollector>();
		m_animation				= GetComponent<Animation>();

		m_mode = MODE.INITIALIZE;
	}

	void Update()
	{
		if ( m_Camera == null ) return;

		if ( m_mode == MODE.ANIMATION )
		{
			return;
		}

		AcMapCamera.SelectParam	param = null;

		switch( m_mode )
		{
			case MODE.INITIAL_SELECT: param = m_InitialSelect; break;
			case MODE.STAGE_SELECT: param = m_StageSelect; break;
			case MODE.LEVEL_SELECT: param = m_LevelSelect; break;
			case MODE.HOME_SELECT: param = m_HomeSelect; break;
			case MODE.STAGE_EVENT_SELECT: param = m_StageEventSelect; break;
			case MODE.HOME_EVENT_SELECT: param = m_HomeEventSelect; break;
		}

		if ( param == null )
		{
			return;
		}



		// This is evaluated before the scroll step, so the choice lags one frame behind. With the
		// default -1, scrolling below -1 switches from top_rot_x to rot_x.
		m_isTopRotX	= m_scrollY > m_topScrollValue;

		float	deltaTime = Time.deltaTime;
		if( m_isAutoScrollY )
		{
			// Exponential easing: each frame adds diff*rate*deltaTime. A diff of -10 with
			// scroll_inter 12 at 1/60 s adds -2. Once the gap is under 0.1, the value snaps to the
			// target and auto scroll ends.
			float	diff	= m_targetScrollY - m_scrollY;
			if( Mathf.Abs(diff) < 0.1f )
			{
				m_scrollY	= m_targetScrollY;
				m_isAutoScrollY	= false;
			}
			else if( m_isAutoRankingScroll && m_autoRankingScrollTimer > m_autoRankingScrollDelayTime-float.Epsilon )
			{
				// The slower ranking rate applies only after the timer passes the delay; before
				// that, the normal scroll_inter rate is used.
				var	addValue	= diff * param.ranking_inter * deltaTime;
				m_scrollY	+= addValue;
			}
			else
			{
				float	addValue	= diff * param.scroll_inter * deltaTime;
				m_scrollY	+= addValue;
			}
		}
		if( m_isAutoScrollX )
		{
			float	diff	= m_targetScrollX - m_scrollX;
			if( Mathf.Abs(diff) < 0.1f )
			{
				m_scrollX	= m_targetScrollX;
				m_isAutoScrollX	= false;
			}
			else
			{
				float	addValue	= diff * param.swipe_inter * deltaTime;
				m_scrollX	+= addValue;
			}
		}
		else if( m_isDrag == false )
		{
			// With no auto target and no active drag, X springs back to zero at swipe_inter, so a
			// horizontal drag never stays offset.
			float	diff	= 0f- m_scrollX;
			if( Mathf.Abs(diff) < 0.1f )
			{
				m_scrollX	= 0f;
				m_isAutoScrollX	= false;
			}
			else
			{
				float	addValue	= diff * param.swipe_inter * deltaTime;
				m_scrollX	+= addValue;
			}
		}


		// カメラ回転
		bool	look_end	= false;

		Vector3	targetLookPos = GetTargetLookPos( param );
		if ( m_isTownLookMode )
		{
			// Subtracting the rotated forward vector moves the look point toward the camera. The
			// camera position still uses the unshifted target.
			float dist = param.distance * (1f - m_townLookDistRate);
			targetLookPos -= Quaternion.Euler( param.rot_x, param.rot_y, 0f ) * (new Vector3( 0f, 0f, dist ));
		}

		Vector3	v0 = m_lookPos;
		Vector3	v1 = targetLookPos - v0;
		float	v0_dist = v1.magnitude;
		if ( v0_dist < 0.01f )
		{
			m_lookPos = targetLookPos;
			look_end = true;
		}
		else
		{
			v1 /= v0_dist;
			// Speed is proportional to the gap but capped. A gap of 100 with look_inter 8 gives
			// 800, which is capped to max_look_speed 50, or about 0.83 units per frame at 60 fps.
			float	v0_lookspd = v0_dist * param.look_inter ;
			v0_lookspd = Mathf.Min( param.max_look_speed, v0_lookspd );
			m_lookPos += v1 * v0_lookspd * deltaTime;
		}

		// Decays the offset that LateUpdate left during animation, dropping it once a step falls
		// below 0.001.
		float	v2_mag = m_lookPosOffset.magnitude;
		if( v2_mag > float.Epsilon )
		{
			float	v2_mag_dump = v2_mag * param.look_inter * deltaTime;
			if( v2_mag_dump < 0.001f )
			{
				m_lookPosOffset = Vector3.zero;
			}
			else
			{
				var v2 = m_lookPosOffset / v2_mag;
				m_lookPosOffset -= v2 * v2_mag_dump;
			}
		}



		Vector3	position = m_myTrans.position;
		// The goal comes from the scrolled target through GetTargetLookPos, and the camera
		// approaches it at the same capped proportional speed, using inter and max_speed.
		Vector3	targetPosition = GetTargetPosition( m_lookPos, param );
		Vector3	p1 = targetPosition - position;
		float	p1_dist = p1.magnitude;
		if ( p1_dist < 0.01f )
		{
			m_myTrans.position = targetPosition;
		}
		else
		{
			p1	/= p1_dist;
			float	spd = p1_dist * param.inter;
			spd = Mathf.Min( param.max_speed, spd );
			m_myTrans.position += p1 * spd * deltaTime;
		}

		float	fov_diff = param.fov - m_Camera.fieldOfView;
		if ( Mathf.Abs( fov_diff ) < 0.01f )
		{
			m_Camera.fieldOfView = param.fov;
		}
		else
		{
			float add_fov = fov_diff * param.fov_inter * deltaTime;
			m_Camera.fieldOfView += add_fov;
		}

		Vector3 lookPos = m_lookPos + m_lookPosOffset;
		Vector3 dirVec = (lookPos) - m_myTrans.position;
		dirVec.Normalize();
		// Turns toward the look point plus offset. The fixed 0.9 lerp closes 90% of the rotation
		// gap each frame, whatever the frame time, and the result is shared as the billboard
		// rotation.
		m_myTrans.rotation = Quaternion.Lerp( m_myTrans.rotation, Quaternion.LookRotation( dirVec ), 0.9f );
		Singleton<AcMapController>.Instance.BillboardRot = m_myTrans.rotation;

		//文字用オブジェクトはここでLookat
		m_lookTrans.position = m_lookPos;



		// ポストエフェクト補間
		if ( m_PostFxCollector != null )
		{
			PostFxParam fx = param.post_fx;
			float epsilon = 0.01f;

			// DOF and bloom ease toward the mode's post_fx and snap within 0.01; bloom cutoff
			// shares bloom_inter.
			float dof_diff = fx.dof_adapture - m_PostFxCollector.DOFApature;
			if ( Mathf.Abs( dof_diff ) < epsilon )
			{
				m_PostFxCollector.DOFApature = fx.dof_adapture;
			}
			else
			{
				float add = dof_diff * fx.dof_inter * deltaTime;
				m_PostFxCollector.DOFApature += add;
			}

			float bsp_diff = fx.bloom_strength - m_PostFxCollector.bloomStrength;
			if ( Mathf.Abs( bsp_diff ) < epsilon )
			{
				m_PostFxCollector.bloomStrength = fx.bloom_strength; 
			}
			else
			{
				float add = bsp_diff * fx.bloom_inter * deltaTime;
				m_PostFxCollector.bloomStrength += add;
			}

			float bco_diff = fx.bloom_cutoff - m_PostFxCollector.bloomCutoff;
			if ( Mathf.Abs( bco_diff ) < epsilon )
			{
				m_PostFxCollector.bloomCutoff = fx.bloom_cutoff; 
			}
			else
			{
				float add = bco_diff * fx.bloom_inter * deltaTime;
				m_PostFxCollector.bloomCutoff += add;
			}

			// Color shift, saturation and luminosity come from the node rather than the mode, and
			// reach the blit material only when a node is set.
			AcMapStageNode node = param.node;
			if ( node != null )
			{
				Color pcs_diff = node.PostColorShift - m_postColorShift;
				if ( Mathf.Abs( pcs_diff.r ) < epsilon && Mathf.Abs( pcs_diff.g ) < epsilon && Mathf.Abs( pcs_diff.b ) < epsilon )
				{
					m_postColorShift = node.PostColorShift;
				}
				else
				{
					// The lerp factor is capped at 1, so a long frame cannot push the color past
					// the node's color.
					m_postColorShift = Color.Lerp( m_postColorShift, node.PostColorShift, Mathf.Min( fx.colorshift_inter * deltaTime, 1f ) );
				}

				float psa_diff = node.PostSaturate - m_postSaturate;
				if ( Mathf.Abs( psa_diff ) < epsilon )
				{
					m_postSaturate = node.PostSaturate; 
				}
				else
				{
					float add = psa_diff * fx.saturate_inter * deltaTime;
					m_postSaturate += add;
				}

				float psl_diff = node.PostLumine - m_postLumine;
				if ( Mathf.Abs( psl_diff ) < epsilon )
				{
					m_postLumine = node.PostLumine; 
				}
				else
				{
					float add = psl_diff * fx.lumine_inter * deltaTime;
					m_postLumine += add;
				}

				m_PostFxCollector.cameraBlitMat.SetColor( "_PostColorShift", m_postColorShift );
				m_PostFxCollector.cameraBlitMat.SetFloat( "_PostSaturation", m_postSaturate );
				m_PostFxCollector.cameraBlitMat.SetFloat( "_PostLuminosity", m_postLumine );
			}
		}
	}

	/// <summary>
	/// While an animation drives the transform, this keeps the billboard rotation current and
	/// records the offset from m_lookTrans to a point HomeSelect.distance ahead of the camera. When
	/// a select mode resumes, Update starts from that look point and decays the offset, so the view
	/// turns smoothly from where the animation left off.
	/// </summary>
	void LateUpdate()
	{
		if ( m_mode == MODE.ANIMATION )
		{
			Singleton<AcMapController>.Instance.BillboardRot = m_myTrans.rotation;

			m_lookPos = m_lookTrans.position;
			float	rot_x	= m_isTopRotX ? m_HomeSelect.top_rot_x : m_HomeSelect.rot_x;
			var		newPos	= m_myTrans.position + m_myTrans.rotation * new Vector3( 0.0f, 0.0f, m_HomeSelect.distance );
			m_lookPosOffset	= newPos - m_lookPos;

		}
	}

	void OnEnable()
	{
		Gesture.onDraggingE += OnDragging;
		Gesture.onDraggingEndE += OnDraggingEnd;
	}

	void OnDisable()
	{
		Gesture.onDraggingE -= OnDragging;
		Gesture.onDraggingEndE -= OnDraggingEnd;
	}
	#endregion


	#region private methods
	/// <summary>
	/// Snaps field of view, look point, rotation, position and post effects straight to aParam with
	/// no easing; the current scroll values still apply through GetTargetPosition.
	/// </summary>
	private void Initialize( SelectParam aParam )
	{
		m_Camera.fieldOfView = aParam.fov;

		// calculate look target position
		Vector3	lPos	= (aParam.target != null ) ? aParam.target.position : Vector3.zero;
		lPos += aParam.offset;
		m_lookPos = lPos;

		m_lookTrans.position = m_lookPos;

		// calculate camera transform
		float	rot_x	= m_isTopRotX ? aParam.top_rot_x : aParam.rot_x;
		m_myTrans.localEulerAngles = new Vector3( rot_x, aParam.rot_y, 0f );

		Vector3	position	= GetTargetPosition( lPos, aParam );
		m_myTrans.position	= position;

		if ( m_PostFxCollector != null )
		{
			m_PostFxCollector.DOFApature = aParam.post_fx.dof_adapture;
			m_PostFxCollector.bloomStrength = aParam.post_fx.bloom_strength;
			m_PostFxCollector.bloomCutoff = aParam.post_fx.bloom_cutoff;

			if ( aParam.node != null )
			{
				m_postColorShift = aParam.node.PostColorShift;
				m_postSaturate = aParam.node.PostSaturate;
				m_postLumine = aParam.node.PostLumine;

				m_PostFxCollector.cameraBlitMat.SetColor( "_PostColorShift", m_postColorShift );
				m_PostFxCollector.cameraBlitMat.SetFloat( "_PostSaturation", m_postSaturate );
				m_PostFxCollector.cameraBlitMat.SetFloat( "_PostLuminosity", m_postLumine );
			}
		}
	}

	/// <summary>
	/// Shared by Update and GetTargetPosition, so drag scroll moves the look point and the camera
	/// by the same amount.
	/// </summary>
	private Vector3 GetTargetLookPos( SelectParam aParam )
	{
		Vector3	lPos = (aParam.target != null ) ? aParam.target.position : Vector3.zero;
		lPos += aParam.offset;
		lPos.y += m_scrollY;
		lPos.x += m_scrollX;
		return lPos;
	}

	/// <summary>
	/// Places the camera distance units behind the scrolled target along the Euler angles. With
	/// rot_x 40, rot_y 0 and distance 400, it sits about 257 units up and 306 back.
	/// </summary>
	private Vector3 GetTargetPosition( Vector3 aLookPos, SelectParam aParam )
	{
		Vector3	cPos	= GetTargetLookPos(aParam);
		
		// ---------------------------------
		// ポジションの決定
		// ---------------------------------
		float	distance = aParam.distance;
		float	rot_x	= m_isTopRotX ? aParam.top_rot_x : aParam.rot_x;
		cPos -= Quaternion.Euler( new Vector3( rot_x, aParam.rot_y, 0f ) ) * (new Vector3( 0f, 0f, distance ));

		return cPos;
	}

	/// <summary>
	/// Ignored while auto scroll runs, while dragging is disabled or while the purchase menu is
	/// open. Motion builds up until one axis passes m_ignoreMoveDist, with Y preferred when
	/// allowed, and the other axis stays still.
	/// </summary>
	private void OnDragging(DragInfo dragInfo)
	{
		//	選択中にpurchaseMenu開かれたとき時用
		if ( m_canDrag && !m_isAutoScrollY && !m_isAutoScrollX && !Singleton<AcPurchaseMenu>.Instance.IsOpen() )
		{
			if( m_scrollTo == ScrollTo.None )
			{
				m_scrollTemp	+= dragInfo.delta;
				if( Mathf.Abs(m_scrollTemp.y) > m_ignoreMoveDist && m_canDragY )
				{
					m_scrollTo	= ScrollTo.Y;
				}
				else if( Mathf.Abs(m_scrollTemp.x) > m_ignoreMoveDist )
				{
					m_scrollTo	= ScrollTo.X;
				}
			}

			// Set even before an axis locks, which pauses the X spring-back in Update until the
			// drag ends.
			m_isDrag = true;

			float	deltaY = -1 * dragInfo.delta.y * m_moveYMagnitudeRatio;
			float	deltaX = -1 * dragInfo.delta.x * m_moveXMagnitudeRatio;

			var		currentParam	= m_StageSelect;
			switch( m_mode )
			{
			case MODE.LEVEL_SELECT: currentParam = m_LevelSelect;
				break;
			case MODE.HOME_SELECT: currentParam = m_HomeSelect;
				break;
			}

			float	deltaRatioY	= deltaY/Screen.height;
			// Converts pixels to world units using the visible height at distance. Distance 400
			// and fov 20 give 400*tan(10°)*2 ≈ 141, so a 10 px drag with ratio 3 on a 1000 px
			// screen moves -0.03*141 ≈ -4.2.
			float	screenMinY	= currentParam.distance * Mathf.Tan(currentParam.fov /2 *Mathf.Deg2Rad) * 2;
			if( m_scrollTo == ScrollTo.Y	)
			{
				deltaY	= screenMinY * deltaRatioY;
			}
			else
			{
				deltaY	= 0;
			}

			float	deltaRatioX	= deltaX/Screen.width;
			// Visible width is the height times the aspect ratio, so with a ratio of 1 a swipe
			// across the whole screen moves one visible width.
			float	screenMinX	= screenMinY * ((float)Screen.width/ (float)Screen.height);
			if( m_scrollTo == ScrollTo.X	)
			{
				deltaX	= screenMinX * deltaRatioX;
			}
			else
			{
				deltaX	= 0;
			}

			m_scrollY += deltaY;
			if ( m_scrollY > m_moveScrollMax)
			{
				m_scrollY = m_moveScrollMax;
			}
			else if ( m_scrollY < m_moveScrollMin)
			{
				m_scrollY = m_moveScrollMin;
			}

			m_scrollX += deltaX;
		}
		
		// ドラッグ開始したら自動スクロールは抜ける
		m_isAutoScrollY = false;
		// Reached whether or not the drag was accepted, so any drag cancels pending auto and
		// ranking scrolls.
		m_isAutoRankingScroll = false;
	}

	/// <summary>
	/// Resets the axis lock and the built-up motion, so the next drag must pass the threshold
	/// again.
	/// </summary>
	private void OnDraggingEnd(DragInfo dragInfo)
	{
		m_isDrag = false;
		m_scrollTo = ScrollTo.None;
		m_scrollTemp = Vector2.zero;
	}
	#endregion
}
