/*
 * Each frame, after movement, copies the map controller's shared billboard rotation so the figure
 * faces the camera.
 */
using UnityEngine;

/// <summary>
/// マップのポイントに立たせた他のプレイヤー. いつもカメラの方を向く.
/// </summary>
public class AcMapMatchingHero : MonoBehaviour
{
	void LateUpdate()
	{
		transform.rotation = Singleton<AcMapController>.Instance.BillboardRot;
	}
}
