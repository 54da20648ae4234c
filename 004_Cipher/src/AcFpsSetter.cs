using UnityEngine;

public class AcFpsSetter : MonoBehaviour
{
}
