using UnityEngine;

public class AcDgMoveInfo
{
}
