using UnityEngine;

public class AcDgSatanCommonSetting : MonoBehaviour
{
}
