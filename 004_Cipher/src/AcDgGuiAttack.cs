using UnityEngine;

public class AcDgGuiAttack : Singleton<AcDgGuiAttack>
{
}
