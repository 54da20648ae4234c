using UnityEngine;

public class LcTimerCallback : MonoBehaviour
{
}
