/*
 * Shows a Unity menu that creates the HSP core once, then draws a scrollable column of buttons
 * beside a read-only text panel. Which buttons appear depends on the name of the loaded level,
 * which is checked against the ExampleScenes names. Pressing a button enables the matching example
 * component on this GameObject and disables this one, so the menu stops drawing until it is
 * enabled again. SetMainViewString fills the panel's shared string with display configuration and,
 * when a core instance exists, with SDK and game details.
 */
using UnityEngine;

public sealed class HSPExample : MonoBehaviour {
    /// <summary>
    /// Member names must match level names exactly, because IsLoadedLevel compares each member's
    /// ToString() with Application.loadedLevelName.
    /// </summary>
    private enum ExampleScenes {
        OneBuildGameExample,
        ToastGameExample,
        KakaoGameExample,
        LineGameExample
    }

    private bool isInit = false;
    private Vector2 scrollPosition = Vector2.zero;
    /// <summary>
    /// Static, so every HSPExample instance draws the same text, and the text lasts beyond any
    /// single instance.
    /// </summary>
    private static string textString = string.Empty;

    // Use this for initialization
    private void Start() {
        if (isInit == false) {
            // isInit holds whatever CreateInstance returns.
            isInit = HSPCore.CreateInstance();
        }

        HSPGUI.ApplyResolution();
    }

    // Update is called once per frame
    private void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }
    }

    private void OnGUI() {
        OnGUI_Sample();
    }

    private void OnGUI_Sample() {
        HSPGUI.PresetGUI();

        GUILayout.Space(5);
        
        GUILayout.Box("HSPUnitySDK " + HSPUtil.HSPUnitySdkVersion + " Ver.", GUILayout.MinWidth(Screen.width - 30.0f));
        
        GUILayout.BeginHorizontal();
        {
            GUILayout.BeginVertical();
            {
                // Secure Scroll touch
                if (Input.touchCount > 0) {
                    // Only the first touch is read; a drag that moves it 12 pixels adds 12 to
                    // scrollPosition.y before BeginScrollView uses the value.
                    if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                        scrollPosition.y += Input.GetTouch(0).deltaPosition.y;
                    }
                }
                scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.MinWidth(HSPGUI.MenuWidth));

                if (HSPGUI.Button("Core")) {
                    // Each level gets its own core example; in a level not named in ExampleScenes,
                    // the button does nothing.
                    if (IsLoadedLevel(ExampleScenes.OneBuildGameExample) == true) {
                        LoadExample<OneBuildGameCoreExample>();
                    }
                    else if (IsLoadedLevel(ExampleScenes.ToastGameExample) == true) {
                        LoadExample<ToastGameCoreExample>();
                    }
                    else if (IsLoadedLevel(ExampleScenes.KakaoGameExample) == true) {
                        LoadExample<KakaoGameCoreExample>();
                    }
                    else if (IsLoadedLevel(ExampleScenes.LineGameExample) == true) {
                        LoadExample<LineGameCoreExample>();
                    }
                }

                // The LineGameExample level hides these six shared buttons.
                if (IsLoadedLevel(ExampleScenes.LineGameExample) == false) {
                    if (HSPGUI.Button("Profile")) {
                        LoadExample<ProfileExample>();
                    }

                    if (HSPGUI.Button("Friend(Amigo)")) {
                        LoadExample<AmigoExample>();
                    }

                    if (HSPGUI.Button("Ranking")) {
                        LoadExample<RankingExample>();
                    }

                    if (HSPGUI.Button("Purchase")) {
                        LoadExample<PurchaseExample>();
                    }

                    if (HSPGUI.Button("CGP(Promotion)")) {
                        LoadExample<CGPExample>();
                    }

                    if (HSPGUI.Button("Util")) {
                        LoadExample<UtilExample>();
                    }
                }

                // The OneBuild level has its own Social example, Toast and Kakao share
                // SocialExample, and Line gets no Social button.
                if (IsLoadedLevel(ExampleScenes.OneBuildGameExample) == true) {
                    if (HSPGUI.Button("Social")) {
                        LoadExample<OneBuildGameSocialExample>();
                    }
                }
                else if (IsLoadedLevel(ExampleScenes.ToastGameExample, ExampleScenes.KakaoGameExample) == true) {
                    if (HSPGUI.Button("Social")) {
                        LoadExample<SocialExample>();
                    }
                }

                if (IsLoadedLevel(ExampleScenes.OneBuildGameExample) == true) {
                    if (HSPGUI.Button("UI/Web view")) {
                        LoadExample<UiViewWithTermsExample>();
                    }
                }
                else if (IsLoadedLevel(ExampleScenes.ToastGameExample, ExampleScenes.KakaoGameExample, ExampleScenes.LineGameExample) == true) {
                    if (HSPGUI.Button("UI/Web view")) {
                        LoadExample<UiViewExample>();
                    }
                }

                if (IsLoadedLevel(ExampleScenes.OneBuildGameExample, ExampleScenes.ToastGameExample) == true) {
                    if (HSPGUI.Button("Facebook")) {
                        // Loaded by type name with isAddComponent true, so the component is
                        // attached if this GameObject lacks it.
                        LoadExample("FacebookSdkExample", true);
                    }
                }

                GUILayout.EndScrollView();
            }
            GUILayout.EndVertical();

            GUILayout.BeginVertical();
            {
                // Requests half the screen width and the full screen height; the layout may give
                // the area less space than that.
                Rect rectTextArea = GUILayoutUtility.GetRect(Screen.width / 2, Screen.height);
                GUI.TextArea(rectTextArea, textString);
            }
            GUILayout.EndVertical();
        }
        GUILayout.EndHorizontal();

        HSPGUI.RestoreGUI();
    }

    /// <summary>
    /// Returns true as soon as any given scene name equals the loaded level's name, and false when
    /// the list is empty.
    /// </summary>
    private bool IsLoadedLevel(params ExampleScenes[] scenes) {
        foreach (ExampleScenes scene in scenes) {
            if (Application.loadedLevelName == scene.ToString()) {
                return true;
            }
        }

        return false;
    }

    private void LoadExample(string component, bool isAddComponent = false) {
        // Without an assembly-qualified name, GetType searches only the calling assembly and
        // mscorlib; if no type is found, this menu stays enabled.
        System.Type type = System.Type.GetType(component);
        if (type != null) {
            MonoBehaviour script = GetComponent(type) as MonoBehaviour;
            if (script == null && isAddComponent == true) {
                script = gameObject.AddComponent(type) as MonoBehaviour;
            }

            // The target is enabled before this component is disabled, so its OnGUI and Update
            // take over from this menu's.
            script.enabled = true;
            this.enabled = false;
        }
    }

    /// <summary>
    /// All calls in this class keep the default false, so the requested component must already be
    /// on this GameObject.
    /// </summary>
    private void LoadExample<T>(bool isAddComponent = false) where T : MonoBehaviour {
        MonoBehaviour script = GetComponent<T>() as MonoBehaviour;
        if (script == null && isAddComponent == true) {
            script = gameObject.AddComponent<T>() as MonoBehaviour;
        }

        script.enabled = true;
        this.enabled = false;
    }

    public void SetMainViewString() {
        // Assignment rather than appending, so each call rebuilds the text from scratch.
        textString = HSPExampleUtil.GetDisplayConfiguration();

        // Without a core instance, only the display configuration is shown.
        if (HSPCore.GetInstance() != null) {
            textString += "\n";
            textString += ">>>> HSP SDK Info\n";
            textString += string.Format("[HSP Unity SDK version] : {0}\n", HSPUtil.HSPUnitySdkVersion);
            textString += string.Format("[HSP Native SDK version] : {0}\n", HSPUtil.HSPNativeSdkVersion);
            textString += string.Format("[Game No] : {0}\n", HSPCore.GetInstance().GetGameNo());
            textString += string.Format("[Game ID] : {0}\n", HSPCore.GetInstance().GetGameID());
            textString += string.Format("[Game version] : {0}\n", HSPCore.GetInstance().GetGameVersion());
        }
    }
}
