using UnityEngine;

public class AcDgGuiCommon : Singleton<AcDgGuiCommon>
{
}
