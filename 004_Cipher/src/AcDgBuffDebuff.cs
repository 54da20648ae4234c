/*
 * Tracks sleep, poison, critical and shield as bit flags, with a turn counter and an
 * ended-this-turn marker for each of four indexes. The flag for index i is bit i+1, so index 0
 * maps to 1<<1 = 2; this pairing lets the update and clear steps turn an index back into its flag.
 * UpdateTurn first clears the previous update's end markers, then ticks each active state.
 */
using UnityEngine;

public class AcDgBuffDebuff : LcDisposable
{
    private EDgBuffDebuffFlag m_buffDebuff;
    private int[] m_turnCount;
    private bool[] m_isLastClearTurnList;

    public AcDgBuffDebuff()
    {
        m_buffDebuff = EDgBuffDebuffFlag.NONE;
        m_turnCount = new int[4];
        m_isLastClearTurnList = new bool[4];
    }

    /// <summary>
    /// Applies every state set in a combined flag value; adding a state that is already active
    /// resets its turn count.
    /// </summary>
    public void AddBuffDebuff(EDgBuffDebuffFlag aBuffDebuff)
    {
        if (AcDgUtility.IsBuffDebuff(aBuffDebuff, EDgBuffDebuffFlag.SLEEP))
        {
            _setSleep();
        }
        if (AcDgUtility.IsBuffDebuff(aBuffDebuff, EDgBuffDebuffFlag.POISON))
        {
            _setPoison();
        }
        if (AcDgUtility.IsBuffDebuff(aBuffDebuff, EDgBuffDebuffFlag.CRITICAL))
        {
            _setCritical();
        }
        if (AcDgUtility.IsBuffDebuff(aBuffDebuff, EDgBuffDebuffFlag.SHIELD))
        {
            _setShield();
        }
    }

    /// <summary>
    /// Clears only the given bits; turn counts and end markers stay as they are.
    /// </summary>
    public void SubBuffDebuff(EDgBuffDebuffFlag aBuffDebuff)
    {
        m_buffDebuff &= ~aBuffDebuff;
    }

    /// <summary>
    /// True only from the update that ended the state until the next UpdateTurn.
    /// </summary>
    public bool IsBuffDebufEnd(EDgBuffDebuffIndex aBuffDebuffIndex)
    {
        return m_isLastClearTurnList[(int)aBuffDebuffIndex];
    }

    public void UpdateTurn()
    {
        for (int ii = 0; ii < 4; ii++)
        {
            if (m_isLastClearTurnList[ii])
            {
                m_isLastClearTurnList[ii] = false;
            }

            EDgBuffDebuffFlag flag = (EDgBuffDebuffFlag)(1 << (ii + 1));
            if (IsBuffDebuff(flag))
            {
                _updateTurnEach((EDgBuffDebuffIndex)ii);
            }
        }
    }

    /// <summary>
    /// Clears all flags but leaves the counters and end markers unchanged.
    /// </summary>
    public void ClearAll()
    {
        m_buffDebuff = EDgBuffDebuffFlag.NONE;
    }

    public bool IsSleep()
    {
        return IsBuffDebuff(EDgBuffDebuffFlag.SLEEP);
    }

    public bool IsPoison()
    {
        return IsBuffDebuff(EDgBuffDebuffFlag.POISON);
    }

    public bool IsCritical()
    {
        return IsBuffDebuff(EDgBuffDebuffFlag.CRITICAL);
    }

    public bool IsShield()
    {
        return IsBuffDebuff(EDgBuffDebuffFlag.SHIELD);
    }

    public bool IsBuffDebuff(EDgBuffDebuffFlag aBuffDebuff)
    {
        return AcDgUtility.IsBuffDebuff(m_buffDebuff, aBuffDebuff);
    }

    public EDgBuffDebuffFlag GetBuffDebuff()
    {
        return m_buffDebuff;
    }

    protected override void _onDisposeManaged()
    {

    }

    private void _setSleep()
    {
        _setBuffDebuff(EDgBuffDebuffFlag.SLEEP, EDgBuffDebuffIndex.SLEEP, AcDgDefine.TURN_COUNT_BUFF_DEBUFF_SLEEP);
    }

    private void _setPoison()
    {
        _setBuffDebuff(EDgBuffDebuffFlag.POISON, EDgBuffDebuffIndex.POISON, AcDgDefine.TURN_COUNT_BUFF_DEBUFF_POISON);
    }

    private void _setCritical()
    {
        _setBuffDebuff(EDgBuffDebuffFlag.CRITICAL, EDgBuffDebuffIndex.CRITICAL, AcDgDefine.TURN_COUNT_BUFF_DEBUFF_CRITICAL);
    }

    private void _setShield()
    {
        _setBuffDebuff(EDgBuffDebuffFlag.SHIELD, EDgBuffDebuffIndex.SHIELD, AcDgDefine.TURN_COUNT_BUFF_DEBUFF_SHIELD);
    }

    private void _setBuffDebuff(EDgBuffDebuffFlag aFlg, EDgBuffDebuffIndex aIndex, int aTurnCount)
    {
        m_buffDebuff |= aFlg;
        m_turnCount[(int)aIndex] = aTurnCount;
    }

    /// <summary>
    /// Sleep and poison end on a random roll against master-data ratios. Critical and shield lose
    /// one turn per update and end at 0 or below.
    /// </summary>
    private void _updateTurnEach(EDgBuffDebuffIndex aIndex)
    {
        if (aIndex == EDgBuffDebuffIndex.SLEEP)
        {
            if (_updateTurnRatio(aIndex, Singleton<AcMasterDataAll>.Instance.GetValue("SLEEP_RECOVER_RATIO")))
            {
            }
        }
        else if (aIndex == EDgBuffDebuffIndex.POISON)
        {
            if (_updateTurnRatio(aIndex, Singleton<AcMasterDataAll>.Instance.GetValue("POISON_RECOVER_RATIO")))
            {
            }
        }
        else
        {
            m_turnCount[(int)aIndex]--;
            if (m_turnCount[(int)aIndex] <= 0)
            {
                SubBuffDebuff((EDgBuffDebuffFlag)(1 << ((int)aIndex + 1)));
                m_isLastClearTurnList[(int)aIndex] = true;
            }
        }
    }

    /// <summary>
    /// Integer Random.Range returns 0 to 99 and the test is inclusive, so a ratio of 30 ends the
    /// state on 31 of the 100 possible rolls.
    /// </summary>
    private bool _updateTurnRatio(EDgBuffDebuffIndex aIndex, int aRecoverRatio)
    {
        if (Random.Range(0, 100) <= aRecoverRatio)
        {
            m_turnCount[(int)aIndex] = 0;
            SubBuffDebuff((EDgBuffDebuffFlag)(1 << ((int)aIndex + 1)));
            m_isLastClearTurnList[(int)aIndex] = true;
            return true;
        }
        return false;
    }
}
