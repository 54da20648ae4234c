// Stand-in for the sign-in SDK's (HSP) sample screens that HSPExample switches to, which can't be
// had: empty components.
using UnityEngine;

public class ToastGameCoreExample : MonoBehaviour { }
public class ProfileExample : MonoBehaviour { }
public class AmigoExample : MonoBehaviour { }
public class RankingExample : MonoBehaviour { }
public class PurchaseExample : MonoBehaviour { }
public class OneBuildGameSocialExample : MonoBehaviour { }
public class SocialExample : MonoBehaviour { }
public class UiViewWithTermsExample : MonoBehaviour { }
public class UiViewExample : MonoBehaviour { }
