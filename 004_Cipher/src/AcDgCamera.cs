using UnityEngine;

public class AcDgCamera : Singleton<AcDgCamera>
{
}
