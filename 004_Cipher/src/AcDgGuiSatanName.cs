using UnityEngine;

public class AcDgGuiSatanName : Singleton<AcDgGuiSatanName>
{
}
