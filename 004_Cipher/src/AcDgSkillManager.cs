using UnityEngine;

public class AcDgSkillManager : LcSingleton<AcDgSkillManager>
{
}
