/*
 * Unity component holding an Inspector-assigned GUIConsole reference, with empty Start and
 * OnDestroy hooks.
 */
using UnityEngine;

public class AcDebugMenuCommon : MonoBehaviour
{
#pragma warning disable 0414
	[SerializeField] private GUIConsole m_guiConsole;
#pragma warning restore 0414

#pragma warning disable 0414
	private void Start()
#pragma warning restore 0414
	{
	}

	private void OnDestroy()
	{
	}
}
