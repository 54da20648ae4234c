using UnityEngine;

public class AcDgSaveDataReturnHeroState
{
}
