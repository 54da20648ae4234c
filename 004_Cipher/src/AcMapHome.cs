using UnityEngine;

/// <summary>
/// マップ上のホーム (街) の建物. カメラがホームを向く時の目印.
/// </summary>
public class AcMapHome : MonoBehaviour
{
}
