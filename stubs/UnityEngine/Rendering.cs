// Stand-in for the Unity engine: cameras, renderers, lights, particles, animation, colliders and physics.
// They keep their settings; nothing is drawn, played or simulated (no ray hits anything).
using System.Collections.Generic;

namespace UnityEngine {
	public class Camera : Behaviour {
		public static Camera main => Object.FindObjectOfType<Camera>();
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;
		float Aspect => (float)Screen.width / Screen.height;

		// Screen: pixels, origin bottom left; z is the distance in front of the camera, projected through fieldOfView.
		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * (l.z == 0 ? 1e-6f : l.z);
			return new Vector3((l.x / (2 * h * Aspect) + 0.5f) * Screen.width, (l.y / (2 * h) + 0.5f) * Screen.height, l.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * p.z;
			Vector3 l = new Vector3((p.x / Screen.width - 0.5f) * 2 * h * Aspect, (p.y / Screen.height - 0.5f) * 2 * h, p.z);
			return transform.position + transform.rotation * l;
		}
		public Ray ScreenPointToRay(Vector3 p) {
			Vector3 a = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), b = ScreenToWorldPoint(new Vector3(p.x, p.y, farClipPlane));
			return new Ray(a, b - a);
		}
		public Ray ViewportPointToRay(Vector3 v) => ScreenPointToRay(new Vector3(v.x * Screen.width, v.y * Screen.height, v.z));
	}

	public class Renderer : Component {
		Material m_material;
		public bool enabled { get; set; } = true;
		public Material material { get => m_material ?? (m_material = new Material((Shader)null)); set => m_material = value; }
		public Material sharedMaterial { get => material; set => material = value; }
		public Material[] materials { get => new[] { material }; set => material = value != null && value.Length > 0 ? value[0] : null; }
		public Material[] sharedMaterials { get => materials; set => materials = value; }
	}
	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component {
		Mesh m_mesh;
		public Mesh mesh { get => m_mesh ?? (m_mesh = new Mesh()); set => m_mesh = value; }
		public Mesh sharedMesh { get => m_mesh; set => m_mesh = value; }
	}

	public class Light : Behaviour {
		public Color color { get; set; } = Color.white;
	}

	public class ParticleSystem : Component {
		bool m_playing;
		public bool isPlaying => m_playing;
		public float startRotation { get; set; }
		public bool enableEmission { get; set; } = true;
		public void Play() => m_playing = true;
		public void Stop() => m_playing = false;
		public void Simulate(float t) { }
	}

	public class AnimationState {
		public string name { get; set; }
		public AnimationClip clip { get; set; }
		public float speed { get; set; } = 1f;
		public float time { get; set; }
		public float length => clip != null ? clip.length : 0f;
	}

	// Animation: holds its clips by name; nothing moves, so a clip played is over at once.
	public class Animation : Behaviour {
		readonly List<AnimationState> m_states = new List<AnimationState>();
		public AnimationClip clip { get; set; }
		public bool isPlaying => false;
		public bool IsPlaying(string name) => false;
		public AnimationState this[string name] => m_states.Find(x => x.name == name);
		public AnimationClip GetClip(string name) => this[name]?.clip;
		public void AddClip(AnimationClip c, string name) {
			if (this[name] == null) m_states.Add(new AnimationState { name = name });
			this[name].clip = c;
		}
		public bool Play() => true;
		public bool Play(string name) => this[name] != null;
		public void CrossFade(string name, float fadeLength) { }
		public AnimationState PlayQueued(string name) => this[name];
		public void Stop() { }
		public void Rewind() { }
	}

	// A curve through its keys, straight between them and flat outside them.
	public class AnimationCurve {
		readonly float[] m_t, m_v;
		AnimationCurve(float[] t, float[] v) { m_t = t; m_v = v; }
		public static AnimationCurve Linear(float t0, float v0, float t1, float v1) => new AnimationCurve(new[] { t0, t1 }, new[] { v0, v1 });
		public float Evaluate(float t) {
			if (t <= m_t[0]) return m_v[0];
			for (int i = 1; i < m_t.Length; i++)
				if (t <= m_t[i]) return m_t[i] == m_t[i - 1] ? m_v[i] : Mathf.LerpUnclamped(m_v[i - 1], m_v[i], (t - m_t[i - 1]) / (m_t[i] - m_t[i - 1]));
			return m_v[m_v.Length - 1];
		}
	}

	public class Collider : Component {
		public bool enabled { get; set; } = true;
	}
	public class BoxCollider : Collider {
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}
	public class SphereCollider : Collider {
		public float radius { get; set; } = 0.5f;
	}

	public struct RaycastHit {
		public Collider collider { get; set; }
	}

	// No collider is ever hit.
	public sealed class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { hit = default(RaycastHit); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask) { hit = default(RaycastHit); return false; }
	}

	public sealed class Graphics {
		public static void Blit(Texture source, RenderTexture dest) { }
	}

	public sealed class Gizmos {
		public static Color color { get; set; }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
