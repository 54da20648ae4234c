using UnityEngine;

public class AcDgGuiEffect : Singleton<AcDgGuiEffect>
{
}
