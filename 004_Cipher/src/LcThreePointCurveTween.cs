using UnityEngine;

public class LcThreePointCurveTween : MonoBehaviour
{
}
