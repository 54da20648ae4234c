using UnityEngine;

public class AcDgGuiBaseTop : Singleton<AcDgGuiBaseTop>
{
}
