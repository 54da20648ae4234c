/*
 * Reports whether its Animation has finished and, every frame, copies its rotation into the
 * controller's BillboardRot so objects using that value face the same way.
 */
using UnityEngine;

public class AcMapCutsceneCamera : MonoBehaviour
{
    // カブとカメラの角度（カメラの角度で調整）
	public float BendRate;
	// カメラカブの上部（中心に近い座標のTransform）
	public Transform TransBendTop;

	private Animation m_anim;
	private Transform m_myTrans;

	//---------------------------------------------------
	#region アニメーションは終了したか
	/// <summary>
	/// アニメーションは終了したか
	/// </summary>
	/// <returns></returns>
	public bool IsEnd()
	{
		// Having no Animation component counts as finished.
		if (m_anim == null)
		{
			return true;
		}

		return !m_anim.isPlaying;
	}
	#endregion
	//---------------------------------------------------

	void Awake ()
	{
		m_anim = GetComponent<Animation>();
		m_myTrans = transform;
	}

	void Update ()
	{
		AcMapController.Instance.BillboardRot = m_myTrans.rotation;
		
	}


}
