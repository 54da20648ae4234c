using UnityEngine;

public class AcDgTimeCounter : Singleton<AcDgTimeCounter>
{
}
