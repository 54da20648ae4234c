using UnityEngine;

public class AcDgGridMarkerManager : Singleton<AcDgGridMarkerManager>
{
}
