/*
 * One tappable entry in a friend ranking row. It has an avatar icon, background, frame, an
 * optional rank badge and two labels: a name-and-floor line and an exit-situation line, of which
 * only one is faded in at a time. The owning group calls SetInfo, SetPriority, SetPos or MovePos,
 * and ShowText or HideText. Update then eases the x position toward its target and cross-fades the
 * labels according to the ranking view's text mode. A tap reports Index through onClick, holding
 * for over half a second opens the friend info window for this user, and releasing closes it.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// フレンドランキング個別ビュー
/// </summary>
public class AcMapRankingViewItem : MonoBehaviour
{
	/// <summary> 表示名のデータ </summary>
	private const string m_TextFormat	= "TX_MAP_RANKING_FORMAT";

	[SerializeField] private AcUserAvatarIcon m_uiUserIcon	= null;
	[SerializeField] private UIButton m_buttonTap			= null;
	[SerializeField] private UISprite m_spriteBg			= null;
	[SerializeField] private UISprite m_spriteFrame			= null;
	[SerializeField] private UISprite m_spriteRank			= null;
	[SerializeField] private UILabel m_labelText			= null;
	[SerializeField] private UILabel m_labelInfo			= null;

	/// <summary>
	/// Entry k is the badge for rank k + 1, so only ranks 1 to 3 get one.
	/// </summary>
	static private string[] RankSpriteName	= new string[]
	{
		"ui_rank01",
		"ui_rank02",
		"ui_rank03",
	};

	/// <summary> ユーザーID </summary>
	private long m_userId		= 0;
	/// <summary> 階層 </summary>
	private int m_bestFloor		= 0;
	/// <summary> ユーザーのインデックス </summary>
	private int m_index			= 0;
	/// <summary> 目標座標 </summary>
	private float m_targetX		= 0.0f;
	/// <summary> 移動中判定フラグ </summary>
	private bool m_isMove		= false;
	/// <summary> 情報を表示するか </summary>
	private bool m_isShowText	= false;
	/// <summary> transformのキャッシュ </summary>
	private Transform m_myTrans	= null;

	/// <summary> 押されたか </summary>
	private bool m_isPressed	= false;
	/// <summary> 押した時間 </summary>
	private float m_pressTimer	= 0.0f;

	public int BestFloor { get { return m_bestFloor; } }
	public int Index { get { return m_index; } set { m_index = value; } }

	/// <summary> Clickされた時のeventハンドラ </summary>
	public System.Action<int> onClick { get; set; }

	public void SetInfo(Protocol.StageRanking aRank)
	{
		m_userId	= aRank.user_id;
		m_bestFloor	= aRank.value;

		// With job info, the icon shows the job, gender and color. Without it, the icon uses
		// avatar_id with the male gender and color 0.
		if( aRank.job_info != null )
		{
			// 最終装備を使えるので装備を再現
			m_uiUserIcon.SetInfo((uint)aRank.job_info.job_id, (Protocol.GenderType)aRank.job_info.gender_type, aRank.job_info.color_no, aRank.facebook_id);
		}
		else
		{
			// "装備なし"の時は男の"装備なし"
			m_uiUserIcon.SetInfo((uint)aRank.avatar_id, Protocol.GenderType.GENDER_TYPE_MALE, 0, aRank.facebook_id);
		}

		// The text comes from a format key filled with the named values floor and hero.
		m_labelText.text	= AcGameUtility.ConvertText(
				m_TextFormat,
				new object[] { "floor", m_bestFloor.ToString(), "hero", aRank.name });

		m_labelInfo.text	= AcGameUtility.GetExitReasonSituationTextRanking(
				aRank.result_dungeon,
				aRank.result_dungeon_param,
				aRank.result_dungeon_situation,
				aRank.result_dungeon_situation_param);

		if( aRank.job_info != null )
		{
			// Without job_info the frame keeps whatever color it already had.
			m_spriteFrame.color	= AcGameUtility.GetJobRankFrameColor(aRank.job_info.level);	// jobの平均レベルでフレームの色を変える
		}

		// フレンドなら順位を表示する
		int rank	= aRank.rank;
		// Rank 2 shows "ui_rank02". Rank 0 or rank 4 and above hide the badge.
		if(rank >= 1 && rank <= RankSpriteName.Length)
		{
			m_spriteRank.gameObject.SetActive(true);
			m_spriteRank.spriteName	= RankSpriteName[rank - 1];
		}
		else
		{
			m_spriteRank.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 描画優先度の手動設定
	/// </summary>
	public void SetPriority(int aPriority)
	{
		// 階の間に要素を5つ重ねる
		int depth	= aPriority * 5;

		// Each priority step reserves five depths. Priority 3 gives the background 15, the icon
		// 16, the frame 18 and the badge 19, so neighbouring items never interleave.
		m_spriteBg.depth		= depth;
		m_uiUserIcon.SetPriority(depth + 1);
		m_spriteFrame.depth		= depth + 3;
		m_spriteRank.depth		= depth + 4;
	}

	public void SetPos(float aX)
	{
		Vector3 p	= transform.localPosition;
		p.x			= aX;

		// SetPos snaps into place and cancels any slide. MovePos only sets the target and leaves
		// the movement to Update.
		m_targetX	= aX;
		m_isMove	= false;

		transform.localPosition	= p;
	}

	public void MovePos(float aX)
	{
		m_targetX	= aX;
		m_isMove	= true;
	}

	public void ShowText()
	{
		m_isShowText	= true;
	}

	public void HideText()
	{
		m_isShowText		= false;
		// Hiding zeroes both labels at once, while ShowText only lets Update fade the name or info
		// label in.
		m_labelText.alpha	= 0.0f;
		m_labelInfo.alpha	= 0.0f;
	}

	public void SetOwnColor()
	{
		// 水色
		Color c	= new Color(0.5f, 1.0f, 1.0f);

		m_spriteBg.color		= c;
		m_buttonTap.defaultColor	= c;
		m_buttonTap.hover			= c;
		m_buttonTap.pressed			= c;
		m_buttonTap.disabledColor	= c;

		// The label keeps its current alpha so a fade in progress is not reset by the color
		// change.
		c.a					= m_labelText.color.a;
		m_labelText.color	= c;
	}

	public void SetNormalColor()
	{
		// 暗いグレー
		Color c	= new Color(0.22745098f, 0.22745098f, 0.22745098f);

		m_spriteBg.color		= c;
		m_buttonTap.defaultColor	= c;
		m_buttonTap.hover			= c;
		m_buttonTap.pressed			= c;
		m_buttonTap.disabledColor	= c;

		c		= Color.white;
		c.a		= m_labelText.color.a;
		m_labelText.color	= c;
	}

	private void Awake()
	{
		m_myTrans	= transform;

		// The button's click runs OnClickItem, which forwards this item's slot index to onClick.
		m_buttonTap.onClick.Add(new EventDelegate(OnClickItem));
	}

	private void Update()
	{
		float dt	= Time.deltaTime;

		// 表示中のみ文字を更新
		if(m_isShowText)
		{
			UpdateText(dt);
		}

		// 座標
		if(m_isMove)
		{
			UpdatePosition(dt);
		}
	}

	private void OnClickItem()
	{
		// Taps are ignored while the friend info window is open.
		if(AcMapFriendInfoWindow.Instance.IsOpen())
		{
			return ;
		}

		if(onClick != null)
		{
			onClick(m_index);
		}
	}

	/// <summary>
	/// 押したかどうか
	/// </summary>
	private void OnPress(bool isPress)
	{
		if(isPress)
		{
			m_isPressed		= true;
			m_pressTimer	= 0.0f;

			// The timer is stopped before it starts, so a repeated press restarts it instead of
			// running two timers.
			StopCoroutine("StatePressTimer");
			StartCoroutine("StatePressTimer");
		}
		else
		{
			m_isPressed		= false;
			m_pressTimer	= 0.0f;

			AcMapFriendInfoWindow.Instance.Close(m_userId);

			StopCoroutine("StatePressTimer");
		}
	}

	/// <summary>
	/// 押している時間
	/// </summary>
	private IEnumerator StatePressTimer()
	{
		while(m_isPressed)
		{
			m_pressTimer	+= Time.deltaTime;

			// The window opens once the hold lasts longer than 0.5 s.
			if(m_pressTimer > 0.5f)
			{
				break;
			}

			yield return null;
		}

		// This is reached only through the break, because a release stops the coroutine by name
		// first.
		AcMapFriendInfoWindow.Instance.Open(m_userId);
	}

	private void UpdateText(float dt)
	{
		// At 5 per second a label fades fully in 0.2 s, twice as fast as the group's background
		// fade.
		float speed	= 5.0f * dt;

		UpdateTextName(speed);
		UpdateTextInfo(speed);
	}

	private void UpdateTextName(float speed)
	{
		float a	= m_labelText.alpha;

		if(AcMapRankingView.Instance.TextMode != AcMapRankingView.ETextMode.Name || AcMapRankingView.Instance.IsShowText == false)
		{
			if(a > 0.0f)
			{
				a	-= speed;
				if(a < 0.0f)
				{
					a	= 0.0f;
				}

				m_labelText.alpha	= a;
			}
		}
		else
		{
			// The name fades in only after the info label has fully faded out; UpdateTextInfo does
			// the same the other way round. On a mode switch, one label fades out over about 0.2
			// s, then the other fades in.
			if(m_labelInfo.alpha <= float.Epsilon && a < 1.0f)
			{
				a	+= speed;
				if(a > 1.0f)
				{
					a	= 1.0f;
				}

				m_labelText.alpha	= a;
			}
		}
	}

	private void UpdateTextInfo(float speed)
	{
		float a	= m_labelInfo.alpha;

		if(AcMapRankingView.Instance.TextMode != AcMapRankingView.ETextMode.ExitInfo || AcMapRankingView.Instance.IsShowText == false)
		{
			if(a > 0.0f)
			{
				a	-= speed;
				if(a < 0.0f)
				{
					a	= 0.0f;
				}

				m_labelInfo.alpha	= a;
			}
		}
		else
		{
			if(m_labelText.alpha <= float.Epsilon && a < 1.0f)
			{
				a	+= speed;
				if(a > 1.0f)
				{
					a	= 1.0f;
				}

				m_labelInfo.alpha	= a;
			}
		}
	}

	/// <summary>
	/// 座標更新
	/// </summary>
	private void UpdatePosition(float dt)
	{
		Vector3 p	= m_myTrans.localPosition;
		float len	= m_targetX - p.x;

		// Within 2 units of the target, the item snaps to it and stops moving.
		if(Mathf.Abs(len) < 2.0f)
		{
			// 座標が近い場合はそのまま終了
			p.x			= m_targetX;
			m_isMove	= false;
		}
		else
		{
			// 座標が遠い場合減速して近づける
			float diff	= len * 12.0f * dt;
			p.x	+= diff;
		}

		m_myTrans.localPosition	= p;
	}
}
