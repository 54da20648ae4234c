using UnityEngine;

public class AcDgGui3dObjectChaser : MonoBehaviour
{
}
