/*
 * Shows an NPC model. LoadModel looks up the master record for the prefab name, destroys the
 * current model and loads the prefab asynchronously; OnLoadModel then places an instance under
 * this object. Direction, visibility and the requested animation are kept in fields, so calls made
 * before the model arrives are applied once it loads. Animations can wait on a coroutine, and the
 * object takes the camera's rotation.
 */
using UnityEngine;
using System.Collections;
using NpcDefine;

/// <summary>
/// NPC のモデル: プレハブを読み込んで子に持ち, アニメーションを流し, カメラの方を向く.
/// </summary>
public class AcNpcController : MonoBehaviour
{
	// モデルの既定のアニメーション
	public readonly string DEFAULT_TAKE = "Take 001";

	private GameObject				m_model;
	private Animation				m_animation;
	private AcMasterDataNpcRecord	m_npcRecord = new AcMasterDataNpcRecord();
	private EDirection				m_direction = EDirection.Right;
	private bool					m_isVisible = true;
	// モデルが届く前に頼まれたアニメーション
	private string					m_take;

	// マスターに無いモデルの NPC は NpcId 0
	public AcMasterDataNpcRecord NpcRecord { get { return m_npcRecord; } }

	/// <summary>
	/// プレハブ名のモデルを読み込む (前のモデルは破棄)
	/// </summary>
	public void LoadModel(string aPrefabName)
	{
		// マスターでこのモデルを使う NPC (無ければ NpcId 0)
		m_npcRecord = new AcMasterDataNpcRecord();
		// When master data isn't ready the record stays the default, with NpcId 0.
		if (Singleton<AcMasterDataNpc>.IsValid && Singleton<AcMasterDataNpc>.Instance.IsReady())
		{
			foreach (AcMasterDataNpcRecord record in Singleton<AcMasterDataNpc>.Instance.GetAllRecord())
			{
				// The first record with this prefab name wins.
				if (record.PrefabName == aPrefabName)
				{
					m_npcRecord = record;
					break;
				}
			}
		}
		if (m_model != null)
		{
			Destroy(m_model);
			m_model = null;
			m_animation = null;
		}
		if (string.IsNullOrEmpty(aPrefabName))
		{
			// An empty name only removes the current model.
			return;
		}
		string path = AcMasterDataText.GetText("PATH_D_NPC_MODEL") + aPrefabName + "/" + aPrefabName;
		LcAssetBundleLoader.Instance.Load(path, (Object aObj) => { OnLoadModel(aObj as GameObject); }, false);
	}

	private void OnLoadModel(GameObject aPrefab)
	{
		// The comparison with null catches a component destroyed while the load was pending.
		if (aPrefab == null || this == null)
		{
			return;
		}
		m_model = Instantiate(aPrefab) as GameObject;
		Transform trans = m_model.transform;
		trans.parent = transform;
		trans.localPosition = Vector3.zero;
		trans.localRotation = Quaternion.identity;
		trans.localScale = Vector3.one;
		m_animation = m_model.GetComponentInChildren<Animation>();
		// Reapplies direction, visibility and a pending animation that were requested before the
		// model existed.
		SetDirection(m_direction);
		SetVisible(m_isVisible);
		if (m_take != null)
		{
			PlayTake();
		}
	}

	/// <summary>
	/// アニメーションを流す (aDelay 秒待ってから)
	/// </summary>
	public void StartAnimation(string aName, float aDelay = 0.0f)
	{
		// A new request cancels any delayed one, so only the latest call takes effect.
		StopCoroutine("WaitStartAnimation");
		if (aDelay > 0.0f)
		{
			StartCoroutine("WaitStartAnimation", new object[] { aName, aDelay });
			return;
		}
		// Without a model this only stores the name, and OnLoadModel plays it later.
		m_take = aName;
		PlayTake();
	}

	IEnumerator WaitStartAnimation(object[] aParam)
	{
		yield return new WaitForSeconds((float)aParam[1]);
		m_take = (string)aParam[0];
		PlayTake();
	}

	private void PlayTake()
	{
		if (m_animation != null && !string.IsNullOrEmpty(m_take))
		{
			m_animation.CrossFade(m_take, 0.2f);
		}
	}

	public void SetVisible(bool aVisible)
	{
		m_isVisible = aVisible;
		if (m_model != null)
		{
			// Also covers renderers on inactive children.
			foreach (Renderer r in m_model.GetComponentsInChildren<Renderer>(true))
			{
				r.enabled = aVisible;
			}
		}
	}

	/// <summary>
	/// 左右の向き (左向きはモデルを左右反転する)
	/// </summary>
	public void SetDirection(EDirection aDirection)
	{
		m_direction = aDirection;
		if (m_model != null)
		{
			Vector3 scale = m_model.transform.localScale;
			// Taking Abs keeps it stable: x goes 1 to -1 for Left, stays -1 on a second Left and
			// returns to 1 for Right.
			scale.x = (aDirection == EDirection.Left) ? -Mathf.Abs(scale.x) : Mathf.Abs(scale.x);
			m_model.transform.localScale = scale;
		}
	}

	/// <summary>
	/// カメラの回転に合わせる (ビルボード)
	/// </summary>
	public void UpdateBillboardRot(Quaternion aRot)
	{
		transform.rotation = aRot;
	}
}
