using UnityEngine;

public static class AcGameDefine
{
}
