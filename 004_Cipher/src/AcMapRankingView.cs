/*
 * Shows friends' rankings next to a dungeon tower. Open clears the old groups and sends a ranking
 * request, and the network callback registered in Awake builds the view when the reply for the
 * requested stage arrives. Entries are grouped one group per value, and the player's own entry
 * goes to the best item. LateUpdate places every group and the best item from a base transform.
 * Update switches TextMode between name and floor on a timer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ダンジョンの塔の横に友達の到達階を並べる
/// </summary>
public class AcMapRankingView : Singleton<AcMapRankingView>
{
	/// <summary>
	/// 項目の文字表示
	/// </summary>
	public enum ETextMode
	{
		Name,		// 名前
		ExitInfo,	// 到達階
	}

	#region SerializeField Values
	[SerializeField] private GameObject	m_prefabGroup;
	[SerializeField] private GameObject	m_prefabItem;
	[SerializeField] private AcMapRankingViewBestItem	m_bestItem;
	[SerializeField] private Transform	m_transItemRoot;
	/// <summary>
	/// The number of entries requested, and also the step between the groups' priority offsets.
	/// </summary>
	[SerializeField] private int		m_maxRanking = 30;
	[SerializeField] private int		m_maxWidth = 300;
	[SerializeField] private int		m_maxSpace = 60;
	/// <summary>
	/// Seconds between switches of the text mode.
	/// </summary>
	[SerializeField] private float		m_textModeInterval = 3.0f;
	#endregion

	// 表示
	bool			m_visibilityState;
	public bool		IsVisible { get { return m_visibilityState; } }

	// 文字表示
	bool			m_isShowText = true;
	public bool		IsShowText { get { return m_isShowText; } }
	ETextMode		m_textMode = ETextMode.Name;
	float			m_textModeTimer;
	public ETextMode	TextMode { get { return m_textMode; } }

	// 位置
	Transform		m_transBasePosition;
	public void		SetBasePositionTransform( Transform aTransBasePos ) { m_transBasePosition = aTransBasePos; }

	UIPanel			m_myPanel;
	List<AcMapRankingViewGroup>	m_listGroup = new List<AcMapRankingViewGroup>();
	/// <summary>
	/// Stage id of the pending request. -1 means no request is waiting, so replies that do not
	/// match are ignored.
	/// </summary>
	int				m_requestStageId = -1;

	public void ShowText() { m_isShowText = true; }
	public void HideText() { m_isShowText = false; }

	/// <summary>
	/// 表示状態の変更
	/// </summary>
	public void SetVisibilityState( bool aState )
	{
		// Returns when nothing changes, so repeated calls do not rewrite the panel alpha.
		if ( m_visibilityState == aState )
		{
			return;
		}
		m_visibilityState = aState;
		if ( m_myPanel != null )
		{
			m_myPanel.alpha = aState ? 1.0f : 0.0f;
		}
	}

	/// <summary>
	/// ステージのランキングを取得して表示する
	/// </summary>
	public void Open( uint aMapId, uint aStageId, uint aDungeonId )
	{
		Clear();
		SetVisibilityState( true );
		// Stored so OnGetUserRanking accepts only the reply for this stage.
		m_requestStageId = (int)aStageId;
		// The reply arrives later through OnGetUserRanking, not as a result of this call.
		AcNetworkManager.RequestNetworkGetUserRanking( AcMapDataProxy.UserId, (int)aMapId, (int)aStageId, (int)aDungeonId, 3, 0, m_maxRanking, null );
	}

	protected override void Awake()
	{
		base.Awake();
		m_myPanel = GetComponent<UIPanel>();
		// Registered here and removed in OnDestroy, so replies reach this view only while it
		// exists.
		AcNetworkManager.RegistNetworkCallbackGetUserRanking( OnGetUserRanking );
	}

	protected override void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackGetUserRanking( OnGetUserRanking );
		base.OnDestroy();
	}

	void Update()
	{
		// 名前と到達階を交互に出す
		m_textModeTimer += Time.deltaTime;
		// With the default 3, names show for 3 seconds, then floors for 3, and so on. The timer
		// resets to 0, so any overshoot is dropped.
		if ( m_textModeTimer >= m_textModeInterval )
		{
			m_textModeTimer = 0.0f;
			m_textMode = (m_textMode == ETextMode.Name) ? ETextMode.ExitInfo : ETextMode.Name;
		}
	}

	void LateUpdate()
	{
		if ( m_transBasePosition == null )
		{
			return;
		}
		// Reads the base position once per frame and passes it to every group and to the best
		// item.
		Vector3 pos = m_transBasePosition.position;
		foreach ( AcMapRankingViewGroup group in m_listGroup )
		{
			group.UpdatePosition( pos );
		}
		if ( m_bestItem != null )
		{
			m_bestItem.UpdatePosition( pos );
		}
	}

	GameObject CreateObject( GameObject aPrefab, Transform aParent )
	{
		GameObject obj = Instantiate( aPrefab ) as GameObject;
		obj.transform.parent = aParent;
		obj.transform.localScale = Vector3.one;
		return obj;
	}

	void Clear()
	{
		foreach ( AcMapRankingViewGroup group in m_listGroup )
		{
			Destroy( group.gameObject );
		}
		m_listGroup.Clear();
	}

	/// <summary>
	/// 同じ到達階の友達を一つのグループにまとめる. 自分はベスト表示にする.
	/// </summary>
	ENetworkReceiveCallbackResult OnGetUserRanking( AcReceiveHeader aHeader, Protocol.S2C_GetUserRanking aData )
	{
		// ダンジョンの中のランキング取得は見ない
		if ( aData == null || aData.stage_id != m_requestStageId )
		{
			return ENetworkReceiveCallbackResult.SUCCESS;
		}
		// Reset at once, so a second reply for the same stage is ignored.
		m_requestStageId = -1;
		Clear();

		long ownId = AcMapDataProxy.UserId;
		Dictionary<int, AcMapRankingViewGroup> groups = new Dictionary<int, AcMapRankingViewGroup>();
		foreach ( Protocol.StageRanking rank in aData.stageRanking )
		{
			// The player's own entry never joins a group; it only updates the best item, when one
			// is assigned.
			if ( rank.user_id == ownId )
			{
				if ( m_bestItem != null ) { m_bestItem.SetInfo( rank ); }
				continue;
			}
			AcMapRankingViewGroup group;
			// Groups are keyed by rank.value, so two friends who both have 15 share one group.
			if ( !groups.TryGetValue( rank.value, out group ) )
			{
				group = CreateObject( m_prefabGroup, m_transItemRoot ).GetComponent<AcMapRankingViewGroup>();
				group.Floor = rank.value;
				// Each new group's offset is one m_maxRanking step above the last; with 30, groups
				// get 0, 30 and 60 in creation order.
				group.PriOffset = m_listGroup.Count * m_maxRanking;
				groups.Add( rank.value, group );
				m_listGroup.Add( group );
			}
			AcMapRankingViewItem item = CreateObject( m_prefabItem, group.transform ).GetComponent<AcMapRankingViewItem>();
			item.SetInfo( rank );
			group.AddItem( item );
		}
		foreach ( AcMapRankingViewGroup group in m_listGroup )
		{
			// Each group is laid out only after all entries are added, with the width and spacing
			// limits.
			group.Reposition( m_maxWidth, m_maxSpace );
		}
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
}
