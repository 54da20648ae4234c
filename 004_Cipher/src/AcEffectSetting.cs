using UnityEngine;

public class AcEffectSetting : MonoBehaviour
{
}
