using UnityEngine;

public class AcDgLoadPrefabAsyncResult
{
}
