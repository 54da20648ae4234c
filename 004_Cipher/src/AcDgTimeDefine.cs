using UnityEngine;

public static class AcDgTimeDefine
{
}
