using UnityEngine;

public class AcDgNpc
{
}
