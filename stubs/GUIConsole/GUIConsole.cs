// Stand-in for the GUIConsole on-screen log console, which can't be had: an empty component.
using UnityEngine;

public class GUIConsole : MonoBehaviour { }
