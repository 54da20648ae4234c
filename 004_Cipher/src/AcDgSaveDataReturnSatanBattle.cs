using UnityEngine;

public class AcDgSaveDataReturnSatanBattle
{
}
