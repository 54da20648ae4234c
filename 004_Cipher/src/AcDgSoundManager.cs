using UnityEngine;

public class AcDgSoundManager : Singleton<AcDgSoundManager>
{
}
