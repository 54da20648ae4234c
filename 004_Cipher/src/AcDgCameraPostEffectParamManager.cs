using UnityEngine;

public class AcDgCameraPostEffectParamManager : Singleton<AcDgCameraPostEffectParamManager>
{
}
