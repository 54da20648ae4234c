using UnityEngine;

public class AcDgTouchManager : Singleton<AcDgTouchManager>
{
}
