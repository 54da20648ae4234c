/*
 * Message window that shows a strip of the town camera's render texture beside the text, in one of
 * three sizes. The size methods only select an index into the frame and texture height tables.
 * WindowOpen applies that pair at once, and Update then eases the current heights toward the
 * selected pair while the window is open, so a size change after opening is animated. Start waits
 * for the render texture and records the starting heights. SetWindowHeight keeps the strip
 * centered and stops camera rendering when the strip is too small.
 */
using UnityEngine;
using System.Collections;

public class AcTownMessageWindow : AcMessageWindowBase<AcTownMessageWindow>
{
    public enum SizeType
    {
        Normal,
        Short,
        Minimum
    };

    [SerializeField]
    private UITexture m_textureTownCamera;

    [SerializeField]
    private int m_textLineCount = 2;
    /// <summary>
    /// Entries are indexed by SizeType in declaration order, so both tables need at least three
    /// entries; Short, for example, means frame 232 and texture 100.
    /// </summary>
    [SerializeField]
    private int[] m_FrameHeightList = new int[] { 340, 232, 124 };
    [SerializeField]
    private int[] m_TexHeightList = new int[] { 210, 100, 0 };

    private SizeType m_sizeType;

    private float m_currentFrameHeight;
    private float m_currentTexHeight;

    public override void WindowOpen()
    {
        // Opening is allowed from the default state or after a close, not while the window is
        // opening or shown.
        if (m_sequence != default(ESequence) && m_sequence != ESequence.Close)
            return;

        base.WindowOpen();

        SetWindowHeight(
            m_FrameHeightList[(int)m_sizeType],
            m_TexHeightList[(int)m_sizeType]);
    }

    public void SetNormalSize()
    {
        m_sizeType = SizeType.Normal;
    }

    public void SetShortSize()
    {
        m_sizeType = SizeType.Short;
    }

    public void SetMinimumSize()
    {
        m_sizeType = SizeType.Minimum;
    }

    /// <summary>
    /// Polls every frame until the town camera provides its render texture.
    /// </summary>
    private IEnumerator Start()
    {
        SetLineCount((uint)m_textLineCount);

        RenderTexture rt = Singleton<AcMapController>.Instance.TownCamera.GetRenderTexture();
        while (rt == null)
        {
            yield return null;

            rt = Singleton<AcMapController>.Instance.TownCamera.GetRenderTexture();
        }

        m_textureTownCamera.mainTexture = rt;

        Rect rc = m_textureTownCamera.uvRect;
        rc.x = 0.0f;
        rc.y = 0.5f;
        // UV width and height are the widget's pixel size divided by the texture's, so texels map
        // one to one instead of stretching.
        rc.width = (float)m_textureTownCamera.width / (float)rt.width;
        rc.height = (float)m_textureTownCamera.height / (float)rt.height;
        m_textureTownCamera.uvRect = rc;

        m_currentFrameHeight = m_spriteFrame.height;
        m_currentTexHeight = m_textureTownCamera.height;
    }

    protected override void Update()
    {
        base.Update();

        if (!IsOpen())
            return;

        // Each frame the frame height moves by diff times 5 times deltaTime, capped at 10 pixels.
        // For example, going from 340 to 124 at 60 fps gives diff -216 and a step of -18, which is
        // clamped to -10. The texture height moves by the same step but is clamped at its own
        // target, so it stops sooner when its gap is smaller.
        float sCurHeight = m_currentFrameHeight;
        float tCurHeight = m_currentTexHeight;
        float frameDstHeight = (float)m_FrameHeightList[(int)m_sizeType];
        float texDstHeight = (float)m_TexHeightList[(int)m_sizeType];

        float SPEED = 5.0f;
        float TH = 10.0f;

        float deltaTime = Time.deltaTime;
        bool IsChange = false;
        float diff = frameDstHeight - sCurHeight;

        if (Mathf.Abs(diff) > 0.1f)
        {
            IsChange = true;
            float addH = Mathf.Clamp(diff * SPEED * deltaTime, -TH, TH);
            // A very small step snaps both heights to their targets so that the easing ends.
            if (Mathf.Abs(addH) < 0.01f)
            {
                sCurHeight = frameDstHeight;
                tCurHeight = texDstHeight;
            }
            else
            {
                sCurHeight += addH;
                tCurHeight += addH;
                if (addH < 0.0f)
                {
                    if (tCurHeight < (texDstHeight + float.Epsilon))
                    {
                        tCurHeight = texDstHeight;
                    }
                }
                else
                {
                    if (tCurHeight > (texDstHeight - float.Epsilon))
                    {
                        tCurHeight = texDstHeight;
                    }
                }
            }
        }

        if (IsChange)
        {
            SetWindowHeight(sCurHeight, tCurHeight);
        }
    }

    private void SetWindowHeight(float aWindowHeight, float aTexHeight)
    {
        m_spriteFrame.height = (int)aWindowHeight;
        Texture tex = m_textureTownCamera.mainTexture;

        m_textureTownCamera.height = (int)aTexHeight;

        Rect rc = m_textureTownCamera.uvRect;
        // Centers the visible strip vertically. For example, a widget height of 100 on a 512-pixel
        // texture gives a UV height of about 0.195 and a y of about 0.40.
        rc.height = (float)m_textureTownCamera.height / (float)tex.height;
        rc.y = (1.0f - rc.height) * 0.5f;
        m_textureTownCamera.uvRect = rc;

        m_currentFrameHeight = aWindowHeight;
        m_currentTexHeight = aTexHeight;

        // Camera rendering stops at 5 pixels or less, and the widget is hidden below 1.9. Minimum
        // size has a texture height of 0, so it turns both off.
        Singleton<AcMapController>.Instance.TownCamera.SetActiveRender(m_textureTownCamera.height > 5);
        m_textureTownCamera.enabled = m_currentTexHeight >= (1.9f);
    }
}
