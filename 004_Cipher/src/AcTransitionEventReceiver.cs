/*
 * Forwards the OnTransitionStart and OnTransitionComplete messages that AcTransitionFade sends on
 * its GameObject to the assigned actions. It does nothing when an action is unset.
 */
using System;
using UnityEngine;

public class AcTransitionEventReceiver : MonoBehaviour
{
	public Action TransitionStart
	{
		get;
		set;
	}

	public Action TransitionComplete
	{
		get;
		set;
	}

	private void OnTransitionStart()
	{
		if (TransitionStart != null)
		{
			TransitionStart();
		}
	}

	private void OnTransitionComplete()
	{
		if (TransitionComplete != null)
		{
			TransitionComplete();
		}
	}
}
