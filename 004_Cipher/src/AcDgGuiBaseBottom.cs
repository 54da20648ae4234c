using UnityEngine;

public class AcDgGuiBaseBottom : Singleton<AcDgGuiBaseBottom>
{
}
