/*
 * Base component for objects on a dungeon floor grid: it holds the grid cell, life, a pending
 * damage record and a falling flag, and it sorts behaviour by FloorObjectType through static
 * predicates that the instance checks forward to. Damage takes two steps. SetDamage or SetKilled
 * stores an amount, a delay and the attacker. ApplyDamage then subtracts that amount from Life,
 * marks the object killed when Life reaches zero, and clears the pending fields. Falling starts
 * with SetFallTween, which sets IsFalling and runs a coroutine that waits, sets up
 * TweenPositionFall and names OnCompleteFalling as the finish callback that clears the flag.
 */
using UnityEngine;
using System.Collections;

//==========================================================================
//==========================================================================
//==========================================================================
public class AcDgFloorObject : LcMonoBehaviour
{
    //------------------------------------------------------------------------------

    //-----------------------------
    // 値
    public EFloorObjectType FloorObjectType;

    protected int m_colorType;     // 敵:ノーマル、精鋭、危険、特級や、アイテム:ノーマル、凶悪、希少...など
    /// <summary>
    /// Backing fields for the virtual properties below; SetIsSelected writes m_isSelected directly,
    /// so an override of the IsSelected setter is bypassed on that path.
    /// </summary>
    protected bool m_isSelected;
    protected bool m_isDisactive;
    /// <summary>
    /// Nothing in this class keeps Life at or below LifeMax; ApplyDamage only raises a negative
    /// result to 0.
    /// </summary>
    protected int m_life;
    protected int m_lifeMax;

	/// <summary>
	/// The component's state is reset in _onAwake, not here.
	/// </summary>
	public AcDgFloorObject()
	{
	}

    //-----------------------------
    // プロパティ
    public int ObjectId   // DB等で使われるため、この数値を参照して壊したものを記録する
    { get; set; }
    /// <summary>
    /// GridX and GridY are written together by SetGrid, compared by IsEqualGrid and reset to 0 in
    /// _onAwake.
    /// </summary>
    public int GridX
    { get; set; }
    public int GridY
    { get; set; }
    /// <summary>
    /// Pending damage that builds up over successive SetDamage calls until ApplyDamage subtracts it
    /// from Life and ClearDamage sets it back to 0.
    /// </summary>
    public int Damage
    { get; set; }
    /// <summary>
    /// Holds the delay given to SetDamage or SetKilled; in this class it is only written, and
    /// ClearDamage sets it back to 0.
    /// </summary>
    public float DamageWaitTimer
    { get; set; }
    /// <summary>
    /// Overwritten by every SetDamage call, so the last caller is recorded even though Damage adds
    /// up; ApplyDamage copies it into KilledBy when the object dies.
    /// </summary>
    public EDamagedBy DamagedBy
    { get; set; }
    /// <summary>
    /// ClearDamage does not reset AttackerName, AttackerObjectId or DamageBlockChainCount, so they
    /// keep the values from the last SetDamage call.
    /// </summary>
    public string AttackerName
    { get; set; }
    public AcMasterDataMonsterRecord AttackerMonsterRecord
    { get; set; }
    public int AttackerObjectId
    { get; set; }
    public int DamageBlockChainCount
    { get; set; }
    /// <summary>
    /// Set by Kill and by a lethal ApplyDamage; ApplyDamage checks it so that _onKilled runs only
    /// on the first lethal hit.
    /// </summary>
    public bool IsKilled
    { get; set; }
    /// <summary>
    /// Remains set after the pending damage is cleared, so IsKilledBy can still test it later;
    /// DamagedBy cannot be tested that way.
    /// </summary>
    public EDamagedBy KilledBy
    { get; set; }

    //-----------------------------
    // セット、ゲットプロパティ
    public virtual string FloorObjectName                  { get{ return  string.Empty;             } }
	/// <summary>
	/// Wraps FloorObjectName in the bracket colour markup "[FFFFFF]" … "[-]"; with the base
	/// FloorObjectName, which is empty, the result is just "[FFFFFF][-]".
	/// </summary>
	public virtual string ColoredName					   { get{ return "[FFFFFF]" + FloorObjectName + "[-]"; } }
    /// <summary>
    /// These accessors are virtual, so subclasses may derive the values, but ApplyDamage and
    /// SetKilled read and write Life only through the property.
    /// </summary>
    public virtual int ColorType                           { get{ return m_colorType;               } set{ m_colorType = value;   } }
    public virtual bool IsSelected                         { get{ return m_isSelected;              } set{ m_isSelected = value;  } }
    public virtual bool IsDisactive                        { get{ return m_isDisactive;             } set{ m_isDisactive = value; } }
    public virtual int Life                                { get{ return m_life;                    } set{ m_life = value;        } }
    public virtual int LifeMax                             { get{ return m_lifeMax;                 } set{ m_lifeMax = value;     } }
    /// <summary>
    /// Always false in the base class; a subclass has to override it to take part in buffs and
    /// debuffs.
    /// </summary>
    public virtual bool IsEnableBuffDebuff                 { get{ return false;                     } }

    //-----------------------------
    // ゲットプロパティ
    public TweenPosition TweenPositionFall                 { get; set; }
    /// <summary>
    /// Only subclasses can assign these two ids; the base class never sets them, so they stay 0
    /// unless a subclass does.
    /// </summary>
    public uint MimiclyMonsterId                           { get; protected set; }
    public uint MimiclyMonsterBaseAction                   { get; protected set; }
    /// <summary>
    /// True from the moment SetFallTween is called, including the wait before the tween starts,
    /// until OnCompleteFalling runs.
    /// </summary>
    public bool IsFalling                                  { get; set; }
    /// <summary>
    /// A per-instance override point; the type-based IsFallThrough below ignores it.
    /// </summary>
    public virtual bool IsTemporaryFallThrough             { get{ return false;                     } }

    //------------------------------------------------------------------------------
    // 定義判定
    public bool IsBlock()                                  { return IsBlock( this.FloorObjectType );                               }
    public bool IsBreakableBlock()                         { return IsBreakableBlock( this.FloorObjectType );                      }
    public virtual bool IsBreakable()                      { return IsBreakable( this.FloorObjectType );                           }
    public bool IsGround()                                 { return IsGround( this.FloorObjectType );                              }
    public bool IsPlayerCanEnter()                         { return IsPlayerCanEnter( this.FloorObjectType );                      }
    public bool IsPlayerCanAttack()                        { return IsPlayerCanAttack( this.FloorObjectType );                     }
    public bool IsPlayerCanPutItem()                       { return IsPlayerCanPutItem( this.FloorObjectType );                    }
    public bool IsEnemyCanEnter()                          { return IsEnemyCanEnter( this.FloorObjectType );                       }
    public bool IsGimmick()                                { return IsGimmick( this.FloorObjectType );                             }
    public bool IsActiveGimmick()                          { return IsActiveGimmick( this.FloorObjectType );                             }
    public bool IsFallThrough()                            { return IsFallThrough( this.FloorObjectType );                         }
    public bool IsDamageable()                             { return IsDamageable( this.FloorObjectType );                          }
    public bool IsDamageableFallCeiling()                  { return IsDamageableFallCeiling( this.FloorObjectType );               }
    public bool IsPopupable()                              { return IsPopupable( this.FloorObjectType );                           }
    public bool IsInfomationable()                         { return IsInfomationable( this.FloorObjectType );                      }
    public bool IsDontFall()                               { return IsDontFall( this.FloorObjectType );                            }
    public bool IsLiftable()                               { return IsLiftable( this.FloorObjectType );                            }
    public bool IsGimmickFixDamageable()                   { return IsGimmickFixDamageable( this.FloorObjectType );                }
    public bool IsStopThrow()                              { return IsStopThrow( this.FloorObjectType );                           }
    public bool IsGimmickLiftCanEnter()                    { return IsGimmickLiftCanEnter( this.FloorObjectType );                 }
    public bool IsNazoGimmick()                            { return IsNazoGimmick( this.FloorObjectType );                         }
    /// <summary>
    /// IsBlock, IsBreakableBlock and IsBreakable all give the same result: true only for BLOCK.
    /// </summary>
    public static bool IsBlock( EFloorObjectType aFloorObjectType )                { return aFloorObjectType == EFloorObjectType.BLOCK;                       }
    public static bool IsBreakableBlock( EFloorObjectType aFloorObjectType )       { return aFloorObjectType == EFloorObjectType.BLOCK;                       }
    public static bool IsBreakable( EFloorObjectType aFloorObjectType )            { return aFloorObjectType == EFloorObjectType.BLOCK;                       }
    /// <summary>
    /// Ground is BLOCK, ITEM, COFFIN, ENEMY, ENEMY_MIMICRY, EXIT_DOOR and every type IsGimmick
    /// accepts; BLANK and NONE are not ground.
    /// </summary>
    public static bool IsGround( EFloorObjectType aFloorObjectType )               { return aFloorObjectType == EFloorObjectType.BLOCK || aFloorObjectType == EFloorObjectType.ITEM
                                                                                              || aFloorObjectType == EFloorObjectType.COFFIN || aFloorObjectType == EFloorObjectType.ENEMY 
                                                                                              || aFloorObjectType == EFloorObjectType.ENEMY_MIMICRY || aFloorObjectType == EFloorObjectType.EXIT_DOOR 
                                                                                              || IsGimmick( aFloorObjectType );                                                      }
    /// <summary>
    /// The player can enter ENEMY_MIMICRY but not ENEMY, and among the gimmicks only GM_GOLD and
    /// GM_WARP.
    /// </summary>
    public static bool IsPlayerCanEnter( EFloorObjectType aFloorObjectType )       { return aFloorObjectType == EFloorObjectType.BLANK        || aFloorObjectType == EFloorObjectType.ENEMY_MIMICRY
                                                                                              || aFloorObjectType == EFloorObjectType.EXIT_DOOR    || aFloorObjectType == EFloorObjectType.ITEM 
                                                                                              || aFloorObjectType == EFloorObjectType.COFFIN       || aFloorObjectType == EFloorObjectType.GM_GOLD 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_WARP;                                       }
    /// <summary>
    /// Only BLOCK and ENEMY can be attacked; ENEMY_MIMICRY cannot, and is enterable instead.
    /// </summary>
    public static bool IsPlayerCanAttack( EFloorObjectType aFloorObjectType )      { return aFloorObjectType == EFloorObjectType.BLOCK        || aFloorObjectType == EFloorObjectType.ENEMY;              }
    /// <summary>
    /// An item may be placed on BLANK, NONE, GM_PUSH or GM_NAZO_PUSH, and on nothing else.
    /// </summary>
    public static bool IsPlayerCanPutItem( EFloorObjectType aFloorObjectType )     { return aFloorObjectType == EFloorObjectType.BLANK        || aFloorObjectType == EFloorObjectType.NONE 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_PUSH       || aFloorObjectType == EFloorObjectType.GM_NAZO_PUSH;       }
    /// <summary>
    /// This is the player's enterable set from IsPlayerCanEnter without ENEMY_MIMICRY: BLANK,
    /// EXIT_DOOR, ITEM, COFFIN, GM_GOLD and GM_WARP.
    /// </summary>
    public static bool IsEnemyCanEnter( EFloorObjectType aFloorObjectType )        { return aFloorObjectType == EFloorObjectType.BLANK        || aFloorObjectType == EFloorObjectType.EXIT_DOOR
                                                                                              || aFloorObjectType == EFloorObjectType.ITEM         || aFloorObjectType == EFloorObjectType.COFFIN
                                                                                              || aFloorObjectType == EFloorObjectType.GM_GOLD      || aFloorObjectType == EFloorObjectType.GM_WARP;         }
    /// <summary>
    /// Covers all fifteen GM_ types listed here, including GM_GOLD and GM_WARP, which the player
    /// and enemies can enter.
    /// </summary>
    public static bool IsGimmick( EFloorObjectType aFloorObjectType )              { return aFloorObjectType == EFloorObjectType.GM_GOLD      || aFloorObjectType == EFloorObjectType.GM_FIX 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_FIRE      || aFloorObjectType == EFloorObjectType.GM_PUSH 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_TIME_BOMB || aFloorObjectType == EFloorObjectType.GM_WARP
                                                                                              || aFloorObjectType == EFloorObjectType.GM_LIFT      || aFloorObjectType == EFloorObjectType.GM_FIX_DAMAGE 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_MELT      || aFloorObjectType == EFloorObjectType.GM_NAZO_FIRE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_PUSH || aFloorObjectType == EFloorObjectType.GM_NAZO_LIFT 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_TIME_BOMB || aFloorObjectType == EFloorObjectType.GM_NAZO_FIX_DAMAGE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_MELT;                                           }
    /// <summary>
    /// The IsGimmick set minus GM_GOLD, GM_FIX and GM_WARP; all six GM_NAZO_ types are included.
    /// </summary>
    public static bool IsActiveGimmick( EFloorObjectType aFloorObjectType )        { return aFloorObjectType == EFloorObjectType.GM_FIRE      || aFloorObjectType == EFloorObjectType.GM_PUSH 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_TIME_BOMB || aFloorObjectType == EFloorObjectType.GM_LIFT
                                                                                              || aFloorObjectType == EFloorObjectType.GM_FIX_DAMAGE || aFloorObjectType == EFloorObjectType.GM_MELT
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_FIRE || aFloorObjectType == EFloorObjectType.GM_NAZO_PUSH 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_LIFT || aFloorObjectType == EFloorObjectType.GM_NAZO_TIME_BOMB
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_FIX_DAMAGE || aFloorObjectType == EFloorObjectType.GM_NAZO_MELT;                                             }
    /// <summary>
    /// Only BLANK is type-based fall-through; subclasses can add a per-instance case through
    /// IsTemporaryFallThrough.
    /// </summary>
    public static bool IsFallThrough( EFloorObjectType aFloorObjectType )          { return aFloorObjectType == EFloorObjectType.BLANK;                       }
    /// <summary>
    /// NONE, ENEMY, ENEMY_MIMICRY, ITEM, COFFIN, BLOCK and GM_GOLD; BLANK, EXIT_DOOR and every
    /// other gimmick are excluded.
    /// </summary>
    public static bool IsDamageable( EFloorObjectType aFloorObjectType )           { return aFloorObjectType == EFloorObjectType.NONE      || aFloorObjectType == EFloorObjectType.ENEMY
                                                                                              || aFloorObjectType == EFloorObjectType.ENEMY_MIMICRY 
                                                                                              || aFloorObjectType == EFloorObjectType.ITEM      || aFloorObjectType == EFloorObjectType.COFFIN
                                                                                              || aFloorObjectType == EFloorObjectType.BLOCK     || aFloorObjectType == EFloorObjectType.GM_GOLD;              }
    /// <summary>
    /// The IsDamageable set plus every IsGimmick type except GM_WARP, so a falling ceiling can hit
    /// fixed and moving gimmicks that ordinary damage skips.
    /// </summary>
    public static bool IsDamageableFallCeiling( EFloorObjectType aFloorObjectType ){ return aFloorObjectType == EFloorObjectType.NONE      || aFloorObjectType == EFloorObjectType.ENEMY
                                                                                              || aFloorObjectType == EFloorObjectType.ENEMY_MIMICRY
                                                                                              || aFloorObjectType == EFloorObjectType.ITEM      || aFloorObjectType == EFloorObjectType.COFFIN
                                                                                              || aFloorObjectType == EFloorObjectType.BLOCK     || aFloorObjectType == EFloorObjectType.GM_GOLD 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_FIRE   || aFloorObjectType == EFloorObjectType.GM_LIFT
                                                                                              || aFloorObjectType == EFloorObjectType.GM_PUSH   || aFloorObjectType == EFloorObjectType.GM_TIME_BOMB
                                                                                              || aFloorObjectType == EFloorObjectType.GM_FIX_DAMAGE || aFloorObjectType == EFloorObjectType.GM_FIX 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_MELT   || aFloorObjectType == EFloorObjectType.GM_NAZO_FIRE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_PUSH || aFloorObjectType == EFloorObjectType.GM_NAZO_LIFT 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_TIME_BOMB || aFloorObjectType == EFloorObjectType.GM_NAZO_FIX_DAMAGE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_MELT;                                           } 
    /// <summary>
    /// The union of IsDamageable and IsGimmick, GM_WARP included; BLANK and EXIT_DOOR are the
    /// listed types it leaves out.
    /// </summary>
    public static bool IsPopupable( EFloorObjectType aFloorObjectType )            { return aFloorObjectType == EFloorObjectType.NONE      || aFloorObjectType == EFloorObjectType.ENEMY
                                                                                              || aFloorObjectType == EFloorObjectType.ENEMY_MIMICRY || aFloorObjectType == EFloorObjectType.ITEM
                                                                                              || aFloorObjectType == EFloorObjectType.COFFIN      || aFloorObjectType == EFloorObjectType.BLOCK
                                                                                              || aFloorObjectType == EFloorObjectType.GM_GOLD     || aFloorObjectType == EFloorObjectType.GM_FIX 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_PUSH     || aFloorObjectType == EFloorObjectType.GM_TIME_BOMB 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_WARP     || aFloorObjectType == EFloorObjectType.GM_FIRE 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_LIFT     || aFloorObjectType == EFloorObjectType.GM_FIX_DAMAGE 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_MELT     || aFloorObjectType == EFloorObjectType.GM_NAZO_FIRE 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_PUSH || aFloorObjectType == EFloorObjectType.GM_NAZO_LIFT 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_TIME_BOMB || aFloorObjectType == EFloorObjectType.GM_NAZO_FIX_DAMAGE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_MELT;                                           } 
    /// <summary>
    /// ENEMY, ENEMY_MIMICRY, ITEM, COFFIN, EXIT_DOOR and every IsGimmick type; unlike IsPopupable,
    /// it leaves out NONE and BLOCK but includes EXIT_DOOR.
    /// </summary>
    public static bool IsInfomationable( EFloorObjectType aFloorObjectType )       { return aFloorObjectType == EFloorObjectType.ENEMY     || aFloorObjectType == EFloorObjectType.ENEMY_MIMICRY
                                                                                              || aFloorObjectType == EFloorObjectType.ITEM   || aFloorObjectType == EFloorObjectType.COFFIN
                                                                                              || aFloorObjectType == EFloorObjectType.GM_GOLD
                                                                                              || aFloorObjectType == EFloorObjectType.GM_FIX || aFloorObjectType == EFloorObjectType.GM_PUSH 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_TIME_BOMB || aFloorObjectType == EFloorObjectType.GM_WARP
                                                                                              || aFloorObjectType == EFloorObjectType.GM_FIRE || aFloorObjectType == EFloorObjectType.GM_LIFT 
                                                                                              || aFloorObjectType == EFloorObjectType.EXIT_DOOR || aFloorObjectType == EFloorObjectType.GM_FIX_DAMAGE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_MELT || aFloorObjectType == EFloorObjectType.GM_NAZO_FIRE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_PUSH || aFloorObjectType == EFloorObjectType.GM_NAZO_LIFT 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_TIME_BOMB || aFloorObjectType == EFloorObjectType.GM_NAZO_FIX_DAMAGE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_MELT;                                           } 
    /// <summary>
    /// GM_PUSH, GM_LIFT, GM_FIX_DAMAGE, GM_FIX and GM_MELT plus their GM_NAZO_ counterparts; the
    /// fire, time bomb, gold and warp gimmicks are not in the set.
    /// </summary>
    public static bool IsDontFall( EFloorObjectType aFloorObjectType )             { return aFloorObjectType == EFloorObjectType.GM_PUSH || aFloorObjectType == EFloorObjectType.GM_LIFT
                                                                                              || aFloorObjectType == EFloorObjectType.GM_FIX_DAMAGE || aFloorObjectType == EFloorObjectType.GM_FIX
                                                                                              || aFloorObjectType == EFloorObjectType.GM_MELT || aFloorObjectType == EFloorObjectType.GM_NAZO_PUSH
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_LIFT || aFloorObjectType == EFloorObjectType.GM_NAZO_FIX_DAMAGE 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_MELT;                                           }
    /// <summary>
    /// BLANK plus the IsDamageable set: BLANK, NONE, ENEMY, ENEMY_MIMICRY, ITEM, COFFIN, BLOCK and
    /// GM_GOLD.
    /// </summary>
    public static bool IsLiftable( EFloorObjectType aFloorObjectType )             { return aFloorObjectType == EFloorObjectType.BLANK     || aFloorObjectType == EFloorObjectType.NONE
                                                                                              || aFloorObjectType == EFloorObjectType.ENEMY   || aFloorObjectType == EFloorObjectType.ENEMY_MIMICRY
                                                                                              || aFloorObjectType == EFloorObjectType.ITEM    || aFloorObjectType == EFloorObjectType.COFFIN 
                                                                                              || aFloorObjectType == EFloorObjectType.BLOCK   || aFloorObjectType == EFloorObjectType.GM_GOLD;                 }
    /// <summary>
    /// Only NONE, ENEMY and ENEMY_MIMICRY; a subset of IsDamageable that leaves out ITEM, COFFIN,
    /// BLOCK and GM_GOLD.
    /// </summary>
    public static bool IsGimmickFixDamageable( EFloorObjectType aFloorObjectType ) { return aFloorObjectType == EFloorObjectType.NONE                                                                                                                ||                  
                                                                                              aFloorObjectType == EFloorObjectType.ENEMY       ||
                                                                                              aFloorObjectType == EFloorObjectType.ENEMY_MIMICRY;
                                                                                    }
    /// <summary>
    /// The same as the IsDontFall set with GM_NAZO_FIRE added; GM_FIRE, GM_TIME_BOMB,
    /// GM_NAZO_TIME_BOMB, GM_GOLD and GM_WARP are not in it.
    /// </summary>
    public static bool IsStopThrow( EFloorObjectType aFloorObjectType )            { return aFloorObjectType == EFloorObjectType.GM_FIX        || aFloorObjectType == EFloorObjectType.GM_PUSH 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_LIFT       || aFloorObjectType == EFloorObjectType.GM_FIX_DAMAGE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_MELT       || aFloorObjectType == EFloorObjectType.GM_NAZO_FIRE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_PUSH || aFloorObjectType == EFloorObjectType.GM_NAZO_LIFT 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_FIX_DAMAGE || aFloorObjectType == EFloorObjectType.GM_NAZO_MELT;  }
    /// <summary>
    /// Accepts exactly the same eight types as IsLiftable, only listed in a different order.
    /// </summary>
    public static bool IsGimmickLiftCanEnter( EFloorObjectType aFloorObjectType )  { return aFloorObjectType == EFloorObjectType.NONE      || aFloorObjectType == EFloorObjectType.ENEMY
                                                                                              || aFloorObjectType == EFloorObjectType.ENEMY_MIMICRY 
                                                                                              || aFloorObjectType == EFloorObjectType.ITEM      || aFloorObjectType == EFloorObjectType.COFFIN 
                                                                                              || aFloorObjectType == EFloorObjectType.BLOCK     || aFloorObjectType == EFloorObjectType.GM_GOLD
                                                                                              || aFloorObjectType == EFloorObjectType.BLANK;                                                  }
    /// <summary>
    /// The six GM_NAZO_ types; each of them is also accepted by IsGimmick and IsActiveGimmick.
    /// </summary>
    public static bool IsNazoGimmick( EFloorObjectType aFloorObjectType )          { return aFloorObjectType == EFloorObjectType.GM_NAZO_FIRE || aFloorObjectType == EFloorObjectType.GM_NAZO_PUSH
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_LIFT 
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_TIME_BOMB || aFloorObjectType == EFloorObjectType.GM_NAZO_FIX_DAMAGE
                                                                                              || aFloorObjectType == EFloorObjectType.GM_NAZO_MELT;                                           }

    //------------------------------------------------------------------------------
    // データ設定

    public void SetGrid( int aGridX, int aGridY )
    {
        // Only records the cell; the transform is not moved, which is left to SetFallTween or the
        // caller.
        GridX = aGridX;
        GridY = aGridY;
    }

    //---------------------------------
    // ダメージ設定
    public virtual void SetDamage( int aDamage, float aDelay, EDamagedBy aDamagedBy, string aAttackerName, AcMasterDataMonsterRecord aAttackerMonsterRecord = null, int aAttackerObjectId = 0, int aDamageBlockChainCount = 0 )
    {
        // The new amount is added to any damage still pending and the sum is passed through
        // LcUtility.ClampValue with bounds 0 and 999999999.
        Damage += aDamage;
        Damage = LcUtility.ClampValue( Damage, 0, 999999999 );
        // Unlike Damage, these fields are replaced on each call, so with two hits before
        // ApplyDamage the second hit's delay and attacker are kept.
        DamageWaitTimer = aDelay;
        DamagedBy = aDamagedBy;
        AttackerName = aAttackerName;
        AttackerMonsterRecord = aAttackerMonsterRecord;
        AttackerObjectId = aAttackerObjectId;
        DamageBlockChainCount = aDamageBlockChainCount;
    }

    public void SetKilled( float aDelay )
    {
        // Replaces any pending amount with the current Life, so the next ApplyDamage brings Life
        // to exactly 0; DamagedBy is left unchanged, so KilledBy becomes whatever it holds then,
        // which is None if no SetDamage came after the last ClearDamage.
        Damage = Life;
        DamageWaitTimer = aDelay;
    }

    public virtual void ApplyDamage()
    {
        // Example: Life 30 and Damage 50 gives -20, which is raised to 0; KilledBy takes DamagedBy
        // and _onKilled runs if the object was not already killed.
        Life -= Damage;
        if ( 0 >= Life )
        {
            Life = 0;
            KilledBy = DamagedBy;
            // Stops a second lethal hit, or a hit after Kill, from running _onKilled again.
            if ( IsKilled == false )
            {
                _onKilled();
            }
            IsKilled = true;
        }

        // Runs whether or not the hit was lethal, so a second ApplyDamage without a new SetDamage
        // subtracts 0.
        ClearDamage();
    }

    public void ClearDamage()
    {
        // Resets only the amount, the delay, DamagedBy and the monster record; AttackerName,
        // AttackerObjectId and DamageBlockChainCount are kept.
        Damage = 0;
        DamageWaitTimer = 0.0f;
        DamagedBy = EDamagedBy.None;
        AttackerMonsterRecord = null;
    }

    public void SetIsSelected( bool aIsSelected )
    {
        // Writes the field directly instead of going through the virtual IsSelected setter.
        m_isSelected = aIsSelected;
    }

    public virtual void SetFallTween( Vector3 aToPos, float aDelay, float aTime, int aFallGridCount )
    {
        // Set before the coroutine's delay, so the object already reports falling while it waits
        // to move.
        IsFalling = true;
        // In Unity, StartCoroutine needs this component's GameObject to be active.
        StartCoroutine( _crtnSetTweenFalling( aToPos, aDelay, aTime ) );
    }

    //---------------------------------
    // ステータスチェック

    public bool IsEqualGrid( int aGridX, int aGridY )
    { return GridX == aGridX && GridY == aGridY; }

    /// <summary>
    /// Matches if FloorObjectType equals any listed type; calling with no arguments passes an empty
    /// array, which returns false.
    /// </summary>
    public bool IsTypeList( params EFloorObjectType[] aFlrObjectTypeList )
    {
        if ( LcUtility.IsNullOrEmptyArray( aFlrObjectTypeList ) ) return false;

        foreach ( EFloorObjectType type in aFlrObjectTypeList )
        {
            if ( this.FloorObjectType == type ) return true;
        }

        return false;
    }

    public bool IsType( EFloorObjectType aFlrObjectType )
    { return this.FloorObjectType == aFlrObjectType; }

    /// <summary>
    /// Tests the pending DamagedBy, which ClearDamage resets to None, so it is only meaningful
    /// between SetDamage and ApplyDamage.
    /// </summary>
    public bool IsDamagedBy( params EDamagedBy[] aDamagedByList )
    {
        if ( LcUtility.IsNullOrEmptyArray( aDamagedByList ) ) return false;

        foreach ( EDamagedBy type in aDamagedByList )
        {
            if ( this.DamagedBy == type ) return true;
        }

        return false;
    }

    /// <summary>
    /// Tests KilledBy, which stays set after ApplyDamage clears the pending damage.
    /// </summary>
    public bool IsKilledBy( params EDamagedBy[] aDamagedByList )
    {
        if ( LcUtility.IsNullOrEmptyArray( aDamagedByList ) ) return false;

        foreach(EDamagedBy type in aDamagedByList)
        {
            if( this.KilledBy == type ) return true;
        }

        return false;
    }

    //---------------------------------
    // ステータス操作

    public void Kill( EDamagedBy aKilledBy )
    {
        // Unlike ApplyDamage, this calls _onKilled without checking IsKilled, so calling Kill
        // again runs the hook again; Life is not changed.
        IsKilled = true;
        KilledBy = aKilledBy;
        _onKilled();
    }

    //---------------------------------
    // イベント
    protected override void _onDestroy()
    {
        // Drops the reference to the attacker record when the component is destroyed.
        base._onDestroy();
		AttackerMonsterRecord = null;
    }

    protected override void _onAwake()
    {
        base._onAwake();
        // Resets identity, grid, damage, kill and falling state; Life, LifeMax, ColorType,
        // IsSelected, IsDisactive and DamageBlockChainCount keep their values.
        ObjectId = 0;
        GridX = 0;
        GridY = 0;
        Damage = 0;
        DamageWaitTimer = 0.0f;
        DamagedBy = EDamagedBy.None;
        AttackerName = string.Empty;
        AttackerMonsterRecord = null;
        AttackerObjectId = 0;
        IsKilled = false;
        KilledBy = EDamagedBy.None;
        IsFalling = false;
    }

    /// <summary>
    /// Empty hook in the base class; ApplyDamage and Kill call it when the object dies.
    /// </summary>
    protected virtual void _onKilled()
    {
    }

    public virtual void OnCompleteFalling()
    {
        // Reached through the name "OnCompleteFalling" that the coroutine hands to
        // TweenPositionFall.callWhenFinished, so renaming it breaks the link; overrides should
        // still clear IsFalling.
        IsFalling = false;
    }

    IEnumerator _crtnSetTweenFalling( Vector3 aToPos, float aDelay, float aTime )
    {
        // Waits aDelay seconds of scaled game time before any movement starts.
        yield return new WaitForSeconds( aDelay );

        // The start hook runs after the delay and before the tween is set up.
        _onTweenFallStart();

        // Stops any iTween animation on this GameObject so it does not move the transform while
        // the position tween runs.
        iTween.Stop( gameObject );

        // The tween starts from the current local position; TweenPositionFall must already be
        // assigned, because this coroutine never creates it.
        TweenPositionFall.from = transform.localPosition;
        // The depth (z) is copied from the current position, so only x and y change during the
        // fall.
        aToPos.z = transform.localPosition.z;
        TweenPositionFall.to = aToPos;
        TweenPositionFall.duration = aTime;
        // Reset followed by PlayForward restarts the tween from the new from value, even if it has
        // played before.
        TweenPositionFall.Reset();
        TweenPositionFall.PlayForward();
		TweenPositionFall.enabled = true;
        // The finish receiver and method name are set after PlayForward; they take effect when the
        // tween ends.
        TweenPositionFall.eventReceiver = gameObject;
        TweenPositionFall.callWhenFinished = "OnCompleteFalling";
    }

    protected virtual void _onTweenFallStart()
    {
    }

    /// <summary>
    /// Empty hook in the base class for subclasses to override.
    /// </summary>
    public virtual void OnCompleteLeftMove()
    {
    }

    /// <summary>
    /// Empty hook in the base class; the delay is left to overrides.
    /// </summary>
    public virtual void PlayShake( float aDelay )
    {
    }
}
