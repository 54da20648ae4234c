/*
 * Shows one sequence row in the debug menu. SetState fills the id and phase labels, builds the
 * list of phases the user can pick, and reads the current phase from the sequence manager's task
 * for that id. The play button flips the state's IsRunning flag. Picking a phase through the
 * menu's dialog changes the phase and also sets the sequence running. AcSequenceDebugMenu reads
 * SequenceState and PhaseNumber back when it closes.
 */
using System.Collections.Generic;
using UnityEngine;

public class AcSequenceDebugListItem : MonoBehaviour
{
	[SerializeField]
	private UILabel m_labelId;

	[SerializeField]
	private UILabel m_labelPhase;

	[SerializeField]
	private UISprite m_spriteId;

	[SerializeField]
	private UIButton m_buttonPlay;

	[SerializeField]
	private UIButton m_buttonPhase;

	/// <summary>
	/// State object shared with the menu. OnClickClose uses its IsRunning flag to sort this row
	/// into the running group or the stopped group.
	/// </summary>
	private MasterDataSequence.LcDataState m_sequenceState;

	private int m_nowPhase;

	public MasterDataSequence.LcDataState SequenceState
	{
		get
		{
			return m_sequenceState;
		}
	}

	public int PhaseNumber
	{
		get
		{
			return m_nowPhase;
		}
	}

	private List<int> m_phaseList = new List<int>();

	private AcSequenceDebugMenu m_debugMenu;

	public void SetState(MasterDataSequence.LcDataState aSequenceState, AcSequenceDebugMenu aDebugMenu)
	{
		m_sequenceState = aSequenceState;
		m_labelId.text = string.Empty + m_sequenceState.SequenceId;
		m_labelPhase.text = string.Empty + m_sequenceState.Phase;
		// Phase 0 always comes first, followed by the task's own phases, so the dialog can offer 0
		// even when PhaseList is empty.
		m_phaseList = new List<int>();
		m_phaseList.Add(0);
		AcSequenceTask sequenceTask = SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetSequenceTask(m_sequenceState.SequenceId);
		m_phaseList.AddRange(sequenceTask.PhaseList);
		m_nowPhase = sequenceTask.NowPhase;
		m_debugMenu = aDebugMenu;
		SetInfo(m_sequenceState.IsRunning);
	}

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnButtonDownPlay()
	{
		m_sequenceState.IsRunning = !m_sequenceState.IsRunning;
		SetInfo(m_sequenceState.IsRunning);
	}

	private void OnButtonDownPhase()
	{
		m_debugMenu.OpenPhaseSelectDialog(m_phaseList, m_nowPhase, CallbackSelectPhase);
	}

	private void CallbackSelectPhase(int phase)
	{
		// Choosing the phase already set changes only the label. Choosing any other phase also
		// marks the sequence running.
		if (phase != m_nowPhase)
		{
			m_nowPhase = phase;
			m_sequenceState.IsRunning = true;
			SetInfo(m_sequenceState.IsRunning);
		}
		m_labelPhase.text = string.Empty + m_nowPhase;
	}

	private void SetInfo(bool aIsRunning)
	{
		UISprite componentInChildren = m_buttonPlay.gameObject.GetComponentInChildren<UISprite>();
		UILabel componentInChildren2 = m_buttonPlay.gameObject.GetComponentInChildren<UILabel>();
		// If the play button has no child sprite or label, nothing is updated, not even the id
		// sprite's color.
		if (componentInChildren == null || componentInChildren2 == null)
		{
			return;
		}
		// A running sequence shows its id sprite yellow; a stopped one shows it gray.
		if (aIsRunning)
		{
			m_spriteId.color = new Color(1f, 1f, 0f);
			componentInChildren.spriteName = "ui_button00_01";
			componentInChildren2.text = "■";
		}
		else
		{
			m_spriteId.color = new Color(0.5f, 0.5f, 0.5f);
			componentInChildren.spriteName = "ui_button00_00";
			componentInChildren2.text = "▼";
		}
	}
}
