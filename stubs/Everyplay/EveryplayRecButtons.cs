// Stand-in for the Everyplay SDK's record buttons (a video-recording service), which can't be had:
// an empty component that the game switches on and off.
using UnityEngine;

public class EveryplayRecButtons : MonoBehaviour { }
