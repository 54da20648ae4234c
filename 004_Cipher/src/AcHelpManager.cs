using UnityEngine;

public class AcHelpManager : SingletonDontDestroyGameObject<AcHelpManager>
{
}
