using UnityEngine;

/// <summary>
/// 中景の背景のプレハブに付く印.
/// </summary>
public class AcDgMiddleBg : MonoBehaviour
{
}
