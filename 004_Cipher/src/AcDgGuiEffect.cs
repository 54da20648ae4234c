/*
 * Shakes a transform by moving it randomly each frame, then puts it back. ShakeCamera and
 * ShakeMessagePanel each start the shared _shake coroutine on this object, so stopping it also
 * stops both kinds of shake.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 画面の揺れ: カメラとメッセージパネル. 揺れている間は毎フレーム元の位置から aPower の幅でずらし, 最後に戻す.
/// </summary>
public class AcDgGuiEffect : Singleton<AcDgGuiEffect>
{
	[SerializeField]	private GameObject	m_goMessagePanel;
	[SerializeField]	private float		m_messagePanelShakeTime	= 0.2f;

	/// <summary>
	/// aDelay 秒後から aTime 秒, aPower の幅でカメラを揺らす.
	/// </summary>
	public static void ShakeCamera( float aTime, float aPower, float aDelay )
	{
		if( !IsValid || !Singleton<AcDgCamera>.IsValid ) {
			return;
		}
		Instance.StartCoroutine( _shake( Singleton<AcDgCamera>.Instance.transform, aTime, aPower, aDelay ) );
	}

	/// <summary>
	/// メッセージパネルを aPower の幅で少し揺らす.
	/// </summary>
	public static void ShakeMessagePanel( float aPower )
	{
		if( !IsValid || Instance.m_goMessagePanel == null ) {
			return;
		}
		// The panel shake always lasts m_messagePanelShakeTime and starts at once.
		Instance.StartCoroutine( _shake( Instance.m_goMessagePanel.transform, Instance.m_messagePanelShakeTime, aPower, 0.0f ) );
	}

	private static IEnumerator _shake( Transform aTarget, float aTime, float aPower, float aDelay )
	{
		if( 0.0f < aDelay ) {
			yield return new WaitForSeconds( aDelay );
		}
		// The rest position is taken after the delay, so moves made while waiting are kept.
		Vector3 origin = aTarget.localPosition;
		// Time is summed from frame deltas; the loop also ends if the target is destroyed.
		for( float t = 0.0f; t < aTime && aTarget != null; t += Time.deltaTime ) {
			// x and y each vary within plus or minus aPower; z stays at its rest value.
			aTarget.localPosition = origin + new Vector3( Random.Range( -aPower, aPower ), Random.Range( -aPower, aPower ), 0.0f );
			yield return null;
		}
		if( aTarget != null ) {
			// Puts the target back exactly at the rest position so no drift remains.
			aTarget.localPosition = origin;
		}
	}
}
