using UnityEngine;

public class AcMapHome : MonoBehaviour
{
}
