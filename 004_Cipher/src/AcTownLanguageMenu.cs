using UnityEngine;

public class AcTownLanguageMenu : MonoBehaviour
{
}
