using UnityEngine;

public class AcDgFloorBlockFactory : Singleton<AcDgFloorBlockFactory>
{
}
