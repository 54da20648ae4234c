// Stand-in for NGUI's UICamera: the event source of the interface. There is no touch screen; the
// start names what is touched (Click, Press, Type) and UICamera sends the events to that object as NGUI
// would: OnPress(true), OnPress(false), OnClick through SendMessage, which runs UIButton.onClick,
// UIToggle and the game's own OnClick handlers.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
	public static List<UICamera> list = new List<UICamera>();
	public static GameObject hoveredObject;
	public static Camera currentCamera;

	public bool useMouse = true;
	public bool useTouch = true;

	void OnEnable()
	{
		if (!list.Contains(this)) list.Add(this);
	}

	void OnDisable()
	{
		list.Remove(this);
	}

	// The camera that takes input now: the first enabled one with touch or mouse on.
	private static UICamera InputCamera()
	{
		return list.Find(c => c != null && c.enabled && (c.useTouch || c.useMouse));
	}

	// The active object of that name that a touch could reach, if a camera takes input: its collider (if any) on; of those,
	// the first whose button (if any) takes clicks, else the first.
	private static GameObject Target(string aName)
	{
		UICamera camera = InputCamera();
		if (camera == null) return null;
		List<GameObject> reached = Engine.AllObjects().Where(x => x.name == aName && x.activeInHierarchy && (NGUITools.Held<Collider>(x)?.enabled ?? true)).ToList();
		GameObject target = reached.Find(x => NGUITools.Held<UIButton>(x)?.isEnabled ?? true) ?? reached.FirstOrDefault();
		if (target == null) return null;
		currentCamera = camera.GetComponent<Camera>();
		hoveredObject = target;
		return target;
	}

	// A press on the named active object (OnPress(true); its release is OnPress(false) to it): the object, null when there is
	// none or no camera takes input.
	public static GameObject Press(string aName)
	{
		GameObject target = Target(aName);
		if (target != null) target.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		return target;
	}

	// A tap on the named active object: false when there is none or no camera takes input.
	public static bool Click(string aName)
	{
		GameObject target = Press(aName);
		if (target == null) return false;
		target.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		return true;
	}

	// Text typed into the named active UIInput and sent with return.
	public static bool Type(string aName, string aText)
	{
		GameObject target = Target(aName);
		UIInput input = target != null ? NGUITools.Held<UIInput>(target) : null;
		if (input == null || !input.enabled) return false;
		input.value = aText;
		input.Submit();
		return true;
	}
}
