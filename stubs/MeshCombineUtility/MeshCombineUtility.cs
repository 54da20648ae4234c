// Small working replacement of the MeshCombineUtility helper: merges the meshes under an object into
// one new child object a material, so that they draw in one call.
using System.Collections.Generic;
using UnityEngine;

public class MeshCombineUtility {
	/// <summary>
	/// Adds the merged objects (children of aRoot, named "Combined") to aCombined. With
	/// aDestroySources the merged objects' originals are destroyed.
	/// </summary>
	public static void CombineGameObject(GameObject aRoot, bool aDestroySources, List<GameObject> aCombined) {
		Matrix4x4 toRoot = aRoot.transform.worldToLocalMatrix;
		Dictionary<Material, List<CombineInstance>> byMaterial = new Dictionary<Material, List<CombineInstance>>();
		List<Material> order = new List<Material>();
		List<GameObject> sources = new List<GameObject>();
		foreach (MeshFilter mf in aRoot.GetComponentsInChildren<MeshFilter>()) {
			MeshRenderer mr = mf.GetComponent<MeshRenderer>();
			if (mf.sharedMesh == null || mr == null) {
				continue;
			}
			Material material = mr.sharedMaterial;
			List<CombineInstance> list;
			if (!byMaterial.TryGetValue(material, out list)) {
				list = new List<CombineInstance>();
				byMaterial.Add(material, list);
				order.Add(material);
			}
			CombineInstance ci = new CombineInstance();
			ci.mesh = mf.sharedMesh;
			ci.transform = toRoot * mf.transform.localToWorldMatrix;
			list.Add(ci);
			sources.Add(mf.gameObject);
		}
		foreach (Material material in order) {
			Mesh mesh = new Mesh();
			mesh.CombineMeshes(byMaterial[material].ToArray());
			GameObject go = new GameObject("Combined");
			go.transform.parent = aRoot.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			go.AddComponent<MeshFilter>().sharedMesh = mesh;
			go.AddComponent<MeshRenderer>().sharedMaterial = material;
			aCombined.Add(go);
		}
		if (aDestroySources) {
			foreach (GameObject source in sources) {
				Object.Destroy(source);
			}
		}
	}
}
