using UnityEngine;

public class AcDgSatanDamageBlink : MonoBehaviour
{
}
