using UnityEngine;

public class AcMapInfoMessageResultWindow : Singleton<AcMapInfoMessageResultWindow>
{
}
