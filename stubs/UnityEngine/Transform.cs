// Stand-in for the Unity engine: Transform, the tree of objects with local and world position, rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component, IEnumerable {
		Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		Vector3 m_localPosition;
		Quaternion m_localRotation = Quaternion.identity;
		Vector3 m_localScale = Vector3.one;

		public Transform parent { get => m_parent; set => SetParent(value, true); }
		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays) {
			if (p == this) return;
			Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
			if (m_parent != null) m_parent.m_children.Remove(this);
			else Engine.RemoveRoot(gameObject);
			m_parent = p;
			if (p != null) { p.m_children.Add(this); if (p.gameObject.m_prefab) gameObject.m_prefab = true; }
			else if (!gameObject.m_prefab) Engine.AddRoot(gameObject);
			if (worldPositionStays) {
				position = pos; rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			Engine.RefreshActive(gameObject);
		}
		static float Div(float a, float b) => b == 0 ? 0 : a / b;

		public Vector3 localPosition { get => m_localPosition; set => m_localPosition = value; }
		public Quaternion localRotation { get => m_localRotation; set => m_localRotation = value; }
		public Vector3 localScale { get => m_localScale; set => m_localScale = value; }
		public Vector3 localEulerAngles { get => m_localRotation.eulerAngles; set => m_localRotation = Quaternion.Euler(value); }
		public Vector3 position {
			get => m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition);
			set => m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value);
		}
		public Quaternion rotation {
			get => m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation;
			set => m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 lossyScale => m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale);
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;
		public Matrix4x4 localToWorldMatrix => m_parent == null ? LocalMatrix : m_parent.localToWorldMatrix * LocalMatrix;
		public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;
		Matrix4x4 LocalMatrix => Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
		/// <summary>
		/// A plain flag here that no move sets, unlike Unity, which sets it to true whenever the
		/// transform changes.
		/// </summary>
		public bool hasChanged { get; set; }

		public Vector3 TransformPoint(Vector3 p) => localToWorldMatrix.MultiplyPoint3x4(p);
		public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
		public Vector3 InverseTransformPoint(Vector3 p) => worldToLocalMatrix.MultiplyPoint3x4(p);
		public Vector3 TransformDirection(Vector3 d) => rotation * d;
		public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;

		public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
		public int childCount => m_children.Count;
		public Transform GetChild(int index) => m_children[index];
		/// <summary>
		/// A root gives 0 here, while in Unity it gives its place among the scene's root objects.
		/// </summary>
		public int GetSiblingIndex() => m_parent == null ? 0 : m_parent.m_children.IndexOf(this);
		/// <summary>
		/// Does nothing to a root here, where Unity reorders the scene's root objects.
		/// </summary>
		public void SetSiblingIndex(int i) { if (m_parent == null) return; var l = m_parent.m_children; l.Remove(this); l.Insert(Mathf.Clamp(i, 0, l.Count), this); }
		public void SetAsFirstSibling() => SetSiblingIndex(0);
		public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
		public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.m_parent) if (t == p) return true; return false; }
		public void DetachChildren() { foreach (Transform c in m_children.ToArray()) c.parent = null; }
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				Transform found = null;
				foreach (Transform c in t.m_children) if (c.name == part) { found = c; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}
		public Transform FindChild(string path) => Find(path);
		public IEnumerator GetEnumerator() => m_children.ToArray().GetEnumerator();
		// This transform and every one below it, depth first.
		internal IEnumerable<Transform> Walk() {
			yield return this;
			foreach (Transform c in m_children.ToArray()) foreach (Transform t in c.Walk()) yield return t;
		}
		// The same order at once, into a list.
		internal void WalkInto(List<GameObject> all) {
			all.Add(gameObject);
			foreach (Transform c in m_children) c.WalkInto(all);
		}
		// The components of a type on this object and under it, in Walk's order (of the objects active in the hierarchy, or
		// all); true when the first is found and that is all that is asked.
		internal bool InChildren(System.Type type, bool includeInactive, List<Component> found, bool first) {
			GameObject go = gameObject;
			if (!includeInactive && (!go.activeSelf || go.m_prefab)) return false;
			if (includeInactive || go.activeInHierarchy)
				foreach (Component c in go.m_components)
					if (type.IsInstanceOfType(c) && Alive(c)) { found.Add(c); if (first) return true; }
			foreach (Transform t in m_children) if (t.InChildren(type, includeInactive, found, first)) return true;
			return false;
		}
		// The first object of that name active in the hierarchy, in Walk's order (under an inactive one none is active).
		internal GameObject FindActive(string name) {
			GameObject go = gameObject;
			if (!go.activeSelf || go.m_prefab) return null;
			if (!go.m_destroyed && go.name == name) return go;
			foreach (Transform c in m_children) { GameObject found = c.FindActive(name); if (found != null) return found; }
			return null;
		}

		public void Translate(Vector3 v) => Translate(v, Space.Self);
		public void Translate(Vector3 v, Space space) => position += space == Space.Self ? TransformDirection(v) : v;
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
		public void Rotate(Vector3 euler) => Rotate(euler, Space.Self);
		public void Rotate(Vector3 euler, Space space) {
			Quaternion q = Quaternion.Euler(euler);
			if (space == Space.Self) m_localRotation = m_localRotation * q;
			else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
		public void Rotate(Vector3 axis, float angle) => m_localRotation = m_localRotation * Quaternion.AngleAxis(angle, axis);
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) => LookAt(target.position, Vector3.up);
		public void LookAt(Vector3 target) => LookAt(target, Vector3.up);
		public void LookAt(Vector3 target, Vector3 up) { Vector3 d = target - position; if (d.sqrMagnitude > 0) rotation = Quaternion.LookRotation(d, up); }
	}
}
