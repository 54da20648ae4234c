using UnityEngine;

public class AcTownMessageMenuItem : MonoBehaviour
{
}
