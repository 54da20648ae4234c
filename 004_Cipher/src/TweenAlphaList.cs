using UnityEngine;

public class TweenAlphaList : MonoBehaviour
{
}
