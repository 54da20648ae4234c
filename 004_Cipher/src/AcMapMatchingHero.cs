using UnityEngine;

public class AcMapMatchingHero : MonoBehaviour
{
}
