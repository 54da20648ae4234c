using UnityEngine;

public class AcDgDamageAddEffect : Singleton<AcDgDamageAddEffect>
{
}
