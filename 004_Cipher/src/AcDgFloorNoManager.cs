using UnityEngine;

public class AcDgFloorNoManager : Singleton<AcDgFloorNoManager>
{
}
