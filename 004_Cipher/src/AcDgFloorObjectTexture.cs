using UnityEngine;

public class AcDgFloorObjectTexture
{
}
