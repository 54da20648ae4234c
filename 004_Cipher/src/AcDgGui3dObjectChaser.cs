using UnityEngine;

/// <summary>
/// 2D の GUI を 3D のオブジェクトに付いて回らせる (メインカメラで見た位置を GUI カメラの位置に直す).
/// </summary>
public class AcDgGui3dObjectChaser : MonoBehaviour
{
	private Transform	m_tfTarget;
	private Vector3		m_offset;

	/// <summary>
	/// aTf2dParent の子になり, aTfTarget から aOffset ずれた所に付いて回る.
	/// </summary>
	public void Setup( Transform aTf2dParent, Transform aTfTarget, Vector3 aOffset )
	{
		transform.parent	= aTf2dParent;
		transform.localScale = Vector3.one;
		m_tfTarget			= aTfTarget;
		m_offset			= aOffset;
		_follow();
	}

	private void LateUpdate()
	{
		_follow();
	}

	private void _follow()
	{
		if( m_tfTarget == null ) {
			return;
		}
		transform.position = AcDgUtility.ConvertPositionMainToGui( m_tfTarget.position + m_offset );
	}
}
