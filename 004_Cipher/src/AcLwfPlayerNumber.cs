using UnityEngine;

public class AcLwfPlayerNumber : AcLwfPlayer
{
}
