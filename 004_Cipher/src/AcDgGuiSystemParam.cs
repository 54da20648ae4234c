/*
 * Serializable parameter sets, one per GUI window, each naming a prefab and an anchor side.
 * AcDgGuiSystem instantiates the prefab and calls Initialize with the result, so each subclass can
 * configure its component and register it with shared GUI helpers. The base Initialize is empty,
 * and the skill-confirm and network-confirm sets do not override it.
 */
using UnityEngine;

/// <summary>
/// GUIのパラメータ保持管理用.
/// </summary>
[System.Serializable]
public class AcDgGuiParamBase
{
	public GameObject TargetPrefab;
	public UIAnchor.Side AnchorSide;

	public virtual void Initialize(GameObject aGo)
	{

	}
}

[System.Serializable]
public class AcDgGuiParamMessageWindow : AcDgGuiParamBase
{
	public float MessageWaitTime;
	public GameObject EventReceiver;

	/// <summary>
	/// Negative values move the window down; the offset is applied to the instance's local y.
	/// </summary>
	public float PosOffsetY = -20f;				// メニューの表示位置調整用

	public override void Initialize(GameObject aGo)
	{
		// A failed creation passes null, and the window is then left unconfigured and
		// unregistered.
		if (aGo == null){
			return;
		}

		var newPos = aGo.transform.localPosition;
		newPos.y += PosOffsetY;
		aGo.transform.localPosition = newPos;

		var messageWindow = aGo.GetComponent<AcMessageWindow>();
		messageWindow.m_messageWaitTime = MessageWaitTime;
		messageWindow.EventReceiver = EventReceiver;

		// パネルの取得とセット
		UIPanel panel = messageWindow.Panel;
		// Publishes the message panel to the static message helper, flags it ready, and registers
		// the window's widgets.
		AcDgGuiWindowMessage.SetMessagePanel(panel);
		AcDgGuiWindowMessage.SetIsReadyMessageWindow(true);
		AcDgGuiCommon.RegistWidgetList(messageWindow.GetWidgetList());
	}
}

[System.Serializable]
public class AcDgGuiParamYesNoDialog : AcDgGuiParamBase
{
	public GameObject EventReceiver;

	public override void Initialize(GameObject aGo)
	{
		if (aGo == null){
			return;
		}

		var yesNoDialog = aGo.GetComponent<AcYesNoDialog>();
		yesNoDialog.EventReceiver = EventReceiver;
		// Both button texts are cleared at setup.
		yesNoDialog.SetButtonText(string.Empty, string.Empty);
		AcDgGuiCommon.RegistWidgetList(yesNoDialog.GetWidgetList());
	}
}

[System.Serializable]
public class AcDgGuiParamOption : AcDgGuiParamBase
{
	public UIRoot m_uiRoot;

	public override void Initialize(GameObject aGo)
	{
		if (aGo == null){
			return;
		}

		// Resizes the option mask background against the configured UI root; the created object is
		// used only for the null check.
		AcDgGuiOptionNew.ResizeMaskBg(m_uiRoot);
	}
}

[System.Serializable]
public class AcDgGuiParamSkillConfirmWindow : AcDgGuiParamBase
{

}

[System.Serializable]
public class AcDgGuiParamNetworkConfirmWindow : AcDgGuiParamBase
{
	public GameObject EventReceiver;
}
