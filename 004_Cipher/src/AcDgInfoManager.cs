using UnityEngine;

public class AcDgInfoManager : Singleton<AcDgInfoManager>
{
}
