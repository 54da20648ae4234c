/*
 * Loads the monster master table into a singleton list of AcMasterDataMonsterRecord and answers
 * lookups by Id. _onStart begins the base class's asynchronous load, and _parse receives the rows
 * as token arrays. Each row is read column by column in a fixed order, checked by the record's
 * IsValidate, and added only if it passes. An empty required column aborts the whole parse, while
 * a row that fails validation is logged and skipped. The static GetMonsterData and GetIndex read
 * the list through Singleton<AcMasterDataMonster>.Instance, and GetIndex also waits for IsReady,
 * which reports whether the inherited load state has reached COMPLETE.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Column positions come only from the order of the reads in _parse, not from any header. Adding or
/// moving a column in the data means moving the matching block here, and keeping Plot in the record
/// class in the same order.
/// </summary>
public class AcMasterDataMonster : AcMasterDataBase<AcMasterDataMonster>, LiMasterDataCommon, LiIsReady
{
    /// <summary>
    /// Null until the first _parse. Each parse replaces it with a new list, and a parse that
    /// returns false leaves it holding only the rows accepted before the failing one.
    /// </summary>
    List<AcMasterDataMonsterRecord> m_recordList;

    /// <summary>
    /// Reports only on the inherited load state. GetIndex checks it before searching, but
    /// GetMonsterData does not.
    /// </summary>
    public bool IsReady()
    {
        return (m_masterDataLoadState == EMasterDataLoadState.COMPLETE);
    }

    /// <summary>
    /// Linear search by Id. When several records share an Id the first one in file order wins, and
    /// an unknown Id also yields null.
    /// </summary>
    public static AcMasterDataMonsterRecord GetMonsterData(uint aId)
    {
        // Before the first parse m_recordList is still null, so null is returned then.
        List<AcMasterDataMonsterRecord> recordList = Singleton<AcMasterDataMonster>.Instance.m_recordList;
        return (recordList == null) ? null : recordList.FirstOrDefault(x => x.Id == aId);
    }

    /// <summary>
    /// Returns the one-based position of the record with this Id, so 0 means either not ready or
    /// not found. Example: with accepted records ordered Id 5, 9, 12, GetIndex(9) returns 2 and
    /// GetIndex(4) returns 0.
    /// </summary>
    public static uint GetIndex(uint aId)
    {
        if (!Singleton<AcMasterDataMonster>.Instance.IsReady()) { return 0; }

        for (int index = 0; index < Singleton<AcMasterDataMonster>.Instance.m_recordList.Count; ++index)
        {
            // The +1 keeps 0 free as the failure result. Positions count only rows that passed
            // validation, because rejected rows never enter the list.
            if (Singleton<AcMasterDataMonster>.Instance.m_recordList[index].Id == aId) { return (uint)index + 1; }
        }

        return 0;
    }

    /// <summary>
    /// The data name is itself resolved through AcMasterDataText, using the enum member's name as
    /// the text key.
    /// </summary>
    protected override string _getMasterDataName()
    {
        return AcMasterDataText.GetText(EResourcePathKey.PATH_F_MD_MONSTER.ToString());
    }

    protected override void _clear()
    {
        // Only the base state is cleared here; m_recordList keeps its contents until the next
        // parse replaces it.
        base._clear();
    }

    protected override void _onStart()
    {
        // Loading starts as soon as the base start hook runs, and completion is seen later through
        // IsReady.
        this.StartLoadAsync();
    }

    /// <summary>
    /// Returns false for a null or empty input, or when a required column is empty; either way the
    /// remaining rows are not read. Parse errors are not caught here: uint.Parse throws on text
    /// such as "abc" or "-1", and a row with fewer cells than the columns read throws once
    /// token[index] runs past its end.
    /// </summary>
    protected override bool _parse(List<string[]> aLineTokenList)
    {
        if (LcUtility.IsNullOrEmptyList(aLineTokenList))
        {
            Debug.Log("invalid args.");
            return false;
        }

        // A fresh list is made before reading, so a reload never keeps records from the previous
        // data.
        m_recordList = new List<AcMasterDataMonsterRecord>();

        foreach (string[] token in aLineTokenList)
        {
            // index restarts at 0 for every row. Each block reads token[index] and then advances
            // it by one, so the order of the blocks is the column order.
            int index = 0;

            AcMasterDataMonsterRecord record = new AcMasterDataMonsterRecord();

            // Required column: an empty cell logs the column name and fails the whole parse rather
            // than skipping just this row.
            if (false == string.IsNullOrEmpty(token[index]))
            {
                // An Id of 0 parses, but IsValidate later rejects it, so only the row is dropped
                // and the parse continues.
                record.Id = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : Id");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.PrefabId = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : PrefabId");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                // Keys are stored as given. The display text is looked up only later, through the
                // record's MonsterName and Info properties.
                record.NameKey = token[index];
            }
            else
            {
                Debug.LogError("null column : NameKey");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.InfoKey = token[index];
            }
            else
            {
                Debug.LogError("null column : InfoKey");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.RaceId = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : RaceId");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.BaseActionId = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : BaseActionId");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                // Values from 1000000000 up to the uint maximum parse, but IsValidate then rejects
                // them; anything larger makes uint.Parse throw OverflowException.
                record.Hp = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : Hp");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AwakeRange = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : AwakeRange");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                // Because this column is required, the constructor default of 1 is always
                // overwritten here.
                record.MoveStep = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : MoveStep");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                // float.Parse uses the invariant culture, so the data must use a decimal point
                // whatever the device culture.
                record.NothingRatio = float.Parse(token[index], CultureInfo.InvariantCulture);
            }
            else
            {
                Debug.LogError("null column : NothingRatio");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.EscapeRatio = float.Parse(token[index], CultureInfo.InvariantCulture);
            }
            else
            {
                Debug.LogError("null column : EscapeRatio");
                return false;
            }

			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AnimIdWait = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : AnimIdWait");
                return false;
            }

			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AnimIdDying = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : AnimIdDying");
                return false;
            }

			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AnimIdDead = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : AnimIdDead");
                return false;
            }

			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AnimIdAttack = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : AnimIdAttack");
                return false;
            }

			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AnimIdMove = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : AnimIdMove");
                return false;
            }

			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AnimIdSleep = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : AnimIdSleep");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.SeDeath = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : SeDeath");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.SeAttack = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : SeAttack");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.SeMove = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : SeMove");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AttackPow = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : AttackPow");
                return false;
            }

			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AttackType = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : AttackType");
                return false;
            }

            index++;
            // Optional column: an empty cell leaves AttackEffectKey at its constructor value of 0
            // instead of failing.
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AttackEffectKey = uint.Parse(token[index]);
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AttackCriticalRatio = float.Parse(token[index], CultureInfo.InvariantCulture);
            }
            else
            {
                Debug.LogError("null column : AttackCriticalRatio");
                return false;
            }

            index++;
            // Boolean columns accept "true" or "false" in any letter case, or an integer where any
            // non-zero value means true. For example "1" and "-3" give true, "0" gives false, and
            // text such as "yes" makes int.Parse throw.
            if (false == string.IsNullOrEmpty(token[index]))
            {
                bool attackDig;
                if (bool.TryParse(token[index], out attackDig))
                {
                    record.AttackDig = attackDig;
                }
                else
                {
                    record.AttackDig = (0 != int.Parse(token[index]));
                }
            }
            else
            {
                Debug.LogError("null column : AttackDig");
                return false;
            }

			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AttackAddType = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : AttackAddType");
                return false;
            }

			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.AttackAddRatio = float.Parse(token[index], CultureInfo.InvariantCulture);
            }
            else
            {
                Debug.LogError("null column : AttackAddRatio");
                return false;
            }
			
			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.MoveType = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : MoveType");
                return false;
            }
			
			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.MoveTarget = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : MoveTarget");
                return false;
            }

			// Same text-or-integer rule as AttackDig; MoveFly below follows it too.
			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                bool moveDig;
                if ( bool.TryParse(token[index], out moveDig) )
                {
                    record.MoveDig = moveDig;
                }
                else
                {
                    record.MoveDig = (0 != int.Parse(token[index]));
                }
            }
            else
            {
                Debug.LogError("null column : MoveDig");
                return false;
            }

			index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                bool moveFly;
                if (bool.TryParse(token[index], out moveFly))
                {
                    record.MoveFly = moveFly;
                }
                else
                {
                    record.MoveFly = (0 != int.Parse(token[index]));
                }
            }
            else
            {
                Debug.LogError("null column : MoveFly");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.ResultGold = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : ResultGold");
                return false;
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.ResultExp = uint.Parse(token[index]);
            }
            else
            {
                Debug.LogError("null column : ResultExp");
                return false;
            }

            // From here to the end of the row every column is optional, and empty cells keep the
            // constructor defaults of 0 or 0.0.
            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.ResultItem0Type = uint.Parse(token[index]);
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                // Whether parsed or left at the default, this ratio is later required by
                // IsValidate to lie between 0 and 1.
                record.ResultItem0Ratio = float.Parse(token[index], CultureInfo.InvariantCulture);
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.ResultItem1Type = uint.Parse(token[index]);
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.ResultItem1Ratio = float.Parse(token[index], CultureInfo.InvariantCulture);
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.ResultItem2Type = uint.Parse(token[index]);
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.ResultItem2Ratio = float.Parse(token[index], CultureInfo.InvariantCulture);
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.UpgrageMonsterId = uint.Parse(token[index]);
            }

            index++;
            if (false == string.IsNullOrEmpty(token[index]))
            {
                record.UpgrageExp = uint.Parse(token[index]);
            }
			
            // IsValidate logs the first failing field's name and Plot then logs all values. The
            // record is dropped and parsing continues with the next row.
            if (record.IsValidate())
            {
                m_recordList.Add(record);
            }
            else
            {
                Debug.Log(record.Plot());
            }
        }

        // True means the input was non-empty and every required column was filled, even if every
        // row was then rejected and the list is empty.
        return true;
    }

    /// <summary>
    /// Inside an explicit interface implementation, this.RestartReloadAsync cannot bind to the same
    /// explicit member. It resolves to the other RestartReloadAsync visible on the class, so there
    /// is no recursion.
    /// </summary>
    void LiMasterDataCommon.RestartReloadAsync()
    {
        this.RestartReloadAsync();
    }
}
