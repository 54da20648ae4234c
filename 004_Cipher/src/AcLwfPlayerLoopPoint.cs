using UnityEngine;

public class AcLwfPlayerLoopPoint : AcLwfPlayer
{
}
