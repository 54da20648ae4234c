using UnityEngine;

public class AcDgTurnFall : Singleton<AcDgTurnFall>
{
}
