using UnityEngine;

public class AcDgFloorMask : Singleton<AcDgFloorMask>
{
}
