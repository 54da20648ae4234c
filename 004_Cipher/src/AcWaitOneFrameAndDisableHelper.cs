/*
 * Deactivates its own GameObject one frame after starting, then removes this component.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 1フレーム遅らせてGameObject無効化用ヘルパー
/// </summary>
public class AcWaitOneFrameAndDisableHelper : MonoBehaviour
{

	private IEnumerator Start()
	{
		yield return null;

		gameObject.SetActive( false );
		Destroy( this );
	}
}
