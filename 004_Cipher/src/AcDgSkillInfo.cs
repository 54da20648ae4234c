/*
 * Gauge state for one owner's skill. Filling stops once the gauge is full or the skill has been
 * used, and every write is clamped to the range 0 to GaugeValueMax.
 */
using UnityEngine;

/// <summary>
/// 装備 (武器, 盾, 助っ人の武器) 1 つ分のスキルとそのゲージ.
/// ゲージはブロックを壊すと溜まり, GaugeValueMax に達すると使える. 使ったスキルはその階ではもう使えない.
/// </summary>
public class AcDgSkillInfo
{
	public ESkillOwner				Owner				{ get; private set; }
	public AcMasterDataSkillRecord	SkillRecordLink		{ get; private set; }
	public float					GaugeValueCurrent	{ get; private set; }
	public float					GaugeValueMax		{ get; private set; }
	public bool						IsUsedThisFloor		{ get; private set; }

	public AcDgSkillInfo( ESkillOwner aOwner, AcMasterDataSkillRecord aSkillRecord, float aGaugeValueMax )
	{
		Owner				= aOwner;
		SkillRecordLink		= aSkillRecord;
		// The floor of 1 keeps a zero or negative master value from making a fresh gauge count as
		// full.
		GaugeValueMax		= Mathf.Max( 1.0f, aGaugeValueMax );
		GaugeValueCurrent	= 0.0f;
		IsUsedThisFloor		= false;
	}

	public bool IsGaugeMax()
	{
		return GaugeValueMax <= GaugeValueCurrent;
	}

	/// <summary>
	/// ゲージを足す. 満タンになった時に true を返す.
	/// </summary>
	public bool AddGauge( float aValue )
	{
		// Returns true only on the call that fills the gauge. With a max of 30 and 28 stored,
		// adding 5 clamps to 30 and returns true; later calls return false.
		if( IsUsedThisFloor || IsGaugeMax() ) {
			return false;
		}
		SetGauge( GaugeValueCurrent + aValue );
		return IsGaugeMax();
	}

	public void SetGauge( float aValue )
	{
		GaugeValueCurrent = Mathf.Clamp( aValue, 0.0f, GaugeValueMax );
	}

	/// <summary>
	/// スキルを使った: ゲージを空にして, この階では使用済みにする.
	/// </summary>
	public void ExecSkill()
	{
		GaugeValueCurrent	= 0.0f;
		IsUsedThisFloor		= true;
	}
}
