/*
 * Stores the middle background and its root when the background is created, and shakes the root on
 * request. RegistMiddleBg must come before PlayAnimation, since shaking needs the root. Claer
 * stops running shakes and drops both references.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 中景の背景を揺らす. 背景は生成した時に登録される.
/// </summary>
public class AcDgMiddleBgShaker : Singleton<AcDgMiddleBgShaker>
{
	/// <summary>
	/// Shake length in seconds and largest offset applied.
	/// </summary>
	[SerializeField]	private float	m_shakeTime		= 0.3f;
	[SerializeField]	private float	m_shakePower	= 0.1f;

	private GameObject	m_goMiddleBg;
	private Transform	m_tfRoot;

	public static void RegistMiddleBg( GameObject aGoMiddleBg, Transform aTfRoot )
	{
		if( !IsValid ) {
			return;
		}
		Instance.m_goMiddleBg	= aGoMiddleBg;
		Instance.m_tfRoot		= aTfRoot;
	}

	public static void Claer()
	{
		if( !IsValid ) {
			return;
		}
		// Stops any running shake before the references are dropped.
		Instance.StopAllCoroutines();
		Instance.m_goMiddleBg	= null;
		Instance.m_tfRoot		= null;
	}

	/// <summary>
	/// aDelay 秒後に背景を揺らす.
	/// </summary>
	public static void PlayAnimation( float aDelay )
	{
		// Nothing happens until a root has been registered.
		if( !IsValid || Instance.m_tfRoot == null ) {
			return;
		}
		Instance.StartCoroutine( Instance._shake( aDelay ) );
	}

	private IEnumerator _shake( float aDelay )
	{
		if( 0.0f < aDelay ) {
			yield return new WaitForSeconds( aDelay );
		}
		// The root is read after the delay, so a root registered during the wait is the one
		// shaken.
		Transform target = m_tfRoot;
		Vector3 origin = target.localPosition;
		for( float t = 0.0f; t < m_shakeTime && target != null; t += Time.deltaTime ) {
			// Only the y position changes, by up to plus or minus m_shakePower.
			target.localPosition = origin + new Vector3( 0.0f, Random.Range( -m_shakePower, m_shakePower ), 0.0f );
			yield return null;
		}
		if( target != null ) {
			// Puts the root back exactly at the position it had when shaking started.
			target.localPosition = origin;
		}
	}
}
