// Stand-in for the Unity engine: cameras, renderers, lights, particles, animation, colliders and physics.
// They keep their settings; nothing is drawn, played or simulated; a ray hits the box colliders it crosses.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Camera : Behaviour {
		/// <summary>
		/// Any camera found counts here, whatever its tag, while Unity's main is the first enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main => Object.FindObjectOfType<Camera>();
		public static Camera current => main;
		public static Camera[] allCameras => Object.FindObjectsOfType<Camera>();
		public float fieldOfView { get; set; } = 60f;
		public float orthographicSize { get; set; } = 5f;
		public bool orthographic { get; set; }
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public Color backgroundColor { get; set; }
		public CameraClearFlags clearFlags { get; set; }
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public RenderTexture targetTexture { get; set; }
		/// <summary>
		/// Taken from the whole screen and read-only here, where Unity's aspect follows the
		/// camera's rect and can be set.
		/// </summary>
		public float aspect => (float)Screen.width / Screen.height;
		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;
		public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);
		public void Render() { }

		// Screen: pixels, origin bottom left. Viewport: 0..1. A perspective camera projects through fieldOfView.
		public Vector3 WorldToViewportPoint(Vector3 p) {
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			if (orthographic) return new Vector3(l.x / (2 * orthographicSize * aspect) + 0.5f, l.y / (2 * orthographicSize) + 0.5f, l.z);
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * (l.z == 0 ? 1e-6f : l.z);
			return new Vector3(l.x / (2 * h * aspect) + 0.5f, l.y / (2 * h) + 0.5f, l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v) {
			float h = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * v.z;
			Vector3 l = new Vector3((v.x - 0.5f) * 2 * h * aspect, (v.y - 0.5f) * 2 * h, v.z);
			return transform.position + transform.rotation * l;
		}
		public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
		public Vector3 ViewportToScreenPoint(Vector3 v) => new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
		public Ray ScreenPointToRay(Vector3 p) {
			Vector3 a = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), b = ScreenToWorldPoint(new Vector3(p.x, p.y, farClipPlane));
			return new Ray(a, b - a);
		}
		public Ray ViewportPointToRay(Vector3 v) => ScreenPointToRay(ViewportToScreenPoint(v));
	}

	// A renderer's material is its own copy of the shared one, made when first asked for.
	public class Renderer : Component {
		Material m_shared;
		[System.NonSerialized] bool m_own;
		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get => m_shared; set { m_shared = value; m_own = false; } }
		public Material material {
			get { if (!m_own) { m_shared = m_shared == null ? new Material((Shader)null) : new Material(m_shared); m_own = true; } return m_shared; }
			set { m_shared = value; m_own = true; }
		}
		/// <summary>
		/// At most one material: a setter keeps the first and the getter gives one, where Unity's
		/// renderer holds one per submesh.
		/// </summary>
		public Material[] materials { get => new[] { material }; set => material = value != null && value.Length > 0 ? value[0] : null; }
		public Material[] sharedMaterials { get => new[] { m_shared }; set => sharedMaterial = value != null && value.Length > 0 ? value[0] : null; }
		/// <summary>
		/// True whenever enabled and active here, while Unity's is true only while some camera sees
		/// the renderer.
		/// </summary>
		public bool isVisible => enabled && gameObject.activeInHierarchy;
		public int sortingOrder { get; set; }
		public bool castShadows { get; set; }
		public bool receiveShadows { get; set; }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class MeshFilter : Component {
		public Mesh mesh { get => m_mesh ?? (m_mesh = new Mesh()); set => m_mesh = value; }
		Mesh m_mesh;
		/// <summary>
		/// The same mesh as mesh here, while in Unity mesh makes the filter's own copy of the
		/// shared mesh when first read.
		/// </summary>
		public Mesh sharedMesh { get => mesh; set => mesh = value; }
	}

	public class Light : Behaviour {
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1f;
		public float range { get; set; } = 10f;
		public float spotAngle { get; set; } = 30f;
		public LightType type { get; set; } = LightType.Point;
	}

	public class ParticleSystem : Component {
		bool m_playing;
		float m_playedAt;
		// Played, it runs until stopped when looping, else for its delay, duration and a particle's lifetime.
		public bool isPlaying => m_playing && (loop || Time.time < m_playedAt + startDelay + duration + startLifetime);
		public bool isStopped => !isPlaying;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float duration { get; set; } = 1f;
		public float startDelay { get; set; }
		public float startSpeed { get; set; }
		public float startSize { get; set; } = 1f;
		public float startLifetime { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public float startRotation { get; set; }
		public float playbackSpeed { get; set; } = 1f;
		public bool enableEmission { get; set; } = true;
		public float emissionRate { get; set; }
		/// <summary>
		/// Always 0, and Clear, Emit and Simulate do nothing, where Unity's system counts, spawns,
		/// clears and advances particles.
		/// </summary>
		public int particleCount => 0;
		public void Play() { m_playing = true; m_playedAt = Time.time; }
		public void Play(bool withChildren) => Play();
		public void Stop() => m_playing = false;
		public void Stop(bool withChildren) => m_playing = false;
		/// <summary>
		/// Same as Stop here, so a later Play starts the run over, while Unity's Pause keeps the
		/// particles and Play resumes from there.
		/// </summary>
		public void Pause() => m_playing = false;
		public void Clear() { }
		public void Clear(bool withChildren) { }
		public void Emit(int count) { }
		public bool IsAlive() => isPlaying;
		public bool IsAlive(bool withChildren) => isPlaying;
		public void Simulate(float t) { }
		public void Simulate(float t, bool withChildren, bool restart) { }
	}

	[System.Serializable]
	public class AnimationState {
		public string name { get; set; }
		public AnimationClip clip { get; set; }
		public float time { get; set; }
		public float normalizedTime { get; set; }
		public float speed { get; set; } = 1f;
		public float weight { get; set; }
		public bool enabled { get; set; }
		public WrapMode wrapMode { get; set; }
		public float length => clip != null ? clip.length : 0f;
		public int layer { get; set; }
	}

	// Animation: holds its clips by name; playing reaches the end at once (nothing moves).
	public class Animation : Behaviour, IEnumerable {
		readonly List<AnimationState> m_states = new List<AnimationState>();
		string m_playing;
		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		/// <summary>
		/// Always false here, as is IsPlaying, while in Unity both are true while a clip plays.
		/// </summary>
		public bool isPlaying => false;
		public bool IsPlaying(string name) => false;
		/// <summary>
		/// An unknown name adds a new state here, while Unity's indexer gives null for it.
		/// </summary>
		public AnimationState this[string name] { get { AnimationState s = m_states.Find(x => x.name == name); if (s == null) { s = new AnimationState { name = name }; m_states.Add(s); } return s; } }
		public int GetClipCount() => m_states.Count;
		public AnimationClip GetClip(string name) => m_states.Find(x => x.name == name)?.clip;
		public void AddClip(AnimationClip c, string name) => this[name].clip = c;
		public void RemoveClip(string name) => m_states.RemoveAll(x => x.name == name);
		public bool Play() { m_playing = clip?.name; return true; }
		public bool Play(string name) { m_playing = name; return true; }
		public bool Play(PlayMode mode) => Play();
		public bool Play(string name, PlayMode mode) => Play(name);
		public void CrossFade(string name) => Play(name);
		public void CrossFade(string name, float fadeLength) => Play(name);
		public void CrossFade(string name, float fadeLength, PlayMode mode) => Play(name);
		/// <summary>
		/// Plays at once here instead of waiting for the current clip to end, as Unity's queue
		/// does.
		/// </summary>
		public AnimationState PlayQueued(string name) { Play(name); return this[name]; }
		public AnimationState PlayQueued(string name, QueueMode q) => PlayQueued(name);
		public void Blend(string name) { }
		public void Blend(string name, float targetWeight) { }
		public void Blend(string name, float targetWeight, float fadeLength) { }
		public void Stop() => m_playing = null;
		public void Stop(string name) => m_playing = null;
		public void Rewind() { }
		public void Rewind(string name) { }
		public void Sample() { }
		public IEnumerator GetEnumerator() => m_states.ToArray().GetEnumerator();
	}

	public struct Keyframe {
		public float time, value, inTangent, outTangent;
		public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
	}
	// A curve through its keys (Hermite between keys, flat outside them).
	public class AnimationCurve {
		public Keyframe[] keys { get; set; }
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }
		public int length => keys.Length;
		public float Evaluate(float t) {
			if (keys.Length == 0) return 0;
			if (t <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++) {
				Keyframe a = keys[i - 1], b = keys[i];
				if (t > b.time) continue;
				float dt = b.time - a.time;
				if (dt <= 0) return b.value;
				float s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
				return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * dt * a.outTangent + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * dt * b.inTangent;
			}
			return keys[keys.Length - 1].value;
		}
		public static AnimationCurve Linear(float t0, float v0, float t1, float v1) {
			float tan = t1 == t0 ? 0 : (v1 - v0) / (t1 - t0);
			return new AnimationCurve(new Keyframe(t0, v0, 0, tan), new Keyframe(t1, v1, tan, 0));
		}
		public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) => new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1));
	}

	public class Collider : Component {
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		/// <summary>
		/// A box of no size at the object's position, whatever the collider's center, size or
		/// radius, while Unity's is the collider's world bounds.
		/// </summary>
		public Bounds bounds => new Bounds(transform.position, Vector3.zero);
	}
	public class BoxCollider : Collider {
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}
	public class SphereCollider : Collider {
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
	}

	public struct RaycastHit {
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
		public Transform transform => collider?.transform;
	}

	// A ray hits the enabled box colliders of active objects (in their layer mask) that it enters within its distance (not one
	// it starts in); the nearest is the hit.
	public sealed class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, Mathf.Infinity, -1);
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) => Raycast(ray, out hit, distance, -1);
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask) {
			RaycastHit[] all = RaycastAll(ray, distance, layerMask);
			hit = all.Length > 0 ? all[0] : default(RaycastHit);
			return all.Length > 0;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) => Raycast(new Ray(origin, direction), out hit, distance, -1);
		// Nearest first.
		public static RaycastHit[] RaycastAll(Ray ray, float distance = Mathf.Infinity, int layerMask = -1) {
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>()) {
				if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
				// The ray in the box's own space (a point on it keeps its distance), through the box's slabs.
				Transform tr = box.transform;
				Quaternion toLocal = Quaternion.Inverse(tr.rotation);
				Vector3 scale = tr.lossyScale;
				if (scale.x == 0 || scale.y == 0 || scale.z == 0) continue;
				Vector3 o = Vector3.Scale(toLocal * (ray.origin - tr.position), new Vector3(1 / scale.x, 1 / scale.y, 1 / scale.z));
				Vector3 d = Vector3.Scale(toLocal * ray.direction, new Vector3(1 / scale.x, 1 / scale.y, 1 / scale.z));
				Vector3 min = box.center - box.size * 0.5f, max = box.center + box.size * 0.5f;
				float near = 0f, far = distance;
				int face = -1; // the axis of the face it enters by
				for (int axis = 0; axis < 3 && near <= far; axis++) {
					if (d[axis] == 0) { if (o[axis] < min[axis] || o[axis] > max[axis]) far = -1; continue; }
					float t0 = (min[axis] - o[axis]) / d[axis], t1 = (max[axis] - o[axis]) / d[axis];
					if (t0 > t1) { float t = t0; t0 = t1; t1 = t; }
					if (t0 > near) { near = t0; face = axis; }
					far = Mathf.Min(far, t1);
				}
				if (near > far || face < 0) continue;
				// The normal is left at zero here, where Unity gives the normal of the surface
				// hit.
				hits.Add(new RaycastHit { point = ray.GetPoint(near), distance = near, collider = box });
			}
			return hits.OrderBy(x => x.distance).ToArray();
		}
	}

	public sealed class Graphics {
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
	}

	public sealed class Gizmos {
		public static Color color { get; set; }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawSphere(Vector3 center, float radius) { }
	}
}
