/*
 * Plays a short effect where the user taps. One instance of the prefab is created at Start. Each
 * new press moves it under the pointer, restarts it, and hides it again after 0.5 seconds.
 */
using System;
using UnityEngine;

public class AcTapEffect : Singleton<AcTapEffect>
{
	private enum EEffectState
	{
		None,
		Emitting
	}

	[SerializeField]
	private GameObject m_pfbTapEffect;

	[SerializeField]
	private Camera m_uiCamera;

	private GameObject m_goTapEffect;

	private EEffectState m_effectState;

	private float m_elapsedTime;

	private void Start()
	{
		m_goTapEffect = (UnityEngine.Object.Instantiate(m_pfbTapEffect) as GameObject);
		LcUtility.SetTransformParent(m_goTapEffect.transform, base.transform, Vector3.zero, Vector3.one, Quaternion.identity);
		int layer = base.gameObject.layer;
		m_goTapEffect.layer = layer;
		// The effect takes this object's layer, on the root and, through recursion, on every
		// descendant, so the same camera draws all of it.
		ChangeLayersRecursively(m_goTapEffect.transform, layer);
		m_goTapEffect.SetActive(false);
		m_effectState = EEffectState.None;
	}

	private void ChangeLayersRecursively(Transform aTrans, int layer)
	{
		// Enumerating a Transform gives only its direct children; the recursive call reaches the
		// deeper levels.
		foreach (Transform item in aTrans)
		{
			item.gameObject.layer = layer;
			ChangeLayersRecursively(item, layer);
		}
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 position = Input.mousePosition;
			position = m_uiCamera.ScreenToWorldPoint(position);
			// z is set to 0 so the effect sits on the UI plane, whatever depth the camera
			// conversion gives.
			position.z = 0f;
			m_goTapEffect.transform.position = position;
			// Deactivating and then activating restarts the effect even when a previous tap is
			// still showing.
			m_goTapEffect.SetActive(false);
			m_goTapEffect.SetActive(true);
			// Despite its name, this value counts down: it is the time left before the effect
			// hides.
			m_elapsedTime = 0.5f;
			m_effectState = EEffectState.Emitting;
		}
		if (m_effectState == EEffectState.Emitting)
		{
			m_elapsedTime -= Time.deltaTime;
			if (m_elapsedTime <= 0f)
			{
				m_effectState = EEffectState.None;
				m_goTapEffect.SetActive(false);
			}
		}
	}
}
