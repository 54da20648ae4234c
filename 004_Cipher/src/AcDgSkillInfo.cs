using UnityEngine;

public class AcDgSkillInfo
{
}
