/*
 * Sets up the dungeon screen's menus once the text master data is ready. The parameter-driven
 * windows are created first, then the quest, quest-effect, help, fade and wait panels, each
 * through CreateMenu with a priority value. Every frame, the wait panel's enabled flag is then
 * tied to whether the sequence manager is connected to the server.
 */
using System.Collections;
using UnityEngine;

/// <summary>
///  メニュー画面周りの管理.
/// </summary>
public class AcDgGuiSystem : AcMenuSystemBase
{
	#region enum
	/// <summary>
	/// Priority values for the panels created directly. The parameter windows use index + 1, so the
	/// message window gets 1 and the yes/no dialog gets 2, matching these entries.
	/// </summary>
	private enum EUIPriority
	{
		FadePanel,          // 0
		MessageWindow,      // 1
		YesNoDialog,        // 2
		QuestPanel,			// 3
		QuestEffect,		// 4
		HelpPanel,			// 5
		WaitPanel			// 6
	}
	#endregion

	#region serialize
	[SerializeField]
	private GameObject m_prefabQuestPanel;

	[SerializeField]
	private GameObject m_prefabWaitPanel;

	[SerializeField]
	private GameObject m_prefabQuestEffectPanel;

	[SerializeField]
	private GameObject m_prefabHelpPanel;

	[SerializeField]
	private GameObject m_prefabFadePanel;

	[SerializeField]
	private LcNguiPanelDepthController m_panelDepthController;

	[SerializeField]
	private AcDgGuiParamMessageWindow m_guiParamMessageWindow;

	[SerializeField]
	private AcDgGuiParamYesNoDialog m_guiParamYesNoDialog;

	[SerializeField]
	private AcDgGuiParamOption m_guiParamOption;

	[SerializeField]
	private AcDgGuiParamSkillConfirmWindow m_guiParamSkillConfirmWindow;

	[SerializeField]
	private AcDgGuiParamNetworkConfirmWindow m_guiParamNetworkConfirmWindow;

	#endregion

	#region field
	GameObject m_goQuestPanel;
	AcQuestPanel m_questPanel;

	AcDgGuiParamBase[] m_guiParamList;
	#endregion

	#region system
	private IEnumerator Start()
	{
		// Nothing below, including window creation, runs until the text master data reports ready;
		// the check repeats once per frame.
		while (!Singleton<AcMasterDataText>.Instance.IsReady()){
			yield return 0;
		}

		// The array order fixes each window's priority (index + 1). The depth offset taken from
		// the panel depth controller is set right after this array and before any CreateMenu call.
		m_guiParamList = new AcDgGuiParamBase[]{
			m_guiParamMessageWindow,
			m_guiParamYesNoDialog,
			m_guiParamOption,
			m_guiParamSkillConfirmWindow,
			m_guiParamNetworkConfirmWindow
		};

		// LcNguiPanelDepthController の depthOffset がずれると UI の表示レイヤーが崩れてしまうので注意！
		// LcNguiPanelDepthController はシーンごとにセットアップされているのだ、

		// Panelの深度制御
		m_depthOffset = m_panelDepthController.GetMaxDepth();

		// GUIの生成

		// MessageWindow
		// YesNoDialog
		// オプションウィンドウ

		for (int i = 0; i < m_guiParamList.Length; ++i){
			var param = m_guiParamList[i];
			// A null entry is skipped but still uses up its index, so the priorities of later
			// windows do not shift.
			if (param == null){
				continue;
			}
			// The created GameObject goes straight into the parameter object, which wires up its
			// components.
			param.Initialize(CreateMenu(param.AnchorSide, param.TargetPrefab, (uint)i + 1));
		}

		yield return 0;
		yield return 0;

		// クエストパネルを作成
		m_goQuestPanel = CreateMenu(UIAnchor.Side.Center, m_prefabQuestPanel, (uint)EUIPriority.QuestPanel);

		// m_questPanel stays null if creation failed, which makes OpenQuestList a no-op.
		if (m_goQuestPanel != null){
			m_questPanel = m_goQuestPanel.GetComponent<AcQuestPanel>();
		}

		// クエスト進行中の演出を管理するパネルを作成
		var questEffectPanelGo = CreateMenu(UIAnchor.Side.Center, m_prefabQuestEffectPanel, (uint)EUIPriority.QuestEffect);
		// Gives the effect panel the UI camera.
		var questEffectPanel = questEffectPanelGo.GetComponent<AcQuestEffectPanel>();
		questEffectPanel.SetTargetCamera(m_uiCamera);

		// ヘルプ TIPS表示
		CreateMenu(UIAnchor.Side.Center, m_prefabHelpPanel, (uint)EUIPriority.HelpPanel);

		// フェード
		CreateMenu(UIAnchor.Side.Center, m_prefabFadePanel, (uint)EUIPriority.FadePanel);

		// ネットにつないでいる際にプレイヤーの操作を抑制し"通信中です"と表示する画面を生成.
		CreateMenu(UIAnchor.Side.Center, m_prefabWaitPanel, (uint)EUIPriority.WaitPanel);
	}

	private void Update()
	{
		// Until the wait panel singleton exists nothing happens; afterwards it is enabled exactly
		// while IsConnectServer is true.
		if (Singleton<AcWaitPanel>.IsValid){
			Singleton<AcWaitPanel>.Instance.IsEnable = SingletonDontDestroyGameObject<AcSequenceManager>.Instance.IsConnectServer;
		}
	}
	#endregion

	#region public
	/// <summary>
	/// クエスト一覧を開く.
	/// </summary>
	public void OpenQuestList()
	{
		if (m_questPanel == null){
			return;
		}

		m_questPanel.OpenList();
	}
	#endregion

}
