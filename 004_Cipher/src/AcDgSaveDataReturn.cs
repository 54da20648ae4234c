using UnityEngine;

public class AcDgSaveDataReturn
{
}
