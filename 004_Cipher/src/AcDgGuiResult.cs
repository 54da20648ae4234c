using UnityEngine;

public class AcDgGuiResult : Singleton<AcDgGuiResult>
{
}
