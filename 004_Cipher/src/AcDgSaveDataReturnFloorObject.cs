using UnityEngine;

public class AcDgSaveDataReturnFloorObject
{
}
