/*
 * Fills a 3x3 grid of labels around a center cell to show, for each neighbour, whether the player
 * can act there. Open and Close fade the panel through one alpha tween and ignore repeated
 * requests. SetGridList decides one touch mode for the center cell: hero, raid or move. It then
 * walks the eight surrounding cells in row-major order, judging each against the mask-filtered
 * neighbour list and the attack line. _setSelectableLabel turns each verdict into a glyph, and
 * only enabled arrows are rotated to point at their cell.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;


public class AcDgGuiSelectableNavigation : Singleton<AcDgGuiSelectableNavigation>
{
    /// <summary>
    /// Label verdicts. Enable draws a rotated arrow, while Disable, Revert and Enemy draw fixed
    /// glyphs with no rotation.
    /// </summary>
    private enum EDgSelectableState
    {
        Enable,
        Disable,
        Revert,

        Enemy
    }

    [SerializeField]
    private UIPanel     m_pnlRoot           = null;
    [SerializeField]
    private TweenAlpha  m_twAlphaPnlRoot    = null;
    [SerializeField]
    private UILabel[]   m_lbGridList        = null;

    private EWidgetState m_widgetState;



    public static void Open()
    {
        if (!Singleton<AcDgGuiSelectableNavigation>.IsValid)
        {
            return;
        }
        Singleton<AcDgGuiSelectableNavigation>.Instance._open();
    }

    public static void Close()
    {
        if (!Singleton<AcDgGuiSelectableNavigation>.IsValid)
        {
            return;
        }
        Singleton<AcDgGuiSelectableNavigation>.Instance._close();
    }

    public static void SetGridList(AcDgGrid aCenterGrid, List<AcDgGrid> aAroundGridList)
    {
        if (!Singleton<AcDgGuiSelectableNavigation>.IsValid)
        {
            return;
        }
        Singleton<AcDgGuiSelectableNavigation>.Instance._setSelectableNavigation(aCenterGrid, aAroundGridList);
    }


    
    protected override void Awake()
    {
        base.Awake();

        // The panel starts fully transparent with its tween stopped, so nothing shows before the
        // first Open.
        m_pnlRoot.alpha             = 0.0f;
        m_twAlphaPnlRoot.enabled    = false;

        m_widgetState               = EWidgetState.Hide;
    }


    private void _open()
    {
        // Repeated opens are ignored so the fade isn't restarted midway.
        if (m_widgetState == EWidgetState.Show || m_widgetState == EWidgetState.Opening)
        {
            return;
        }

        // Plays the alpha tween with true when opening and false when closing.
        AcGameUtility.PlayTweenBeginning(m_twAlphaPnlRoot, true);
        m_widgetState = EWidgetState.Opening;
    }

    private void _close()
    {
        if (m_widgetState == EWidgetState.Hide || m_widgetState == EWidgetState.Closing)
        {
            return;
        }

        AcGameUtility.PlayTweenBeginning(m_twAlphaPnlRoot, false);
        m_widgetState = EWidgetState.Closing;
    }

    /// <summary>
    /// Returns without touching any label when the center is null, the neighbour list is null or
    /// empty, or there is no floor hero.
    /// </summary>
    private void _setSelectableNavigation(AcDgGrid aCenterGrid, List<AcDgGrid> aAroundGridList)
    {
        if (aCenterGrid == null)
        {
            return;
        }
        if (LcUtility.IsNullOrEmptyList<AcDgGrid>(aAroundGridList) == true)
        {
            return;
        }
        AcDgFloorHero tfloorHero = AcDgHero.FloorHero;
        if(tfloorHero == null)
        {
            return;
        }

        // Neighbours removed here as masked, relative to the hero's position, are shown as Disable
        // below.
        List<AcDgGrid> tList            = AcDgGridManager.RemoveMaskedGrid(tfloorHero.GridX, tfloorHero.GridY, aAroundGridList);
        int tLeftStartGridX             = aCenterGrid.GridX - 1;
        int tTopStartGridY              = aCenterGrid.GridY - 1;
        // The touch mode is Hero when the center cell holds the hero. Otherwise it is Raid when
        // the player can attack the center, and Move when the player cannot.
        EDgTouchState tTouchState       = aCenterGrid.HasType(EFloorObjectType.HERO) ? EDgTouchState.HERO : EDgTouchState.MOVE;
        if (tTouchState != EDgTouchState.HERO)
        {
            if (aCenterGrid.IsPlayerCanAttack())
            {
                tTouchState = EDgTouchState.RAID;
            }
            else
            {
                tTouchState = EDgTouchState.MOVE;
            }
        }
        // Used in Raid mode: a breakable block is enabled only if its color matches this chain
        // color.
        int tChainColorNo = Singleton<AcDgAttackLine>.Instance.GetChainBlockColorId();

        for (int i = 0; i < 9;++i )
        {
            // The center label always shows the Revert glyph with no rotation.
            if (i == 4)
            {
                _setSelectableLabel(EDgSelectableState.Revert, 0.0f, m_lbGridList[i]);
                continue;
            }
            // Maps the label index to a cell. Example: i = 5 gives offsetX 2 and offsetY 1, which
            // is the cell right of the center.
            int tOffsetX = i % 3;
            int tOffsetY = i / 3;
            int tTargetGridX = tOffsetX + tLeftStartGridX;
            int tTargetGridY = tOffsetY + tTopStartGridY;

            float tAddRotZ = 0.0f;
            // Arrow angles: the middle column gets 0 above and 180 below. The left column gets 45,
            // 90 and 135 from top to bottom. The right column gets 315, 270 and 225 from top to
            // bottom.
            if (tOffsetX == 1)
            {
                tAddRotZ = 90.0f * tOffsetY;
            }
            else
            {
                float tRotZ = (tOffsetY + 1) * 45.0f;
                if (tOffsetX == 0)
                {
                    tAddRotZ = tRotZ;
                }
                else
                {
                    tAddRotZ = 360.0f - tRotZ;
                }
            }

            AcDgGrid tGrid = tList.FirstOrDefault(elm => elm.GridX == tTargetGridX && elm.GridY == tTargetGridY);
            if (tGrid == null)
            {
                _setSelectableLabel(EDgSelectableState.Disable, tAddRotZ, m_lbGridList[i]);
                continue;
            }
            // A cell already on the attack line shows Revert, whatever the touch mode.
            if (Singleton<AcDgAttackLine>.Instance.IsContaints(tTargetGridX, tTargetGridY))
            {
                _setSelectableLabel(EDgSelectableState.Revert, tAddRotZ, m_lbGridList[i]);
            }
            else
            {
                switch (tTouchState)
                {
                   // Hero mode, like None, enables every unmasked neighbour that is not on the
                   // attack line.
                   case EDgTouchState.NONE:
                    case EDgTouchState.HERO:
                        {
                            _setSelectableLabel(EDgSelectableState.Enable, tAddRotZ, m_lbGridList[i]);
                            break;
                        }
                    case EDgTouchState.RAID:
                        {
                            // In Raid mode a breakable block is judged by color, and other cells
                            // are judged by whether they can be attacked, which shows the Enemy
                            // glyph.
                            if (tGrid.HasBreakableBlock())
                            {
                                _setSelectableLabel(tGrid.GetBreakableBlockColor() == tChainColorNo ? EDgSelectableState.Enable : EDgSelectableState.Disable, tAddRotZ, m_lbGridList[i]);
                            }
                            else
                            {
                                _setSelectableLabel(tGrid.IsPlayerCanAttack() ? EDgSelectableState.Enemy : EDgSelectableState.Disable, tAddRotZ, m_lbGridList[i]);
                            }

                            break;
                        }
                    case EDgTouchState.MOVE:
                        {
                            _setSelectableLabel(tGrid.IsPlayerCanEnter() ? EDgSelectableState.Enable : EDgSelectableState.Disable, tAddRotZ, m_lbGridList[i]);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Only Enable applies the given rotation; the other verdicts reset the rotation to identity so
    /// a stale angle isn't kept.
    /// </summary>
    private void _setSelectableLabel(EDgSelectableState aSelectableState, float aRotZ, UILabel aLb)
    {
        switch (aSelectableState)
        {
            case EDgSelectableState.Enable:
                aLb.text                     = "↑";
                aLb.transform.localRotation  = Quaternion.Euler(new Vector3(0.0f, 0.0f, aRotZ));
                break;
            case EDgSelectableState.Disable:
                aLb.text                     = "-";
                aLb.transform.localRotation  = Quaternion.identity;
                break;
            case EDgSelectableState.Revert:
                aLb.text                     = "△";
                aLb.transform.localRotation  = Quaternion.identity;
                break;
            case EDgSelectableState.Enemy:
                aLb.text                     = "E";
                aLb.transform.localRotation  = Quaternion.identity;
                break;
        }
    }
}
