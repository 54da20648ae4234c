using UnityEngine;

public static class AcDgUtility
{
}
