using UnityEngine;

public class AcDgNpcManager : Singleton<AcDgNpcManager>
{
}
