using UnityEngine;

public class AcNguiSpriteResizer : MonoBehaviour
{
}
