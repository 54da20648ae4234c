using UnityEngine;

public class AcQuestManager : Singleton<AcQuestManager>
{
}
