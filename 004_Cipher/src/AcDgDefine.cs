using UnityEngine;

public static class AcDgDefine
{
}
