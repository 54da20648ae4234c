/*
 * Places an NPC model on the world map. SetNpcInfo stores the info and loads the model through the
 * AcNpcController found in Awake. SetAnimationInfoList loops a list of timed animations in a
 * coroutine, and OnTap plays the NPC's message when one is set. LateUpdate keeps the model turned
 * toward the camera.
 */
using UnityEngine;
using System.Collections;
using NpcDefine;

/// <summary>
/// シーケンスがワールドマップに置く NPC. 叩くとメッセージを流す.
/// </summary>
public class AcMapNpc : MonoBehaviour
{
	private LcMapNpcInfo		m_mapNpcInfo;
	private AcNpcController		m_npcController;
	private AcMapNpcPoint.AnimationInfo[]	m_animationList;

	public LcMapNpcInfo		MapNpcInfo { get { return m_mapNpcInfo; } }
	public AcNpcController	NpcController { get { return m_npcController; } }

	void Awake()
	{
		m_npcController = GetComponent<AcNpcController>();
	}

	/// <summary>
	/// NPC の情報を設定してモデルを読み込む
	/// </summary>
	public void SetNpcInfo(LcMapNpcInfo aInfo)
	{
		m_mapNpcInfo = aInfo;
		// Without a controller or an NPC record, the info is still stored but no model is loaded.
		if (m_npcController != null && aInfo.NpcRecord != null)
		{
			m_npcController.LoadModel(aInfo.NpcRecord.PrefabName);
			m_npcController.StartAnimation(m_npcController.DEFAULT_TAKE);
			m_npcController.SetVisible(aInfo.Visible);
		}
	}

	public void SetDirection(EDirection aDirection)
	{
		if (m_npcController != null)
		{
			m_npcController.SetDirection(aDirection);
		}
	}

	public void SetScale(float aScale)
	{
		transform.localScale = new Vector3(aScale, aScale, aScale);
	}

	/// <summary>
	/// 順にアニメーションを再生する (最後まで行くと最初から)
	/// </summary>
	public void SetAnimationInfoList(AcMapNpcPoint.AnimationInfo[] aList)
	{
		m_animationList = aList;
		// Stopping by name first means a new list replaces the running loop instead of starting a
		// second one beside it.
		StopCoroutine("PlayAnimationList");
		StartCoroutine("PlayAnimationList");
	}

	IEnumerator PlayAnimationList()
	{
		// The condition is checked only after each full pass, so a cleared or emptied list ends
		// the loop at the end of the current pass. A null or empty list plays nothing.
		while (m_npcController != null && m_animationList != null && m_animationList.Length > 0)
		{
			foreach (AcMapNpcPoint.AnimationInfo info in m_animationList)
			{
				m_npcController.StartAnimation(info.Name, 0.0f);
				// Each entry's Time is how long it plays before the next one starts; a list of
				// idle for 2 and wave for 1 repeats every 3 seconds.
				yield return new WaitForSeconds(info.Time);
			}
		}
	}

	// 叩いた時に流すメッセージがある
	public bool IsSetMessage()
	{
		return m_mapNpcInfo != null && m_mapNpcInfo.MessageInfo != null;
	}

	/// <summary>
	/// 叩かれた: メッセージを流す
	/// </summary>
	public void OnTap()
	{
		// Nothing plays when no message is set or the message player does not exist.
		if (!IsSetMessage() || !Singleton<AcMessagePlayer>.IsValid)
		{
			return;
		}
		// The message id is looked up in the message manager; a null result plays nothing.
		MasterDataMessage.LcDataMessage data = SingletonDontDestroyGameObject<AcMessageManager>.Instance.GetMessageData(m_mapNpcInfo.MessageInfo.MessageId);
		if (data != null)
		{
			Singleton<AcMessagePlayer>.Instance.Play(data);
		}
	}

	void LateUpdate()
	{
		// カメラの方を向く
		if (m_npcController != null)
		{
			m_npcController.UpdateBillboardRot(Singleton<AcMapController>.Instance.BillboardRot);
		}
	}
}
