/*
 * Enemy model resource that clears its fade target before the base cleanup.
 */
using UnityEngine;

public class AcDgFloorEnemyResource : AcDgFloorObjectResourceBase {

	// public child memvers.
	public GameObject AlphaTweenGameObject;
	public AcDgFloorEnemyResource() : base() {
	}
	
	public override void Clear() {
		this.AlphaTweenGameObject = null;
		base.Clear();
	}
}
