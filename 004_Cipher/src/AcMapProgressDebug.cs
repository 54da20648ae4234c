/*
 * Holds one inspector-editable integer progress stage for debugging.
 */
using UnityEngine;

public class AcMapProgressDebug : MonoBehaviour
{
	public int progress_stage;
}
