using UnityEngine;

public class AcDgSatanModelMaterial : MonoBehaviour
{
}
