/*
 * Loads the model at m_modelPath from an asset bundle when the component starts, and places a copy
 * under this transform.
 */
using UnityEngine;

/// <summary>
/// アセットバンドルのモデルを読み込んで子に置く
/// </summary>
public class LcLinkModel : MonoBehaviour
{
	[SerializeField] private string	m_modelPath = string.Empty;

	private GameObject	m_instancedGameObject;

	// 置いたモデル (読み込み中は null)
	public GameObject InstancedGameObject { get { return m_instancedGameObject; } }

	void Start()
	{
		LcAssetBundleLoader.Instance.Load(m_modelPath, OnLoad, false);
	}

	void OnLoad(Object aObj)
	{
		GameObject prefab = aObj as GameObject;
		// A result that is not a GameObject leaves InstancedGameObject null.
		if (prefab == null)
		{
			return;
		}
		GameObject go = Instantiate(prefab) as GameObject;
		Transform trans = go.transform;
		// The copy is reset to this transform's origin, rotation and scale.
		trans.parent = transform;
		trans.localPosition = Vector3.zero;
		trans.localRotation = Quaternion.identity;
		trans.localScale = Vector3.one;
		m_instancedGameObject = go;
	}
}
