/*
 * Builds and draws the chain of grids the player selects for an attack. Add and Pop keep a grid
 * list and a parallel list of global positions, and after each change they recompute the chain
 * color, the breakable block count and any ability damage bonus before updating the damage GUI.
 * Pooled line i joins grid i to grid i+1, and pooled dot i marks grid i, so pool indexes follow
 * list indexes. A tweened effect travels the segments one after another and loops, while a
 * highlight sprite sits on the last grid. Awake must run before any other call because it creates
 * the lists and pools, and Clear undoes a whole selection.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class AcDgAttackLine : Singleton<AcDgAttackLine>
{

    [SerializeField]
    private GameObject m_pfbAttackLine;
    const int POOL_SIZE_ATTACK_LINE = 3;

    [SerializeField]
    private GameObject m_pfbDot;
    const int POOL_SIZE_DOT = 3;

    [SerializeField]
    private float m_lineWidth = 0.3f;
    [SerializeField]
    private GameObject m_goLineEffect;
    [SerializeField]
    private float m_lineEffectTimePerOneBlock = 0.3f;
    [SerializeField]
    private float m_lineEffectDelayPerOneBlock = 0.0f;
    [SerializeField]
    private float m_lineEffectDelayFirst = 1f;
    const string TW_KEY_LINE_EFFECT = "tw_key_line_effect";

    /// <summary>
    /// Scale length for a step between side-by-side grids; the slant value is used for diagonal
    /// steps, and 1.4 is close to √2 times the straight length.
    /// </summary>
    [SerializeField]
    private float m_lineLengthStraight = 1f;
    [SerializeField]
    private float m_lineLengthSlant = 1.4f;

    [SerializeField]
    private GameObject m_goSelectGridEffectRoot;

    [SerializeField]
    private UIPanel m_panelUiRoot;

    [SerializeField]
    private TweenPosition m_twPosAttackLineEffect;

    /// <summary>
    /// Selected grids in selection order; index 0 is the start of the chain.
    /// </summary>
    private List<AcDgGrid> m_attackGridList;
    /// <summary>
    /// Global positions of the selected grids, kept at the same indexes as m_attackGridList.
    /// </summary>
    private List<Vector3> m_posList;
    /// <summary>
    /// Segment the line effect is on, running from grid m_lineEffectIndex to the next grid.
    /// </summary>
    private int m_lineEffectIndex;

    private LcIndexedMonoBehaviourPool<AcDgAttackLineSprite> m_poolAttackLine;
    private LcIndexedMonoBehaviourPool<AcDgAttackDot> m_poolDot;

    private UISprite m_spSelectGridEffect;
    private UITweener[] m_selectGridEffectTweenList;

    /// <summary>
    /// Color of the first breakable block found along the chain, or 0 when there is none.
    /// </summary>
    private int m_chainBlockColorId;
    private int m_attackDamagePerBlock;

    /// <summary>
    /// Extra damage from the Type_10 ability. It is fixed on the first Add that yields a positive
    /// value, and reset to 0 when the chain has fewer than two grids or no breakable blocks.
    /// </summary>
    private int m_attackDamageBonus;

    /// <summary>
    /// Number of selected grids that hold a breakable block; 0 while the chain has one grid or
    /// fewer.
    /// </summary>
    private int m_chainBlockCount;
    
    private EDgGridSelectState m_gridSelectState;

    /// <summary>
    /// Counter passed by reference to the ability and later reported by ExecAttack.
    /// </summary>
    private int m_abilityAttackPowerUpByBlockColorCount;
    
    public int Count
    {
        get
        {
            return m_attackGridList.Count;
        }
    }

    /// <summary>
    /// Deselects every grid, empties both lists, hides all pooled lines and dots, stops both
    /// effects and zeroes the bonus. OnDestroy passes aIsDestroy as true so the GUI reset is
    /// skipped.
    /// </summary>
    public void Clear(bool aIsDestroy = false)
    {
        foreach (var grid in m_attackGridList)
        {
            grid.IsSelected = false;
        }
        
        m_attackGridList.Clear();
        m_posList.Clear();

        m_poolAttackLine.DisableObjectAll();
        m_poolDot.DisableObjectAll();

        if (!aIsDestroy)
        {
            AcDgGuiAttack.Reset();
        }

        _resetLineEffect();
        _resetDotEffect();

        _revertAroundGridListColliderSize();

        AcDgGuiSelectableNavigation.Close();

        m_attackDamageBonus = 0;

        m_abilityAttackPowerUpByBlockColorCount = 0;
    }

    /// <summary>
    /// Returns null for any index outside 0..Count-1 instead of throwing.
    /// </summary>
    public AcDgGrid Get(int aIndex)
    {
        if (m_attackGridList.Count <= aIndex)
        {
            return null;
        }

        if (aIndex < 0)
        {
            return null;
        }

        return m_attackGridList[aIndex];
    }

    /// <summary>
    /// Ignores a null grid. Chain data is refreshed in a fixed order: the color comes first because
    /// the ability bonus reads it, then the block count, which may zero that bonus again.
    /// </summary>
    public void Add(AcDgGrid aGrid, bool aIsDot)
    {
        if (aGrid == null)
        {
            return;
        }

        aGrid.IsSelected = true;

        var pos = aGrid.GetPositionGlobal();
        m_posList.Add(pos);
        m_attackGridList.Add(aGrid);
        _updateChainBlockColor();

        _updateAttackDamagePerBlock(true);

        _updateChainBlockCount();

        // The first grid has no segment. Its dot is fetched, disabled and placed at the grid, and
        // only the highlight shows, with no rotation.
        if (m_attackGridList.Count <= 1)
        {
            var dot = m_poolDot.GetObject(0);
            m_poolDot.DisableObject(0);
            LcUtility.SetTransformParentAfterGlobalPositioned(dot.transform, this.transform, m_posList[0]);

            _revertAroundGridListColliderSize();
            _setAroundGridListColliderSize(aGrid,null,aGrid);

            _execDotEffect();

            _setSelectEffectSprite(m_attackGridList[0], 0);
            return;
        }

        var beforeGrid = m_attackGridList[m_attackGridList.Count - 2];
        var beforePos = m_posList[m_attackGridList.Count - 2];
        var vec = pos - beforePos;
        // Step angle plus 90 degrees: a step right, vec (1,0), gives 90, and a step up, vec (0,1),
        // gives 180.
        var rot = Mathf.Atan2(vec.y, vec.x) * Mathf.Rad2Deg + 90.0f;

        // Midpoint between the two grids, where the segment is centred.
        var posLine = (vec / 2) + beforePos;

        _addAttackLine(aGrid, beforeGrid, posLine, rot);
        _addDot(aGrid, rot, aIsDot);
        
        // An enterable grid clears the damage preview. Any other grid shows the block count plus
        // the bonus, so 3 blocks with a bonus of 2 show 5.
        if (aGrid.IsPlayerCanEnter())
        {
            AcDgGuiAttack.Reset();
        }
        else
        {
            AcDgGuiAttack.SetAttackDamageByBlock(_getChainBlockCount() + m_attackDamageBonus);
        }

        _revertAroundGridListColliderSize();
        _setAroundGridListColliderSize(aGrid, beforeGrid, m_attackGridList[0]);
        
        _execLineEffect();
        _execDotEffect();
        
        _setSelectEffectSprite(GetLastGrid(), rot);
    }

    /// <summary>
    /// Removes the last grid and undoes its visuals. A grid must remain after removal, because the
    /// new last grid is read below. The popped grid's blocks are recolored against the chain color
    /// from before the removal.
    /// </summary>
    public void Pop()
    {
        var targetIndex = m_attackGridList.Count - 1;

        var grid = m_attackGridList[targetIndex];
        grid.IsSelected = false;
        _setPopedGridBlockColorMode(grid, m_chainBlockColorId);

        m_attackGridList.RemoveAt(targetIndex);
        m_posList.RemoveAt(targetIndex);
        _updateChainBlockColor();

        _updateAttackDamagePerBlock(false);

        _updateChainBlockCount();

        // Segment targetIndex-1 is the one that led into the popped grid.
        m_poolAttackLine.DisableObject(targetIndex - 1, true);
        // For an enterable grid, only the arrow at the new last index stays shown; otherwise the
        // remaining dots are laid out again by _setupDot.
        if (grid.IsPlayerCanEnter())
        {
            m_poolDot.DisableObject(targetIndex);
            AcDgGuiAttack.Reset();
            _setupArrow(m_attackGridList.Count - 1);
        }
        else
        {
            m_poolDot.DisableObject(targetIndex, true);
            AcDgGuiAttack.SetAttackDamageByBlock(_getChainBlockCount() + m_attackDamageBonus);
            _setupDot();
        }

        var last = m_attackGridList[m_attackGridList.Count - 1];
        _revertAroundGridListColliderSize();
        _setAroundGridListColliderSize(last, grid, m_attackGridList[0]);

        _execLineEffect();
        _execDotEffect();

        // With fewer than two grids left there is no step to face, so the highlight uses 0.
        float rot = 0;
        if (2 <= m_attackGridList.Count)
        {
            var vec = m_posList[m_attackGridList.Count - 1] - m_posList[m_attackGridList.Count - 2];
            rot = Mathf.Atan2(vec.y, vec.x) * Mathf.Rad2Deg + 90.0f;
        }
        
        _setSelectEffectSprite(GetLastGrid(), rot);
    }

    public int GetChainBlockColorId()
    {
        return m_chainBlockColorId;
    }

    public Vector3 GetLastPos()
    {
        if (m_posList.IsNullOrEmpty())
        {
            return Vector3.zero;
        }

        return m_posList[m_posList.Count - 1];
    }

    public AcDgGrid GetLastGrid()
    {
        if (m_attackGridList.IsNullOrEmpty())
        {
            return null;
        }

        return m_attackGridList[m_attackGridList.Count - 1];
    }

    /// <summary>
    /// Matches by grid coordinates rather than by object identity.
    /// </summary>
    public bool IsContaints(int aGridX, int aGridY)
    {
        if (m_attackGridList.IsNullOrEmpty())
        {
            return false;
        }

        return m_attackGridList.Any((elm) => elm.IsEqual(aGridX, aGridY));
    }

    public int GetChainBlockCount()
    {
        return _getChainBlockCount();
    }

    public int GetAttackDamagePerBlock()
    {
        return m_attackDamagePerBlock;
    }

    public int GetAttackDamageBonus()
    {
        return m_attackDamageBonus;
    }

    /// <summary>
    /// Replaces the last grid with aGrid.
    /// </summary>
    public void PopAfterAdd(AcDgGrid aGrid, bool aIsDot)
    {
        Pop();
        Add(aGrid, aIsDot);
    }

    public void SetGridSelectState(EDgGridSelectState aGridSelectState)
    {
        _setGridSelectState(aGridSelectState);
    }

    /// <summary>
    /// Returns the live list, not a copy.
    /// </summary>
    public List<AcDgGrid> GetSelectGridAll()
    {
        return m_attackGridList;
    }

    /// <summary>
    /// Hides the lines, dots and both effects but keeps the selected grids and the chain data.
    /// </summary>
    public void InvisibleLine()
    {
        m_poolAttackLine.DisableObjectAll();
        m_poolDot.DisableObjectAll();
        _stopLineEffect();
        _resetDotEffect();
    }

    /// <summary>
    /// Reports the ability count gathered while this chain was built.
    /// </summary>
    public void ExecAttack()
    {
        AcDgDailyMissionRecorder.EmitAbility(m_abilityAttackPowerUpByBlockColorCount);
    }

    /// <summary>
    /// Clear(true) runs first so grids are deselected before the pools are disposed.
    /// </summary>
    private void OnDestroy()
    {
        Clear(true);

        m_poolDot.Dispose();
        m_poolAttackLine.Dispose();
    }

    /// <summary>
    /// Creates the lists and both pools and instantiates their objects; Clear, Add and Pop depend
    /// on these existing.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        m_attackGridList = new List<AcDgGrid>();
        m_posList = new List<Vector3>();
        m_poolAttackLine = new LcIndexedMonoBehaviourPool<AcDgAttackLineSprite>(m_pfbAttackLine, POOL_SIZE_ATTACK_LINE);
        m_poolAttackLine.InstantiatePoolSize();
        m_poolDot = new LcIndexedMonoBehaviourPool<AcDgAttackDot>(m_pfbDot, POOL_SIZE_DOT);
        m_poolDot.InstantiatePoolSize();

        // Caches the highlight sprite and its tweens once; the root starts hidden until
        // _execDotEffect shows it.
        m_spSelectGridEffect = m_goSelectGridEffectRoot.GetComponentInChildren<UISprite>();
        m_selectGridEffectTweenList = m_goSelectGridEffectRoot.GetComponentsInChildren<UITweener>();
        m_goSelectGridEffectRoot.SetActive(false);

        m_chainBlockColorId = 0;
        m_attackDamagePerBlock = 1;
        m_attackDamageBonus = 0;
        m_chainBlockCount = 0;

        m_gridSelectState = EDgGridSelectState.Selecting;

        m_abilityAttackPowerUpByBlockColorCount = 0;

        _resetLineEffect();
        _resetDotEffect();
    }

    /// <summary>
    /// Sets each block on the grid to highlight if its color equals aColorType, and to normal
    /// otherwise. Null grids and grids with no objects are skipped.
    /// </summary>
    private void _setPopedGridBlockColorMode(AcDgGrid aGrid, int aColorType)
    {
        if (aGrid == null)
        {
            return;
        }

        if (aGrid.ObjectList.IsNullOrEmpty())
        {
            return;
        }

        foreach (var blk in aGrid.ObjectList.Where((elm) => elm.FloorObjectType == EFloorObjectType.BLOCK).OfType<AcDgFloorBlock>())
        {
            blk.SetBlockColorMode(aColorType == blk.ColorType ? EDgBlockColorMode.CHAIN_HIGHLIGHT : EDgBlockColorMode.NORMAL);
        }
    }

    private int _getChainBlockCount()
    {
        return m_chainBlockCount;
    }

    /// <summary>
    /// Counts the chain grids that hold a breakable block, so a hero grid followed by three block
    /// grids gives 3. With fewer than two grids, or no blocks, it also zeroes the bonus and ability
    /// count so a later Add can grant them again.
    /// </summary>
    private void _updateChainBlockCount()
    {
        if (m_attackGridList == null
            || m_attackGridList.Count <= 1)
        {
            m_attackDamageBonus = 0;
            m_abilityAttackPowerUpByBlockColorCount = 0;
            m_chainBlockCount = 0;
            return;
        }

        m_chainBlockCount = m_attackGridList.Where((x) => x.HasBreakableBlock()).Count();
        if (m_chainBlockCount <= 0)
        {
            m_attackDamageBonus = 0;
            m_abilityAttackPowerUpByBlockColorCount = 0;
        }
    }

    /// <summary>
    /// Takes the first nonzero breakable block color, walking from the start of the chain. Colors
    /// 0, 3, 5 give 3, and if every grid gives 0 the result is 0.
    /// </summary>
    private void _updateChainBlockColor()
    {
        if (m_attackGridList.IsNullOrEmpty())
        {
            m_chainBlockColorId = 0;
            return;
        }

        foreach (var grid in m_attackGridList)
        {
            m_chainBlockColorId = grid.GetBreakableBlockColor();
            if (m_chainBlockColorId != 0)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Sets the bonus only when the Type_10 ability is active, no bonus is held yet and a grid is
    /// being added; a Pop leaves it unchanged here.
    /// </summary>
    private void _updateAttackDamagePerBlock(bool aIsAdd)
    {
        if (!AcDgJob.IsAbilityType(EAbilityType.Type_10))
        {
            return;
        }

        if (0 < m_attackDamageBonus)
        {
            return;
        }

        if (aIsAdd == false)
        {
            return;
        }

        m_attackDamageBonus = AcDgJob.OnAttackPowerUpByBlockColor(m_chainBlockColorId, ref m_abilityAttackPowerUpByBlockColorCount);
    }

    /// <summary>
    /// Lays out the enabled dots again: the last one is shown at 0.8 scale, earlier arrows are
    /// hidden and earlier plain dots shrink to 0.5.
    /// </summary>
    private void _setupDot()
    {
        var enableDotList = m_poolDot.GetEnableObjectList();
        if (enableDotList.IsNullOrEmpty())
        {
            return;
        }

        for (int ii = 0; ii < enableDotList.Count; ii++)
        {
            // 基本操作
            if (ii == (enableDotList.Count - 1))
            {
                // 最後
                enableDotList[ii].transform.localScale = Vector3.one * 0.8f;
                enableDotList[ii].gameObject.SetActive(true);
            }
            else if (enableDotList[ii].GetDotType() == EDgAttackDotType.Arrow)
            {
                enableDotList[ii].gameObject.SetActive(false);
            }
            else if (enableDotList[ii].GetDotType() == EDgAttackDotType.Dot)
            {
                // 塗りつぶし
                enableDotList[ii].transform.localScale = Vector3.one * 0.5f;
            }
        }
    }

    /// <summary>
    /// Hides every dot, then shows only the one at aIndex.
    /// </summary>
    private void _setupArrow(int aIndex)
    {
        m_poolDot.DisableObjectAll(false);
        var obj = m_poolDot.GetObject(aIndex);
        obj.gameObject.SetActive(true);
    }

    private void _execLineEffect()
    {
        _resetLineEffect();
        _startLineEffect();
    }

    /// <summary>
    /// Stops any running iTween on the effect object and rewinds to the first segment; the object
    /// stays active only when two or more grids are selected.
    /// </summary>
    private void _resetLineEffect()
    {
        iTween.Stop(m_goLineEffect);
        m_lineEffectIndex = 0;
        m_goLineEffect.SetActive(2 <= Count);
    }

    /// <summary>
    /// Sets the tween for segment m_lineEffectIndex, from that grid to the next, adding
    /// m_lineEffectDelayFirst only on segment 0. Returns false when there is no segment to play.
    /// </summary>
    private bool _startLineEffect()
    {
        if (Count < 2)
        {
            return false;
        }

        var attackGridInfoFrom = m_attackGridList[m_lineEffectIndex];
        var posFrom = attackGridInfoFrom.GetPositionGlobal();

        var attackGridInfoTo = m_attackGridList[m_lineEffectIndex + 1];
        var posTo = attackGridInfoTo.GetPositionGlobal();
        m_twPosAttackLineEffect.gameObject.transform.position = posFrom;
        m_twPosAttackLineEffect.from = posFrom;
        m_twPosAttackLineEffect.to = posTo;
        m_twPosAttackLineEffect.duration = m_lineEffectTimePerOneBlock;
        m_twPosAttackLineEffect.delay = m_lineEffectDelayPerOneBlock
                                        + (m_lineEffectIndex == 0
                                           ? m_lineEffectDelayFirst
                                           : 0);
        if (!m_twPosAttackLineEffect.gameObject.activeSelf)
        {
            m_twPosAttackLineEffect.gameObject.SetActive(true);
        }

        AcGameUtility.PlayTweenBeginning(m_twPosAttackLineEffect, true);

        return true;
    }

    /// <summary>
    /// Moves to the next segment and wraps after the last one. With 4 grids, segments 0, 1 and 2
    /// play; index 3 exceeds Count-2 = 2, so it returns to 0.
    /// </summary>
    public void _onComplateLineEffect()
    {
        m_lineEffectIndex++;
        if (Count - 2 < m_lineEffectIndex)
        {
            m_lineEffectIndex = 0;
        }

        _startLineEffect();
    }

    private void _stopLineEffect()
    {
        m_twPosAttackLineEffect.gameObject.SetActive(false);
    }

    /// <summary>
    /// Moves the highlight to the last position, with z reduced by 1, and tints it with the chain
    /// color or white when there is none. Its tweens restart only when the root was hidden, so
    /// later Adds move it without restarting its animation.
    /// </summary>
    private void _execDotEffect()
    {
        Vector3 pos = GetLastPos();
        pos.z -= 1;
        m_goSelectGridEffectRoot.transform.localPosition = pos;
        if(m_chainBlockColorId == 0)
        {
            m_spSelectGridEffect.color = Color.white;
        }
        else
        {
            m_spSelectGridEffect.color = Singleton<AcBlockColorDefineGui>.Instance.GetBlockColor(m_chainBlockColorId);
        }

        if (!m_goSelectGridEffectRoot.gameObject.activeSelf)
        {
            foreach (UITweener tween in m_selectGridEffectTweenList)
            {
                tween.PlayForward();
                tween.Reset();
            }
            
            m_goSelectGridEffectRoot.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Returns early when no tweens were cached, which also leaves the root's active state
    /// unchanged.
    /// </summary>
    private void _resetDotEffect()
    {
        if (m_selectGridEffectTweenList.IsNullOrEmptyArray())
        {
            return;
        }

        foreach (UITweener tween in m_selectGridEffectTweenList)
        {
            tween.Reset();
        }

        m_goSelectGridEffectRoot.gameObject.SetActive(false);
    }

    #region _addAttackLine

    /// <summary>
    /// Places segment Count-2 at aPosition, rotated by aRot. The length is m_lineLengthSlant only
    /// when the new grid is enterable and both its X and Y differ from the previous grid; every
    /// other case uses the straight length.
    /// </summary>
    private void _addAttackLine(AcDgGrid aGrid, AcDgGrid aBeforeGrid, Vector3 aPosition, float aRot)
    {
        float lineLength = m_lineLengthStraight;

        var lineGrid = m_poolAttackLine.GetObject(m_attackGridList.Count - 2);
        lineGrid.transform.localRotation = Quaternion.Euler(0, 0, aRot);
        if (aGrid.IsPlayerCanEnter())
        {
            // ヒーローが侵入できるグリッドのみスケールを調整する

            lineLength = ((aGrid.GridX != aBeforeGrid.GridX) && (aGrid.GridY != aBeforeGrid.GridY))
                       ? m_lineLengthSlant
                       : m_lineLengthStraight;
            lineGrid.transform.localScale = new Vector3(m_lineWidth, lineLength, 1);
        }
        else
        {
            lineGrid.transform.localScale = new Vector3(m_lineWidth, lineLength, 1);
        }

        LcUtility.SetTransformParentAfterGlobalPositioned(lineGrid.transform, this.transform, aPosition);
        lineGrid.gameObject.SetActive(true);

        lineGrid.SetUiPanel(m_panelUiRoot);
    }

    #endregion

    /// <summary>
    /// Called from Add after aGrid is appended, so aGrid is the last grid. An empty grid gets an
    /// arrow facing the step, aIsDot true gives a plain dot, and otherwise the Kill type is used.
    /// </summary>
    private void _addDot(AcDgGrid aGrid, float aRot, bool aIsDot)
    {
        int lastIndex = m_attackGridList.Count - 1;
        var lastGrid = m_attackGridList[lastIndex];
        var lastPosition = m_posList[lastIndex];

        var dot = m_poolDot.GetObject(lastIndex);
        dot.SetUiPanel(m_panelUiRoot);
        var dotObj = dot.gameObject;
        dotObj.SetActive(true);

        if (aGrid.IsEmpty())
        {
            dot.SetDotType(EDgAttackDotType.Arrow);
            dotObj.transform.localRotation = Quaternion.Euler(0, 0, aRot);
        }
        else if (aIsDot || (aGrid != lastGrid))
        {
            dot.SetDotType(EDgAttackDotType.Dot);
            dotObj.transform.localRotation = Quaternion.identity;
        }
        else
        {
            dot.SetDotType(EDgAttackDotType.Kill);
            dotObj.transform.localRotation = Quaternion.identity;
        }

        LcUtility.SetTransformParentAfterGlobalPositioned(dotObj.transform, this.transform, lastPosition);
        _setupDot();
    }

    /// <summary>
    /// Picks the highlight sprite from what the last grid holds, checked in this order: exit door,
    /// hero, then enemy or block. Anything else gets an arrow turned by aRot+180. Rotation is
    /// zeroed first so that only the arrow stays turned.
    /// </summary>
    private void _setSelectEffectSprite(AcDgGrid aLastGrid, float aRot)
    {
        if (aLastGrid == null)
        {
            return;
        }

        if (m_spSelectGridEffect == null)
        {
            return;
        }

        m_spSelectGridEffect.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));

        if (aLastGrid.HasType(EFloorObjectType.EXIT_DOOR))
        {
            m_spSelectGridEffect.spriteName = "fx_door00";
        }
        else if (aLastGrid.HasType(EFloorObjectType.HERO))
        {
            m_spSelectGridEffect.spriteName = "fx_circle00";
        }
        else if (aLastGrid.HasTypeList(new[] { EFloorObjectType.ENEMY, EFloorObjectType.BLOCK }))
        {
            m_spSelectGridEffect.spriteName = "fx_square00";
        }
        else
        {
            m_spSelectGridEffect.spriteName = "fx_arrow00";
            m_spSelectGridEffect.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, aRot + 180.0f));
        }
    }

    /// <summary>
    /// Does nothing when the state is unchanged. Cancel tints the highlight and every pooled line
    /// and dot, hidden ones included, black and stops the line effect; any other state restores
    /// white, the chain color and the effect.
    /// </summary>
    private void _setGridSelectState(EDgGridSelectState aGridSelectState)
    {
        if (aGridSelectState == m_gridSelectState)
        {
            return;
        }

        var isCancel = (aGridSelectState == EDgGridSelectState.Cancel);
        var cancelColor = isCancel ? Color.black : Color.white;
        foreach (var line in m_poolAttackLine.GetObjectList())
        {
            line.SetColor(cancelColor);
        }

        foreach (var dot in m_poolDot.GetObjectList())
        {
            dot.SetColor(cancelColor);
        }

        if (isCancel)
        {
            m_spSelectGridEffect.color = Color.black;
            _stopLineEffect();
        }
        else
        {
            m_spSelectGridEffect.color = Singleton<AcBlockColorDefineGui>.Instance.GetBlockColor(m_chainBlockColorId);
            _startLineEffect();
        }

        m_gridSelectState = aGridSelectState;
    }

    private void _revertAroundGridListColliderSize()
    {
    }

    private void _setAroundGridListColliderSize(AcDgGrid aCenterGrid, AcDgGrid aBeforeGrid, AcDgGrid aHeroGrid)
    {
    }
}
