using UnityEngine;

public class AcDgMiddleBg : MonoBehaviour
{
}
