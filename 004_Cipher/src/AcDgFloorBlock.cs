using UnityEngine;

public class AcDgFloorBlock : AcDgFloorObject
{
}
