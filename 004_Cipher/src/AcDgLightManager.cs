using UnityEngine;

public class AcDgLightManager : Singleton<AcDgLightManager>
{
}
