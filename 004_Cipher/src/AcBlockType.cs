/// <summary>
/// アイテムの種別 (マスター Item の Type) のうちスキルを持つ装備
/// </summary>
public class AcBlockType
{
	public enum EnumType
	{
		Weapon = 1000,
		Shield = 2000,
	}
}
