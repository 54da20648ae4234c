/*
 * Holds one parsed monster row as public fields and decides whether the row is acceptable.
 * AcMasterDataMonster fills the fields in column order and then calls IsValidate. IsValidate runs
 * the static per-field checks in sequence, stops at the first failure and logs that field's name.
 * Plot renders all fields as one " : "-separated line for such logs. MonsterName and Info look up
 * text through AcMasterDataText on every read, while PrefabName resolves through
 * AcMasterDataFileId and caches its result in m_prefabName.
 */
using System;
using UnityEngine;

public class AcMasterDataMonsterRecord : AiDataRecord
{
    /// <summary>
    /// Cache for PrefabName. It stays empty if the lookup gives null or an empty string, so the
    /// lookup is repeated on the next read.
    /// </summary>
    private string m_prefabName;

    public uint Id;
    public uint PrefabId;
    public string NameKey;
    public string InfoKey;
    public uint RaceId;
    public uint BaseActionId;
    public uint Hp;
    public uint AwakeRange;
    public uint MoveStep;
    public float NothingRatio;
    public float EscapeRatio;
    public uint AnimIdWait;
    public uint AnimIdDying;
    public uint AnimIdDead;
    public uint AnimIdAttack;
    public uint AnimIdMove;
    public uint AnimIdSleep;
    public uint SeDeath;
    public uint SeAttack;
    public uint SeMove;
    public uint AttackPow;
    public uint AttackType;
    public uint AttackEffectKey;
    public float AttackCriticalRatio;
    public bool AttackDig;
    public uint AttackAddType;
    public float AttackAddRatio;
    public uint MoveType;
    public uint MoveTarget;
    public bool MoveDig;
    public bool MoveFly;
    public uint ResultGold;
    public uint ResultExp;
    public uint ResultItem0Type;
    public float ResultItem0Ratio;
    public uint ResultItem1Type;
    public float ResultItem1Ratio;
    public uint ResultItem2Type;
    public float ResultItem2Ratio;
    public uint UpgrageMonsterId;
    public uint UpgrageExp;

    /// <summary>
    /// These defaults matter for the optional columns, which the parser leaves untouched when their
    /// cells are empty. MoveStep starts at 1, unlike the other numbers.
    /// </summary>
    public AcMasterDataMonsterRecord()
    {
        Id = 0;
        PrefabId = 0;
        NameKey = string.Empty;
        InfoKey = string.Empty;
        RaceId = 0;
        BaseActionId = 0;
        Hp = 0;
        AwakeRange = 0;
        MoveStep = 1;
        NothingRatio = 0.0f;
        EscapeRatio = 0.0f;
        AnimIdWait = 0;
        AnimIdDying = 0;
        AnimIdDead = 0;
        AnimIdAttack = 0;
        AnimIdMove = 0;
        AnimIdSleep = 0;
        SeDeath = 0;
        SeAttack = 0;
        SeMove = 0;
        AttackPow = 0;
        AttackType = 0;
        AttackEffectKey = 0;
        AttackCriticalRatio = 0.0f;
        AttackDig = false;
        AttackAddType = 0;
        AttackAddRatio = 0.0f;
        MoveType = 0;
        MoveTarget = 0;
        MoveDig = false;
        MoveFly = false;
        ResultGold = 0;
        ResultExp = 0;
        ResultItem0Type = 0;
        ResultItem0Ratio = 0.0f;
        ResultItem1Type = 0;
        ResultItem1Ratio = 0.0f;
        ResultItem2Type = 0;
        ResultItem2Ratio = 0.0f;
        UpgrageMonsterId = 0;
        UpgrageExp = 0;
    }

    public string MonsterName
    {
        // Looked up on every read, with no caching.
        get { return AcMasterDataText.GetText(this.NameKey); }
    }

    public string Info
    {
        // Each literal backslash followed by n in the stored text becomes a real line break, so a
        // single-line text entry can display as several lines.
        get { return AcMasterDataText.GetText(this.InfoKey).Replace("\\n", "\n"); }
    }

    public string PrefabName
    {
        get
        {
            // Filled on the first read from PrefabId. If PrefabId changes after a non-empty name
            // is cached, the old name is still returned.
            if (string.IsNullOrEmpty(this.m_prefabName)) { this.m_prefabName = AcMasterDataFileId.GetFileName(this.PrefabId); }
            return this.m_prefabName;
        }
    }

    public void Clear()
    {
    }

    public bool IsSatanWeakPoint()
    {
        return BaseActionId == 900;
    }

    /// <summary>
    /// Joins every public field, in the same order the parser reads the columns, separated by " :
    /// ". Floats use ToString with the current culture, so this text is meant for logs and is not
    /// read back.
    /// </summary>
    public string Plot()
    {
        return LcUtility.AppendStringList(new string[] {
                this.Id.ToString(),
                this.PrefabId.ToString(),
                this.NameKey,
		        this.InfoKey,
		        this.RaceId.ToString(),
		        this.BaseActionId.ToString(),
		        this.Hp.ToString(),
		        this.AwakeRange.ToString(),
		        this.MoveStep.ToString(),
		        this.NothingRatio.ToString(),
		        this.EscapeRatio.ToString(),
		        this.AnimIdWait.ToString(),
		        this.AnimIdDying.ToString(),
		        this.AnimIdDead.ToString(),
		        this.AnimIdAttack.ToString(),
		        this.AnimIdMove.ToString(),
		        this.AnimIdSleep.ToString(),
		        this.SeDeath.ToString(),
		        this.SeAttack.ToString(),
		        this.SeMove.ToString(),
		        this.AttackPow.ToString(),
		        this.AttackType.ToString(),
		        this.AttackEffectKey.ToString(),
		        this.AttackCriticalRatio.ToString(),
		        this.AttackDig.ToString(),
                this.AttackAddType.ToString(),
                this.AttackAddRatio.ToString(),
                this.MoveType.ToString(),
		        this.MoveTarget.ToString(),
                this.MoveDig.ToString(),
		        this.MoveFly.ToString(),
                this.ResultGold.ToString(),
                this.ResultExp.ToString(),
                this.ResultItem0Type.ToString(),
                this.ResultItem0Ratio.ToString(),
                this.ResultItem1Type.ToString(),
                this.ResultItem1Ratio.ToString(),
                this.ResultItem2Type.ToString(),
                this.ResultItem2Ratio.ToString(),
                this.UpgrageMonsterId.ToString(),
                this.UpgrageExp.ToString()
		    }, " : ");
    }

    /// <summary>
    /// Checks run in a fixed order and return at the first failure, so only one field name is
    /// logged per bad record. AttackEffectKey, AttackDig, AttackAddType, MoveType, MoveTarget,
    /// MoveDig, MoveFly, the ResultItem types and the Upgrage fields are not checked and accept any
    /// value.
    /// </summary>
    public bool IsValidate()
    {
        if (false == IsValidateId(this.Id))
        {
            Debug.LogError("Id");
            return false;
        }

        if (false == IsValidatePrefabId(this.PrefabId))
        {
            Debug.LogError("PrefabId");
            return false;
        }

        if (false == IsValidateNameKey(this.NameKey))
        {
            Debug.LogError("NameKey");
            return false;
        }

        if (false == IsValidateInfoKey(this.InfoKey))
        {
            Debug.LogError("InfoKey");
            return false;
        }

        if (false == IsValidateRaceId(this.RaceId))
        {
            Debug.LogError("RaceId");
            return false;
        }

        if (false == IsValidateBaseActionId(this.BaseActionId))
        {
            Debug.LogError("BaseActionId");
            return false;
        }

        if (false == IsValidateHp(this.Hp))
        {
            Debug.LogError("Hp");
            return false;
        }

        if (false == IsValidateAwakeRange(this.AwakeRange))
        {
            Debug.LogError("AwakeRange");
            return false;
        }

        if (false == IsValidateMoveStep(this.MoveStep))
        {
            Debug.LogError("MoveStep");
            return false;
        }

        if (false == IsValidateNothingRatio(this.NothingRatio))
        {
            Debug.LogError("NothingRatio");
            return false;
        }

        if (false == IsValidateEscapeRatio(this.EscapeRatio))
        {
            Debug.LogError("EscapeRatio");
            return false;
        }

        if (false == IsValidateAnimIdWait(this.AnimIdWait))
        {
            Debug.LogError("AnimIdWait");
            return false;
        }

        if (false == IsValidateAnimIdDying(this.AnimIdDying))
        {
            Debug.LogError("AnimIdDying");
            return false;
        }

        if (false == IsValidateAnimIdDead(this.AnimIdDead))
        {
            Debug.LogError("AnimIdDead");
            return false;
        }

        if (false == IsValidateAnimIdAttack(this.AnimIdAttack))
        {
            Debug.LogError("AnimIdAttack");
            return false;
        }

        if (false == IsValidateAnimIdMove(this.AnimIdMove))
        {
            Debug.LogError("AnimIdMove");
            return false;
        }

        if (false == IsValidateAnimIdSleep(this.AnimIdSleep))
        {
            Debug.LogError("AnimIdSleep");
            return false;
        }

        if (false == IsValidateSeDeath(this.SeDeath))
        {
            Debug.LogError("SeDeath");
            return false;
        }
        
        if (false == IsValidateSeAttack(this.SeAttack))
        {
            Debug.LogError("SeAttack");
            return false;
        }

        if (false == IsValidateSeMove(this.SeMove))
        {
            Debug.LogError("SeMove");
            return false;
        }

        if (false == IsValidateAttackPow(this.AttackPow))
        {
            Debug.LogError("AttackPow");
            return false;
        }

        if (false == IsValidateAttackType(this.AttackType))
        {
            Debug.LogError("AttackType");
            return false;
        }

        if (false == IsValidateAttackCriticalRatio(this.AttackCriticalRatio))
        {
            Debug.LogError("AttackCriticalRatio");
            return false;
        }

        if (false == IsValidateAttackAddRatio(this.AttackAddRatio))
        {
            Debug.LogError("AttackAddRatio");
            return false;
        }

        if (false == IsValidateResultGold(this.ResultGold))
        {
            Debug.LogError("ResultGold");
            return false;
        }

        if (false == IsValidateResultExp(this.ResultExp))
        {
            Debug.LogError("ResultExp");
            return false;
        }

        if (false == IsValidateResultItem0Ratio(this.ResultItem0Ratio))
        {
            Debug.LogError("ResultItem0Ratio");
            return false;
        }

        if (false == IsValidateResultItem1Ratio(this.ResultItem1Ratio))
        {
            Debug.LogError("ResultItem1Ratio");
            return false;
        }

        if (false == IsValidateResultItem2Ratio(this.ResultItem2Ratio))
        {
            Debug.LogError("ResultItem2Ratio");
            return false;
        }

        return true;
    }

    /// <summary>
    /// This check and the other non-zero checks below reject only 0, which is also the constructor
    /// default.
    /// </summary>
    public static bool IsValidateId(uint aId)
    {
        return (0 != aId);
    }

    public static bool IsValidatePrefabId(uint aPrefabId)
    {
        return (0 != aPrefabId);
    }

    public static bool IsValidateNameKey(string aNameKey)
    {
        return false == string.IsNullOrEmpty(aNameKey);
    }

    public static bool IsValidateInfoKey(string aInfoKey)
    {
        return false == string.IsNullOrEmpty(aInfoKey);
    }

    public static bool IsValidateRaceId(uint aRaceId)
    {
        return (0 != aRaceId);
    }

    public static bool IsValidateBaseActionId(uint aBaseActionId)
    {
        return (0 != aBaseActionId);
    }

    /// <summary>
    /// Because the parameter is unsigned, only the upper bound can fail: 999999999 passes and
    /// 1000000000 fails. The same holds for AwakeRange, MoveStep (so a MoveStep of 0 passes),
    /// AttackPow, ResultGold and ResultExp.
    /// </summary>
    public static bool IsValidateHp(uint aHp)
    {
        return (0 <= aHp) && (aHp <= 999999999);
    }

    public static bool IsValidateAwakeRange(uint aAwakeRange)
    {
        return (0 <= aAwakeRange) && (aAwakeRange <= 999999999);
    }

    public static bool IsValidateMoveStep(uint aMoveStep)
    {
        return (0 <= aMoveStep) && (aMoveStep <= 999999999);
    }

    /// <summary>
    /// Inclusive range from 0 to 1: 0.0 and 1.0 pass, while -0.1 and 1.01 fail, and NaN fails both
    /// comparisons. Every other ratio check here uses the same rule.
    /// </summary>
    public static bool IsValidateNothingRatio(float aNothingRatio)
    {
        return (0.0f <= aNothingRatio) && (aNothingRatio <= 1.0f);
    }
	
	public static bool IsValidateEscapeRatio(float aEscapeRatio)
    {
        return (0.0f <= aEscapeRatio) && (aEscapeRatio <= 1.0f);
    }

	public static bool IsValidateAnimIdWait(uint aAnimIdWait)
    {
        return (0 != aAnimIdWait);
    }

	public static bool IsValidateAnimIdDying(uint aAnimIdDying)
    {
        return (0 != aAnimIdDying);
    }

	public static bool IsValidateAnimIdDead(uint aAnimIdDead)
    {
        return (0 != aAnimIdDead);
    }

	public static bool IsValidateAnimIdAttack(uint aAnimIdAttack)
    {
        return (0 != aAnimIdAttack);
    }

	public static bool IsValidateAnimIdMove(uint aAnimIdMove)
    {
        return (0 != aAnimIdMove);
    }

	public static bool IsValidateAnimIdSleep(uint aAnimIdSleep)
    {
        return (0 != aAnimIdSleep);
    }

	public static bool IsValidateSeDeath(uint aSeDeath)
    {
        return (0 != aSeDeath);
    }

	public static bool IsValidateSeAttack(uint aSeAttack)
    {
        return (0 != aSeAttack);
    }

	public static bool IsValidateSeMove(uint aSeMove)
    {
        return (0 != aSeMove);
    }

	public static bool IsValidateAttackPow(uint aAttackPow)
    {
        return (0 <= aAttackPow) && (aAttackPow <= 999999999);
    }

	public static bool IsValidateAttackType(uint aAttackType)
    {
        return (0 != aAttackType);
    }

    public static bool IsValidateAttackCriticalRatio(float aAttackCriticalRatio)
    {
        return (0.0f <= aAttackCriticalRatio) && (aAttackCriticalRatio <= 1.0f);
    }

    public static bool IsValidateAttackAddRatio(float aAttackAddRatio)
    {
        return (0.0f <= aAttackAddRatio) && (aAttackAddRatio <= 1.0f);
    }

	public static bool IsValidateResultGold(uint aResultGold)
    {
        return (0 <= aResultGold) && (aResultGold <= 999999999);
    }

	public static bool IsValidateResultExp(uint aResultExp)
    {
        return (0 <= aResultExp) && (aResultExp <= 999999999);
    }

	public static bool IsValidateResultItem0Ratio(float aResultItem0Ratio)
    {
        return (0.0f <= aResultItem0Ratio) && (aResultItem0Ratio <= 1.0f);
    }

    public static bool IsValidateResultItem1Ratio(float aResultItem1Ratio)
    {
        return (0.0f <= aResultItem1Ratio) && (aResultItem1Ratio <= 1.0f);
    }

    public static bool IsValidateResultItem2Ratio(float aResultItem2Ratio)
    {
        return (0.0f <= aResultItem2Ratio) && (aResultItem2Ratio <= 1.0f);
    }
}
