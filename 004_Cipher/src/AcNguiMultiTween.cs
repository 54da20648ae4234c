using UnityEngine;

public class AcNguiMultiTween : MonoBehaviour
{
}
