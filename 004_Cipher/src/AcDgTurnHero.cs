using UnityEngine;

public class AcDgTurnHero : Singleton<AcDgTurnHero>
{
}
