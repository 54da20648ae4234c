/*
 * Fetches the current stage's user ranking from the server and keeps it as the record list from
 * before play. It answers result-screen questions about the player's best floor and how many
 * players were overtaken. A request moves m_networkState from WAIT to REQUESTING. The registered
 * network callback stores the name-masked list and sets WAIT again; a coroutine waiting on that
 * state then adds the player's own record if it is missing and rebuilds the local record list.
 * Every static accessor first checks IsReady, which turns true only in Start, after the network
 * manager is ready and the callback is registered; otherwise each returns a fixed fallback.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using Protocol;
using Galvitia;

public class AcDgRankingManager : Singleton<AcDgRankingManager>
{
	private List<StageRanking>	m_serverRankingList;	// 通信で取得したままの順位情報.
	private StageRanking		m_ownStageRanking;		// 自分のランキング情報.NULLの場合記録がない.
	[SerializeField]
	private int					m_maxRanking = 6;

	private bool				m_isReady;
	private EDgNetworkState		m_networkState;
	/// <summary>
	/// Starts as an empty record from Awake and is replaced by the player's entry whenever a fetch
	/// completes; _getRankupCount then changes its BestFloorNo and Index.
	/// </summary>
	private AcDgLocalRankingReord	m_localRankingRecordOwn;		// プレイ以前の自分のランキング情報.
	private List<AcDgLocalRankingReord>	m_localRankingRecordList;
	
	
	
	//----------------------------------------------------
	// Static Function
	//----------------------------------------------------
	/// <summary>
	/// Ready確認処理.
	/// </summary>
	public static bool IsReady()
	{
		if (!IsValid)
		{
			AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
			return false;
		}

		return Instance.m_isReady;
	}

	/// <summary>
	/// 自分のランキング情報を取得
	/// </summary>
	public static EResultCodeGame RequestGetUserRanking(
		long	aUserId
		)
	{
		if( !AcDgRankingManager.IsReady() )
		{
			return EResultCodeGame.ERR_FAILED;
		}

		return Instance._requestNetworkGetUserRanking(aUserId);
	}

	/// <summary>
	/// 自分のランキング情報を取得
	/// </summary>
	public static EResultCodeGame RequestGetUserRankingOwn(
		long	aUserId
		)
	{
		if( !AcDgRankingManager.IsReady() )
		{
			return EResultCodeGame.ERR_FAILED;
		}

		// Follows exactly the same path as RequestGetUserRanking and forwards the given user id
		// unchanged.
		return Instance._requestNetworkGetUserRanking(aUserId);
	}

	/// <summary>
	/// ネットワークアクセス中で取得完了していないか
	/// </summary>
	public static bool IsRequesting()
	{
		if( !AcDgRankingManager.IsReady() )
		{
			return false;
		}

		// This turns false as soon as the callback sets WAIT; the own record and local list are
		// rebuilt only when the waiting coroutine next resumes.
		return Instance.m_networkState == EDgNetworkState.REQUESTING;
	}

	/// <summary>
	/// 前回のランキング情報取得
	/// </summary>
	public static List<StageRanking> GetBeforeStageRanking()
	{
		if( !AcDgRankingManager.IsReady() )
		{
			return null;
		}

		return Instance.m_serverRankingList;
	}

	/// <summary>
	/// 前回のプレイ時のOwnのランキング情報
	/// </summary>
	public static StageRanking GetBeforeOwnStageRanking()
	{
		if( !AcDgRankingManager.IsReady() )
		{
			return null;
		}

		return Instance._getBeforeOwnStageRanking();
	}

	/// <summary>
	/// 前回のランキング情報の中でのOwnのランキング情報の最深到達FloorNo
	/// </summary>
	public static int GetBeforeOwnBestFloorNo()
	{
		if( !AcDgRankingManager.IsReady() )
		{
			return int.MaxValue;
		}

		return Instance._getBeforeOwnBestFloorNo();
	}

	/// <summary>
	/// 前回のランキング情報のOwnのランキング情報と比較して記録が伸びていたらその階層を返す
	/// 伸びていなかったお互いの記録ベストで大きい方を返す。
	/// </summary>
	public static int GetBestFloorNoCompareRanking(int aCompareFloorNo)
	{
		if( !AcDgRankingManager.IsReady() )
		{
			return aCompareFloorNo;
		}

		return Instance._getBestFloorNoCompareRanking(aCompareFloorNo);
	}

	/// <summary>
	/// ランキングポイント進んだ件数
	/// </summary>
	public static int GetRankupCount(int aFloorNo)
	{
		if( !AcDgRankingManager.IsReady() )
		{
			return 0;
		}

		return Instance._getRankupCount(aFloorNo);
	}

	/// <summary>
	/// 自分の現在のランキング.
	/// 取得が終わっていない場合未定義
	/// </summary>
	public static int GetOwnCurrentRank()
	{
		if( !AcDgRankingManager.IsReady() )
		{
			return 0;
		}

		// Reads the rank the server reported; rank-ups counted by GetRankupCount change only the
		// Index, not this value.
		return Instance.m_localRankingRecordOwn.StargeRankingServer.rank;
	}
	/// <summary>
	/// 記録リストでの自分の現在のIndex
	/// 取得が終わっていない場合未定義
	/// </summary>
	public static int GetOwnCurrentIndex()
	{
		if( !AcDgRankingManager.IsReady() )
		{
			return 0;
		}

		return Instance.m_localRankingRecordOwn.Index;
	}
	/// <summary>
	/// 最下位のIndex(index==自分のIndexの計算用)
	/// </summary>
	public static bool IsTailIndex(int aIndex)
	{
		if (!IsReady())
		{
			return false;
		}
		
		// Compares against the last index of the server list, which includes any own record
		// appended after the fetch.
		return aIndex == Instance.m_serverRankingList.Count - 1;
	}
	
	
	
	void OnDestroy()
	{
		// Removes the callback registered in Start.
		AcNetworkManager.UnregistNetworkCallbackGetUserRanking( _networkCallbackGetUserRanking );
	}

	protected override void Awake()	// virtual
	{
		base.Awake();

		m_serverRankingList = null;
		m_ownStageRanking = null;
		m_isReady = false;
		m_networkState = EDgNetworkState.WAIT;
		m_localRankingRecordOwn = new AcDgLocalRankingReord();
		m_localRankingRecordList = new List<AcDgLocalRankingReord>();
	}


	IEnumerator Start()
	{
		while( !AcNetworkManager.IsReady() )
		{
			// Polls once per frame until the network manager can accept the callback registration.
			yield return 0;
		}

		AcNetworkManager.RegistNetworkCallbackGetUserRanking( _networkCallbackGetUserRanking );
		m_isReady = true;
	}

	private StageRanking _getBeforeOwnStageRanking()
	{
		return m_ownStageRanking;
	}
	
	private int _getBeforeOwnBestFloorNo()
	{
		if (m_ownStageRanking == null)
		{
			return int.MaxValue;
		}
		
		return m_ownStageRanking.value;
	}
	private int _getBestFloorNoCompareRanking(int aCompareFloorNo)
	{
		if (m_ownStageRanking == null)
		{
			return aCompareFloorNo;
		}

		// Returns the larger of the two values: comparing 12 with an own record of 15 gives 15,
		// and comparing 18 gives 18.
		return (aCompareFloorNo < m_ownStageRanking.value) ? m_ownStageRanking.value : aCompareFloorNo;
	}

	private EResultCodeGame _requestNetworkGetUserRanking(long aUserId)
	{
		// Only one fetch runs at a time; a second call made before the callback arrives reports
		// ERR_NW_NOW_REQUESTING.
		if (m_networkState != EDgNetworkState.WAIT)
		{
			return EResultCodeGame.ERR_NW_NOW_REQUESTING;
		}
		
		m_networkState				= EDgNetworkState.REQUESTING;
		// Cleared so that GetBeforeOwnStageRanking returns null until the coroutine finds the own
		// entry again.
		m_ownStageRanking			= null;
		AcNetworkManager.RequestNetworkGetUserRanking(aUserId, SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.MapId, SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StageId, SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.DungeonId, 3, 0, m_maxRanking, null);
		StartCoroutine(_crtnRequestNetworkGetUserRanking());
		
		return EResultCodeGame.SUCCESS;
	}

	private ENetworkReceiveCallbackResult _networkCallbackGetUserRanking(
		AcReceiveHeader		aHeader,
		S2C_GetUserRanking	aRes
		)
	{
		// ダンジョンから戻った後の着信対策
		if (m_networkState != EDgNetworkState.REQUESTING && m_networkState != EDgNetworkState.RETRY)
		{
			// Responses that arrive when no request is pending are ignored, so they cannot
			// overwrite the stored list.
			return ENetworkReceiveCallbackResult.ERROR_IGNORE;
		}
		
		//	失敗時
		if( AcGameUtility.IsNetworkResultHeaderNullOrFailed(aHeader) || aRes == null )
		{
			if( !LcSingleton<AcNetworkManager>.Instance.IsEnableUseServer() )
			{
				// Both branches discard the list, so after a failed fetch the coroutine leaves
				// only the synthesized own record.
				m_serverRankingList			= null;
				
			}
			else
			{
				m_serverRankingList			= null;
				
			}
		}
		//	成功時
		else
		{
			// 禁止ワードのマスク処理
			string		checkName = string.Empty;
			for (int i = 0, iMax = aRes.stageRanking.Count; i < iMax; i++)
			{
				// A name is overwritten only when ReplaceProhibitName reports a replacement, and
				// the edit is made in the response list itself, which is then stored as is.
				if (AcGameUtility.ReplaceProhibitName(aRes.stageRanking[i].name, out checkName))
				{
					// 無効化ではなく置き換え
					aRes.stageRanking[i].name	= checkName;
				}
			}

			m_serverRankingList	= aRes.stageRanking;

		}
		
		// Setting WAIT releases the coroutine started with the request, which then builds the
		// local records.
		m_networkState	= EDgNetworkState.WAIT;
		
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
	
	/// <summary>
	/// ランキング情報取得処理
	/// </summary>
	private IEnumerator _crtnRequestNetworkGetUserRanking()
	{
		while (m_networkState != EDgNetworkState.WAIT)
		{
			yield return 0;
		}

		// 自分の分の情報がない場合送られてこないので作る
		long	ownUserId	= SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.UserId;
		if (LcUtility.IsNullOrEmptyList<StageRanking>(m_serverRankingList) || !m_serverRankingList.Any(elm=>elm.user_id == ownUserId))
		{
			StageRanking		myRecord = new StageRanking();
			myRecord.avatar_id			= (int)SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.JobId;
			myRecord.job_info			= new JobInfo();
			myRecord.job_info.job_id		= (int)SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.JobId;
			myRecord.job_info.gender_type	= SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Sex;

			myRecord.name				= SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Name;
			// The missing own entry is appended last with value 1; with 6 fetched entries it gets
			// rank 7 and index 6.
			myRecord.rank				= LcUtility.IsNullOrEmptyList<StageRanking>(m_serverRankingList) ? 1 : (m_serverRankingList.Count+1);
			myRecord.user_id			= ownUserId;
			myRecord.value				= 1;
			if (m_serverRankingList == null)
			{
				m_serverRankingList		= new List<StageRanking>();
			}
			m_serverRankingList.Add(myRecord);
		}

		m_localRankingRecordList.Clear();
		for (int i = 0; i < m_serverRankingList.Count; i++ )
		{
			StageRanking	serverRecord	= m_serverRankingList[i];
			// Each new request rebuilds m_localRankingRecordList from the server list, so no
			// entries are carried over from an earlier request.
			AcDgLocalRankingReord	localRecord	= new AcDgLocalRankingReord();
			localRecord.StargeRankingServer	= serverRecord;
			localRecord.BestFloorNo			= serverRecord.value;
			localRecord.Index				= i;
			localRecord.IsOwn				= serverRecord.user_id == ownUserId;

			if (localRecord.IsOwn)
			{
				// An own entry is always found here, because one was appended above whenever it
				// was absent.
				m_ownStageRanking			= serverRecord;
				m_localRankingRecordOwn		= localRecord;
			}

			m_localRankingRecordList.Add(localRecord);
		}
    }

	/// <summary>
	/// ランキングポイント進んだ件数
	/// 結果画面用仮処理
	/// １件処理すると件数が減るので注意
	/// </summary>
	private int _getRankupCount(int aFloorNo)
	{
		if (LcUtility.IsNullOrEmptyList<AcDgLocalRankingReord>(m_localRankingRecordList))
		{
			// 記録がない
			return 0;
		}

		// Floors at or below the stored best give no rank-up, so repeating a call with the same
		// floor returns 0 after the first time.
		if (aFloorNo <= m_localRankingRecordOwn.BestFloorNo)
		{
			// 自己記録より進んでいない
			return 0;
		}

		// 抜ける前のOwnのBestFloorNo
		int		orgBestFloorNo = m_localRankingRecordOwn.BestFloorNo;
		// Ownの記録を更新
		m_localRankingRecordOwn.BestFloorNo = aFloorNo;
		
		// 抜いた件数
		int		count	= 0;
		// 抜いた可能性があるプレイヤー全員
		foreach (AcDgLocalRankingReord elm in m_localRankingRecordList)
		{
			if (elm.IsOwn)
			{
				// 自分は計算対象外
				continue;
			}
			// プレイヤーは今プレイしているプレイヤーより到達前の自分の記録を現在の記録が上回って入れば下がる
			if (elm.StargeRankingServer.value < orgBestFloorNo)
			{
				// もともとOwnのBestFloor以下の場合無関係
				continue;
			}
			if (aFloorNo <= elm.StargeRankingServer.value)
			{
				// MaxFloorがプレイしている結果よりも大きい場合無関係
				continue;
			}
			if (m_localRankingRecordOwn.Index < elm.Index)
			{
				// そもそもすでに下にいた場合無関係
				continue;
			}
			
			++ count;
			// Each overtaken player moves down one index, and the own index is then reduced by the
			// total count.
			++ elm.Index;
		}

		if (count == 0)
		{
			return 0;
		}

		// 自分を下げる
		m_localRankingRecordOwn.Index	-= count;
		
		return count;
	}

	//----------------------------------------------------
	// Nested Class
	//----------------------------------------------------
	private class AcDgLocalRankingReord
	{
		public StageRanking		StargeRankingServer;	// サーバから受け取った時の値.
		/// <summary>
		/// Starts as the server value; only the own record's copy is raised by _getRankupCount.
		/// </summary>
		public int				BestFloorNo;			// ベストフロア
		/// <summary>
		/// Starts at the list position and shifts as _getRankupCount moves records past each other.
		/// </summary>
		public int				Index;					//!< 記録リストIndex.0スタート.
		public bool				IsOwn;
	}
}
