using UnityEngine;

public class AcDgDebugAbility
{
}
