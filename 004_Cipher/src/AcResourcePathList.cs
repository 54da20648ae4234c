using UnityEngine;

public static class AcResourcePathList
{
}
