/// <summary>
/// Plain field-only holder pairing a growth type and level with bonus values.
/// </summary>
public class AcMasterDataHeroJobLevelBonus
{
    public uint GrowthType;
    public int Level;
    public int LifeBonus;
    public int BreadBonus;
    public int AbilityLevelTotal;
    public int LevelLimitBonus;
}
