using UnityEngine;

public class AcAtlasSprite : MonoBehaviour
{
}
