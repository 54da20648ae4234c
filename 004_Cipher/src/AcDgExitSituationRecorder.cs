using UnityEngine;

public class AcDgExitSituationRecorder : Singleton<AcDgExitSituationRecorder>
{
}
