// Small working replacement of the iTween tweening library. Each MoveTo/MoveAdd/ScaleTo/RotateTo adds
// an iTween component to the object; after "delay" seconds it takes the current value as the start,
// stops the other running tweens of its kind on the object, eases to the end over "time" seconds
// with "easetype", then sends "oncomplete" to "oncompletetarget" (the object itself by default) and
// removes itself. Arguments come from Hash("name", value, ...); names are case-insensitive.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	/// <summary>
	/// The real iTween's EaseType has many more curves, such as spring and easeOutExpo, but this
	/// stub has only these four. Any other name given as a string makes Enum.Parse throw.
	/// </summary>
	public enum EaseType { linear, easeOutQuint, easeInBack, easeInOutBack }

	private enum Kind { Move, MoveAdd, Scale, Rotate }

	private const float DEFAULT_TIME = 1.0f;

	private Kind m_kind;
	private Hashtable m_args;
	private bool m_isLocal;
	private float m_delay;
	private float m_time;
	private EaseType m_easeType;
	private bool m_isRunning;
	private float m_elapsed;
	private Vector3 m_from;
	private Vector3 m_to;

	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[(string)args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
	public static void MoveAdd(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveAdd); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }

	/// <summary>Called every frame: moves a share of the way to "position", the whole way in "time" seconds.</summary>
	public static void MoveUpdate(GameObject target, Hashtable args) {
		Transform tf = target.transform;
		bool isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		Vector3 current = isLocal ? tf.localPosition : tf.position;
		Vector3 goal = EndValue(args, current, "position");
		float time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : DEFAULT_TIME;
		float rate = time > 0f ? Mathf.Clamp01(Time.deltaTime / time) : 1f;
		Vector3 pos = current + (goal - current) * rate;
		if (isLocal) tf.localPosition = pos; else tf.position = pos;
	}

	/// <summary>Stops every tween of the object, where it stands.</summary>
	public static void Stop(GameObject target) {
		foreach (iTween tween in target.GetComponents<iTween>()) {
			tween.enabled = false;
			Destroy(tween);
		}
	}

	private static void Launch(GameObject target, Hashtable args, Kind kind) {
		iTween tween = target.AddComponent<iTween>();
		tween.m_kind = kind;
		tween.m_args = args;
		tween.m_isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.m_delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		tween.m_time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : DEFAULT_TIME;
		// With no "easetype" argument, this stub eases linearly, whereas the real iTween defaults
		// to easeOutExpo.
		tween.m_easeType = EaseType.linear;
		if (args.ContainsKey("easetype")) {
			object ease = args["easetype"];
			tween.m_easeType = ease is string ? (EaseType)Enum.Parse(typeof(EaseType), (string)ease, true) : (EaseType)ease;
		}
	}

	void Update() {
		if (!m_isRunning) {
			m_delay -= Time.deltaTime;
			if (m_delay > 0f) {
				return;
			}
			Begin();
		}
		m_elapsed += Time.deltaTime;
		float t = m_time > 0f ? Mathf.Clamp01(m_elapsed / m_time) : 1f;
		Apply(m_from + (m_to - m_from) * Ease(m_easeType, t));
		if (t >= 1f) {
			Apply(m_to);
			Complete();
		}
	}

	private void Begin() {
		m_isRunning = true;
		foreach (iTween other in GetComponents<iTween>()) {
			if (other != this && other.m_isRunning && SameKind(other.m_kind, m_kind)) {
				other.enabled = false;
				Destroy(other);
			}
		}
		m_from = Current();
		switch (m_kind) {
		case Kind.MoveAdd:
			m_to = m_from + EndValue(m_args, Vector3.zero, "amount");
			break;
		case Kind.Move:
			m_to = EndValue(m_args, m_from, "position");
			break;
		case Kind.Scale:
			m_to = EndValue(m_args, m_from, "scale");
			break;
		case Kind.Rotate:
			// Each angle turns the short way round.
			Vector3 to = EndValue(m_args, m_from, "rotation");
			m_to = new Vector3(m_from.x + Mathf.DeltaAngle(m_from.x, to.x), m_from.y + Mathf.DeltaAngle(m_from.y, to.y), m_from.z + Mathf.DeltaAngle(m_from.z, to.z));
			break;
		}
	}

	private static bool SameKind(Kind a, Kind b) {
		return a == b || (a == Kind.Move && b == Kind.MoveAdd) || (a == Kind.MoveAdd && b == Kind.Move);
	}

	private Vector3 Current() {
		Transform tf = transform;
		switch (m_kind) {
		case Kind.Scale:
			return tf.localScale;
		case Kind.Rotate:
			return m_isLocal ? tf.localEulerAngles : tf.eulerAngles;
		default:
			return m_isLocal ? tf.localPosition : tf.position;
		}
	}

	private void Apply(Vector3 value) {
		Transform tf = transform;
		switch (m_kind) {
		case Kind.Scale:
			tf.localScale = value;
			break;
		case Kind.Rotate:
			if (m_isLocal) tf.localEulerAngles = value; else tf.eulerAngles = value;
			break;
		default:
			if (m_isLocal) tf.localPosition = value; else tf.position = value;
			break;
		}
	}

	private void Complete() {
		enabled = false;
		if (m_args.ContainsKey("oncomplete")) {
			GameObject receiver = m_args.ContainsKey("oncompletetarget") ? (GameObject)m_args["oncompletetarget"] : gameObject;
			object param = m_args.ContainsKey("oncompleteparams") ? m_args["oncompleteparams"] : null;
			receiver.SendMessage((string)m_args["oncomplete"], param, SendMessageOptions.DontRequireReceiver);
		}
		Destroy(this);
	}

	/// <summary>The whole end value under vectorKey, else the start with "x", "y", "z" put in (MoveAdd: added).</summary>
	private static Vector3 EndValue(Hashtable args, Vector3 start, string vectorKey) {
		if (args.ContainsKey(vectorKey)) {
			object v = args[vectorKey];
			return v is Transform ? ((Transform)v).position : (Vector3)v;
		}
		Vector3 end = start;
		if (args.ContainsKey("x")) end.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) end.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) end.z = Convert.ToSingle(args["z"]);
		return end;
	}

	private static float Ease(EaseType ease, float t) {
		const float s = 1.70158f;
		switch (ease) {
		case EaseType.easeOutQuint:
			float u = 1f - t;
			return 1f - u * u * u * u * u;
		case EaseType.easeInBack:
			return t * t * ((s + 1f) * t - s);
		case EaseType.easeInOutBack:
			const float s2 = s * 1.525f;
			if (t < 0.5f) {
				float a = t * 2f;
				return 0.5f * (a * a * ((s2 + 1f) * a - s2));
			}
			float b = t * 2f - 2f;
			return 0.5f * (b * b * ((s2 + 1f) * b + s2) + 2f);
		default:
			return t;
		}
	}
}
