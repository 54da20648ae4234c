using UnityEngine;

public class AcDgHero : Singleton<AcDgHero>
{
}
