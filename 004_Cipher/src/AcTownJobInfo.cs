using UnityEngine;

public class AcTownJobInfo : MonoBehaviour
{
}
