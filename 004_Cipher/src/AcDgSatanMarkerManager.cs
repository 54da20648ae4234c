using UnityEngine;

public class AcDgSatanMarkerManager : Singleton<AcDgSatanMarkerManager>
{
}
