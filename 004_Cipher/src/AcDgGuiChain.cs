using UnityEngine;

public class AcDgGuiChain : Singleton<AcDgGuiChain>
{
}
