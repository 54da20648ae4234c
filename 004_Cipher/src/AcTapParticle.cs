/*
 * Steps the particle system with unscaled frame time each frame, so the time scale does not affect
 * it.
 */
using UnityEngine;

public class AcTapParticle : MonoBehaviour
{
	[SerializeField]
	private ParticleSystem m_ps;

	private void Update()
	{
		m_ps.Simulate(Time.unscaledDeltaTime, withChildren: true, restart: false);
	}
}
