// Stand-in for the sign-in SDK's (HSP) sample screens that HSPExample switches to, which can't be
// had: each stays off until HSPExample turns it on, and offers only the way back to its menu.
using UnityEngine;

public abstract class HSPSampleStandIn : MonoBehaviour {
	void Awake() { enabled = false; }

	void OnGUI() {
		if (GUILayout.Button("Back to main")) {
			((Behaviour)GetComponent("HSPExample")).enabled = true;
			enabled = false;
		}
	}
}

public class ToastGameCoreExample : HSPSampleStandIn { }
public class ProfileExample : HSPSampleStandIn { }
public class AmigoExample : HSPSampleStandIn { }
public class RankingExample : HSPSampleStandIn { }
public class PurchaseExample : HSPSampleStandIn { }
public class OneBuildGameSocialExample : HSPSampleStandIn { }
public class SocialExample : HSPSampleStandIn { }
public class UiViewWithTermsExample : HSPSampleStandIn { }
public class UiViewExample : HSPSampleStandIn { }
