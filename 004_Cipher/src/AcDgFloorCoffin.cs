using UnityEngine;

public class AcDgFloorCoffin : AcDgFloorObject
{
}
