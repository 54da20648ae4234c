// Stand-in for the postFX camera effects (depth of field, bloom, colour blit): drawing is not
// rebuilt, so the components keep their settings and draw nothing.
using UnityEngine;

public class postFXCollector : MonoBehaviour {
	public float DOFApature;
	public float bloomStrength;
	public float bloomCutoff;
	public Material cameraBlitMat;
}

public class postFXBlit : MonoBehaviour { }
