/*
 * Records the outcome of one asynchronous prefab load so a caller can poll it. Begin resets it,
 * Complete stores the instance inactive and marks it done, and SetIsGameOjectActive lets the
 * caller show it when ready.
 */
using UnityEngine;

/// <summary>
/// プレハブの非同期ロードとインスタンス化の結果. 失敗した時は InstancedGameObject が null で完了する.
/// </summary>
public class AcDgLoadPrefabAsyncResult
{
	public bool			IsCompelte			{ get; private set; }
	public GameObject	InstancedGameObject	{ get; private set; }

	/// <summary>
	/// Call before each load so a reused result does not report an earlier object.
	/// </summary>
	public void Begin()
	{
		IsCompelte			= false;
		InstancedGameObject	= null;
	}

	/// <summary>
	/// インスタンスは非表示で受け取る. 表示は呼び出し側が SetIsGameOjectActive で行う.
	/// </summary>
	public void Complete( GameObject aInstancedGameObject )
	{
		InstancedGameObject = aInstancedGameObject;
		if( InstancedGameObject != null ) {
			// Deactivated on arrival so nothing appears until the caller chooses.
			InstancedGameObject.SetActive( false );
		}
		// Set after the object is stored, so a caller that sees completion also sees the object,
		// or null on failure.
		IsCompelte = true;
	}

	public void SetIsGameOjectActive( bool aIsActive )
	{
		if( InstancedGameObject != null ) {
			// Does nothing when the load produced no object.
			InstancedGameObject.SetActive( aIsActive );
		}
	}
}
