using UnityEngine;

public class LcIndexedMonoBehaviourPool<T> where T : MonoBehaviour
{
}
