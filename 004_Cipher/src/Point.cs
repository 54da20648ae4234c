using UnityEngine;

public class Point
{
}
