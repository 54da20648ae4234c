/*
 * Shows a particle effect under the pointer while a press is held longer than m_judeTimeHold.
 * Update runs a state machine: a press starts WaitHold, and releasing before the time runs out
 * cancels it. Once the time runs out, Switch turns emission on the next frame. Emitting then
 * follows the pointer until release. The effect object stays active; only particle emission is
 * switched on and off.
 */
using System;
using UnityEngine;

public class AcTapHoldEffect : Singleton<AcTapHoldEffect>
{
	private enum EEffectState
	{
		None,
		WaitHold,
		Switch,
		Emitting
	}

	[SerializeField]
	private GameObject m_pfbTapEffect;

	[SerializeField]
	private Camera m_uiCamera;

	/// <summary>
	/// Seconds a press must last before the effect starts; the default is 0.4.
	/// </summary>
	[SerializeField]
	private float m_judeTimeHold = 0.4f;

	private GameObject m_goTapEffect;

	private EEffectState m_effectState;

	private float m_elapsedTime;

	private ParticleSystem[] m_particleSystemList;

	private void Start()
	{
		m_goTapEffect = (UnityEngine.Object.Instantiate(m_pfbTapEffect) as GameObject);
		LcUtility.SetTransformParent(m_goTapEffect.transform, base.transform, Vector3.zero, Vector3.one, Quaternion.identity);
		m_goTapEffect.SetActive(true);
		// The systems are collected once. The object is left active so that emission can be
		// toggled per system rather than by activation.
		m_particleSystemList = m_goTapEffect.GetComponentsInChildren<ParticleSystem>();
		_setIsParticleEnable(false);
		m_effectState = EEffectState.None;
	}

	private void Update()
	{
		switch (m_effectState)
		{
		case EEffectState.None:
			if (Input.GetMouseButtonDown(0))
			{
				m_elapsedTime = m_judeTimeHold;
				m_effectState = EEffectState.WaitHold;
			}
			break;
		case EEffectState.WaitHold:
			if (Input.GetMouseButtonUp(0))
			{
				// A release within the hold time ends the sequence without showing anything.
				m_effectState = EEffectState.None;
				break;
			}
			m_elapsedTime -= Time.deltaTime;
			if (m_elapsedTime <= 0f)
			{
				_updateMousePosition();
				m_effectState = EEffectState.Switch;
			}
			break;
		case EEffectState.Switch:
			// If the press ends on the frame after the hold time, emission was never enabled, so
			// nothing needs turning off.
			if (Input.GetMouseButtonUp(0))
			{
				m_effectState = EEffectState.None;
			}
			else
			{
				_updateMousePosition();
				_setIsParticleEnable(aIsEnable: true);
				m_effectState = EEffectState.Emitting;
			}
			break;
		case EEffectState.Emitting:
			// The position updates before the release check, so the last emitting frame still
			// follows the pointer.
			_updateMousePosition();
			if (Input.GetMouseButtonUp(0))
			{
				_setIsParticleEnable(aIsEnable: false);
				m_effectState = EEffectState.None;
			}
			break;
		}
	}

	private void _updateMousePosition()
	{
		Vector3 position = Input.mousePosition;
		position = m_uiCamera.ScreenToWorldPoint(position);
		position.z = 0f;
		m_goTapEffect.transform.position = position;
	}

	private void _setIsParticleEnable(bool aIsEnable)
	{
		// There is nothing to switch when the prefab has no particle systems.
		if (LcUtility.IsNullOrEmptyArray(m_particleSystemList))
		{
			return;
		}
		ParticleSystem[] particleSystemList = m_particleSystemList;
		foreach (ParticleSystem particleSystem in particleSystemList)
		{
			particleSystem.enableEmission = aIsEnable;
		}
	}
}
