using UnityEngine;

public class AcDgTurnFallCeiling : Singleton<AcDgTurnFallCeiling>
{
}
