/*
 * Debug screen that lists every sequence state from AcSequenceManager and edits a table of 256
 * message flags. Start orders the panel depths and starts InitList, which waits for the manager,
 * builds one AcSequenceDebugListItem per state and copies the flags into m_listMessageFlag. The
 * add and sub buttons step the shown flag id, repeating while held, and the toggle writes into the
 * list. Closing sends running sequences with their phases and stopped sequence ids to EditState,
 * then pushes all flags and waits for the server before loading the Login scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AcSequenceDebugMenu : MonoBehaviour
{
	[SerializeField]
	private GameObject m_prefabObject;

	[SerializeField]
	private GameObject m_objWaitPanel;

	[SerializeField]
	private GameObject m_prefabPhaseSelectDialog;

	[SerializeField]
	private BoxCollider m_collider;

	[SerializeField]
	private UIDraggablePanel m_draggablePanel;

	[SerializeField]
	private UIGrid m_listGrid;

	[SerializeField]
	private UILabel m_labelFlagId;

	[SerializeField]
	private UIButton m_buttonFlagAdd;

	[SerializeField]
	private UIButton m_buttonFlagSub;

	[SerializeField]
	private UIToggle m_toggleFlag;

	/// <summary>
	/// Index into m_listMessageFlag that the label and toggle show. After InitList it stays within
	/// 1..Count-1, so index 0 is never shown.
	/// </summary>
	private int m_nowDispFlagId;

	private bool m_isPressFlagAddButton;

	private bool m_isPressFlagSubButton;

	private List<AcSequenceDebugListItem> m_listItems = new List<AcSequenceDebugListItem>();

	private List<bool> m_listMessageFlag = new List<bool>();

	private UILabel m_labelWaitMessage;

	public void OnButtonDownFlagRevert()
	{
		InitMessageFlag();
	}

	public void OnButtonPressFlagAdd()
	{
		// The press flag blocks a second start while the button is held. At the last index (255
		// with 256 flags) the button does nothing.
		if (m_isPressFlagAddButton || m_nowDispFlagId >= m_listMessageFlag.Count - 1)
		{
			return;
		}
		SetMessageFlagState(++m_nowDispFlagId);
		m_isPressFlagAddButton = true;
		// Any repeat coroutine already running is stopped before a new one starts for this
		// direction.
		StopCoroutine("RepeatChangeMessageID");
		StartCoroutine(RepeatChangeMessageID(true));
	}

	public void OnButtonReleaseFlagAdd()
	{
		if (m_isPressFlagAddButton)
		{
			StopCoroutine("RepeatChangeMessageID");
			m_isPressFlagAddButton = false;
		}
	}

	public void OnButtonPressFlagSub()
	{
		// Works like the add case, except that stepping stops at 1, not 0.
		if (!m_isPressFlagSubButton && m_nowDispFlagId > 1)
		{
			SetMessageFlagState(--m_nowDispFlagId);
			m_isPressFlagSubButton = true;
			StopCoroutine("RepeatChangeMessageID");
			StartCoroutine(RepeatChangeMessageID(false));
		}
	}

	public void OnButtonReleaseFlagSub()
	{
		if (m_isPressFlagSubButton)
		{
			StopCoroutine("RepeatChangeMessageID");
			m_isPressFlagSubButton = false;
		}
	}

	public void OnChangeFlag()
	{
		// Stores the toggle's value for the flag id currently shown. These values are sent only
		// when the menu closes.
		m_listMessageFlag[m_nowDispFlagId] = m_toggleFlag.value;
	}

	private void Awake()
	{
		m_nowDispFlagId = 0;
	}

	private void Start()
	{
		UIPanel component = base.gameObject.GetComponent<UIPanel>();
		UIPanel component2 = m_draggablePanel.gameObject.GetComponent<UIPanel>();
		if (component != null && component2 != null)
		{
			// The scroll list draws one above the menu, and the wait panel 20 above it so it
			// covers the list while server calls run.
			component2.depth = component.depth + 1;
		}
		UIPanel component3 = m_objWaitPanel.GetComponent<UIPanel>();
		if (component3 != null)
		{
			component3.depth = component.depth + 20;
		}
		m_labelWaitMessage = m_objWaitPanel.GetComponentInChildren<UILabel>();
		m_objWaitPanel.SetActive(false);
		StartCoroutine(InitList());
	}

	public void OpenPhaseSelectDialog(List<int> listPhase, int nowPhase, Action<int> callback)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(m_prefabPhaseSelectDialog) as GameObject;
		gameObject.transform.parent = base.gameObject.transform;
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = Vector3.zero;
		AcSequenceDebugSelectPhaseDialog component = gameObject.GetComponent<AcSequenceDebugSelectPhaseDialog>();
		UIPanel component2 = base.gameObject.GetComponent<UIPanel>();
		// The dialog panel is placed 20 above the menu so it draws over the list rows.
		component.Panel.depth = component2.depth + 20;
		component.Open(listPhase, nowPhase, callback);
	}

	private void InitMessageFlag()
	{
		m_listMessageFlag.Clear();
		// Reads flag ids 0 to 255 in order, so each list index equals its flag id. Reloading this
		// way also discards any edits made through the toggle.
		for (uint num = 0u; num < 256; num++)
		{
			bool messageFlag = SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetMessageFlag(num);
			m_listMessageFlag.Add(messageFlag);
		}
	}

	private IEnumerator InitList()
	{
		// Polls once a frame until the manager is ready, and only then asks it for states.
		while (!SingletonDontDestroyGameObject<AcSequenceManager>.Instance.IsReady)
		{
			yield return 0;
		}
		m_listItems.Clear();
		List<MasterDataSequence.LcDataState> stateList = SingletonDontDestroyGameObject<AcSequenceManager>.Instance.LoadSequenceStateList();
		foreach (MasterDataSequence.LcDataState aState in stateList)
		{
			AcSequenceDebugListItem acSequenceDebugListItem = CreateListItem(aState);
			// States whose row could not be built are left out of m_listItems.
			if (!(acSequenceDebugListItem == null))
			{
				m_listItems.Add(acSequenceDebugListItem);
			}
		}
		InitMessageFlag();
		// One frame passes after the items are created, then the grid repositions them and the
		// panel resets its scroll.
		yield return 0;
		m_listGrid.Reposition();
		m_draggablePanel.ResetPosition();
		m_nowDispFlagId = 1;
		SetMessageFlagState(m_nowDispFlagId);
	}

	private AcSequenceDebugListItem CreateListItem(MasterDataSequence.LcDataState aState)
	{
		if (m_prefabObject == null)
		{
			return null;
		}
		GameObject gameObject = UnityEngine.Object.Instantiate(m_prefabObject) as GameObject;
		gameObject.transform.parent = m_listGrid.transform;
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = Vector3.zero;
		AcSequenceDebugListItem component = gameObject.GetComponent<AcSequenceDebugListItem>();
		// A prefab instance without AcSequenceDebugListItem is destroyed so no empty row stays in
		// the grid.
		if (component == null)
		{
			UnityEngine.Object.Destroy(gameObject);
			return null;
		}
		component.SetState(aState, this);
		return component;
	}

	private void OnClickClose()
	{
		m_objWaitPanel.SetActive(true);
		Dictionary<int, int> dictionary = new Dictionary<int, int>();
		List<int> list = new List<int>();
		// Each row goes into exactly one group. Running rows map their sequence id to the chosen
		// phase; stopped rows list their id. Dictionary.Add throws if two running rows share an
		// id.
		foreach (AcSequenceDebugListItem listItem in m_listItems)
		{
			if (listItem.SequenceState.IsRunning)
			{
				dictionary.Add(listItem.SequenceState.SequenceId, listItem.PhaseNumber);
			}
			else
			{
				list.Add(listItem.SequenceState.SequenceId);
			}
		}
		// When the manager finishes, CloseReloadCallback pushes the message flags and then leads
		// to the scene change.
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.EditState(dictionary, list, CloseReloadCallback);
	}

	private void OnClickReset()
	{
		m_objWaitPanel.SetActive(true);
		// After the manager's full reset, the scene returns to Login. The wait panel stays shown
		// until then.
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.DebugAllReset(delegate
		{
			Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Login");
		});
	}

	private void CloseReloadCallback()
	{
		StartCoroutine(FixMessageFlag());
	}

	private IEnumerator FixMessageFlag()
	{
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.SetMessageFlagAll(m_listMessageFlag.ToArray());
		// The do-while waits at least one frame, so the send can start before IsConnectServer is
		// first checked. It then waits until the manager no longer reports a connection.
		do
		{
			yield return 0;
		}
		while (SingletonDontDestroyGameObject<AcSequenceManager>.Instance.IsConnectServer);
		Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Login");
	}

	private void SetMessageFlagState(int aFlagId)
	{
		// Ids outside 1..Count-1 are ignored and the display stays as it was. With 256 flags, id 1
		// disables sub and id 255 disables add.
		if (aFlagId >= 1 && aFlagId < m_listMessageFlag.Count)
		{
			m_labelFlagId.text = $"{aFlagId}";
			m_toggleFlag.value = m_listMessageFlag[aFlagId];
			m_buttonFlagAdd.isEnabled = aFlagId < m_listMessageFlag.Count - 1;
			m_buttonFlagSub.isEnabled = aFlagId > 1;
		}
	}

	private IEnumerator RepeatChangeMessageID(bool aAdd)
	{
		// The first step already happened on press. After the button has been held for 0.5 s, the
		// id moves by one each frame.
		yield return new WaitForSeconds(0.5f);
		while (true)
		{
			if (aAdd)
			{
				// Releasing the button or reaching the end of the list stops the loop.
				if (m_nowDispFlagId >= m_listMessageFlag.Count - 1 || !m_isPressFlagAddButton)
				{
					break;
				}
				SetMessageFlagState(++m_nowDispFlagId);
				yield return 0;
				continue;
			}
			if (m_nowDispFlagId <= 1 || !m_isPressFlagSubButton)
			{
				break;
			}
			SetMessageFlagState(--m_nowDispFlagId);
			yield return 0;
		}
	}
}
