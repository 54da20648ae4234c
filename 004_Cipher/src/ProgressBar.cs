/*
 * Wraps the UISlider on the same object so callers set progress and bar colour through one
 * component.
 */
using UnityEngine;

public class ProgressBar : MonoBehaviour
{

    public UISprite foregroundSprite;

    private UISlider slider;

    void Awake()
    {
        slider = GetComponent<UISlider>();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public float value
    {
        get { return slider.value; }
        set { slider.value = value; }
    }

    public Color color
    {
        // Reads Color.clear when no foreground sprite is assigned, and the setter then does
        // nothing.
        get { return (foregroundSprite != null)? foregroundSprite.color : Color.clear; }
        set { if (foregroundSprite != null) { foregroundSprite.color = value; } }
    }
}
