using UnityEngine;

public class AcDgMiddleBgShaker : Singleton<AcDgMiddleBgShaker>
{
}
