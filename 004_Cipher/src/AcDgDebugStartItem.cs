using UnityEngine;

public class AcDgDebugStartItem
{
}
