using UnityEngine;

public class AcDgFloorLimit : Singleton<AcDgFloorLimit>
{
}
