using UnityEngine;

/// <summary>
/// 状態異常を持つ床オブジェクト (ヒーロー, 敵) の基底.
/// A status that an attack brings (SetDamageBuffDebuff) waits in m_damageBuffDebuff until the
/// subclass's ApplyDamage adds it together with the damage.
/// </summary>
public class AcDgFloorBuffDebuff : AcDgFloorObject
{
	protected AcDgBuffDebuff		m_buffDebuff		= new AcDgBuffDebuff();
	protected EDgBuffDebuffFlag		m_damageBuffDebuff	= EDgBuffDebuffFlag.NONE;

	public override bool IsEnableBuffDebuff { get { return true; } }

	public virtual void AddBuffDebuff( EDgBuffDebuffFlag aBuffDebuff )
	{
		m_buffDebuff.AddBuffDebuff( aBuffDebuff );
	}

	public EDgBuffDebuffFlag GetBuffDebuff()
	{
		return m_buffDebuff.GetBuffDebuff();
	}

	public bool IsSleep()										{ return m_buffDebuff.IsSleep(); }
	public bool IsPoison()										{ return m_buffDebuff.IsPoison(); }
	public bool IsCritical()									{ return m_buffDebuff.IsCritical(); }
	public bool IsShieldBuff()									{ return m_buffDebuff.IsShield(); }
	public bool IsBuffDebufEnd( EDgBuffDebuffIndex aIndex )		{ return m_buffDebuff.IsBuffDebufEnd( aIndex ); }

	/// <summary>
	/// 次にダメージを適用した時に付く状態異常を足す.
	/// </summary>
	public void AddDamageBuffDebuff( EDgBuffDebuffFlag aBuffDebuff )
	{
		m_damageBuffDebuff |= aBuffDebuff;
	}

	/// <summary>
	/// 1 ターン分, 状態異常の残りターンを進める.
	/// </summary>
	public void UpdateBuffDebuffTurn()
	{
		m_buffDebuff.UpdateTurn();
	}

	/// <summary>
	/// ダメージと一緒に状態異常をセットする. 状態異常はダメージを適用した時に付く.
	/// </summary>
	public void SetDamageBuffDebuff( int aDamage, EDgBuffDebuffFlag aBuffDebuff, float aDelay, EDamagedBy aDamagedBy, string aAttackerName, AcMasterDataMonsterRecord aAttackerMonsterRecord, int aAttackerObjectId )
	{
		SetDamage( aDamage, aDelay, aDamagedBy, aAttackerName, aAttackerMonsterRecord, aAttackerObjectId, 0 );
		AddDamageBuffDebuff( aBuffDebuff );
	}
}
