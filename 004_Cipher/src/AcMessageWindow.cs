/*
 * Message window that also lets event code set its sequence state directly.
 */
using UnityEngine;

public class AcMessageWindow : AcMessageWindowBase<AcMessageWindow> {

	// イベント用セット
	public void SetSequence(ESequence aSequence)
	{
		m_sequence = aSequence;
	}
}
