using UnityEngine;

public class AcDgGuiDebug : Singleton<AcDgGuiDebug>
{
}
