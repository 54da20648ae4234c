using UnityEngine;

public class AcDgSatanEnvironmentEffectController : MonoBehaviour
{
}
