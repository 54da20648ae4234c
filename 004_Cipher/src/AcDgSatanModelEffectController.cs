using UnityEngine;

public class AcDgSatanModelEffectController : MonoBehaviour
{
}
